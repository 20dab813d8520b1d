namespace SelneNor.Win.TransferAutomation.Controls
{
    #region References

    using System;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;
    using SelneNor.Common;
    using SelneNor.Common.Logging;
    using SelneNor.Data.TransferAutomation;
    using SelneNor.Data.TransferAutomation.Entities;
    using SelneNor.Win.UI;
    using log4net;
    using Telerik.WinControls;
    using Telerik.WinControls.UI;

    #endregion

    /* *********************************************************
     * @desc    File location in a Wizard
     * *********************************************************/
    public partial class WizardLocation : UserControl
    {
        #region Variables

        // Describe fields
        private const string _Ftp = "File Transfer Protocol.";
        private const string _Sftp = "SSH File Transfer Protocol or Secure File Transfer Protocol connection.";
        private const string _Win = "Windows File System such as a personal computer or Server.";

        /// <summary>
        /// Source and destination variants of the same help texts; the Enter handlers choose
        /// between them by IsSource.
        /// </summary>
        private const string _HostNameSource = "URL or IP address to the server where files will be retrieved from.";
        private const string _PathNonWinSource = "Subfolder path to files; Leave blank to retrieve files from root.";
        private const string _PathWinSource = "Path to the files.";

        private const string _HostNameDest = "URL or IP address to the server where files will be sent to.";
        private const string _PathNonWinDest = "Subfolder path to where files will go; Leave blank to store in root.";
        private const string _PathWinDest = "Path to where files will be stored.";

        private const string _PortFtp = "Default TCP port for Ftp is 21.";
        private const string _PortSftp = "Default TCP port for Sftp is 22.";

        // Section labels
        private const string _LabelSourceLocation = "Where are the files to transfer located?";
        private const string _LabelDestinationLocation = "Where are the files going to be sent to?";

        // Error
        private Image _WarningImage;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public WizardLocation()
        {
            InitializeComponent();

            LocationInfo = new LocationInfo();

            // LocationInfo must exist before this line, because checking Ftp runs its handler,
            // which writes LocationType and sets the browse button visibility.
            radRadioButtonFtp.CheckState = CheckState.Checked;

            _ButtonElementLocationBrowse.Click += radTextBoxLocation_ButtonClick;
            radTextBoxLocation.InitializeTextBoxButtonLayout(_ButtonElementLocationBrowse);

            // One 18x18 image is shared by both warning labels.
            _WarningImage = TransferAutomation.Properties.Resources.Warning.ResizeImage(new Size(18, 18));

            radLabelHostWarning.Image = _WarningImage;
            radLabelLocationWarning.Image = _WarningImage;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Source (true) or destination (false).
        /// </summary>
        public bool IsSource
        {
            get
            {
                return _IsSource;
            }
            set
            {
                // Only the section label changes here. The help texts read IsSource each time a
                // field is entered.
                _IsSource = value;

                if (_IsSource)
                {
                    radLabelSelection.Text = _LabelSourceLocation;
                }
                else
                {
                    radLabelSelection.Text = _LabelDestinationLocation;
                }
            }
        }

        private bool _IsSource = false;

        /// <summary>
        /// Connection information.
        /// </summary>
        public LocationInfo LocationInfo { get; private set; }

        /// <summary>
        /// Field initializers run before the constructor body, so the button exists when its Click
        /// is wired and it is placed in the text box.
        /// </summary>
        private RadButtonElement _ButtonElementLocationBrowse = new RadButtonElement("Browse");
        #endregion

        #region Event Handlers

        /// <summary>
        /// FTP button state change.
        /// </summary>
        private void radRadioButtonFtp_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            // Radio buttons also raise this event when switched Off, so only the On transition
            // updates state.
            if (args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                LocationInfo.LocationType = LocationType.FTP;

                // The port is swapped only when it still holds the other protocol's default. For
                // example, 22 becomes 21, but a custom 2121 is kept.
                if (radSpinEditorPort.Value == 22)
                {
                    radSpinEditorPort.Value = 21;
                }

                wizardDescriptionMain.DisplayText(_Ftp);

                // Ensure host name entry is displayed since we're not Win
                ToggleHostNameVisibility();
            }
        }

        /// <summary>
        /// SFTP button state change.
        /// </summary>
        private void radRadioButtonSftp_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                LocationInfo.LocationType = LocationType.SFTP;

                // Mirrors the Ftp handler: 21 becomes 22, and any other port is left alone.
                if (radSpinEditorPort.Value == 21)
                {
                    radSpinEditorPort.Value = 22;
                }

                wizardDescriptionMain.DisplayText(_Sftp);

                // Ensure host name entry is displayed since we're not Win
                ToggleHostNameVisibility();
            }
        }

        /// <summary>
        /// Win button state change.
        /// </summary>
        private void radRadioButtonWin_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                LocationInfo.LocationType = LocationType.Win;

                wizardDescriptionMain.DisplayText(_Win);

                // Ensure host name entry is hidden since we're Win
                ToggleHostNameVisibility();
            }
        }

        /// <summary>
        /// Host Name textbox Enter.
        /// </summary>
        private void radTextBoxHostName_Enter(object sender, EventArgs e)
        {
            if (IsSource)
            {
                wizardDescriptionMain.DisplayText(_HostNameSource);
            }
            else
            {
                wizardDescriptionMain.DisplayText(_HostNameDest);
            }
        }

        /// <summary>
        /// Source path textbox Enter.
        /// </summary>
        private void radTextBoxLocation_Enter(object sender, EventArgs e)
        {
            // The help text depends on both the location type and IsSource.
            if (radRadioButtonWin.CheckState == CheckState.Checked)
            {
                if (IsSource)
                {
                    wizardDescriptionMain.DisplayText(_PathWinSource);
                }
                else
                {
                    wizardDescriptionMain.DisplayText(_PathWinDest);
                }
            }
            else
            {
                if (IsSource)
                {
                    wizardDescriptionMain.DisplayText(_PathNonWinSource);
                }
                else
                {
                    wizardDescriptionMain.DisplayText(_PathNonWinDest);
                }
            }
        }

        /// <summary>
        /// Toggle the source host name entry visibility.
        /// </summary>
        private void ToggleHostNameVisibility()
        {
            if (radRadioButtonWin.CheckState == CheckState.Checked)
            {
                radLabelHostName.Visible = false;
                radTextBoxHostName.Visible = false;

                radLabelPort.Visible = false;
                radSpinEditorPort.Visible = false;

                // The host warning only applies to Ftp/Sftp, so it is hidden when Win is
                // chosen.
                radLabelHostWarning.Visible = false;

                radTextBoxLocation.Focus();
            }
            else
            {
                radLabelHostName.Visible = true;
                radTextBoxHostName.Visible = true;

                radLabelPort.Visible = true;
                radSpinEditorPort.Visible = true;

                // The location warning is raised only by Win validation, so it is hidden when
                // switching away from Win.
                radLabelLocationWarning.Visible = false;

                radTextBoxHostName.Focus();
            }

            // Reads LocationInfo.LocationType rather than the radio state. Each toggle handler
            // sets it before calling here. The browse button shows only for Win.
            if (LocationInfo.LocationType == LocationType.Win)
            {
                _ButtonElementLocationBrowse.Visibility = ElementVisibility.Visible;
            }
            else
            {
                _ButtonElementLocationBrowse.Visibility = ElementVisibility.Collapsed;
            }
        }

        /// <summary>
        /// Port spin edit Enter.
        /// </summary>
        private void radSpinEditorPort_Enter(object sender, EventArgs e)
        {
            // There is no Win branch because the port editor is hidden for Windows.
            if (radRadioButtonFtp.CheckState == CheckState.Checked)
            {
                wizardDescriptionMain.DisplayText(_PortFtp);
            }
            else if (radRadioButtonSftp.CheckState == CheckState.Checked)
            {
                wizardDescriptionMain.DisplayText(_PortSftp);
            }
        }

        /// <summary>
        /// Win file system browse.
        /// </summary>
        private void radTextBoxLocation_ButtonClick(object sender, EventArgs e)
        {
            try
            {
                // Declare
                Thread staThread;

                // Copied into a local so the dialog thread never touches the text box. If the
                // dialog is cancelled, this value is kept unchanged.
                string selectedPath = radTextBoxLocation.Text;

                // Disabled while the dialog is open; the finally block re-enables it even if the
                // browse fails.
                _ButtonElementLocationBrowse.Enabled = false;

                staThread = new Thread(() =>
                {
                    // Show browse options
                    FolderBrowserDialogEx folderBrowserDialog = new FolderBrowserDialogEx();

                    if (IsSource)
                    {
                        folderBrowserDialog.Description = "Specify the source directory.";
                    }
                    else
                    {
                        folderBrowserDialog.Description = "Specify the destination directory.";
                    }

                    folderBrowserDialog.ShowNewFolderButton = false;
                    folderBrowserDialog.DontIncludeNetworkFoldersBelowDomainLevel = true;

                    // An empty or missing path makes Directory.Exists false, so the dialog opens
                    // on the desktop.
                    if (Directory.Exists(selectedPath))
                    {
                        folderBrowserDialog.SelectedPath = selectedPath;
                    }
                    else
                    {
                        folderBrowserDialog.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                    }

                    if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                    {
                        selectedPath = folderBrowserDialog.SelectedPath;
                    }
                });

                // The folder dialog runs on its own thread set to STA, the apartment state shell
                // dialogs require. Join blocks the UI thread until the dialog closes, so
                // selectedPath is read only after the lambda has written it.
                staThread.SetApartmentState(ApartmentState.STA);
                staThread.Start();
                staThread.Join();

                // Runs on both OK and cancel, so even a cancelled browse rewrites the box through
                // GetUNCPath.
                radTextBoxLocation.Text = selectedPath.GetUNCPath();
            }
            catch (Exception ex)
            {
                if (IsSource)
                {
                    // Log
                    Logger.WriteToLog(LogLevel.Error, "Wizard source browse encountered an unexpected error.", ex);

                    //  Notify
                    RadMessageBox.Show("Wizard source browse encountered an unexpected error.", "Error", MessageBoxButtons.OK, RadMessageIcon.Error);
                }
                else
                {
                    // Log
                    Logger.WriteToLog(LogLevel.Error, "Wizard source browse encountered an unexpected error.", ex);

                    //  Notify
                    RadMessageBox.Show("Wizard source browse encountered an unexpected error.", "Error", MessageBoxButtons.OK, RadMessageIcon.Error);
                }
            }
            finally
            {
                _ButtonElementLocationBrowse.Enabled = true;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Validate data entry and show corresponding warning messages.
        /// </summary>
        /// <returns>Whether data has been entered correctly.</returns>
        public bool ValidateData()
        {
            // Declare
            bool isValid = false;

            // Trim whitespace
            radTextBoxHostName.Text = radTextBoxHostName.Text.Trim();
             // Both boxes are trimmed first, so whitespace-only input counts as empty. Assigning
             // Text also raises the TextChanged handlers below.
             radTextBoxLocation.Text = radTextBoxLocation.Text.Trim();

            // Ensure warning messages are hidden
            radLabelHostWarning.Visible = false;
            radLabelLocationWarning.Visible = false;

            // Location type
            if (radRadioButtonFtp.CheckState == CheckState.Checked)
            {
                LocationInfo.LocationType = LocationType.FTP;
            }
            else if (radRadioButtonSftp.CheckState == CheckState.Checked)
            {
                LocationInfo.LocationType = LocationType.SFTP;
            }
            else if (radRadioButtonWin.CheckState == CheckState.Checked)
            {
                LocationInfo.LocationType = LocationType.Win;
            }

            // Host name, port, path
            LocationInfo.HostName = radTextBoxHostName.Text;
            // The spin editor is limited to 1–65535, so the conversion always fits an int.
            LocationInfo.Port = Convert.ToInt32(radSpinEditorPort.Value);

            // Append a backslash if value is <ip address>: so it becomes <ip address>:\<path>
            if (radTextBoxLocation.Text.Length > 0 && radTextBoxLocation.Text.Last() == ':')
            {
                radTextBoxLocation.Text = radTextBoxLocation.Text + "\\";
            }
            radTextBoxLocation.Text = radTextBoxLocation.Text.GetUNCPath();

            // Path is stored after normalization, so LocationInfo holds the rewritten text, not
            // what was typed.
            LocationInfo.Path = radTextBoxLocation.Text;

            // Flag that data has been modfied
            LocationInfo.Modified = true;

            // Verify host name length (if needed)
            if (radRadioButtonFtp.CheckState == CheckState.Checked || radRadioButtonSftp.CheckState == CheckState.Checked)
            {
                // Only one radio button is checked at a time, so only one of the two checks sets
                // isValid. If none is checked, the method returns false.
                isValid = radTextBoxHostName.Text.Length > 0;

                radLabelHostWarning.Visible = !isValid;

                if (radLabelHostWarning.Visible)
                {
                    radTextBoxHostName.Focus();
                }
            }

            // Verify path length (if windows location)
            if (radRadioButtonWin.CheckState == CheckState.Checked)
            {
                if (radTextBoxLocation.Text.Length > 0)
                {
                    // Directory.Exists is also false for paths that are malformed or not reachable
                    // from this machine.
                    isValid = Directory.Exists(radTextBoxLocation.Text);

                    // The same label carries two messages, so its text is set in each case. The
                    // designer text matches only the empty case.
                    radLabelLocationWarning.Text = "A valid path must be specified.";
                    radLabelLocationWarning.Visible = !isValid;

                    if (radLabelLocationWarning.Visible)
                    {
                        radTextBoxLocation.Focus();
                    }
                }
                else
                {
                    isValid = false;

                    radLabelLocationWarning.Text = "Path location is a required field.";
                    radLabelLocationWarning.Visible = !isValid;

                    if (radLabelLocationWarning.Visible)
                    {
                        radTextBoxLocation.Focus();
                    }
                }
            }

            return isValid;
        }

        /// <summary>
        /// Ensure fingerprint is cleared.
        /// </summary>
        public void ClearFingerprint()
        {
            LocationInfo.Fingerprint = "";
        }

        /// <summary>
        /// Host name change.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Arguments.</param>
        private void radTextBoxHostName_TextChanged(object sender, EventArgs e)
        {
            // Keeps LocationInfo in step on every keystroke and flags it as modified, so the model
            // changes even before ValidateData runs.
            LocationInfo.HostName = radTextBoxHostName.Text;

            // Flag that data has been modfied
            LocationInfo.Modified = true;
        }

        /// <summary>
        /// Source location change.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Arguments.</param>
        private void radTextBoxLocation_TextChanged(object sender, EventArgs e)
        {
            // Also fires when the browse dialog or ValidateData rewrites the box, so Path and
            // Modified follow those rewrites too.
            LocationInfo.Path = radTextBoxLocation.Text;

            // Flag that data has been modfied
            LocationInfo.Modified = true;
        }

        #endregion
    }
}
