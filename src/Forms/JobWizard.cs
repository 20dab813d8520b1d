/*
 * Collects the two ends of a transfer job in a Telerik RadWizard and saves the job. The steps are
 * source location, source user, destination location, destination user, connection test, then
 * summary. The Next and Previous handlers check the current page's control before a step is
 * allowed. For Win locations they cancel the default step and set SelectedPage by hand.
 * SetLocationUserIds copies the chosen user ids into both LocationInfo objects before the test or
 * the summary reads them. A successful Finish stores the saved TransferJob, marks the job saved
 * and closes with DialogResult.Yes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using SelneNor.Common.Logging;
using SelneNor.Data.TransferAutomation;
using SelneNor.Data.TransferAutomation.Entities;
using SelneNor.Utilities.Transfer;
using SelneNor.Win.TransferAutomation.Controls;
using LocationType = SelneNor.Data.TransferAutomation.LocationType;

namespace SelneNor.Win.TransferAutomation.Forms
{
    /// <summary>
    /// Each page's content panel hosts one custom control, and this form holds no job data of its
    /// own. It reads the LocationInfo and UserAccount values of those controls each time it needs
    /// them.
    /// </summary>
    public class JobWizard : RadForm
    {
        /// <summary>
        /// Stays false until Finish saves the job, and nothing sets it back. While it is false,
        /// closing the form can ask the user to confirm.
        /// </summary>
        bool _JobSaved;

        private IContainer components = null;
        private RadWizard radWizardMain;
        /// <summary>
        /// Registered as the wizard's CompletionPage, so Finish is raised from this page.
        /// </summary>
        private WizardCompletionPage pageCompletion;
        private Panel panel3;
        private Panel panel1;
        private Panel panel2;
        /// <summary>
        /// Registered as the WelcomePage and added first, so the wizard opens on the source
        /// location step.
        /// </summary>
        private WizardWelcomePage pageSourceHost;
        private WizardPage pageSourceUser;
        private Panel panel4;
        private WizardPage pageDestinationHost;
        private WizardLocation wizardLocationSource;
        private WizardUser wizardUserSource;
        private Panel panel5;
        private WizardPage pageDestinationUser;
        private WizardLocation wizardLocationDestination;
        private WizardUser wizardUserDestination;
        private Panel panel6;
        private WizardPage pageConnectionTest;
        private WizardConnectionTest wizardConnectionTestMain;
        private wizardComplete wizardCompleteMain;

        /// <summary>
        /// Null until a Finish that validates and saves. Callers should read it only after the
        /// dialog returns DialogResult.Yes.
        /// </summary>
        public TransferJob TransferJob { get; private set; }

        public JobWizard()
        {
            try
            {
                InitializeComponent();
                radWizardMain.HelpButton.Visibility = ElementVisibility.Collapsed;
                wizardConnectionTestMain.UpdateInfoSize(0, 40);
                TransferJob = null;
                _JobSaved = false;
                // Set after InitializeComponent, because the designer code sets IsSource to false
                // on both location controls. Moving this line above that call would lose the
                // value.
                wizardLocationSource.IsSource = true;
                // Users are loaded once here. Later Next steps only call FilterUsers with the
                // chosen location type, so no reload happens while the wizard runs.
                wizardUserSource.LoadUsers();
                wizardUserDestination.LoadUsers();
            }
            catch (Exception ex)
            {
                // Any setup failure is logged and shown, and Next is disabled so the half-built
                // wizard cannot be stepped through. Cancel and closing still work.
                Logger.WriteToLog(LogLevel.Error, "Unable to load wizard due to an unexpected error.", ex);
                RadMessageBox.Show(string.Format("Unable to load wizard due to an unexpected error. {0}", ex.Message), "Error", MessageBoxButtons.OK, RadMessageIcon.Error);
                radWizardMain.NextButton.Enabled = false;
            }
        }

        #region Wizard Events
        /// <summary>
        /// Raised before the wizard leaves the current page; setting e.Cancel keeps the user where
        /// they are. Each branch validates only the control on the current page. Pages not matched
        /// here, such as the summary, fall through with no check.
        /// </summary>
        private void radWizardMain_Next(object sender, WizardCancelEventArgs e)
        {
            if (radWizardMain.SelectedPage == pageSourceHost)
            {
                // Runs on every Next from this page, before validation and whatever the location
                // type.
                wizardLocationSource.ClearFingerprint();

                // Win sources have no user page, so the default step is cancelled and the
                // wizard jumps straight to the destination. Cancel is set before validation so a
                // failed check leaves the user on this page.
                if (wizardLocationSource.LocationInfo.LocationType == LocationType.Win)
                {
                    e.Cancel = true;
                    if (wizardLocationSource.ValidateData())
                    {
                        radWizardMain.SelectedPage = pageDestinationHost;
                    }
                }
                else
                {
                    if (wizardLocationSource.ValidateData() == false)
                    {
                        e.Cancel = true;
                        return;
                    }

                    // Narrows the source user list to accounts for the chosen location type before
                    // the user page appears.
                    wizardUserSource.FilterUsers(wizardLocationSource.LocationInfo.LocationType);
                }
            }
            else if (radWizardMain.SelectedPage == pageDestinationHost)
            {
                wizardLocationDestination.ClearFingerprint();

                if (wizardLocationDestination.LocationInfo.LocationType == LocationType.Win)
                {
                    if (wizardLocationDestination.ValidateData() == false)
                    {
                        e.Cancel = true;
                        return;
                    }

                    // The default step is replaced by a manual jump. When both ends are Win,
                    // no user account exists to test, so the connection test is skipped and the
                    // summary is shown.
                    e.Cancel = true;
                    if (wizardLocationSource.LocationInfo.LocationType == LocationType.Win)
                    {
                        LoadCompletionScreen();
                        radWizardMain.SelectedPage = pageCompletion;
                    }
                    else
                    {
                        // Here the source is not Win, so a source account exists and the test
                        // still runs, with only the destination user page skipped.
                        radWizardMain.SelectedPage = pageConnectionTest;
                        LoadConnectionTestScreen();
                    }
                }
                else
                {
                    if (wizardLocationDestination.ValidateData() == false)
                    {
                        e.Cancel = true;
                        return;
                    }
                    wizardUserDestination.FilterUsers(wizardLocationDestination.LocationInfo.LocationType);
                }
            }
            else if (radWizardMain.SelectedPage == pageSourceUser)
            {
                if (wizardUserSource.ValidateData() == false)
                {
                    e.Cancel = true;
                    return;
                }
            }
            else if (radWizardMain.SelectedPage == pageDestinationUser)
            {
                if (wizardUserDestination.ValidateData() == false)
                {
                    e.Cancel = true;
                    return;
                }
                // The default step leads to the connection test page, so the test is started while
                // leaving the destination user page.
                LoadConnectionTestScreen();
            }
            else if (radWizardMain.SelectedPage == pageConnectionTest)
            {
                if (wizardConnectionTestMain.ValidateData() == false)
                {
                    e.Cancel = true;
                    return;
                }
                // The summary is filled before the default step shows the completion page.
                LoadCompletionScreen();
            }
        }

        /// <summary>
        /// Raised before moving back; e.Cancel with a manual SelectedPage replaces the default
        /// step, as in the Next handler.
        /// </summary>
        private void radWizardMain_Previous(object sender, WizardCancelEventArgs e)
        {
            // Mirrors the forward skip: going back from the destination to a Win source
            // bypasses the source user page.
            if (radWizardMain.SelectedPage == pageDestinationHost && wizardLocationSource.LocationInfo.LocationType == LocationType.Win)
            {
                e.Cancel = true;
                radWizardMain.SelectedPage = pageSourceHost;
            }
            else if (radWizardMain.SelectedPage == pageConnectionTest)
            {
                // Runs whenever the user goes back from the test page, whichever page comes next.
                wizardConnectionTestMain.CancelTest();

                // Mirrors the forward skip from a Win destination host to the connection
                // test.
                if (wizardLocationDestination.LocationInfo.LocationType == LocationType.Win)
                {
                    e.Cancel = true;
                    radWizardMain.SelectedPage = pageDestinationHost;
                }
            }
            else if (radWizardMain.SelectedPage == pageCompletion)
            {
                // Back from the summary never returns to the connection test. It goes to the last
                // page that took input: the destination host for Win, otherwise the
                // destination user.
                e.Cancel = true;
                if (wizardLocationDestination.LocationInfo.LocationType == LocationType.Win)
                {
                    radWizardMain.SelectedPage = pageDestinationHost;
                }
                else
                {
                    radWizardMain.SelectedPage = pageDestinationUser;
                }
            }
        }

        private void LoadConnectionTestScreen()
        {
            SetLocationUserIds();
            // The test uses fixed search values; nothing the user entered goes into them.
            var fileListParams = new FileListSearchParams(false, null, null, null, 0);
            wizardConnectionTestMain.StartTest(wizardLocationSource.LocationInfo, wizardUserSource.UserAccount, wizardLocationDestination.LocationInfo, wizardUserDestination.UserAccount, fileListParams);
        }

        private void LoadCompletionScreen()
        {
            SetLocationUserIds();
            wizardCompleteMain.DisplayJobInformation(wizardLocationSource.LocationInfo, wizardUserSource.UserAccount, wizardLocationDestination.LocationInfo, wizardUserDestination.UserAccount);
        }

        /// <summary>
        /// Writes the chosen user ids into the LocationInfo objects held by the location controls.
        /// It must run before the test or the summary reads them. Win locations get UserId 0
        /// because they have no user step.
        /// </summary>
        private void SetLocationUserIds()
        {
            LocationInfo locationInfoSource = wizardLocationSource.LocationInfo;

            if (wizardLocationSource.LocationInfo.LocationType == LocationType.Win)
            {
                locationInfoSource.UserId = 0;
            }
            else
            {
                // A non-Win end reads UniqueId from the selected account, so the user page must
                // have been passed first. A null account would throw a NullReferenceException
                // here.
                locationInfoSource.UserId = wizardUserSource.UserAccount.UniqueId;
            }

            LocationInfo locationInfoDestination = wizardLocationDestination.LocationInfo;

            if (wizardLocationDestination.LocationInfo.LocationType == LocationType.Win)
            {
                locationInfoDestination.UserId = 0;
            }
            else
            {
                locationInfoDestination.UserId = wizardUserDestination.UserAccount.UniqueId;
            }
        }


        /// <summary>
        /// Only closes the form. Whether the user is asked to confirm is decided in
        /// JobWizard_FormClosing.
        /// </summary>
        private void radWizardMain_Cancel(object sender, EventArgs e)
        {
            Close();
        }

        private void radWizardMain_Finish(object sender, EventArgs e)
        {

            // If validation or the save fails, the form stays open on the summary page and
            // TransferJob stays null.
            if (wizardCompleteMain.ValidateData())
            {
                bool successful = wizardCompleteMain.SaveWizardInfo();
                if (successful)
                {
                    TransferJob = wizardCompleteMain.TransferJob;
                    // Set before DialogResult and Close so FormClosing skips the discard prompt.
                    _JobSaved = true;
                    // Setting DialogResult.Yes tells the caller of ShowDialog that TransferJob is
                    // filled.
                    DialogResult = DialogResult.Yes;
                    Close();
                }
            }
        }

        #endregion

        /// <summary>
        /// The prompt depends only on the source location. It appears when the job is unsaved, the
        /// source is Modified, and the trimmed host name plus path is not empty. For example, a
        /// host name of "  " and an empty path give a length of 0, so the form closes without
        /// asking. Changes made only to the destination never prompt.
        /// </summary>
        private void JobWizard_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_JobSaved == false)
            {
                string host = wizardLocationSource.LocationInfo.HostName.Trim() + wizardLocationSource.LocationInfo.Path.Trim();
                if (wizardLocationSource.LocationInfo.Modified && host.Length > 0)
                {
                    if (RadMessageBox.Show("Are you sure you want to exit? All changed will be lost.", "Prompt", MessageBoxButtons.YesNo, RadMessageIcon.Question) == DialogResult.No)
                    {
                        // Answering No cancels the close and keeps the wizard open with its
                        // entries.
                        e.Cancel = true;
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// The order of Pages.Add sets the default Next and Previous sequence that the handlers
        /// above skip through. Each page's ContentArea is the panel holding its control.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(JobWizard));
            this.radWizardMain = new RadWizard();
            this.pageCompletion = new WizardCompletionPage();
            this.panel3 = new Panel();
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.panel4 = new Panel();
            this.panel5 = new Panel();
            this.panel6 = new Panel();
            this.pageSourceHost = new WizardWelcomePage();
            this.pageSourceUser = new WizardPage();
            this.pageDestinationHost = new WizardPage();
            this.pageDestinationUser = new WizardPage();
            this.pageConnectionTest = new WizardPage();
            this.wizardCompleteMain = new wizardComplete();
            this.wizardLocationSource = new WizardLocation();
            this.wizardUserSource = new WizardUser();
            this.wizardLocationDestination = new WizardLocation();
            this.wizardUserDestination = new WizardUser();
            this.wizardConnectionTestMain = new WizardConnectionTest();
            ((ISupportInitialize)(this.radWizardMain)).BeginInit();
            this.radWizardMain.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            ((ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radWizardMain
            // 
            this.radWizardMain.CompletionPage = this.pageCompletion;
            this.radWizardMain.Controls.Add(this.panel1);
            this.radWizardMain.Controls.Add(this.panel2);
            this.radWizardMain.Controls.Add(this.panel3);
            this.radWizardMain.Controls.Add(this.panel4);
            this.radWizardMain.Controls.Add(this.panel5);
            this.radWizardMain.Controls.Add(this.panel6);
            this.radWizardMain.Dock = DockStyle.Fill;
            this.radWizardMain.HideWelcomeImage = true;
            this.radWizardMain.Location = new Point(0, 0);
            this.radWizardMain.Name = "radWizardMain";
            this.radWizardMain.PageHeaderIcon = ((Image)(resources.GetObject("radWizardMain.PageHeaderIcon")));
            this.radWizardMain.Pages.Add(this.pageSourceHost);
            this.radWizardMain.Pages.Add(this.pageSourceUser);
            this.radWizardMain.Pages.Add(this.pageDestinationHost);
            this.radWizardMain.Pages.Add(this.pageDestinationUser);
            this.radWizardMain.Pages.Add(this.pageConnectionTest);
            this.radWizardMain.Pages.Add(this.pageCompletion);
            this.radWizardMain.Size = new Size(773, 452);
            this.radWizardMain.TabIndex = 0;
            this.radWizardMain.WelcomePage = this.pageSourceHost;
            this.radWizardMain.Next += new WizardCancelEventHandler(this.radWizardMain_Next);
            this.radWizardMain.Previous += new WizardCancelEventHandler(this.radWizardMain_Previous);
            this.radWizardMain.Finish += new EventHandler(this.radWizardMain_Finish);
            this.radWizardMain.Cancel += new EventHandler(this.radWizardMain_Cancel);
            // 
            // pageCompletion
            // 
            this.pageCompletion.ContentArea = this.panel3;
            this.pageCompletion.Header = "";
            this.pageCompletion.Name = "pageCompletion";
            this.pageCompletion.Title = "Summary";
            // 
            // panel3
            // 
            this.panel3.BackColor = Color.White;
            this.panel3.Controls.Add(this.wizardCompleteMain);
            this.panel3.Location = new Point(150, 56);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(623, 348);
            this.panel3.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.White;
            this.panel1.Controls.Add(this.wizardLocationSource);
            this.panel1.Location = new Point(0, 81);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(773, 323);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.White;
            this.panel2.Controls.Add(this.wizardUserSource);
            this.panel2.Location = new Point(0, 81);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(773, 323);
            this.panel2.TabIndex = 1;
            // 
            // panel4
            // 
            this.panel4.BackColor = Color.White;
            this.panel4.Controls.Add(this.wizardLocationDestination);
            this.panel4.Location = new Point(0, 81);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(773, 323);
            this.panel4.TabIndex = 3;
            // 
            // panel5
            // 
            this.panel5.BackColor = Color.White;
            this.panel5.Controls.Add(this.wizardUserDestination);
            this.panel5.Location = new Point(0, 81);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(773, 323);
            this.panel5.TabIndex = 4;
            // 
            // panel6
            // 
            this.panel6.BackColor = Color.White;
            this.panel6.Controls.Add(this.wizardConnectionTestMain);
            this.panel6.Location = new Point(0, 81);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(773, 323);
            this.panel6.TabIndex = 5;
            // 
            // pageSourceHost
            // 
            this.pageSourceHost.ContentArea = this.panel1;
            this.pageSourceHost.CustomizePageHeader = true;
            this.pageSourceHost.Header = "Select the source type of where the files will be retrieved from and enter in the required information.";
            this.pageSourceHost.HeaderVisibility = ElementVisibility.Visible;
            this.pageSourceHost.Name = "pageSourceHost";
            this.pageSourceHost.Title = "Specify a Source";
            this.pageSourceHost.TitleVisibility = ElementVisibility.Visible;
            // 
            // pageSourceUser
            // 
            this.pageSourceUser.ContentArea = this.panel2;
            this.pageSourceUser.Header = "Choose an existing user or create a new one that will be associated with source host.";
            this.pageSourceUser.Name = "pageSourceUser";
            this.pageSourceUser.Title = "Provide Source User";
            // 
            // pageDestinationHost
            // 
            this.pageDestinationHost.ContentArea = this.panel4;
            this.pageDestinationHost.CustomizePageHeader = false;
            this.pageDestinationHost.Header = "Select the destination type of where the files will sent to enter in the required information.";
            this.pageDestinationHost.HeaderVisibility = ElementVisibility.Visible;
            this.pageDestinationHost.Name = "pageDestinationHost";
            this.pageDestinationHost.Title = "Specify a Destination";
            // 
            // pageDestinationUser
            // 
            this.pageDestinationUser.ContentArea = this.panel5;
            this.pageDestinationUser.Header = "Choose an existing user or create a new one that will be associated with destination host.";
            this.pageDestinationUser.Name = "pageDestinationUser";
            this.pageDestinationUser.Title = "Provide Destination User";
            // 
            // pageConnectionTest
            // 
            this.pageConnectionTest.ContentArea = this.panel6;
            this.pageConnectionTest.Header = "Test settings to ensure everything is working as expected.";
            this.pageConnectionTest.Name = "pageConnectionTest";
            this.pageConnectionTest.Title = "Configuration Test";
            // 
            // wizardCompleteMain
            // 
            this.wizardCompleteMain.BackColor = Color.Transparent;
            this.wizardCompleteMain.Dock = DockStyle.Fill;
            this.wizardCompleteMain.Location = new Point(0, 0);
            this.wizardCompleteMain.Name = "wizardCompleteMain";
            this.wizardCompleteMain.Size = new Size(623, 348);
            this.wizardCompleteMain.TabIndex = 0;
            // 
            // wizardLocationSource
            // 
            this.wizardLocationSource.BackColor = Color.Transparent;
            this.wizardLocationSource.Dock = DockStyle.Fill;
            this.wizardLocationSource.IsSource = false;
            this.wizardLocationSource.Location = new Point(0, 0);
            this.wizardLocationSource.Name = "wizardLocationSource";
            this.wizardLocationSource.Size = new Size(773, 323);
            this.wizardLocationSource.TabIndex = 0;
            // 
            // wizardUserSource
            // 
            this.wizardUserSource.BackColor = Color.Transparent;
            this.wizardUserSource.Dock = DockStyle.Fill;
            this.wizardUserSource.Location = new Point(0, 0);
            this.wizardUserSource.Name = "wizardUserSource";
            this.wizardUserSource.Size = new Size(773, 323);
            this.wizardUserSource.TabIndex = 0;
            // 
            // wizardLocationDestination
            // 
            this.wizardLocationDestination.BackColor = Color.Transparent;
            this.wizardLocationDestination.Dock = DockStyle.Fill;
            this.wizardLocationDestination.IsSource = false;
            this.wizardLocationDestination.Location = new Point(0, 0);
            this.wizardLocationDestination.Name = "wizardLocationDestination";
            this.wizardLocationDestination.Size = new Size(773, 323);
            this.wizardLocationDestination.TabIndex = 0;
            // 
            // wizardUserDestination
            // 
            this.wizardUserDestination.BackColor = Color.Transparent;
            this.wizardUserDestination.Dock = DockStyle.Fill;
            this.wizardUserDestination.Location = new Point(0, 0);
            this.wizardUserDestination.Name = "wizardUserDestination";
            this.wizardUserDestination.Size = new Size(773, 323);
            this.wizardUserDestination.TabIndex = 0;
            // 
            // wizardConnectionTestMain
            // 
            this.wizardConnectionTestMain.BackColor = Color.Transparent;
            this.wizardConnectionTestMain.Dock = DockStyle.Fill;
            this.wizardConnectionTestMain.Location = new Point(0, 0);
            this.wizardConnectionTestMain.Name = "wizardConnectionTestMain";
            this.wizardConnectionTestMain.Size = new Size(773, 323);
            this.wizardConnectionTestMain.TabIndex = 0;
            // 
            // JobWizard
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(773, 452);
            this.Controls.Add(this.radWizardMain);
            this.MinimumSize = new Size(781, 482);
            this.Name = "JobWizard";
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "Create Job Wizard";
            this.ThemeName = "ControlDefault";
            this.FormClosing += new FormClosingEventHandler(this.JobWizard_FormClosing);
            ((ISupportInitialize)(this.radWizardMain)).EndInit();
            this.radWizardMain.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            ((ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
