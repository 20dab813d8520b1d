using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using SelneNor.Common;
using SelneNor.Common.Logging;
using SelneNor.Common.Threading;
using SelneNor.Data;
using SelneNor.Data.Entities;
using SelneNor.Data.Interfaces;
using SelneNor.Data.TransferAutomation;
using SelneNor.Data.TransferAutomation.Entities;
using SelneNor.Data.TransferAutomation.Rules;
using SelneNor.Data.Validation;
using SelneNor.Win.UI;
using SelneNor.Win.UI.Templates;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace SelneNor.Win.TransferAutomation.Forms
{
    /// <summary>  
    /// Screen that enables management of transfer jobs. 
    /// </summary>  
    public partial class TransferJobsForm : FormContainer
    {
        #region Member Variables and Constants
        private const string _RemoteLocationTip = "Leave blank for root folder or specify subfolder path ";
        private const string _NTLocationTip = "Specify full path (UNC or Drive) ";
        private const string _DestinationEndTip = "of where files will go";
        private const string _SourceEndTip = "of where files will be retrieved";
        private const string _HostTip = "Enter URL or IP address";
        private const string _FingerPrintRequired = "Run test below to acquire fingerprint";
        
        private List<TransferJob> _InstancedJobs = null;
        private TransferJob _CurrentJob = null;

        private bool _UserAddingRow = false;
        private RadButtonElement _ButtonElementSourceBrowse = new RadButtonElement("Browse");
        private RadButtonElement _ButtonElementDestBrowse = new RadButtonElement("Browse");
        private RadButtonElement _ButtonElementArchiveBrowse = new RadButtonElement("Browse");
        private RadButtonElement _ButtonElementLogBrowse = new RadButtonElement("Browse");
        private ThreadManager _CurrentManager = null;
        private Task _SaveTask = null;
        private Dictionary<Guid, string[]> _ValidationMessages = null;
        private LocationOrigin _LastLocationOrigin;
        private RadDropDownMenu _JobContextMenu = null;
        private RadDropDownMenu _ZipContextMenu = null;
        private TransferAccountsForm _UserAccountsForm = null;
        private Image _JobIcon = null;
        private RadMenuItem _RunItem = new RadMenuItem("Run Job");
        private bool _CompressionHelpNotified = false;
        private bool _DragCompleted = false;
        #endregion Member Variables and Constants

        #region Properties

        /// <summary>
        /// Preselects and runs the specified job when form is initially displayed.  This property must be set before form is displayed.
        /// </summary>
        public TransferJob PreselectedTransferJob { get; set; }

        #endregion Properties

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="TransferJobsForm"/> class.
        /// </summary>
        public TransferJobsForm()
        {
            InitializeComponent();
            InitializeValues();
            InitializeContextMenus();
        }
        #endregion Constructors

        #region Methods

        /// <summary>
        /// Initializes the values.
        /// </summary>
        protected override void InitializeValues()
        {
            try
            {
                FormProperties = RegisteredForms.GetFormProperty(Program.ProductId(), "TransferJobs");
                FormProperties.TitleDisplayFormat = TitleDisplayFormat.Default;
                PromptOnClose = true;
                UpdateToolbarStateOnFocus = true;

                _JobIcon = Visual.ResizeImage(Properties.Resources.Job, new Size(18, 18));

                Logger.WriteToLog(LogLevel.Debug, "Loading form [" + FormProperties.Title + "]");

                base.StoreStripState("", "EditStrip", true, true, false);
                base.StoreStripState("", "MainStrip", true, true, false);
                base.StoreStripState("", "ProcStrip", false, false, false);
                base.StoreButtonState("", "EditStrip", "Add", "Add", true, true, false);
                base.StoreButtonState("", "EditStrip", "Edit", "Edit", false, true, false);
                base.StoreButtonState("", "EditStrip", "Delete", "Delete", false, true, false);
                base.StoreButtonState("", "EditStrip", "DeleteSeparator", "", true, true, false);
                RegisteredToolbars.GetStripElement("ProcStrip").Visibility = Telerik.WinControls.ElementVisibility.Collapsed;

                pageLocation.Item.Image = Visual.ResizeImage(Properties.Resources.Exchange, new Size(28, 28));
                pageRules.Item.Image = Visual.ResizeImage(Properties.Resources.CheckList, new Size(28, 28));
                pageSchedule.Item.Image = Visual.ResizeImage(Properties.Resources.Time, new Size(28, 28));
                pageCompression.Item.Image = Visual.ResizeImage(Properties.Resources.ArrowDown, new Size(28, 28));
                pageLogging.Item.Image = Visual.ResizeImage(Properties.Resources.Logging, new Size(28, 28));
                picArchive.Image = Visual.ResizeImage(Properties.Resources.Archiving, new Size(20, 20));

                _InstancedJobs = new List<TransferJob>();
                _ValidationMessages = new Dictionary<Guid, string[]>();

                _ButtonElementSourceBrowse.Click += radTextBoxSourceLocation_ButtonClick;
                UIHelper.InitializeTextBoxButtonLayout(radTextBoxSourceLocation, _ButtonElementSourceBrowse);

                _ButtonElementDestBrowse.Click += radTextBoxDestLocation_ButtonClick;
                UIHelper.InitializeTextBoxButtonLayout(radTextBoxDestLocation, _ButtonElementDestBrowse);

                _ButtonElementArchiveBrowse.Click += radTextBoxArchiveLocation_ButtonClick;
                UIHelper.InitializeTextBoxButtonLayout(radTextBoxArchiveLocation, _ButtonElementArchiveBrowse);

                _ButtonElementLogBrowse.Click += radTextBoxLoggingLocation_ButtonClick;
                UIHelper.InitializeTextBoxButtonLayout(radTextBoxLoggingLocation, _ButtonElementLogBrowse);

                DataSet ds = Converter.GetEnumData<LocationType>();
                radDropDownListSourceType.ValueMember = "Value";
                radDropDownListSourceType.DisplayMember = "Name";
                radDropDownListSourceType.DataSource = ds.Tables[0].DefaultView;

                radDropDownListDestType.ValueMember = "Value";
                radDropDownListDestType.DisplayMember = "Name";
                radDropDownListDestType.DataSource = ds.Tables[0].Copy().DefaultView;

                ds = Converter.GetEnumData<JobCompletionAction>();
                radDropDownListCompletion.ValueMember = "Value";
                radDropDownListCompletion.DisplayMember = "Name";
                radDropDownListCompletion.DataSource = ds.Tables[0].DefaultView;

                ds = Converter.GetEnumData<Frequency>();
                radDropDownListOccurs.ValueMember = "Value";
                radDropDownListOccurs.DisplayMember = "Name";
                radDropDownListOccurs.DataSource = ds.Tables[0].DefaultView;

                ds = Converter.GetEnumData<CompressionType>();
                radDropDownListCompression.ValueMember = "Value";
                radDropDownListCompression.DisplayMember = "Name";
                radDropDownListCompression.DataSource = ds.Tables[0].DefaultView;

                ds = Converter.GetEnumData<Interval>();
                radDropDownListDailyInterval.ValueMember = "Value";
                radDropDownListDailyInterval.DisplayMember = "Name";
                radDropDownListDailyInterval.DataSource = ds.Tables[0].DefaultView;

                GridViewComboBoxColumn gvc = (GridViewComboBoxColumn)radGridViewZipNaming.Columns["PartType"];
                ds = Converter.GetEnumData<PartType>();
                gvc.ValueMember = "Value";
                gvc.DisplayMember = "Name";
                gvc.DataSource = ds.Tables[0].DefaultView;

                radPageViewSettings.SelectedPage = pageLocation;
                radPanelCompression.Enabled = radCheckBoxCompressionEnable.Checked;
                radPanelLogging.Enabled = radCheckBoxLoggingEnable.Checked;
                ToggleSchedulingControls();

                radPageViewSettings.Controls.Remove(pageSchedule);
                radPageViewSettings.Controls.Remove(pageLogging);

                radGridViewJobs.Columns["TransferGroup"].IsVisible = false;
            }
            catch (Exception ex)
            {
                Logger.WriteToLog(LogLevel.Error, "An error occurred while attempting to initialize form [" + FormProperties.Title + "]", ex);
            }
        }

        /// <summary>
        /// Initializes the context menus.
        /// </summary>
        private void InitializeContextMenus()
        {
            try
            {
                _JobContextMenu = new RadDropDownMenu();
                _RunItem.Image = Visual.ResizeImage(Properties.Resources.Run, new Size(18, 18));
                _RunItem.Click += new EventHandler(RunJob_Click);
                _JobContextMenu.Items.Add(_RunItem);
                _JobContextMenu.Items.Add(new RadMenuSeparatorItem());

                RadMenuItem addItem = new RadMenuItem("Add");
                addItem.Image = Visual.ResizeImage(Properties.Resources.Add, new Size(18, 18));
                addItem.Click += new EventHandler(AddJob_Click);
                _JobContextMenu.Items.Add(addItem);

                RadMenuItem removeItem = new RadMenuItem("Remove");
                removeItem.Image = Visual.ResizeImage(Properties.Resources.Remove, new Size(18, 18));
                removeItem.Click += new EventHandler(RemoveJob_Click);
                _JobContextMenu.Items.Add(removeItem);

                _ZipContextMenu = new RadDropDownMenu();
                RadMenuItem removeZipPart = new RadMenuItem("Remove");
                removeZipPart.Image = Visual.ResizeImage(Properties.Resources.Remove, new Size(18, 18));
                removeZipPart.Click += new EventHandler(RemoveFileNamePart_Click);
                _ZipContextMenu.Items.Add(removeZipPart);
            }
            catch (Exception ex)
            {
                Logger.WriteToLog(LogLevel.Error, "An error occurred while attempting to initialize form context menus [" + FormProperties.Title + "]", ex);
            }
        }

        /// <summary>
        /// Handles the ButtonClick event of the radTextBoxSourceLocation control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void radTextBoxSourceLocation_ButtonClick(object sender, EventArgs e)
        {
            // The folder dialog runs on its own STA thread because shell dialogs need a
            // single-threaded apartment; the calling thread blocks on Join until the dialog
            // closes.
            Thread staThread = null;

            try
            {
                // Ignored while the form loads or when no job is selected, since there is no job
                // to receive the path.
                if (IsLoading || _CurrentJob == null) return;
                // Browsing only applies to local (Win) locations; remote locations take a
                // subfolder path typed by hand.
                if (Converter.GetEnum<LocationType>(radDropDownListSourceType.Text, false) != LocationType.Win) return;

                string selectedPath = radTextBoxSourceLocation.Text;

                // Disabled while the dialog is open so a second click cannot start another dialog
                // thread; the finally block enables it again on every path.
                _ButtonElementSourceBrowse.Enabled = false;

                staThread = new Thread(() =>
                {
                    FolderBrowserDialogEx folderBrowser = new FolderBrowserDialogEx();

                    folderBrowser.Description = "Specify the source directory.";
                    folderBrowser.ShowNewFolderButton = false;
                    folderBrowser.DontIncludeNetworkFoldersBelowDomainLevel = true;

                    // A missing or non-existent current path opens the dialog at the desktop
                    // instead.
                    if (Directory.Exists(selectedPath))
                    {
                        folderBrowser.SelectedPath = selectedPath;
                    }
                    else
                    {
                        folderBrowser.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                    }

                    if (folderBrowser.ShowDialog() == DialogResult.OK)
                    {
                        // The lambda captures selectedPath, so the choice is visible here after
                        // Join; on Cancel the previous text is kept.
                        selectedPath = folderBrowser.SelectedPath;
                    }
                });

                staThread.SetApartmentState(ApartmentState.STA);
                staThread.Start();
                staThread.Join();

                // The path is always passed through the UNC conversion, even on Cancel, so a
                // mapped drive letter is stored as its network path.
                radTextBoxSourceLocation.Text = FileSystem.GetUNCPath(selectedPath);
            }
            catch (Exception ex)
            {
                Logger.WriteToLog(LogLevel.Error, "Transfer job source browse unexpected error.", ex);
                DisplayNotificationMessage(NotificationIcon.Warning, null, "Source Browse", UIHelper.FormatErrorMessage(ex));
            }
            finally
            {
                _ButtonElementSourceBrowse.Enabled = true;
            }
        }

        /// <summary>
        /// Handles the ButtonClick event of the radTextBoxDestLocation control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void radTextBoxDestLocation_ButtonClick(object sender, EventArgs e)
        {
            // Same STA dialog pattern as the source browse, applied to the destination path.
            Thread staThread = null;

            try
            {
                if (IsLoading || _CurrentJob == null) return;
                // Only a Win destination can be browsed; other types use a typed remote path.
                if (Converter.GetEnum<LocationType>(radDropDownListDestType.Text, false) != LocationType.Win) return;

                string selectedPath = radTextBoxDestLocation.Text;

                _ButtonElementDestBrowse.Enabled = false;
                staThread = new Thread(() =>
                {
                    FolderBrowserDialogEx folderBrowser = new FolderBrowserDialogEx();

                    folderBrowser.Description = "Specify the destination directory.";
                    folderBrowser.ShowNewFolderButton = false;
                    folderBrowser.DontIncludeNetworkFoldersBelowDomainLevel = true;

                    if (Directory.Exists(selectedPath))
                    {
                        folderBrowser.SelectedPath = selectedPath;
                    }
                    else
                    {
                        folderBrowser.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                    }

                    if (folderBrowser.ShowDialog() == DialogResult.OK)
                    {
                        selectedPath = folderBrowser.SelectedPath;
                    }
                });

                staThread.SetApartmentState(ApartmentState.STA);
                staThread.Start();
                staThread.Join();

                // The result, or the unchanged text on Cancel, is stored in UNC form.
                radTextBoxDestLocation.Text = FileSystem.GetUNCPath(selectedPath);
            }
            catch (Exception ex)
            {
                Logger.WriteToLog(LogLevel.Error, "Transfer job destination browse unexpected error.", ex);
                DisplayNotificationMessage(NotificationIcon.Warning, null, "Destination Browse", UIHelper.FormatErrorMessage(ex));
            }
            finally
            {
                _ButtonElementDestBrowse.Enabled = true;
            }
        }

        /// <summary>
        /// Handles the ButtonClick event of the radTextBoxArchiveLocation control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void radTextBoxArchiveLocation_ButtonClick(object sender, EventArgs e)
        {
            // Same STA dialog pattern, applied to the archive folder.
            Thread staThread = null;

            try
            {
                if (IsLoading || _CurrentJob == null) return;
                // The archive folder is tested against the source type, not the destination,
                // because finished source files are the ones archived; ToggleUserFields hides this
                // button for non-Win sources.
                if (Converter.GetEnum<LocationType>(radDropDownListSourceType.Text, false) != LocationType.Win) return;

                string selectedPath = radTextBoxArchiveLocation.Text;
                _ButtonElementArchiveBrowse.Enabled = false;

                staThread = new Thread(() =>
                {
                    FolderBrowserDialogEx folderBrowser = new FolderBrowserDialogEx();

                    folderBrowser.Description = "Specify the archive directory.";
                    folderBrowser.ShowNewFolderButton = false;
                    folderBrowser.DontIncludeNetworkFoldersBelowDomainLevel = true;

                    if (Directory.Exists(selectedPath))
                    {
                        folderBrowser.SelectedPath = selectedPath;
                    }
                    else
                    {
                        folderBrowser.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                    }

                    if (folderBrowser.ShowDialog() == DialogResult.OK)
                    {
                        selectedPath = folderBrowser.SelectedPath;
                    }
                });

                staThread.SetApartmentState(ApartmentState.STA);
                staThread.Start();
                staThread.Join();

                // The archive path is stored in UNC form like the source and destination.
                radTextBoxArchiveLocation.Text = FileSystem.GetUNCPath(selectedPath);
            }
            catch (Exception ex)
            {
                Logger.WriteToLog(LogLevel.Error, "Transfer job archive browse unexpected error.", ex);
                DisplayNotificationMessage(NotificationIcon.Warning, null, "Archive Browse", UIHelper.FormatErrorMessage(ex));
            }
            finally
            {
                _ButtonElementArchiveBrowse.Enabled = true;
            }
        }

        /// <summary>
        /// Handles the ButtonClick event of the radTextBoxLoggingLocation control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void radTextBoxLoggingLocation_ButtonClick(object sender, EventArgs e)
        {
            // Same STA dialog pattern, applied to the log output folder.
            Thread staThread = null;

            try
            {
                // Unlike the location browses there is no location-type check, so any job may
                // browse for a log folder.
                if (_CurrentJob == null || IsLoading) return;

                string selectedPath = radTextBoxLoggingLocation.Text;
                _ButtonElementLogBrowse.Enabled = false;

                staThread = new Thread(() =>
                {
                    FolderBrowserDialogEx folderBrowser = new FolderBrowserDialogEx();

                    folderBrowser.Description = "Specify the log file output directory.";
                    folderBrowser.ShowNewFolderButton = false;
                    folderBrowser.DontIncludeNetworkFoldersBelowDomainLevel = true;

                    if (Directory.Exists(selectedPath))
                    {
                        folderBrowser.SelectedPath = selectedPath;
                    }
                    else
                    {
                        folderBrowser.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                    }

                    if (folderBrowser.ShowDialog() == DialogResult.OK)
                    {
                        selectedPath = folderBrowser.SelectedPath;
                    }
                });

                staThread.SetApartmentState(ApartmentState.STA);
                staThread.Start();
                staThread.Join();

                // The log folder is stored in UNC form.
                radTextBoxLoggingLocation.Text = FileSystem.GetUNCPath(selectedPath);
            }
            catch (Exception ex)
            {
                Logger.WriteToLog(LogLevel.Error, "Transfer job log file browse unexpected error.", ex);
                DisplayNotificationMessage(NotificationIcon.Warning, null, "Log file location Browse", UIHelper.FormatErrorMessage(ex));
            }
            finally
            {
                _ButtonElementLogBrowse.Enabled = true;
            }
        }

        /// <summary>
        /// Handles the Click event of the RunJob control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void RunJob_Click(object sender, EventArgs e)
        {
            RunJob();
        }

        /// <summary>
        /// Runs the selected job.
        /// </summary>
        private void RunJob()
        {
            // Needs a selected data row; the TransferId cell holds the job's Guid.
            if (!RowSelected(radGridViewJobs)) return;

            Guid jobGuid = new Guid(radGridViewJobs.CurrentRow.Cells["TransferId"].Value.ToString());
            LoadTransferJob(jobGuid);
        }

        /// <summary>
        /// Loads the transfer job.
        /// </summary>
        /// <param name="id">Unique id for transfer job</param>
        private void LoadTransferJob(Guid id)
        {
            // The job is reloaded from the repository instead of reusing the cached edit copy, so
            // the run screen gets the saved state. Run is disabled while the job has unsaved
            // changes.
            // One worker slot; index 0 here matches GetData(0) in LoadTransferJob_Impl.
            ThreadManager manager = new ThreadManager(1);
            manager.Completed += new ManagerInstanceHandler(LoadTransferJob_Completed);
            manager.BeginInvoke(manager, 0, new object[] { id }, LoadJob);
        }

        /// <summary>
        /// Loads the job.
        /// </summary>
        /// <param name="manager">Thread manager</param>
        /// <param name="index">Thread index</param>
        /// <param name="args">Arguments</param>
        private void LoadJob(ThreadManager manager, int index, object[] args)
        {
            // Runs on a worker thread; the result goes to the manager and is read on the UI
            // thread.
            bool success = false;

            try
            {
                TransferJob job = Program.AppInterfaceContainer.JobRepository.GetByUniqueId((Guid)args[0]);
                manager.SetData(index, job);
                success = true;
            }
            catch
            {
                // The return leaves the catch, but the finally below still runs, so the manager is
                // always told the slot finished.
                if (IsUnloaded()) return;
            }
            finally
            {
                // Reports success or failure for this slot; the manager's Completed event depends
                // on it.
                manager.UpdateThreadIndex(index, success);
            }
        }

        /// <summary>
        /// Loads the transfer job completed.
        /// </summary>
        /// <param name="manager">Thread manager</param>
        private void LoadTransferJob_Completed(ThreadManager manager)
        {
            // Completed may be raised from a worker thread, so the UI work is marshalled to the
            // form's thread.
            if (InvokeRequired)
            {
                BeginInvoke(new ManagerInstanceHandler(LoadTransferJob_Impl), manager);
            }
            else
            {
                LoadTransferJob_Impl(manager);
            }
        }

        /// <summary>
        /// Loads the transfer job impl.
        /// </summary>
        /// <param name="manager">Thread manager</param>
        private void LoadTransferJob_Impl(ThreadManager manager)
        {
            // Opens the run screen for the loaded job, or brings forward a run screen already open
            // for that job, so no job gets two run screens.
            try
            {
                FormSearchParams parms = new FormSearchParams();
                parms.Id = Program.ProductId();
                parms.Name = "TransferProcess";
                base.FindForms(parms);
                TransferProcess process = null;
                TransferJob job = (TransferJob)manager.GetData(0);

                // With no process screens open, a new one is created directly.
                if (parms.Results != null && parms.Results.Length > 0)
                {
                    TransferProcess existingProcess = (TransferProcess)parms.Results.FirstOrDefault(x => ((TransferProcess)x).JobId == job.UniqueId);

                    if (existingProcess == null)
                    {
                        process = new TransferProcess(job);
                    }
                    else
                    {
                        // A screen for this job already exists, so process stays null and no new
                        // screen is loaded.
                        base.ActivateWindow(existingProcess);                        
                    }
                }
                else
                {
                    process = new TransferProcess(job);
                }

                // The manager is released before the screen loads; the job reference has already
                // been read.
                manager.Release();

                if (process != null)
                {
                     base.LoadForm(process);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToLog(LogLevel.Error, "An error occurred while attempting to load job process screen.", ex);
                DisplayNotificationMessage(NotificationIcon.Warning, null, "Load Job Process", "An error occurred while attempting to load job process screen. " + UIHelper.FormatErrorMessage(ex));
            }
        }

        /// <summary>
        /// Handles the Click event of the AddJob control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void AddJob_Click(object sender, EventArgs e)
        {
            CommandAdd();
        }

        /// <summary>
        /// Handles the Click event of the RemoveJob control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void RemoveJob_Click(object sender, EventArgs e)
        {
            RemoveJob();
        }

        /// <summary>
        /// Removes the job from grid.
        /// </summary>
        private void RemoveJob()
        {
            // Deletes the selected job from the repository and then from the cache and grid. The
            // repository call comes first, so a failed delete leaves the grid row in place.
            try
            {
                if (IsLoading || !RowSelected(radGridViewJobs)) return;

                // The default button is No, so pressing Enter does not delete.
                if (RadMessageBox.Show("Are you sure you want to permanently remove the selected job?", "Prompt", MessageBoxButtons.YesNo, RadMessageIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    Program.AppInterfaceContainer.JobRepository.DeleteByUniqueId(_CurrentJob.UniqueId);
                    _InstancedJobs.Remove(_CurrentJob);
                    // Cleared so later change handlers have no removed job to write to.
                    _CurrentJob = null;
                    radGridViewJobs.CurrentRow.Delete();
                    // Shows the empty-grid hint when the last job is gone.
                    DisplayNoJobsText();
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToLog(LogLevel.Error, "An error occurred while attempting remove job.", ex);
                DisplayNotificationMessage(NotificationIcon.Warning, null, "Error", "An error occurred while attempting remove job. " + UIHelper.FormatErrorMessage(ex));
            }
        }

        /// <summary>
        /// Handles the Click event of the RemoveFileNamePart control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void RemoveFileNamePart_Click(object sender, EventArgs e)
        {
            RemoveFileNamePart();
        }

        /// <summary>
        /// Removes the compression file name part from grid.
        /// </summary>
        private void RemoveFileNamePart()
        {
            // Removes the selected compression name part from the job and the grid.
            try
            {
                if (IsLoading || !RowSelected(radGridViewZipNaming)) return;

                Guid unid = new Guid(radGridViewZipNaming.CurrentRow.Cells["Id"].Value.ToString());

                // The grid row is removed only if the part was found and removed, which keeps grid
                // and job in step.
                if (_CurrentJob.CompressionInfo.RemoveFileNamePart(unid))
                {
                    radGridViewZipNaming.CurrentRow.Delete();
                }

                // The job is marked modified even when no part was removed.
                _CurrentJob.Modified = true;
            }
            catch (Exception ex)
            {
                Logger.WriteToLog(LogLevel.Error, "An error occurred while attempting remove compression filename part.", ex);
                DisplayNotificationMessage(NotificationIcon.Warning, null, "Error", "An error occurred while attempting remove compression filename part. " + UIHelper.FormatErrorMessage(ex));
            }
        }

        /// <summary>
        /// Populate the form by loading application data.
        /// </summary>
        public override void Populate()
        {
            // Stays set until PopulateCompleted_Impl finishes; while set, change handlers ignore
            // control updates and the grid refuses edits.
            IsLoading = true;

            // Three parallel loads: slot 0 jobs, slot 1 accounts, slot 2 configuration.
            // PopulateCompleted_Impl reads the same indexes.
            ThreadManager manager = new ThreadManager(3);
            manager.Completed += new ManagerInstanceHandler(Populate_Completed);
            manager.BeginInvoke(manager, 0, null, LoadJobs);
            manager.BeginInvoke(manager, 1, null, LoadUsers);
            manager.BeginInvoke(manager, 2, null, LoadConfig);
        }

        /// <summary>
        /// Determines if screen can close.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if close is cancelled; otherwise <c>false</c>.
        /// </returns>
        public override bool CancelClose()
        {
            // Returning true keeps the screen open. Closing is refused while a job load or save is
            // running, or when the user declines to drop unsaved changes.
            try
            {
                if (_CurrentManager != null && _CurrentManager.IsRunning)
                {
                    DisplayNotificationMessage(NotificationIcon.Success, null, "Information", "All processes must complete before screen can close. Please wait a moment and try again.");
                    return true;
                }

                // A save blocks closing until the save and its completion have finished.
                if (_SaveTask != null && !_SaveTask.IsCompleted)
                {
                    DisplayNotificationMessage(NotificationIcon.Success, null, "Information", "Screen is saving data. All processes must complete before screen can close. Please wait a moment and try again.");
                    return true;
                }

                if (_InstancedJobs.Any(x => x.Modified))
                {
                    // Example: 1 modified job gives "1 transfer job was modified..."; 3 give "3
                    // transfer jobs were modified...".
                    int modifiedCount = _InstancedJobs.Count(x => x.Modified);
                    string message = modifiedCount.ToString() + " transfer job" + (modifiedCount > 1 ? "s were " : " was ") + "modified but not yet saved. Are you sure you want to close this screen?";

                    // The default button is No, so Enter keeps the screen open.
                    if (MessageBox.Show(message, "Prompt - " + FormProperties.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        return true;
                    }
                }

                // From here on the screen is closing: job events are detached so the cached jobs
                // no longer hold handlers on this form.
                foreach (TransferJob job in _InstancedJobs)
                {
                    job.ObjectModified -= new EntityBase.ModifiedHandler(JobModifiedAction);
                }

                if (_CurrentManager != null) _CurrentManager.Release();
                _CurrentManager = null;

                if (_SaveTask != null) _SaveTask.Dispose();
                _SaveTask = null;

                // Detaches from the accounts screen, which may stay open after this one closes.
                if (_UserAccountsForm != null)
                {
                    _UserAccountsForm.AccountCreated -= new TransferAccountsForm.TransferAccountHandler(OnTransferAccountCreated);
                    _UserAccountsForm.AccountModified -= new TransferAccountsForm.TransferAccountHandler(OnTransferAccountModified);
                    _UserAccountsForm.AccountRemoved -= new TransferAccountsForm.TransferAccountHandler(OnTransferAccountRemoved);
                    _UserAccountsForm = null;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToLog(LogLevel.Error, "An error occurred while attempting to close form [" + FormProperties.Title + "]", ex);
            }

            return false;
        }

        /// <summary>
        /// Add a new record.
        /// </summary>
        protected override void CommandAdd()
        {
            // Moves to the grid's new-row line and starts editing the name; the job itself is
            // created in UserAddingRow.
            radGridViewJobs.CurrentRow = radGridViewJobs.MasterView.TableAddNewRow;
            radGridViewJobs.CurrentRow.Cells["TransferName"].BeginEdit();
        }

        /// <summary>
        /// Edit the current record.
        /// </summary>
        protected override void CommandEdit()
        {
            if (RowSelected(radGridViewJobs))
            {
                radGridViewJobs.CurrentRow.Cells["TransferName"].BeginEdit();
            }
        }

        /// <summary>
        /// Delete the current record.
        /// </summary>
        protected override void CommandDelete()
        {
            if (RowSelected(radGridViewJobs))
            {
                RemoveJob();
            }
        }

        /// <summary>
        /// Miscellaneous for the form.
        /// </summary>
        /// <param name="tag">Tag of item that was selected.</param>
        protected override void CommandMiscellaneous(string tag)
        {
            // Tags come from toolbar items; only "Run" is handled here.
            switch (tag)
            {
                case "Run":
                    RunJob();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Save pending changes.
        /// </summary>
        protected override void CommandSave()
        {
            // Validates every modified job, then saves them on a background task. On failure, the
            // first row that has messages is selected and its messages are shown.
            try
            {
                // Nothing to save when the grid is empty.
                if (radGridViewJobs.Rows.Count == 0) return;
                // Set before validation, because validation may write paths back into the location
                // boxes, and their TextChanged handlers skip updates while IsSaving is set.
                IsSaving = true;

                if (ValidateTransferJobs())
                {
                    CloseValidationMessage();
                    DisplayNotificationMessage(NotificationIcon.Busy, null, "", "Saving data...please wait...");

                    // Repository saves run off the UI thread; SaveCompleted runs on the UI thread
                    // after the save task ends and clears IsSaving.
                    _SaveTask = Task.Factory.StartNew(() => SaveModifiedObjects())
                    .ContinueWith(x => SaveCompleted(x), TaskScheduler.FromCurrentSynchronizationContext());
                }
                else
                {
                    // Selects the first grid row with a validation entry so the user lands on a
                    // failing job.
                    foreach (GridViewRowInfo row in radGridViewJobs.Rows)
                    {
                        if (_ValidationMessages.ContainsKey((Guid)row.Cells["TransferId"].Value))
                        {
                            radGridViewJobs.CurrentRow = row;
                            radGridViewJobs.TableElement.EnsureRowVisible(row);
                            break;
                        }
                    }

                    // Shows the messages for the now-current row. If none matched, this is the row
                    // that was already current.
                    CheckForValidationMessages((Guid)radGridViewJobs.CurrentRow.Cells["TransferId"].Value);

                    // On a failed validation no save task starts, so IsSaving is cleared here.
                    IsSaving = false;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToLog(LogLevel.Error, "An error occurred while attempting to save changes.", ex);
            }
        }

        /// <summary>
        /// Validate job information.
        /// </summary>
        /// <returns>True if successful</returns>
        private bool ValidateTransferJobs()
        {
            // Checks required fields on modified jobs only. Unmodified jobs keep their previous
            // row image and get no entry in _ValidationMessages.
            bool invalidFlag = false;

            TransferJobRules rules = new TransferJobRules();
            Image warnImage = Visual.ResizeImage(Properties.Resources.Warning, new Size(18, 18));
            Image normalImage = _JobIcon;
            // Cleared first so a job that now passes loses its old warning; RowFormatting and
            // CheckForValidationMessages read this dictionary.
            _ValidationMessages.Clear();
            GridViewRowInfo editingRow = null;

            foreach (TransferJob job in _InstancedJobs)
            {
                if (job.Modified)
                {
                    // First throws if a cached modified job has no grid row; the rule is that
                    // every instanced job has a row.
                    editingRow = radGridViewJobs.Rows.First(x => (Guid)x.Cells["TransferId"].Value == job.UniqueId);

                    if (!rules.HasRequiredFields(job))
                    {
                        editingRow.Cells["Image"].Value = warnImage;
                        // The messages are kept per job Guid and joined with spaces for display
                        // when the job is selected.
                        _ValidationMessages.Add(job.UniqueId, rules.GetRequiredFieldMessages());
                        invalidFlag = true;
                    }
                    else
                    {
                        editingRow.Cells["Image"].Value = normalImage;
                    }

                    // Repaints the row so RowFormatting applies or clears the warning style.
                    editingRow.InvalidateRow();

                    // For the job on screen, the stored Win paths and archive path are pushed back
                    // into the text boxes when they differ from what is shown.
                    if ((Guid)editingRow.Cells["TransferId"].Value == _CurrentJob.UniqueId)
                    {
                        if (job.SourceInfo.LocationType == LocationType.Win && job.SourceInfo.Path != radTextBoxSourceLocation.Text)
                        {
                            radTextBoxSourceLocation.Text = job.SourceInfo.Path;
                        }

                        if (job.DestinationInfo.LocationType == LocationType.Win && job.DestinationInfo.Path != radTextBoxDestLocation.Text)
                        {
                            radTextBoxDestLocation.Text = job.DestinationInfo.Path;
                        }

                        if (job.RulesInfo.JobCompletionAction == JobCompletionAction.Archive && job.RulesInfo.ArchiveLocation != radTextBoxArchiveLocation.Text)
                        {
                            radTextBoxArchiveLocation.Text = job.RulesInfo.ArchiveLocation;
                        }
                    }
                }
            }

            return (!invalidFlag);
        }

        /// <summary>
        /// Saves the modified TransferJobs.
        /// </summary>
        private void SaveModifiedObjects()
        {
            // Each modified job is saved in turn; an exception stops the loop, leaving later jobs
            // unsaved.
            foreach (TransferJob job in _InstancedJobs.Where(x => x.Modified))
            {
                Program.AppInterfaceContainer.JobRepository.Save(job);
            }
        }

        /// <summary>
        /// Saves the completed.
        /// </summary>
        /// <param name="task">Thread task</param>
        private void SaveCompleted(Task task)
        {
            // Clears the modified state of saved jobs, refreshes their rows, and passes each saved
            // job to any idle run screen open for it. A failed save keeps every job modified.
            try
            {
                if (task.Exception != null)
                {
                    Logger.WriteToLog(LogLevel.Error, "Error saving one or more jobs", task.Exception.Flatten());
                    DisplayNotificationMessage(NotificationIcon.Error, null, "Error Saving Job(s)", UIHelper.FormatErrorMessage(task.Exception.Flatten()));
                    DisplayStatusText("An error occurred while attempting to save");
                    return;
                }

                FormSearchParams parms = new FormSearchParams();
                parms.Id = Program.ProductId();
                parms.Name = "TransferProcess";
                base.FindForms(parms);
                StringBuilder runningScreenTitles = new StringBuilder("");
                bool modifiedProcessScreen = false;

                // The Modified flags are still set at this point; they are cleared job by job
                // inside the loop.
                foreach (TransferJob job in _InstancedJobs)
                {
                    if (job.Modified)
                    {
                        GridViewRowInfo row = radGridViewJobs.Rows.FirstOrDefault(x => (Guid)x.Cells["TransferId"].Value == job.UniqueId);
                        // Cleared before the invalidate below so the row repaints without the
                        // modified style.
                        job.Modified = false;

                        if (row != null)
                        {
                            row.InvalidateRow();
                        }

                        // Part flags are reset separately from the job flag; the naming grid is
                        // repainted only when the saved job is the one on screen.
                        if (job.CompressionInfo.HasModifiedFileNameParts())
                        {
                            job.CompressionInfo.ResetModifiedFlags();

                            if (_CurrentJob.UniqueId == job.UniqueId)
                            {
                                foreach (GridViewRowInfo zipRow in radGridViewZipNaming.Rows)
                                {
                                    zipRow.InvalidateRow();
                                }
                            }
                        }

                        if (parms.Results != null && parms.Results.Length > 0)
                        {
                            foreach (FormContainer form in parms.Results)
                            {
                                TransferProcess process = (TransferProcess)form;

                                if (process.JobId == job.UniqueId)
                                {
                                    // A running process keeps its old job copy. Its window title
                                    // is collected to tell the user which screens to reopen.
                                    if (process.IsRunning())
                                    {
                                        // dont interrupt current job process; alert user
                                        modifiedProcessScreen = true;

                                        // Names are comma separated, e.g. "Job A, Job B".
                                        if (runningScreenTitles.Length > 0) runningScreenTitles.Append(", ");
                                        runningScreenTitles.Append(process.Parent.Text);
                                    }
                                    else
                                    {
                                        // Idle run screens take the saved job at once.
                                        process.UpdateJob(job);
                                    }
                                }
                            }
                        }
                    }
                }

                if (modifiedProcessScreen)
                {
                    // "screen needs" versus "screens need" follows the count of all open process
                    // screens, not the number collected.
                    DisplayNotificationMessage(NotificationIcon.Success, null, "Saved Jobs", "<html>The following process " + (parms.Results.Length == 1 ? "screen needs" : "screens need") + " to be closed and re-opened for saved changes to take effect: <strong>" + Environment.NewLine + Environment.NewLine + runningScreenTitles.ToString() + "</strong></html>", new Size(560, 100));
                }
                else
                {
                    CloseNotificationMessage();
                }

                DisplayStatusText("Save completed");
            }
            catch (Exception ex)
            {
                Logger.WriteToLog(LogLevel.Error, "An error occurred while attempting to synchronize saved jobs.", ex);
                DisplayNotificationMessage(NotificationIcon.Warning, null, "Save Error", "An error occurred while attempting to synchronize saved jobs. " + UIHelper.FormatErrorMessage(ex));
                DisplayStatusText("An error occurred while attempting to save");
            }
            finally
            {
                // Refreshes the toolbar because Run becomes available once the current job is no
                // longer modified.
                ToggleEditButtons(radGridViewJobs.CurrentRow);
                IsSaving = false;
            }
        }

        /// <summary>
        /// Determines if the specified jobs has modified jobs.
        /// </summary>        
        /// <returns>True if successful</returns>
        public bool HasModifiedJobs()
        {
            return _InstancedJobs.Any(x => x.Modified);
        }

        /// <summary>
        /// Updates the view state.
        /// </summary>
        public void UpdateViewState()
        {
            // Reloading would replace the cached job objects and drop unsaved edits, so refresh is
            // refused while any job is modified.
            if (HasModifiedJobs())
            {
                DisplayNotificationMessage(NotificationIcon.Success, null, "Refresh", "Screen cannot be refreshed because one or more jobs have not yet been saved. Please close and re-open screen to view newly created job.");
            }
            else
            {
                Populate();
            }
        }

        /// <summary>
        /// Loads the jobs from database.
        /// </summary>
        /// <param name="manager">Thread manager</param>
        /// <param name="index">Thread index</param>
        /// <param name="args">Arguments</param>
        private void LoadJobs(ThreadManager manager, int index, object[] args)
        {
            // Runs on a worker thread for slot 0.
            bool success = false;

            try
            {
                DataSet ds = Program.AppInterfaceContainer.JobRepository.GetAllAsDataSet();
                // Adds an Image column so each grid row can show the job icon, or the warning icon
                // after validation.
                ds.Tables[0].Columns.Add("Image", typeof(Image));

                Image jobIcon = _JobIcon;

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    dr["Image"] = jobIcon;
                }

                manager.SetData(index, ds);
                success = true;
            }
            catch
            {
                // The return leaves the catch, but the finally still runs and reports the slot as
                // failed.
                if (IsUnloaded()) return;
            }
            finally
            {
                manager.UpdateThreadIndex(index, success);
            }
        }

        /// <summary>
        /// Loads the users.
        /// </summary>
        /// <param name="manager">Thread manager</param>
        /// <param name="index">Thread index</param>
        /// <param name="args">Arguments</param>
        private void LoadUsers(ThreadManager manager, int index, object[] args)
        {
            // Runs on a worker thread for slot 1; the data set fills both account drop-downs.
            bool success = false;

            try
            {
                DataSet ds = Program.AppInterfaceContainer.AccountRepository.GetAllAsDataSet();
                manager.SetData(index, ds);
                success = true;
            }
            catch
            {
                if (IsUnloaded()) return;
            }
            finally
            {
                manager.UpdateThreadIndex(index, success);
            }
        }

        /// <summary>
        /// Loads the configuration.
        /// </summary>
        /// <param name="manager">Thread manager</param>
        /// <param name="index">Thread index</param>
        /// <param name="args">Arguments</param>
        private void LoadConfig(ThreadManager manager, int index, object[] args)
        {
            // Runs on a worker thread for slot 2; loads configuration settings for this product.
            bool success = false;

            try
            {
                IEnumerable<ConfigSetting> settings = Program.AppInterfaceContainer.ConfigurationRepository.GetAllByAppId(Program.ProductId());
                manager.SetData(index, settings);
                success = true;
            }
            catch
            {
                if (IsUnloaded()) return;
            }
            finally
            {
                manager.UpdateThreadIndex(index, success);
            }
        }

        /// <summary>
        /// Populates the completed.
        /// </summary>
        /// <param name="manager">Thread manager</param>
        private void Populate_Completed(ThreadManager manager)
        {
            // Nothing is bound after the form has unloaded.
            if (IsUnloaded()) return;

            if (InvokeRequired)
            {
                BeginInvoke(new ManagerInstanceHandler(PopulateCompleted_Impl), manager);
            }
            else
            {
                PopulateCompleted_Impl(manager);
            }
        }

        /// <summary>
        /// Populates the completed impl.
        /// </summary>
        /// <param name="manager">Thread manager</param>
        private void PopulateCompleted_Impl(ThreadManager manager)
        {
            // Binds the three loaded data sets. Missing job or account data is collected into one
            // message.
            try
            {
                string msg = "";

                // Unbinds first so an empty or failed reload does not leave stale rows in the
                // grid.
                using (radGridViewJobs.DeferRefresh())
                {
                    radGridViewJobs.DataSource = null;
                }

                if (manager.HasData(0))
                {
                    using (radGridViewJobs.DeferRefresh())
                    {
                        radGridViewJobs.DataSource = ((DataSet)manager.GetData(0)).Tables[0].DefaultView;
                    }

                    DisplayNoJobsText();
                }
                else msg = " job ";

                if (manager.HasData(1))
                {
                    radDropDownListSourceUser.ValueMember = "AcctId";
                    radDropDownListSourceUser.DisplayMember = "Username";
                    radDropDownListSourceUser.DataSource = ((DataSet)manager.GetData(1)).Tables[0].DefaultView;
                    // Starts with no account selected; LoadJobInformation picks one per job.
                    radDropDownListSourceUser.SelectedIndex = -1;

                    radDropDownListDestUser.ValueMember = "AcctId";
                    radDropDownListDestUser.DisplayMember = "Username";
                    // The destination list binds to a copy of the table, so the two lists filter
                    // and select on their own.
                    radDropDownListDestUser.DataSource = ((DataSet)manager.GetData(1)).Tables[0].Copy().DefaultView;
                    radDropDownListDestUser.SelectedIndex = -1;
                }
                else if (msg.Length > 0) msg += "and user ";
                else msg = " user ";

                if (msg.Length > 0)
                {
                    DisplayNotificationMessage(NotificationIcon.Error, Properties.Resources.Connection, "No Data Loaded", "Unable to retrieve" + msg + "data. Please refresh to try again or verify connection settings.");
                }

                if (manager.HasData(2))
                {
                    TransferConfigurationRules rules = new TransferConfigurationRules();
                    IEnumerable<ConfigSetting> settings = (IEnumerable<ConfigSetting>)manager.GetData(2);
                    // Finds the global folder exclusions setting; when it is absent, the rules'
                    // default setting is used.
                    ConfigSetting cs = settings.FirstOrDefault(x => x.UniqueSubId == TransferConfigurationKey.GlobalFolderExclusions.ToString());

                    if (cs == null)
                    {
                        cs = rules.GetDefaultSetting(TransferConfigurationKey.GlobalFolderExclusions);
                    }

                    rules.Format(cs);
                    UpdateGlobalExclusionsText(cs.KeyValue);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToLog(LogLevel.Error, "An error occurred while attempting to load form data.", ex);
            }
            finally
            {
                // Cleared before LoadPreselectedTransferJob because JobSelectedAction does nothing
                // while IsLoading is set.
                IsLoading = false;
                // The loaded data is now held by the controls, so the manager can be released.
                manager.Release();

                LoadPreselectedTransferJob();
            }
        }

        /// <summary>
        /// Selects PreselectedTransferJob when it has a row; otherwise it selects whatever row is
        /// current.
        /// </summary>
        private void LoadPreselectedTransferJob()
        {
            if (PreselectedTransferJob != null)
            {
                // Moves the current row off the data rows first, so marking the target row current
                // is a real change.
                radGridViewJobs.CurrentRow = radGridViewJobs.MasterView.TableAddNewRow;

                // A job without a grid row is ignored and nothing is selected.
                var row = radGridViewJobs.Rows.FirstOrDefault(x => Guid.Parse(x.Cells["TransferId"].Value.ToString()) == PreselectedTransferJob.UniqueId);

                if (row != null)
                {
                    row.IsCurrent = true;
                    JobSelectedAction();
                }
            }
            else
            {
                ToggleEditButtons(radGridViewJobs.CurrentRow);
                JobSelectedAction();
            }
        }

        /// <summary>
        /// Updates the global exclusions text.
        /// </summary>
        /// <param name="text">Exclusion text</param>
        private void UpdateGlobalExclusionsText(string text)
        {
            // Counts the '|'-separated entries and skips empty ones. Example: "bin|obj||temp"
            // gives 3 and "3 Global Exclusions"; an empty string gives 0 and "0 Global
            // Exclusions".
            int excludedCount = text.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries).Count();
            linkLabelGlobalExclusions.Text = excludedCount.ToString() + " Global Exclusion" + (excludedCount != 1 ? "s" : "");
        }

        /// <summary>
        /// Handles the CellValidating event of the radGridViewJobs control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Telerik.WinControls.UI.CellValidatingEventArgs"/> instance containing the event data.</param>
        private void radGridViewJobs_CellValidating(object sender, CellValidatingEventArgs e)
        {
            try
            {
                // Edits are cancelled until loading finishes.
                if (IsLoading)
                {
                    DisplayNotificationMessage(NotificationIcon.Success, null, "Information", "Form is still loading, please wait...");
                    e.Cancel = true;
                    return;
                }

                if (e.Column == radGridViewJobs.Columns["TransferName"])
                {
                    // Checks the typed name against the names of every job in the grid. A Copy of
                    // the bound table is used so the check does not touch the live data.
                    if (e.Value != null)
                    {
                        List<TransferJob> jobs = new List<TransferJob>();
                        DataTable dt = ((DataView)radGridViewJobs.DataSource).Table.Copy();

                        foreach (DataRow dr in dt.Rows)
                        {
                            TransferJob existingJob = new TransferJob();
                            existingJob.UniqueId = (Guid)dr["TransferId"];
                            existingJob.TransferName = dr["TransferName"].ToString();
                            jobs.Add(existingJob);
                        }

                        TransferJob job = new TransferJob();

                        // editing current row (not adding)
                        if (e.RowIndex > -1)
                        {
                            job.UniqueId = (Guid)e.Row.Cells["TransferId"].Value;
                        }

                        // The name is trimmed before matching, so "Job1 " is compared as "Job1".
                        job.TransferName = Convert.ToString(e.Value).Trim();
                        TransferJobRules rules = new TransferJobRules();

                        if (rules.HasExistingMatch(job, jobs))
                        {
                            DisplayValidationMessage(NotificationIcon.Warning, null, "Transfer Job", "A job already exists with the same name specified.");
                            e.Cancel = true;
                            return;
                        }
                    }
                    else
                    {
                        // editing current row (not adding)
                        if (e.RowIndex > -1)
                        {
                            DisplayValidationMessage(NotificationIcon.Warning, null, "Transfer Jobs Listing", "Transfer name cannot be blank.");
                            e.Cancel = true;
                            return;
                        }
                    }

                    CloseValidationMessage();
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToLog(LogLevel.Error, "An error occurred while attempting to validate job input cell data.", ex);
            }
        }

        /// <summary>
        /// Handles the CellValueChanged event of the radGridViewJobs control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Telerik.WinControls.UI.GridViewCellEventArgs"/> instance containing the event data.</param>
        private void radGridViewJobs_CellValueChanged(object sender, GridViewCellEventArgs e)
        {
            try
            {
                // The cached job is updated only for edits to an existing row; new rows are
                // handled in UserAddingRow.
                if (_CurrentJob == null || IsLoading) return;

                if (e.RowIndex > -1 && e.Value != null && _CurrentJob != null)
                {
                    if (e.Column == radGridViewJobs.Columns["TransferName"])
                    {
                        _CurrentJob.TransferName = e.Value.ToString().Trim();
                        _CurrentJob.Modified = true;
                    }
                    else if (e.Column == radGridViewJobs.Columns["TransferGroup"])
                    {
                        _CurrentJob.TransferGroup = e.Value.ToString().Trim();
                        _CurrentJob.Modified = true;
                    }
                    else if (e.Column == radGridViewJobs.Columns["IsActive"])
                    {
                        // The IsActive cell is a check box, so its value is a bool.
                        _CurrentJob.IsActive = (bool)e.Value;
                        _CurrentJob.Modified = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToLog(LogLevel.Error, "An error occurred while attempting to update cached job object.", ex);
            }
        }

        /// <summary>
        /// Handles the ContextMenuOpening event of the radGridViewJobs control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Telerik.WinControls.UI.ContextMenuOpeningEventArgs"/> instance containing the event data.</param>
        private void radGridViewJobs_ContextMenuOpening(object sender, Telerik.WinControls.UI.ContextMenuOpeningEventArgs e)
        {
            try
            {
                if (IsLoading)
                {
                    // No menu is shown while loading.
                    e.ContextMenu = null;
                    return;
                }

                // The row header gets no menu. The column header and table header keep their
                // default menus.
                if (e.ContextMenuProvider.GetType() == typeof(Telerik.WinControls.UI.GridRowHeaderCellElement))
                {
                    e.ContextMenu = null;
                }
                else if (
                e.ContextMenuProvider.GetType() != typeof(Telerik.WinControls.UI.GridHeaderCellElement) &&
                e.ContextMenuProvider.GetType() != typeof(Telerik.WinControls.UI.GridTableHeaderCellElement))
                {
                    // The Run item needs a selected, unmodified job because the run screen reloads
                    // the saved job.
                    _RunItem.Enabled = RowSelected(radGridViewJobs) && _CurrentJob != null && !_CurrentJob.Modified;

                    if (_CurrentJob == null || !_CurrentJob.Modified) 
                    {
                        _RunItem.Text = "Run Job";                        
                    }
                    else
                    {
                        _RunItem.Text = "Run Job (Save changes first)";                        
                    }

                    _JobContextMenu.Items[1].Enabled = RowSelected(radGridViewJobs);
                    e.ContextMenu = _JobContextMenu;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToLog(LogLevel.Error, "An error occurred while attempting to open job context menu.", ex);
                e.ContextMenu = null;
            }
        }

        /// <summary>
        /// Handles the CurrentRowChanged event of the radGridViewJobs control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Telerik.WinControls.UI.CurrentRowChangedEventArgs"/> instance containing the event data.</param>
        private void radGridViewJobs_CurrentRowChanged(object sender, CurrentRowChangedEventArgs e)
        {
            try
            {
                // The toolbar is updated for the new row type before the job's settings load.
                ToggleEditButtons(e.CurrentRow);
                JobSelectedAction();
            }
            catch (Exception ex)
            {
                Logger.WriteToLog(LogLevel.Error, "An error occurred while attempting to load selected job information.", ex);
            }
        }

        /// <summary>
        /// Toggles the edit buttons.
        /// </summary>
        /// <param name="row">Row object</param>
        private void ToggleEditButtons(GridViewRowInfo row)
        {
            if (row != null)
            {
                // Add is disabled while the new-row line is current; Edit and Delete need a data
                // row.
                StoreButtonState("", "EditStrip", "Add", "Add", row.GetType() != typeof(GridViewNewRowInfo), true, true);
                StoreButtonState("", "EditStrip", "Edit", "Edit", row.GetType() == typeof(GridViewDataRowInfo), true, true);
                StoreButtonState("", "EditStrip", "Delete", "Delete", row.GetType() == typeof(GridViewDataRowInfo), true, true);

                // enable run icon on toolbar
                StoreButtonState("", "EditStrip", "Run", "Run", row.GetType() == typeof(GridViewDataRowInfo) && _CurrentJob != null && !_CurrentJob.Modified, true, true);
            }
        }

        /// <summary>
        /// Displays the no jobs text.
        /// </summary>
        private void DisplayNoJobsText()
        {
            // Counts rows after a load, a delete or an add, and sets the hint text shown in an
            // empty grid.
            if (radGridViewJobs.Rows.Count == 0)
            {
                radGridViewJobs.TableElement.Text = "No jobs found. Click on empty row above to name a new job and press Enter when done.";
            }
            else
            {
                radGridViewJobs.TableElement.Text = "";
            }
        }

        /// <summary>
        /// Performs function when new job is selected.
        /// </summary>
        private void JobSelectedAction()
        {
            // Does nothing while a new row is being committed (between UserAddingRow and
            // UserAddedRow) or while loading.
            if (_UserAddingRow || IsLoading) return;

            if (RowSelected(radGridViewJobs))
            {
                Guid id = (Guid)radGridViewJobs.CurrentRow.Cells["TransferId"].Value;
                CheckForValidationMessages(id);

                // A job already cached keeps its unsaved edits, so it is shown from the cache and
                // not reloaded.
                if (_InstancedJobs.Any(x => x.UniqueId == id))
                {
                    LoadJobInformation(_InstancedJobs.FirstOrDefault(x => x.UniqueId == id));
                }
                else
                {
                    CloseNotificationMessage();

                    // A quicker selection supersedes a pending load. Its Completed handler is
                    // detached before the abort so a late result cannot overwrite the job now
                    // selected.
                    if (_CurrentManager != null && _CurrentManager.IsRunning)
                    {
                        _CurrentManager.Completed -= new ManagerInstanceHandler(JobManager_Completed);
                        _CurrentManager.Abort();
                    }

                    _CurrentManager = new ThreadManager(1);
                    _CurrentManager.Completed += new ManagerInstanceHandler(JobManager_Completed);
                    _CurrentManager.Aborted += new ManagerInstanceHandler(JobManager_Aborted);
                    _CurrentManager.BeginInvoke(_CurrentManager, 0, new object[] { id }, LoadJobData);
                }
            }
            else
            {
                // No data row is selected, so the settings pages are disabled.
                radPageViewSettings.Enabled = false;
            }
        }

        /// <summary>
        /// Handles the RowFormatting event of the radGridViewJobs control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Telerik.WinControls.UI.RowFormattingEventArgs"/> instance containing the event data.</param>
        private void radGridViewJobs_RowFormatting(object sender, RowFormattingEventArgs e)
        {
            // Applies the warning style for jobs with validation messages, then the modified style
            // for jobs with unsaved changes.
            TransferJob job = null;

            try
            {
                Guid id = (Guid)e.RowElement.RowInfo.Cells["TransferId"].Value;

                if (_ValidationMessages.ContainsKey(id))
                {
                    UIHelper.FormatWarningRowElement(e.RowElement);
                }
                else
                {
                    UIHelper.ResetRowElement(e.RowElement);
                }

                job = _InstancedJobs.FirstOrDefault(x => x.UniqueId == id);

                if (job != null && job.Modified)
                {
                    UIHelper.FormatModifiedRowElement(e.RowElement);
                }
                else
                {
                    UIHelper.ResetModifiedRowElement(e.RowElement);
                }
            }
            catch
            {
                // Rows without a readable TransferId, such as the new-row line, fall here and get
                // the plain style.
                UIHelper.ResetModifiedRowElement(e.RowElement);
            }
        }

        /// <summary>
        /// Handles the UserAddedRow event of the radGridViewJobs control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Telerik.WinControls.UI.GridViewRowEventArgs"/> instance containing the event data.</param>
        private void radGridViewJobs_UserAddedRow(object sender, GridViewRowEventArgs e)
        {
            // Clears the current row and sets it again once _UserAddingRow is false, so
            // CurrentRowChanged fires and the new job loads into the settings pages.
            radGridViewJobs.CurrentRow = null;
            _UserAddingRow = false;
            radGridViewJobs.CurrentRow = e.Row;
            DisplayNoJobsText();
        }

        /// <summary>
        /// Handles the UserAddingRow event of the radGridViewJobs control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Telerik.WinControls.UI.GridViewRowCancelEventArgs"/> instance containing the event data.</param>
        private void radGridViewJobs_UserAddingRow(object sender, GridViewRowCancelEventArgs e)
        {
            // Builds the TransferJob for a committed new row: trims the name, makes the job
            // active, assigns a new Guid, and adds the default compression name parts.
            try
            {
                // A blank name cancels the add; CellValidating lets blank names through for the
                // new row.
                if (e.Rows[0].Cells["TransferName"].Value == null)
                {
                    DisplayValidationMessage(NotificationIcon.Warning, null, "Transfer Jobs Listing", "Transfer name cannot be blank.");
                    e.Cancel = true;
                }
                else
                {
                    e.Rows[0].Cells["TransferName"].Value = e.Rows[0].Cells["TransferName"].Value.ToString().Trim();
                    e.Rows[0].Cells["IsActive"].Value = true;

                    TransferJobRules rules = new TransferJobRules();
                    TransferJob job = new TransferJob();
                    rules.GenerateUniqueId(job);
                    job.IsActive = (bool)e.Rows[0].Cells["IsActive"].Value;
                    job.TransferName = e.Rows[0].Cells["TransferName"].Value.ToString();
                    job.TransferGroup = Convert.ToString(e.Rows[0].Cells["TransferGroup"].Value);
                    // A new job counts as modified until its first save, which makes it part of
                    // validation and saving.
                    job.Modified = true;
                    rules.CreateDefaultCompressionFileNameParts(job);
                    
                    // Added to the cache straight away, so JobSelectedAction finds it without a
                    // repository load.
                    _InstancedJobs.Add(job);                    
                    e.Rows[0].Cells["TransferId"].Value = job.UniqueId;
                    e.Rows[0].Cells["Image"].Value = _JobIcon;
                    CloseValidationMessage();

                    // Suppresses JobSelectedAction until UserAddedRow clears the flag and
                    // reselects the row.
                    _UserAddingRow = true;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToLog(LogLevel.Error, "An error occurred while attempting to add new job row to grid.", ex);
            }
        }       

        /// <summary>
        /// Checks for existing validation messages for specified job and displays and returns error messages.
        /// </summary>
        /// <param name="id">Unique key of job</param>
        private void CheckForValidationMessages(Guid id)
        {
            // Messages for the job are joined with single spaces into one notification, titled
            // with the current row's name.
            if (_ValidationMessages.ContainsKey(id))
            {
                StringBuilder messages = new StringBuilder("");

                foreach (string msg in _ValidationMessages[id])
                {
                    if (messages.Length > 0)
                    {
                        messages.Append(" ");
                    }

                    messages.Append(msg);
                }

                DisplayValidationMessage(NotificationIcon.Exclamation, null, radGridViewJobs.CurrentRow.Cells["TransferName"].Value.ToString(), messages.ToString());
            }
            else
            {
                CloseValidationMessage();
            }
        }

        /// <summary>
        /// Loads job data.
        /// </summary>
        /// <param name="manager">Thread manager.</param>
        /// <param name="index">Thread index.</param>
        /// <param name="args">Arguments.</param>
        private void LoadJobData(ThreadManager manager, int index, object[] args)
        {
            // Runs on a worker thread. Errors are shown to the user and the slot is reported as
            // failed.
            bool success = false;

            try
            {
                manager.SetData(index, Program.AppInterfaceContainer.JobRepository.GetByUniqueId((Guid)args[0]));
                success = true;
            }
            catch (Exception ex)
            {
                DisplayNotificationMessage(NotificationIcon.Warning, null, "Error Retrieving Data - " + ex.GetType().ToString(), UIHelper.FormatErrorMessage(ex));
            }
            finally
            {
                manager.UpdateThreadIndex(index, success);
            }
        }

        /// <summary>
        /// Handles the Completed event of the JobManager control.
        /// </summary>
        /// <param name="manager">Thread manager object.</param>
        private void JobManager_Completed(ThreadManager manager)
        {
            // On failure nothing happens, and the settings keep showing the previous job.
            if (manager.ThreadSuccess())
            {
                TransferJob job = (TransferJob)manager.GetData(0);

                // A job is cached and subscribed only once; a second load of the same Guid reuses
                // the cached entry.
                if (!_InstancedJobs.Any(x => x.UniqueId == job.UniqueId))
                {
                    _InstancedJobs.Add(job);
                    job.ObjectModified += new EntityBase.ModifiedHandler(JobModifiedAction);
                }
                
                // Completed can arrive from a worker thread, so binding is marshalled to the UI
                // thread.
                if (InvokeRequired)
                {
                    BeginInvoke(new Action<TransferJob>(LoadJobInformation), job);
                }
                else
                {
                    LoadJobInformation(job);
                }
            }
        }

        /// <summary>
        /// Handles the Aborted event of the JobManager control.
        /// </summary>
        /// <param name="manager">Thread manager object.</param>
        private void JobManager_Aborted(ThreadManager manager)
        {
        }

        /// <summary>
        /// Loads the job information.
        /// </summary>
        /// <param name="job">Job to load</param>
        private void LoadJobInformation(TransferJob job)
        {
            // Copies every setting of the job into the controls. IsLoading is set throughout so
            // the change handlers do not mark the job modified.
            try
            {
                IsLoading = true;
                _CurrentJob = job;
                radPageViewSettings.Enabled = true;

                // general
                radDropDownListSourceType.SelectedValue = (int)_CurrentJob.SourceInfo.LocationType;
                radTextBoxSourceHostName.Text = _CurrentJob.SourceInfo.HostName;
                radSpinEditorSourcePort.Value = _CurrentJob.SourceInfo.Port;
                radTextBoxSourceLocation.Text = _CurrentJob.SourceInfo.Path;

                // fingerprint
                if (_CurrentJob.SourceInfo.Fingerprint == "")
                {
                    this.radLabelSourceFingerprintValue.Text = _FingerPrintRequired;
                }
                else
                {
                    this.radLabelSourceFingerprintValue.Text = _CurrentJob.SourceInfo.Fingerprint;
                }

                // A UserId of 0 or less means no account, so the list is cleared.
                if (_CurrentJob.SourceInfo.UserId > 0)
                {
                    radDropDownListSourceUser.SelectedValue = _CurrentJob.SourceInfo.UserId;
                }
                else
                {
                    radDropDownListSourceUser.SelectedIndex = -1;
                }

                radDropDownListDestType.SelectedValue = (int)_CurrentJob.DestinationInfo.LocationType;
                radTextBoxDestHostName.Text = _CurrentJob.DestinationInfo.HostName;
                radSpinEditorDestPort.Value = _CurrentJob.DestinationInfo.Port;
                radTextBoxDestLocation.Text = _CurrentJob.DestinationInfo.Path;

                // fingerprint
                if (_CurrentJob.DestinationInfo.Fingerprint == "")
                {
                    this.radLabelDestFingerprintValue.Text = _FingerPrintRequired;
                }
                else
                {
                    this.radLabelDestFingerprintValue.Text = _CurrentJob.DestinationInfo.Fingerprint;
                }

                if (_CurrentJob.DestinationInfo.UserId > 0)
                {
                    radDropDownListDestUser.SelectedValue = _CurrentJob.DestinationInfo.UserId;
                }
                else
                {
                    radDropDownListDestUser.SelectedIndex = -1;
                }

                // source
                radCheckBoxRecurse.Checked = _CurrentJob.RulesInfo.RecurseFolders;
                radTextBoxFolderExclusion.Text = _CurrentJob.RulesInfo.ExcludedFolders;
                radTextBoxFileExclusion.Text = _CurrentJob.RulesInfo.ExcludedFiles;

                // rules
                radSpinEditorMaxMB.Value = _CurrentJob.RulesInfo.MaxFileSize;
                radTextBoxAllowedExtensions.Text = _CurrentJob.RulesInfo.AllowedExtensions;
                radDropDownListCompletion.SelectedValue = (int)_CurrentJob.RulesInfo.JobCompletionAction;
                radTextBoxArchiveLocation.Text = _CurrentJob.RulesInfo.ArchiveLocation;

                // compression    
                radCheckBoxCompressionEnable.Checked = _CurrentJob.CompressionInfo.Enabled;
                radCheckBoxKeepFolders.Checked = _CurrentJob.CompressionInfo.KeepFolders;
                radCheckBoxEmptyFiles.Checked = _CurrentJob.CompressionInfo.ExcludeEmptyFiles;
                radDropDownListCompression.SelectedValue = (int)_CurrentJob.CompressionInfo.CompressionType;
                radSpinEditorZipCount.Value = _CurrentJob.CompressionInfo.FilesPerPackage;

                // An empty stored password shows an empty box; otherwise the rules return the
                // readable form of the password.
                if (_CurrentJob.CompressionInfo.Password != "")
                {
                    TransferJobRules rules = new TransferJobRules();
                    radTextBoxCompressionPassword.Text = rules.RetrieveCompressionPassword(_CurrentJob);
                }
                else
                {
                    radTextBoxCompressionPassword.Text = "";
                }

                // The naming grid is rebuilt from the job's parts. The SortOrder cell keeps the
                // stored order.
                radGridViewZipNaming.Rows.Clear();
                Image image = Visual.ResizeImage(Properties.Resources.UpDown, new Size(18, 18));

                foreach (FileNamePart part in _CurrentJob.CompressionInfo.GetFileNameParts())
                {
                    GridViewRowInfo row = radGridViewZipNaming.Rows.NewRow();
                    row.Cells["Image"].Value = image;
                    row.Cells["Id"].Value = part.UniqueId;
                    row.Cells["PartType"].Value = (int)part.PartType;
                    row.Cells["Value"].Value = part.Value;
                    row.Cells["SortOrder"].Value = part.SortOrder;
                    radGridViewZipNaming.Rows.Add(row);
                }

                // logging
                radCheckBoxLoggingEnable.Checked = _CurrentJob.LoggingInfo.Enabled;
                radTextBoxLoggingLocation.Text = _CurrentJob.LoggingInfo.LogFilePath;
                radTextBoxLoggingEmail.Text = _CurrentJob.LoggingInfo.Email;
                radTextBoxLoggingSmtp.Text = _CurrentJob.LoggingInfo.SMTPServer;
                radCheckBoxLoggingPercent.Checked = _CurrentJob.LoggingInfo.ShowFileTransferPercentage;

                // scheduling
                radCheckBoxSchedulingEnable.Checked = _CurrentJob.SchedulingInfo.Enabled;
                radDropDownListOccurs.SelectedValue = (int)_CurrentJob.SchedulingInfo.Frequency;
                radCheckBoxMon.Checked = _CurrentJob.SchedulingInfo.Monday;
                radCheckBoxTues.Checked = _CurrentJob.SchedulingInfo.Tuesday;
                radCheckBoxWeds.Checked = _CurrentJob.SchedulingInfo.Wednesday;
                radCheckBoxThurs.Checked = _CurrentJob.SchedulingInfo.Thursday;
                radCheckBoxFri.Checked = _CurrentJob.SchedulingInfo.Friday;
                radCheckBoxSat.Checked = _CurrentJob.SchedulingInfo.Saturday;
                radCheckBoxSun.Checked = _CurrentJob.SchedulingInfo.Sunday;

                if (_CurrentJob.SchedulingInfo.Monthly == Monthly.First)
                {
                    radRadioButtonFirst.IsChecked = true;
                }
                else if (_CurrentJob.SchedulingInfo.Monthly == Monthly.Last)
                {
                    radRadioButtonLast.IsChecked = true;
                }
                else
                {
                    radRadioButtonMonthDay.IsChecked = true;
                }

                // The monthly day number is loaded whichever monthly option is chosen.
                radSpinEditorMonthDay.Value = _CurrentJob.SchedulingInfo.Other;

                if (_CurrentJob.SchedulingInfo.Daily == Daily.Once)
                {
                    radRadioButtonDailyOnce.IsChecked = true;
                }
                else
                {
                    radRadioButtonDailyEvery.IsChecked = true;
                }

                radDateTimePickerDaily.Value = _CurrentJob.SchedulingInfo.DailyRunTime;
                radSpinEditorDailyInterval.Value = _CurrentJob.SchedulingInfo.IntervalFrequency;
                radDropDownListDailyInterval.SelectedValue = (int)_CurrentJob.SchedulingInfo.Interval;

                // Refreshes the toolbar for the loaded job, e.g. Run is disabled while the job is
                // modified.
                ToggleEditButtons(radGridViewJobs.CurrentRow);
                UpdateNullTextInfoFields();
            }
            catch (Exception ex)
            {
                Logger.WriteToLog(LogLevel.Error, "An error occurred while attempting to display selected account information.", ex);
            }
            finally
            {
                // Always cleared, even after a partial load, so later user edits are recorded.
                IsLoading = false;
            }
        }

        /// <summary>
        /// Click event for radButtonSourceCreate control.
        /// </summary>
        /// <param name="sender">Control that raised event.</param>
        /// <param name="e">Arguments.</param>
        private void radButtonSourceCreate_Click(object sender, EventArgs e)
        {
            CreateNewAccount(LocationOrigin.Source);
        }

        /// <summary>
        /// Click event for radButtonDestCreate control.
        /// </summary>
        /// <param name="sender">Control that raised event.</param>
        /// <param name="e">Arguments.</param>
        private void radButtonDestCreate_Click(object sender, EventArgs e)
        {
            CreateNewAccount(LocationOrigin.Destination);
        }

        /// <summary>
        /// Creates the new account.
        /// </summary>
        /// <param name="location">Account location</param>
        private void CreateNewAccount(LocationOrigin location)
        {
            // Remembers whether source or destination asked for the account, so the created
            // account can be selected on that side.
            try
            {
                _LastLocationOrigin = location;
                FormSearchParams parms = new FormSearchParams();
                parms.Id = Program.ProductId();
                parms.Name = "UserAccounts";
                base.FindForms(parms);

                // Detaches from the earlier accounts screen before attaching, so no handler is
                // subscribed twice.
                if (_UserAccountsForm != null)
                {
                    _UserAccountsForm.AccountCreated -= new TransferAccountsForm.TransferAccountHandler(OnTransferAccountCreated);
                    _UserAccountsForm.AccountModified -= new TransferAccountsForm.TransferAccountHandler(OnTransferAccountModified);
                    _UserAccountsForm.AccountRemoved -= new TransferAccountsForm.TransferAccountHandler(OnTransferAccountRemoved);
                }

                if (parms.Results != null && parms.Results.Length > 0)
                {
                    // Reuses an open accounts screen if there is one.
                    _UserAccountsForm = (TransferAccountsForm)parms.Results[0];
                }
                else
                {
                    _UserAccountsForm = new TransferAccountsForm();
                }

                _UserAccountsForm.AccountCreated += new TransferAccountsForm.TransferAccountHandler(OnTransferAccountCreated);
                _UserAccountsForm.AccountModified += new TransferAccountsForm.TransferAccountHandler(OnTransferAccountModified);
                _UserAccountsForm.AccountRemoved += new TransferAccountsForm.TransferAccountHandler(OnTransferAccountRemoved);
                base.LoadForm(_UserAccountsForm);
            }
            catch (Exception ex)
            {
                Logger.WriteToLog(LogLevel.Error, "An error occurred while attempting to display account screen.", ex);
            }
        }

        /// <summary>
        /// Called when transfer account has been created.
        /// </summary>
        /// <param name="account">Transfer account</param>
        private void OnTransferAccountCreated(TransferAccount account)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<TransferAccount>(OnTransferAccountCreated_Impl), account);
            }
            else
            {
                OnTransferAccountCreated_Impl(account);
            }
        }

        /// <summary>
        /// Called when transfer account has been created.
        /// </summary>
        /// <param name="account">Transfer account</param>
        private void OnTransferAccountCreated_Impl(TransferAccount account)
        {
            // Adds a new account to both account lists and selects it on the side that asked for
            // it, when the account type matches that side's location type.
            try
            {
                DataTable dt = ((DataView)radDropDownListSourceUser.DataSource).Table;

                // The row is added only when the AcctId is not yet in the table, so a repeated
                // event adds nothing.
                if (dt.Select("AcctId = " + account.UniqueId.ToString()).Count() == 0)
                {
                    DataRow row = dt.NewRow();
                    row["AcctId"] = account.UniqueId;
                    row["Username"] = account.Username;
                    row["AcctType"] = account.AcctType.ToString();
                    dt.Rows.Add(row);
                    ((DataView)radDropDownListDestUser.DataSource).Table.ImportRow(row);

                    if (_LastLocationOrigin == LocationOrigin.Source &&
                    Converter.GetEnum<AccountType>(radDropDownListSourceType.Text, false) == account.AcctType)
                    {
                        radDropDownListSourceUser.SelectedValue = account.UniqueId;
                    }

                    if (_LastLocationOrigin == LocationOrigin.Destination &&
                    Converter.GetEnum<AccountType>(radDropDownListDestType.Text, false) == account.AcctType)
                    {
                        radDropDownListDestUser.SelectedValue = account.UniqueId;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToLog(LogLevel.Error, "An error occurred while attempting to synchronize job screen user information with created data.", ex);
            }
        }

        /// <summary>
        /// Called when transfer account has been removed.
        /// </summary>
        /// <param name="account">Transfer account</param>
        private void OnTransferAccountRemoved(TransferAccount account)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<TransferAccount>(OnTransferAccountRemoved_Impl), account);
            }
            else
            {
                OnTransferAccountRemoved_Impl(account);
            }
        }

        /// <summary>
        /// Called when transfer account has been removed.
        /// </summary>
        /// <param name="account">Transfer account</param>
        private void OnTransferAccountRemoved_Impl(TransferAccount account)
        {
            // Removes a deleted account from both lists and keeps each list's other selection.
            try
            {
                DataTable dt1 = ((DataView)radDropDownListSourceUser.DataSource).Table;
                DataTable dt2 = ((DataView)radDropDownListDestUser.DataSource).Table;
                DataRow[] dr1 = dt1.Select("AcctId = " + account.UniqueId.ToString());
                DataRow[] dr2 = dt2.Select("AcctId = " + account.UniqueId.ToString());

                if (dr1.Length > 0)
                {
                    // When the removed account is selected, the selection is cleared before and
                    // after removing the row, so the list does not move onto another account.
                    if (radDropDownListSourceUser.SelectedIndex > -1 && (int)radDropDownListSourceUser.SelectedValue == account.UniqueId)
                    {
                        radDropDownListSourceUser.SelectedIndex = -1;
                        dt1.Rows.Remove(dr1[0]);
                        radDropDownListSourceUser.SelectedIndex = -1;
                    }
                    else
                    {
                        // When another account is selected, its value is saved and restored after
                        // the rebind.
                        object selectedValue = radDropDownListSourceUser.SelectedValue;
                        dt1.Rows.Remove(dr1[0]);
                        radDropDownListSourceUser.Rebind();
                        radDropDownListSourceUser.SelectedValue = selectedValue;
                    }
                }

                if (dr2.Length > 0)
                {
                    if (radDropDownListDestUser.SelectedIndex > -1 && (int)radDropDownListDestUser.SelectedValue == account.UniqueId)
                    {
                        radDropDownListDestUser.SelectedIndex = -1;
                        dt2.Rows.Remove(dr2[0]);
                        radDropDownListDestUser.SelectedIndex = -1;
                    }
                    else
                    {
                        object selectedValue = radDropDownListDestUser.SelectedValue;
                        dt2.Rows.Remove(dr2[0]);
                        radDropDownListDestUser.Rebind();
                        radDropDownListDestUser.SelectedIndex = -1;
                        radDropDownListDestUser.SelectedValue = selectedValue;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToLog(LogLevel.Error, "An error occurred while attempting to synchronize job screen user information with removed data.", ex);
            }
        }

        /// <summary>
        /// Called when transfer account has been modified.
        /// </summary>
        /// <param name="account">Transfer account</param>
        private void OnTransferAccountModified(TransferAccount account)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<TransferAccount>(OnTransferAccountModified_Impl), account);
            }
            else
            {
                OnTransferAccountModified_Impl(account);
            }
        }

        /// <summary>
        /// Called when transfer account has been modified.
        /// </summary>
        /// <param name="account">Transfer account</param>
        private void OnTransferAccountModified_Impl(TransferAccount account)
        {
            // Updates an edited account in both lists and keeps each list's selection.
            try
            {
                int src = -1;
                int dst = -1;

                if (radDropDownListSourceUser.SelectedIndex > -1)
                {
                    src = (int)radDropDownListSourceUser.SelectedValue;
                }

                if (radDropDownListDestUser.SelectedIndex > -1)
                {
                    dst = (int)radDropDownListDestUser.SelectedValue;
                }

                DataTable dt1 = ((DataView)radDropDownListSourceUser.DataSource).Table;
                DataTable dt2 = ((DataView)radDropDownListDestUser.DataSource).Table;
                DataRow[] dr1 = dt1.Select("AcctId = " + account.UniqueId.ToString());
                DataRow[] dr2 = dt2.Select("AcctId = " + account.UniqueId.ToString());

                if (dr1.Length > 0)
                {
                    dr1[0]["Username"] = account.Username;
                    dr1[0]["AcctType"] = account.AcctType.ToString();
                }

                if (dr2.Length > 0)
                {
                    dr2[0]["Username"] = account.Username;
                    dr2[0]["AcctType"] = account.AcctType.ToString();
                }

                // Both branches restore the value read before the update; -1 leaves no selection.
                if (src == account.UniqueId)
                {
                    radDropDownListSourceUser.SelectedValue = account.UniqueId;
                }
                else
                {
                    radDropDownListSourceUser.SelectedValue = src;
                }

                // dont let user position on empty account if transfer account modified
                if (radDropDownListSourceUser.SelectedIndex == -1)
                {
                    // With nothing selected, the edit text is cleared so no stale name shows.
                    radDropDownListSourceUser.Text = "";
                }

                if (dst == account.UniqueId)
                {
                    radDropDownListDestUser.SelectedValue = account.UniqueId;
                }
                else
                {
                    radDropDownListDestUser.SelectedValue = dst;
                }

                if (radDropDownListDestUser.SelectedIndex == -1)
                {
                    radDropDownListDestUser.Text = "";
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToLog(LogLevel.Error, "An error occurred while attempting to synchronize job screen user information with modified data.", ex);
            }
        }

        /// <summary>
        /// Filters listing of user names based on location type.
        /// </summary>
        /// <param name="location">Location type</param>
        private void FilterUserNames(LocationOrigin location)
        {
            // Limits each account list to accounts whose AcctType text equals the chosen location
            // type text. The selection is cleared first because it may not pass the new filter.
            switch (location)
            {
                case LocationOrigin.Source:
                    radDropDownListSourceUser.SelectedIndex = -1;
                    radDropDownListSourceUser.FilterExpression = "AcctType = '" + radDropDownListSourceType.Text + "'";
                    break;
                case LocationOrigin.Destination:
                    radDropDownListDestUser.SelectedIndex = -1;
                    radDropDownListDestUser.FilterExpression = "AcctType = '" + radDropDownListDestType.Text + "'";
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Toggles the user fields.
        /// </summary>
        /// <param name="location">The account location.</param>
        private void ToggleUserFields(LocationOrigin location)
        {
            // Accounts apply only to remote locations. With no type selected, the account fields
            // stay visible.
            bool visible;

            switch (location)
            {
                case LocationOrigin.Source:
                    visible = radDropDownListSourceType.SelectedIndex <= -1 || (Converter.GetEnum<LocationType>(radDropDownListSourceType.Text, false) != LocationType.Win);
                    radLabelSourceUser.Visible = visible;
                    radDropDownListSourceUser.Visible = visible;
                    radButtonSourceCreate.Visible = visible;

                    LocationType src = Converter.GetEnum<LocationType>(radDropDownListSourceType.Text, false);

                    if (src == LocationType.Win)
                    {
                        _ButtonElementSourceBrowse.Visibility = Telerik.WinControls.ElementVisibility.Visible;
                        // Archive browse follows the source type because archiving acts on source
                        // files.
                        _ButtonElementArchiveBrowse.Visibility = Telerik.WinControls.ElementVisibility.Visible;
                    }
                    else
                    {
                        _ButtonElementSourceBrowse.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
                        _ButtonElementArchiveBrowse.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
                    }

                    break;
                case LocationOrigin.Destination:
                    visible = radDropDownListDestType.SelectedIndex <= -1 || (Converter.GetEnum<LocationType>(radDropDownListDestType.Text, false) != LocationType.Win);
                    radLabelDestUser.Visible = visible;
                    radDropDownListDestUser.Visible = visible;
                    radButtonDestCreate.Visible = visible;

                    LocationType dst = Converter.GetEnum<LocationType>(radDropDownListDestType.Text, false);

                    if (dst == LocationType.Win)
                    {
                        _ButtonElementDestBrowse.Visibility = Telerik.WinControls.ElementVisibility.Visible;
                    }
                    else
                    {
                        _ButtonElementDestBrowse.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
                    }

                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Toggles the host field.
        /// </summary>
        /// <param name="location">The account location.</param>
        private void ToggleHostField(LocationOrigin location)
        {
            // Host, port and test button apply to remote locations. The fingerprint row appears
            // only for SFTP.
            bool visible;

            switch (location)
            {
                case LocationOrigin.Source:
                    visible = radDropDownListSourceType.SelectedIndex <= -1 || (Converter.GetEnum<LocationType>(radDropDownListSourceType.Text, false) != LocationType.Win);
                    radLabelSourceHostName.Visible = visible;
                    radTextBoxSourceHostName.Visible = visible;
                    radLabelSourcePort.Visible = visible;
                    radSpinEditorSourcePort.Visible = visible;
                    radButtonSourceTest.Visible = visible;

                    if (Converter.GetEnum<LocationType>(radDropDownListSourceType.Text, false) == LocationType.SFTP)
                    {
                        radLabelSourceFingerprint.Visible = true;
                        radLabelSourceFingerprintValue.Visible = true;
                    }
                    else
                    {
                        radLabelSourceFingerprint.Visible = false;
                        radLabelSourceFingerprintValue.Visible = false;
                    }
                    break;
                case LocationOrigin.Destination:
                    visible = radDropDownListDestType.SelectedIndex <= -1 || (Converter.GetEnum<LocationType>(radDropDownListDestType.Text, false) != LocationType.Win);
                    this.radLabelDestHostName.Visible = visible;
                    this.radTextBoxDestHostName.Visible = visible;
                    this.radLabelDestPort.Visible = visible;
                    this.radSpinEditorDestPort.Visible = visible;
                    this.radButtonDestTest.Visible = visible;

                    if (Converter.GetEnum<LocationType>(radDropDownListDestType.Text, false) == LocationType.SFTP)
                    {
                        radLabelDestFingerprint.Visible = true;
                        radLabelDestFingerprintValue.Visible = true;
                    }
                    else
                    {
                        radLabelDestFingerprint.Visible = false;
                        radLabelDestFingerprintValue.Visible = false;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Toggles the compression fields.
        /// </summary>
        private void ToggleCompressionFields()
        {
            // Compression is offered only when the source is Win; the MouseHover handler explains
            // this when the disabled tab is hovered.
            bool enabled = radDropDownListSourceType.SelectedIndex > -1 && Converter.GetEnum<LocationType>(radDropDownListSourceType.Text, false) == LocationType.Win;
            pageCompression.Enabled = enabled;
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the radDropDownListSourceType control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Telerik.WinControls.UI.Data.PositionChangedEventArgs"/> instance containing the event data.</param>
        private void radDropDownListSourceType_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            // The UI toggles run even while loading, so the controls match the loaded job; the job
            // itself is updated only for user changes.
            try
            {
                FilterUserNames(LocationOrigin.Source);
                ToggleHostField(LocationOrigin.Source);
                ToggleUserFields(LocationOrigin.Source);
                ToggleCompressionFields();

                if (_CurrentJob == null || IsLoading) return;

                if (radDropDownListSourceType.SelectedIndex > -1)
                {
                    _CurrentJob.SourceInfo.LocationType = Converter.GetEnum<LocationType>(radDropDownListSourceType.Text, false);

                    // Switches to the usual port when the type changes: 21 becomes 22 for SFTP and
                    // 22 becomes 21 for FTP. Any other port is left alone.
                    if (_CurrentJob.SourceInfo.LocationType == LocationType.SFTP && radSpinEditorSourcePort.Value == 21)
                    {
                        radSpinEditorSourcePort.Value = 22;
                    }

                    if (_CurrentJob.SourceInfo.LocationType == LocationType.FTP && radSpinEditorSourcePort.Value == 22)
                    {
                        radSpinEditorSourcePort.Value = 21;
                    }

                    _CurrentJob.Modified = true;
                    UpdateNullTextInfoFields();
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToLog(LogLevel.Error, "An error occurred while attempting to update UI for selected source type.", ex);
            }
        }

        /// <summary>
        /// Updates the null text info fields.
        /// </summary>
        private void UpdateNullTextInfoFields()
        {
            // Placeholder text depends on the type. Example: a Win source shows "Specify full path
            // (UNC or Drive) of where files will be retrieved".
            if (_CurrentJob.SourceInfo.LocationType == LocationType.Win)
            {
                radTextBoxSourceLocation.NullText = _NTLocationTip + _SourceEndTip;
            }
            else
            {
                radTextBoxSourceLocation.NullText = _RemoteLocationTip + _SourceEndTip;
            }

            if (_CurrentJob.DestinationInfo.LocationType == LocationType.Win)
            {
                radTextBoxDestLocation.NullText = _NTLocationTip + _DestinationEndTip;
            }
            else
            {
                radTextBoxDestLocation.NullText = _RemoteLocationTip + _DestinationEndTip;
            }

            radTextBoxSourceHostName.NullText = _HostTip;
            radTextBoxDestHostName.NullText = _HostTip;
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the radDropDownListDestType control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Telerik.WinControls.UI.Data.PositionChangedEventArgs"/> instance containing the event data.</param>
        private void radDropDownListDestType_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            try
            {
                // Same flow as the source type change, without the compression toggle.
                FilterUserNames(LocationOrigin.Destination);
                ToggleHostField(LocationOrigin.Destination);
                ToggleUserFields(LocationOrigin.Destination);

                if (_CurrentJob == null || IsLoading) return;

                if (radDropDownListDestType.SelectedIndex > -1)
                {
                    _CurrentJob.DestinationInfo.LocationType = Converter.GetEnum<LocationType>(radDropDownListDestType.Text, false);

                    // Same 21/22 port swap as the source.
                    if (_CurrentJob.DestinationInfo.LocationType == LocationType.SFTP && radSpinEditorDestPort.Value == 21)
                    {
                        radSpinEditorDestPort.Value = 22;
                    }

                    if (_CurrentJob.DestinationInfo.LocationType == LocationType.FTP && radSpinEditorDestPort.Value == 22)
                    {
                        radSpinEditorDestPort.Value = 21;
                    }

                    _CurrentJob.Modified = true;
                    UpdateNullTextInfoFields();
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToLog(LogLevel.Error, "An error occurred while attempting to update UI for selected destination type.", ex);
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the radDropDownListCompletion control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Telerik.WinControls.UI.Data.PositionChangedEventArgs"/> instance containing the event data.</param>
        private void radDropDownListCompletion_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            try
            {
                // The visible fields follow the selection even while loading.
                ToggleJobCompletionAction();

                if (_CurrentJob == null || IsLoading) return;

                if (radDropDownListCompletion.SelectedIndex > -1)
                {
                    _CurrentJob.RulesInfo.JobCompletionAction = Converter.GetEnum<JobCompletionAction>(radDropDownListCompletion.Text, false);
                    _CurrentJob.Modified = true;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToLog(LogLevel.Error, "An error occurred while attempting to update UI for selected completion action.", ex);
            }
        }

        /// <summary>
        /// Toggles the job completion action.
        /// </summary>
        private void ToggleJobCompletionAction()
        {
            // Archive shows the archive folder; Delete and Archive show the action description;
            // None hides both.
            switch (Converter.GetEnum<JobCompletionAction>(radDropDownListCompletion.Text, false))
            {
                case JobCompletionAction.Archive:
                    picArchive.Visible = true;
                    radLabelArchiveLocation.Visible = true;
                    radTextBoxArchiveLocation.Visible = true;
                    radLabelJobActionDesc.Visible = true;
                    break;
                case JobCompletionAction.Delete:
                    picArchive.Visible = false;
                    radLabelArchiveLocation.Visible = false;
                    radTextBoxArchiveLocation.Visible = false;
                    radLabelJobActionDesc.Visible = true;
                    break;
                case JobCompletionAction.None:
                    picArchive.Visible = false;
                    radLabelArchiveLocation.Visible = false;
                    radTextBoxArchiveLocation.Visible = false;
                    radLabelJobActionDesc.Visible = false;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the radDropDownListOccurs control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Telerik.WinControls.UI.Data.PositionChangedEventArgs"/> instance containing the event data.</param>
        private void radDropDownListOccurs_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            // The weekly and monthly panels follow the selection even while loading.
            ToggleFrequencyFields();

            if (_CurrentJob == null || IsLoading) return;

            if (radDropDownListOccurs.SelectedIndex > -1)
            {
                _CurrentJob.SchedulingInfo.Frequency = Converter.GetEnum<Frequency>(radDropDownListOccurs.Text, false);
                _CurrentJob.Modified = true;
                radLabelScheduleSummary.Text = _CurrentJob.SchedulingInfo.GetSummary();
            }
        }

        /// <summary>
        /// Toggles the frequency fields.
        /// </summary>
        private void ToggleFrequencyFields()
        {
            // Daily hides both panels; Monthly and Weekly show their own panel above the other.
            switch (Converter.GetEnum<Frequency>(radDropDownListOccurs.Text, false))
            {
                case Frequency.Daily:
                    radPanelWeekly.Visible = false;
                    radPanelMonthly.Visible = false;
                    break;
                case Frequency.Monthly:
                    radPanelWeekly.Visible = false;
                    radPanelMonthly.Visible = true;
                    radPanelMonthly.BringToFront();
                    break;
                case Frequency.Weekly:
                    radPanelWeekly.Visible = true;
                    radPanelMonthly.Visible = false;
                    radPanelWeekly.BringToFront();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Handles the CellBeginEdit event of the radGridViewZipNaming control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Telerik.WinControls.UI.GridViewCellCancelEventArgs"/> instance containing the event data.</param>
        private void radGridViewZipNaming_CellBeginEdit(object sender, GridViewCellCancelEventArgs e)
        {
            // Folder and FileName parts take their text from the files, so their Value cell cannot
            // be edited. Edits are also blocked when no part type is set.
            if (e.Column.Name == "Value")
            {
                e.Cancel = e.Row == null || e.Row.Cells["PartType"].Value == null ||
                    Converter.GetEnum<PartType>(e.Row.Cells["PartType"].Value.ToString(), false) == PartType.FileName ||
                    Converter.GetEnum<PartType>(e.Row.Cells["PartType"].Value.ToString(), false) == PartType.Folder;
            }
        }

        /// <summary>
        /// Handles the CellValueChanged event of the radGridViewZipNaming control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Telerik.WinControls.UI.GridViewCellEventArgs"/> instance containing the event data.</param>
        private void radGridViewZipNaming_CellValueChanged(object sender, GridViewCellEventArgs e)
        {
            try
            {
                if (_CurrentJob == null || IsLoading) return;

                // Only committed data rows map to a FileNamePart; the new-row line is handled in
                // UserAddingRow.
                if (e.Row.GetType() == typeof(GridViewDataRowInfo))
                {
                    if (e.Column.Name == "PartType")
                    {
                        FileNamePart part = _CurrentJob.CompressionInfo.GetFileNamePart(new Guid(e.Row.Cells["Id"].Value.ToString()));
                        part.PartType = Converter.GetEnum<PartType>(e.Value.ToString(), false);
                        // A new type makes the old value meaningless, so it is cleared. This runs
                        // after the part type changes, so the Value change handler sees the new
                        // type.
                        e.Row.Cells["Value"].Value = "";
                        _CurrentJob.Modified = true;
                        part.Modified = true;
                    }
                    else if (e.Column.Name == "Value")
                    {
                        FileNamePart part = _CurrentJob.CompressionInfo.GetFileNamePart(new Guid(e.Row.Cells["Id"].Value.ToString()));

                        // A cleared cell is stored as an empty string, never null.
                        if (e.Value == null)
                        {
                            part.Value = "";
                        }
                        else
                        {
                            part.Value = e.Value.ToString();
                        }

                        _CurrentJob.Modified = true;
                        part.Modified = true;
                    }

                    UpdateZipNamingExample();
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToLog(LogLevel.Error, "An error occurred while attempting to update cached job compression data.", ex);
            }
        }

        /// <summary>
        /// Toggles the zip naming info.
        /// </summary>
        private void ToggleZipNamingInfo()
        {
            try
            {
                // Hidden first, so a row without a part type shows no hint.
                picZipInfo.Visible = false;
                radLabelZipInfo.Visible = false;

                if (radGridViewZipNaming.CurrentRow != null && radGridViewZipNaming.CurrentRow.Cells["PartType"].Value != null)
                {
                    DisplayZipNamingInfo(Converter.GetEnum<PartType>(radGridViewZipNaming.CurrentRow.Cells["PartType"].Value.ToString(), false));
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToLog(LogLevel.Error, "An error occurred while attempting to update UI compression naming.", ex);
            }
        }

        /// <summary>
        /// Displays the zip naming info.
        /// </summary>
        /// <param name="part">Part type</param>
        private void DisplayZipNamingInfo(PartType part)
        {
            // May be called from row formatting or the editor, so it is marshalled to the UI
            // thread when needed.
            if (InvokeRequired)
            {
                BeginInvoke(new Action<PartType>(DisplayZipNamingInfo_Impl), part);
            }
            else
            {
                DisplayZipNamingInfo_Impl(part);
            }
        }

        /// <summary>
        /// Shows the input hint for a part type. The tooltip is cleared because the warning path
        /// may have set it to the date-format link.
        /// </summary>
        private void DisplayZipNamingInfo_Impl(PartType part)
        {
            switch (part)
            {
                case PartType.Folder:
                    radLabelZipInfo.Text = "Location folder name will be used. No value required.";
                    break;
                case PartType.FileName:
                    radLabelZipInfo.Text = "Original filename will be used. No value required. If more than one file will be in " + radDropDownListCompression.Text + ", first file name will be used.";
                    break;
                case PartType.Constant:
                    radLabelZipInfo.Text = "Enter text that will always appear in created file name.";
                    break;
                case PartType.Counter:
                    radLabelZipInfo.Text = "<Starting Value> or <Starting Value>|<Padding>" + Environment.NewLine + "Example: 1|3 = 001, 002, 003";
                    break;
                case PartType.DateTimeStamp:
                    radLabelZipInfo.Text = "Specify datetime format that will be used in created file name. (MMddyyhhmmss)";
                    break;
                default:
                    break;
            }

            picZipInfo.Image = Visual.ResizeImage(Properties.Resources.Information, new Size(28, 28));
            picZipInfo.Visible = true;
            radLabelZipInfo.Visible = true;
            radLabelZipInfo.LabelElement.ToolTipText = "";
        }

        /// <summary>
        /// Handles the CurrentRowChanged event of the radGridViewZipNaming control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Telerik.WinControls.UI.CurrentRowChangedEventArgs"/> instance containing the event data.</param>
        private void radGridViewZipNaming_CurrentRowChanged(object sender, CurrentRowChangedEventArgs e)
        {
            ToggleZipNamingInfo();
        }

        /// <summary>
        /// Updates the zip naming example.
        /// </summary>
        private void UpdateZipNamingExample()
        {
            // Builds a sample package name from the parts in grid order. An invalid part shows an
            // upper-case marker such as "COUNTER_ERROR" instead of its value.
            StringBuilder sb = new StringBuilder();
            TransferJobRules rules = new TransferJobRules();
            rules.DateTimeFormatLink = Win.TransferAutomation.Properties.Settings.Default.DateTimeFormatLink;

            foreach (GridViewRowInfo row in radGridViewZipNaming.Rows)
            {
                FileNamePart part = _CurrentJob.CompressionInfo.GetFileNamePart(new Guid(row.Cells["Id"].Value.ToString()));
                string result = rules.ValidateFileNamePart(part);

                switch (part.PartType)
                {
                    case PartType.Folder:
                        if (result == "")
                        {
                            sb.Append("{Folder}");
                        }
                        else
                        {
                            sb.Append("FOLDER_ERROR");
                        }
                        break;
                    case PartType.FileName:
                        if (result == "")
                        {
                            sb.Append("{FileName}");
                        }
                        else
                        {
                            sb.Append("FILENAME_ERROR");
                        }
                        break;
                    case PartType.Constant:
                        if (result == "")
                        {
                            sb.Append(part.Value);
                        }
                        else
                        {
                            sb.Append("CONSTANT_ERROR");
                        }
                        break;
                    case PartType.Counter:
                        if (result == "")
                        {
                            int startingValue = TransferJobRules.GetCounterStartingValue(part.Value);
                            sb.Append(TransferJobRules.FormatCounter(part.Value, startingValue));                                                        
                        }
                        else
                        {
                            sb.Append("COUNTER_ERROR");
                        }
                        break;
                    case PartType.DateTimeStamp:
                        if (result == "")
                        {
                            // The stamp uses the current time with the part's format. Example:
                            // format "yyyyMMdd" gives today's date as 8 digits.
                            sb.Append(DateTime.Now.ToString(part.Value));
                        }
                        else
                        {
                            sb.Append("DATETIMESTAMP_ERROR");
                        }
                        break;
                    default:
                        break;
                }
            }

            // Only Zip adds an extension. Example: Constant "Backup" then Folder gives
            // "Backup{Folder}.zip".
            CompressionType type = Converter.GetEnum<CompressionType>(radDropDownListCompression.Text, false);

            switch (type)
            {
                case CompressionType.Zip:
                    sb.Append(".zip");
                    break;
                default:
                    break;
            }

            radLabelZipExampleText.Text = sb.ToString();
        }

        /// <summary>
        /// Handles the RowsChanged event of the radGridViewZipNaming control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Telerik.WinControls.UI.GridViewCollectionChangedEventArgs"/> instance containing the event data.</param>
        private void radGridViewZipNaming_RowsChanged(object sender, Telerik.WinControls.UI.GridViewCollectionChangedEventArgs e)
        {
            // Renumbers SortOrder from 1 in grid order after a row is added, removed or dragged.
            if (e.Action == Telerik.WinControls.Data.NotifyCollectionChangedAction.Move || e.Action == Telerik.WinControls.Data.NotifyCollectionChangedAction.Add || e.Action == Telerik.WinControls.Data.NotifyCollectionChangedAction.Remove)
            {
                try
                {
                    if (e.Action == Telerik.WinControls.Data.NotifyCollectionChangedAction.Move)
                    {
                        // After the first drag, the drag hint tooltip is no longer shown (see
                        // CellFormatting).
                        _DragCompleted = true;
                    }

                    int seq = 0;

                    foreach (GridViewRowInfo row in radGridViewZipNaming.Rows)
                    {
                        seq++;
                        FileNamePart part = _CurrentJob.CompressionInfo.GetFileNamePart(new Guid(row.Cells["Id"].Value.ToString()));

                        // Only parts whose position changed are flagged and repainted. Example:
                        // dragging the third of three rows to the top changes all three to 1, 2,
                        // 3.
                        if (part.SortOrder != seq)
                        {
                            part.SortOrder = seq;
                            part.Modified = true;
                            row.InvalidateRow();
                        }
                    }

                    // Only a move marks the job itself modified; add and remove set the flag in
                    // their own handlers.
                    if (e.Action == Telerik.WinControls.Data.NotifyCollectionChangedAction.Move)
                    {
                        _CurrentJob.Modified = true;
                    }

                    UpdateZipNamingExample();
                }
                catch (Exception ex)
                {
                    Logger.WriteToLog(LogLevel.Error, "An error occurred while attempting to update cached job compression structure.", ex);
                }
            }
        }

        /// <summary>
        /// Handles the UserAddingRow event of the radGridViewZipNaming control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Telerik.WinControls.UI.GridViewRowCancelEventArgs"/> instance containing the event data.</param>
        private void radGridViewZipNaming_UserAddingRow(object sender, Telerik.WinControls.UI.GridViewRowCancelEventArgs e)
        {
            try
            {
                // A blank Value is stored as an empty string, and text is trimmed.
                if (e.Rows[0].Cells["Value"].Value != null)
                {
                    e.Rows[0].Cells["Value"].Value = e.Rows[0].Cells["Value"].Value.ToString().Trim();
                }
                else
                {
                    e.Rows[0].Cells["Value"].Value = "";
                }

                TransferJobRules rules = new TransferJobRules();
                FileNamePart newPart = new FileNamePart();
                // The new part gets its Guid here. The Id cell stores it so later edits can find
                // the part.
                rules.GenerateUniqueId(newPart);
                newPart.PartType = Converter.GetEnum<PartType>(e.Rows[0].Cells["PartType"].Value.ToString(), false);
                newPart.Value = e.Rows[0].Cells["Value"].Value.ToString();
                newPart.Modified = true;
                _CurrentJob.CompressionInfo.AddFileNamePart(newPart);
                _CurrentJob.Modified = true;

                e.Rows[0].Cells["Id"].Value = newPart.UniqueId;
                e.Rows[0].Cells["Image"].Value = Visual.ResizeImage(Properties.Resources.UpDown, new Size(18, 18));
            }
            catch (Exception ex)
            {
                Logger.WriteToLog(LogLevel.Error, "An error occurred while attempting to add cached job compression data.", ex);
            }
        }

        /// <summary>
        /// Handles the RowFormatting event of the radGridViewZipNaming control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Telerik.WinControls.UI.RowFormattingEventArgs"/> instance containing the event data.</param>
        private void radGridViewZipNaming_RowFormatting(object sender, RowFormattingEventArgs e)
        {
            // Checks each part with the rules. An invalid part gets the warning style, and when
            // its row is current, the message too, plus the date-format link for date stamps.
            FileNamePart part = null;

            try
            {
                if (_CurrentJob == null) return;

                TransferJobRules rules = new TransferJobRules();
                rules.DateTimeFormatLink = Win.TransferAutomation.Properties.Settings.Default.DateTimeFormatLink;
                Guid id = new Guid(e.RowElement.RowInfo.Cells["Id"].Value.ToString());
                part = _CurrentJob.CompressionInfo.GetFileNamePart(id);
                string message = rules.ValidateFileNamePart(part);

                if (message != "")
                {
                    UIHelper.FormatWarningRowElement(e.RowElement);

                    if (e.RowElement.IsCurrent)
                    {
                        picZipInfo.Image = Visual.ResizeImage(Properties.Resources.Warning, new Size(28, 28));
                        radLabelZipInfo.Text = message;

                        if (part.PartType == PartType.DateTimeStamp)
                        {
                            radLabelZipInfo.LabelElement.ToolTipText = rules.DateTimeFormatLink;
                        }
                    }
                }
                else
                {
                    UIHelper.ResetRowElement(e.RowElement);

                    if (e.RowElement.IsCurrent)
                    {
                        DisplayZipNamingInfo(part.PartType);
                    }
                }

                if (part != null && part.Modified)
                {
                    UIHelper.FormatModifiedRowElement(e.RowElement);
                }
                else
                {
                    UIHelper.ResetModifiedRowElement(e.RowElement);
                }
            }
            catch
            {
                // Rows without a readable Id, such as the new-row line, get the plain style.
                UIHelper.ResetRowElement(e.RowElement);
            }
        }

        /// <summary>
        /// Handles the ContextMenuOpening event of the radGridViewZipNaming control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Telerik.WinControls.UI.ContextMenuOpeningEventArgs"/> instance containing the event data.</param>
        private void radGridViewZipNaming_ContextMenuOpening(object sender, Telerik.WinControls.UI.ContextMenuOpeningEventArgs e)
        {
            try
            {
                if (IsLoading)
                {
                    e.ContextMenu = null;
                    return;
                }

                // The row header keeps the grid's default menu but hides its Delete items, so
                // parts are removed only through the Remove item, which keeps the job in step.
                if (e.ContextMenuProvider.GetType() == typeof(Telerik.WinControls.UI.GridRowHeaderCellElement))
                {
                    foreach (RadItem item in e.ContextMenu.Items)
                    {
                        if (item.Text.Contains("Delete"))
                        {
                            item.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
                        }
                    }
                }
                else if (
                e.ContextMenuProvider.GetType() != typeof(Telerik.WinControls.UI.GridHeaderCellElement) &&
                e.ContextMenuProvider.GetType() != typeof(Telerik.WinControls.UI.GridTableHeaderCellElement))
                {
                    // Remove acts on the current row, so it is enabled only with exactly one row
                    // selected.
                    _ZipContextMenu.Items[0].Enabled = radGridViewZipNaming.SelectedRows.Count == 1;
                    e.ContextMenu = _ZipContextMenu;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToLog(LogLevel.Error, "An error occurred while attempting to open job compression context menu.", ex);
            }
        }

        /// <summary>
        /// Handles the ValueChanged event of the radGridViewZipNaming control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void radGridViewZipNaming_ValueChanged(object sender, EventArgs e)
        {
            // Shows the hint for a part type while it is being picked in the drop-down, before the
            // cell commits.
            if (radGridViewZipNaming.CurrentColumn.Name == "PartType")
            {
                RadDropDownListEditor drop = sender as RadDropDownListEditor;

                if (drop != null && drop.Value != null)
                {
                    DisplayZipNamingInfo(Converter.GetEnum<PartType>(drop.Value.ToString(), false));
                }
            }
        }

        /// <summary>
        /// Handles the ToggleStateChanged event of the radCheckBoxCompressionEnable control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The <see cref="Telerik.WinControls.UI.StateChangedEventArgs"/> instance containing the event data.</param>
        private void radCheckBoxCompressionEnable_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            // The panel follows the check box even while loading.
            radPanelCompression.Enabled = radCheckBoxCompressionEnable.Checked;

            if (_CurrentJob == null || IsLoading) return;

            _CurrentJob.CompressionInfo.Enabled = radCheckBoxCompressionEnable.Checked;
            _CurrentJob.Modified = true;
        }

        /// <summary>
        /// Toggles the scheduling controls.
        /// </summary>
        private void ToggleSchedulingControls()
        {
            // Enables or disables every schedule input together, based on the enable check box.
            bool enabled = radCheckBoxSchedulingEnable.Checked;
            radDropDownListOccurs.Enabled = enabled;
            radPanelWeekly.Enabled = enabled;
            radPanelMonthly.Enabled = enabled;
            radRadioButtonDailyOnce.Enabled = enabled;
            radRadioButtonDailyEvery.Enabled = enabled;
            radDateTimePickerDaily.Enabled = enabled;
            radSpinEditorDailyInterval.Enabled = enabled;
            radDropDownListDailyInterval.Enabled = enabled;
        }

        /// <summary>
        /// Handles the ToggleStateChanged event of the radCheckBoxSchedulingEnable control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The <see cref="Telerik.WinControls.UI.StateChangedEventArgs"/> instance containing the event data.</param>
        private void radCheckBoxSchedulingEnable_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (_CurrentJob == null || IsLoading) return;

            _CurrentJob.SchedulingInfo.Enabled = radCheckBoxSchedulingEnable.Checked;
            _CurrentJob.Modified = true;
            radLabelScheduleSummary.Text = _CurrentJob.SchedulingInfo.GetSummary();

            ToggleSchedulingControls();
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the radDropDownListCompression control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Telerik.WinControls.UI.Data.PositionChangedEventArgs"/> instance containing the event data.</param>
        private void radDropDownListCompression_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            if (_CurrentJob == null || IsLoading) return;

            if (radDropDownListCompression.SelectedIndex > -1)
            {
                _CurrentJob.CompressionInfo.CompressionType = Converter.GetEnum<CompressionType>(radDropDownListCompression.Text, false);
                _CurrentJob.Modified = true;
            }
        }

        /// <summary>
        /// Handles the ValueChanged event of the radSpinEditorZipCount control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void radSpinEditorZipCount_ValueChanged(object sender, EventArgs e)
        {
            // The label text depends on the count: 0 means "All files in one <type> package."; 1
            // and higher read "file per" or "files per".
            if (radDropDownListCompression.SelectedIndex > -1)
            {
                if (radSpinEditorZipCount.Value == 0)
                {
                    radLabelZipCount.Text = "All files in one " + radDropDownListCompression.Text + " package.";
                }
                else if (radSpinEditorZipCount.Value == 1)
                {
                    radLabelZipCount.Text = "file per " + radDropDownListCompression.Text + " package.";
                }
                else
                {
                    radLabelZipCount.Text = "files per " + radDropDownListCompression.Text + " package.";
                }
            }

            if (_CurrentJob == null || IsLoading) return;
            _CurrentJob.CompressionInfo.FilesPerPackage = Convert.ToInt32(radSpinEditorZipCount.Value);
            _CurrentJob.Modified = true;
        }

        /// <summary>
        /// Handles the ToggleStateChanged event of the radCheckBoxMon control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The <see cref="Telerik.WinControls.UI.StateChangedEventArgs"/> instance containing the event data.</param>
        private void radCheckBoxMon_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (_CurrentJob == null || IsLoading) return;
            _CurrentJob.SchedulingInfo.Monday = radCheckBoxMon.Checked;
            _CurrentJob.Modified = true;
            radLabelScheduleSummary.Text = _CurrentJob.SchedulingInfo.GetSummary();
        }

        /// <summary>
        /// Handles the ToggleStateChanged event of the radCheckBoxTues control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The <see cref="Telerik.WinControls.UI.StateChangedEventArgs"/> instance containing the event data.</param>
        private void radCheckBoxTues_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (_CurrentJob == null || IsLoading) return;
            _CurrentJob.SchedulingInfo.Tuesday = radCheckBoxTues.Checked;
            _CurrentJob.Modified = true;
            radLabelScheduleSummary.Text = _CurrentJob.SchedulingInfo.GetSummary();
        }

        /// <summary>
        /// Handles the ToggleStateChanged event of the radCheckBoxWeds control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The <see cref="Telerik.WinControls.UI.StateChangedEventArgs"/> instance containing the event data.</param>
        private void radCheckBoxWeds_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (_CurrentJob == null || IsLoading) return;
            _CurrentJob.SchedulingInfo.Wednesday = radCheckBoxWeds.Checked;
            _CurrentJob.Modified = true;
            radLabelScheduleSummary.Text = _CurrentJob.SchedulingInfo.GetSummary();
        }

        /// <summary>
        /// Handles the ToggleStateChanged event of the radCheckBoxThurs control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The <see cref="Telerik.WinControls.UI.StateChangedEventArgs"/> instance containing the event data.</param>
        private void radCheckBoxThurs_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (_CurrentJob == null || IsLoading) return;
            _CurrentJob.SchedulingInfo.Thursday = radCheckBoxThurs.Checked;
            _CurrentJob.Modified = true;
            radLabelScheduleSummary.Text = _CurrentJob.SchedulingInfo.GetSummary();
        }

        /// <summary>
        /// Handles the ToggleStateChanged event of the radCheckBoxFri control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The <see cref="Telerik.WinControls.UI.StateChangedEventArgs"/> instance containing the event data.</param>
        private void radCheckBoxFri_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (_CurrentJob == null || IsLoading) return;
            _CurrentJob.SchedulingInfo.Friday = radCheckBoxFri.Checked;
            _CurrentJob.Modified = true;
            radLabelScheduleSummary.Text = _CurrentJob.SchedulingInfo.GetSummary();
        }

        /// <summary>
        /// Handles the ToggleStateChanged event of the radCheckBoxSat control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The <see cref="Telerik.WinControls.UI.StateChangedEventArgs"/> instance containing the event data.</param>
        private void radCheckBoxSat_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (_CurrentJob == null || IsLoading) return;
            _CurrentJob.SchedulingInfo.Saturday = radCheckBoxSat.Checked;
            _CurrentJob.Modified = true;
            radLabelScheduleSummary.Text = _CurrentJob.SchedulingInfo.GetSummary();
        }

        /// <summary>
        /// Handles the ToggleStateChanged event of the radCheckBoxSun control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The <see cref="Telerik.WinControls.UI.StateChangedEventArgs"/> instance containing the event data.</param>
        private void radCheckBoxSun_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (_CurrentJob == null || IsLoading) return;
            _CurrentJob.SchedulingInfo.Sunday = radCheckBoxSun.Checked;
            _CurrentJob.Modified = true;
            radLabelScheduleSummary.Text = _CurrentJob.SchedulingInfo.GetSummary();
        }

        /// <summary>
        /// Handles the ToggleStateChanged event of the SchedulingInfoMonthly control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The <see cref="Telerik.WinControls.UI.StateChangedEventArgs"/> instance containing the event data.</param>
        private void SchedulingInfoMonthly_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            // The day spinner is enabled only for the specific-day option.
            radSpinEditorMonthDay.Enabled = radRadioButtonMonthDay.IsChecked;

            if (_CurrentJob == null || IsLoading) return;

            // Radio buttons raise this event for both the button turned off and the one turned on;
            // only the On event writes, so each change is recorded once.
            if (args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                if (radRadioButtonFirst.IsChecked)
                {
                    _CurrentJob.SchedulingInfo.Monthly = Monthly.First;
                }
                else if (radRadioButtonLast.IsChecked)
                {
                    _CurrentJob.SchedulingInfo.Monthly = Monthly.Last;
                }
                else
                {
                    _CurrentJob.SchedulingInfo.Monthly = Monthly.Day;
                }

                _CurrentJob.Modified = true;
                radLabelScheduleSummary.Text = _CurrentJob.SchedulingInfo.GetSummary();
            }
        }

        /// <summary>
        /// Handles the ToggleStateChanged event of the SchedulingInfoDaily control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The <see cref="Telerik.WinControls.UI.StateChangedEventArgs"/> instance containing the event data.</param>
        private void SchedulingInfoDaily_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (_CurrentJob == null || IsLoading) return;

            // Once enables the time picker; Every enables the interval inputs.
            radDateTimePickerDaily.Enabled = radRadioButtonDailyOnce.IsChecked;
            radSpinEditorDailyInterval.Enabled = radRadioButtonDailyEvery.IsChecked;
            radDropDownListDailyInterval.Enabled = radRadioButtonDailyEvery.IsChecked;

            // Only the button turned On writes the value, as in the monthly handler.
            if (args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                if (radRadioButtonDailyOnce.IsChecked)
                {
                    _CurrentJob.SchedulingInfo.Daily = Daily.Once;
                }
                else
                {
                    _CurrentJob.SchedulingInfo.Daily = Daily.Every;
                }

                _CurrentJob.Modified = true;
                radLabelScheduleSummary.Text = _CurrentJob.SchedulingInfo.GetSummary();
            }
        }

        /// <summary>
        /// Handles the ValueChanged event of the radDateTimePickerDaily control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void radDateTimePickerDaily_ValueChanged(object sender, EventArgs e)
        {
            if (_CurrentJob == null || IsLoading) return;

            // Only the time of day is kept. The time text is converted back, which gives today's
            // date with the picked time.
            _CurrentJob.SchedulingInfo.DailyRunTime = Convert.ToDateTime(radDateTimePickerDaily.Value.ToLongTimeString());
            _CurrentJob.Modified = true;
            radLabelScheduleSummary.Text = _CurrentJob.SchedulingInfo.GetSummary();
        }

        /// <summary>
        /// Handles the ValueChanged event of the radSpinEditorDailyInterval control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void radSpinEditorDailyInterval_ValueChanged(object sender, EventArgs e)
        {
            if (_CurrentJob == null || IsLoading) return;
            _CurrentJob.SchedulingInfo.IntervalFrequency = Convert.ToInt32(radSpinEditorDailyInterval.Value);
            _CurrentJob.Modified = true;
            radLabelScheduleSummary.Text = _CurrentJob.SchedulingInfo.GetSummary();
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the radDropDownListDailyInterval control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Telerik.WinControls.UI.Data.PositionChangedEventArgs"/> instance containing the event data.</param>
        private void radDropDownListDailyInterval_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            if (_CurrentJob == null || IsLoading) return;
            _CurrentJob.SchedulingInfo.Interval = Converter.GetEnum<Interval>(radDropDownListDailyInterval.Text, false);
            _CurrentJob.Modified = true;

            // The spinner limit depends on the unit: up to 12 for hours, otherwise up to 720.
            if (_CurrentJob.SchedulingInfo.Interval == Interval.Hours)
            {
                radSpinEditorDailyInterval.Maximum = 12;
            }
            else
            {
                radSpinEditorDailyInterval.Maximum = 720;
            }

            radLabelScheduleSummary.Text = _CurrentJob.SchedulingInfo.GetSummary();
        }

        /// <summary>
        /// Handles the ValueChanged event of the radSpinEditorMonthDay control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void radSpinEditorMonthDay_ValueChanged(object sender, EventArgs e)
        {
            if (_CurrentJob == null || IsLoading) return;
            _CurrentJob.SchedulingInfo.Other = Convert.ToInt32(radSpinEditorMonthDay.Value);
            _CurrentJob.Modified = true;
            radLabelScheduleSummary.Text = _CurrentJob.SchedulingInfo.GetSummary();
        }

        /// <summary>
        /// Handles the TextChanged event of the radTextBoxSourceLocation control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void radTextBoxSourceLocation_TextChanged(object sender, EventArgs e)
        {
            // Skipped while saving, because validation writes stored paths back into this box.
            if (_CurrentJob == null || IsLoading || IsSaving) return;
            _CurrentJob.SourceInfo.Path = radTextBoxSourceLocation.Text;
            _CurrentJob.Modified = true;
        }

        /// <summary>
        /// Handles the TextChanged event of the radTextBoxDestLocation control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void radTextBoxDestLocation_TextChanged(object sender, EventArgs e)
        {
            if (_CurrentJob == null || IsLoading || IsSaving) return;
            _CurrentJob.DestinationInfo.Path = radTextBoxDestLocation.Text;
            _CurrentJob.Modified = true;
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the radDropDownListSourceUser control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Telerik.WinControls.UI.Data.PositionChangedEventArgs"/> instance containing the event data.</param>
        private void radDropDownListSourceUser_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            if (_CurrentJob == null || IsLoading) return;

            if (radDropDownListSourceUser.SelectedIndex > -1)
            {
                // Stores the AcctId of the chosen row; clearing the selection leaves the stored id
                // unchanged.
                _CurrentJob.SourceInfo.UserId = (int)radDropDownListSourceUser.SelectedItem.Value;
                _CurrentJob.Modified = true;
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the radDropDownListDestUser control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Telerik.WinControls.UI.Data.PositionChangedEventArgs"/> instance containing the event data.</param>
        private void radDropDownListDestUser_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            if (_CurrentJob == null || IsLoading) return;

            if (radDropDownListDestUser.SelectedIndex > -1)
            {
                _CurrentJob.DestinationInfo.UserId = (int)radDropDownListDestUser.SelectedItem.Value;
                _CurrentJob.Modified = true;
            }
        }

        /// <summary>
        /// Handles the ToggleStateChanged event of the radCheckBoxRecurse control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The <see cref="Telerik.WinControls.UI.StateChangedEventArgs"/> instance containing the event data.</param>
        private void radCheckBoxRecurse_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (_CurrentJob == null || IsLoading) return;
            _CurrentJob.RulesInfo.RecurseFolders = radCheckBoxRecurse.Checked;
            _CurrentJob.Modified = true;
        }

        /// <summary>
        /// Handles the TextChanged event of the radTextBoxFolderExclusion control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void radTextBoxFolderExclusion_TextChanged(object sender, EventArgs e)
        {
            if (_CurrentJob == null || IsLoading) return;
            _CurrentJob.RulesInfo.ExcludedFolders = radTextBoxFolderExclusion.Text;
            _CurrentJob.Modified = true;
        }

        /// <summary>
        /// Handles the ValueChanged event of the radSpinEditorMaxMB control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void radSpinEditorMaxMB_ValueChanged(object sender, EventArgs e)
        {
            if (_CurrentJob == null || IsLoading) return;
            _CurrentJob.RulesInfo.MaxFileSize = Convert.ToInt32(radSpinEditorMaxMB.Value);
            _CurrentJob.Modified = true;
        }

        /// <summary>
        /// Handles the TextChanged event of the radTextBoxAllowedExtensions control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void radTextBoxAllowedExtensions_TextChanged(object sender, EventArgs e)
        {
            if (_CurrentJob == null || IsLoading) return;
            _CurrentJob.RulesInfo.AllowedExtensions = radTextBoxAllowedExtensions.Text;
            _CurrentJob.Modified = true;
        }

        /// <summary>
        /// Handles the TextChanged event of the radTextBoxArchiveLocation control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void radTextBoxArchiveLocation_TextChanged(object sender, EventArgs e)
        {
            if (_CurrentJob == null || IsLoading) return;
            _CurrentJob.RulesInfo.ArchiveLocation = radTextBoxArchiveLocation.Text;
            _CurrentJob.Modified = true;
        }

        /// <summary>
        /// Handles the ToggleStateChanged event of the radCheckBoxLoggingEnable control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The <see cref="Telerik.WinControls.UI.StateChangedEventArgs"/> instance containing the event data.</param>
        private void radCheckBoxLoggingEnable_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            // Loading a job sets the check box too; the panel follows it, but only a user's change
            // marks the job modified.
            if (_CurrentJob == null) return;
            _CurrentJob.LoggingInfo.Enabled = radCheckBoxLoggingEnable.Checked;
            if (!IsLoading) _CurrentJob.Modified = true;
            radPanelLogging.Enabled = radCheckBoxLoggingEnable.Checked;
        }

        /// <summary>
        /// Handles the TextChanged event of the radTextBoxLoggingEmail control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void radTextBoxLoggingEmail_TextChanged(object sender, EventArgs e)
        {
            if (_CurrentJob == null || IsLoading) return;
            _CurrentJob.LoggingInfo.Email = radTextBoxLoggingEmail.Text;
            _CurrentJob.Modified = true;
        }

        /// <summary>
        /// Handles the TextChanged event of the radTextBoxLoggingLocation control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void radTextBoxLoggingLocation_TextChanged(object sender, EventArgs e)
        {
            if (_CurrentJob == null || IsLoading) return;
            _CurrentJob.LoggingInfo.LogFilePath = radTextBoxLoggingLocation.Text;
            _CurrentJob.Modified = true;
        }

        /// <summary>
        /// Handles the ToggleStateChanged event of the radCheckBoxLoggingPercent control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The <see cref="Telerik.WinControls.UI.StateChangedEventArgs"/> instance containing the event data.</param>
        private void radCheckBoxLoggingPercent_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (_CurrentJob == null || IsLoading) return;
            _CurrentJob.LoggingInfo.ShowFileTransferPercentage = radCheckBoxLoggingPercent.Checked;
            _CurrentJob.Modified = true;
        }

        /// <summary>
        /// Handles the TextChanged event of the radTextBoxLoggingSmtp control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void radTextBoxLoggingSmtp_TextChanged(object sender, EventArgs e)
        {
            if (_CurrentJob == null || IsLoading) return;
            _CurrentJob.LoggingInfo.SMTPServer = radTextBoxLoggingSmtp.Text;
            _CurrentJob.Modified = true;
        }

        /// <summary>
        /// Handles the TextChanged event of the radTextBoxSourceHostName control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void radTextBoxSourceHostName_TextChanged(object sender, EventArgs e)
        {
            if (_CurrentJob == null || IsLoading) return;
            _CurrentJob.SourceInfo.HostName = radTextBoxSourceHostName.Text;
            _CurrentJob.Modified = true;
        }

        /// <summary>
        /// Handles the TextChanged event of the radTextBoxDestHostName control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void radTextBoxDestHostName_TextChanged(object sender, EventArgs e)
        {
            if (_CurrentJob == null || IsLoading) return;
            _CurrentJob.DestinationInfo.HostName = radTextBoxDestHostName.Text;
            _CurrentJob.Modified = true;
        }

        /// <summary>
        /// Handles the TextChanged event of the radTextBoxCompressionPassword control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void radTextBoxCompressionPassword_TextChanged(object sender, EventArgs e)
        {
            if (_CurrentJob == null || IsLoading) return;
            // The typed text is plain, so the encrypted flag is cleared for the save to handle.
            _CurrentJob.CompressionInfo.Password = radTextBoxCompressionPassword.Text;
            _CurrentJob.CompressionInfo.PasswordEncrypted = false; //must be decrypted since transient variable
            _CurrentJob.Modified = true;
        }

        /// <summary>
        /// Handles the ValueChanged event of the radSpinEditorSourcePort control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void radSpinEditorSourcePort_ValueChanged(object sender, EventArgs e)
        {
            if (_CurrentJob == null || IsLoading) return;
            _CurrentJob.SourceInfo.Port = (int)radSpinEditorSourcePort.Value;
            _CurrentJob.Modified = true;
        }

        /// <summary>
        /// Handles the ValueChanged event of the radSpinEditorDestPort control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void radSpinEditorDestPort_ValueChanged(object sender, EventArgs e)
        {
            if (_CurrentJob == null || IsLoading) return;
            _CurrentJob.DestinationInfo.Port = (int)radSpinEditorDestPort.Value;
            _CurrentJob.Modified = true;
        }

        /// <summary>
        /// Handles the ToggleStateChanged event of the radCheckBoxShowPassword control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The <see cref="Telerik.WinControls.UI.StateChangedEventArgs"/> instance containing the event data.</param>
        private void radCheckBoxShowPassword_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                // '\0' turns off masking so the password shows as typed.
                radTextBoxCompressionPassword.PasswordChar = '\0';
            }
            else
            {
                radTextBoxCompressionPassword.PasswordChar = '*';
            }
        }

        /// <summary>
        /// Actions when job is modified.
        /// </summary>
        /// <param name="obj">Object that was modified.</param>
        private void JobModifiedAction(EntityBase obj)
        {
            // Runs when a cached job reports a change. The current row is repainted to show the
            // modified style, and the toolbar is refreshed because Run depends on Modified.
            TransferJob job = (TransferJob)obj;

            if (job.UniqueId == _CurrentJob.UniqueId)
            {
                radGridViewJobs.CurrentRow.InvalidateRow();
            }

            ToggleEditButtons(radGridViewJobs.CurrentRow);
        }

        /// <summary>
        /// Handles the ToggleStateChanged event of the radCheckBoxKeepFolders control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The <see cref="Telerik.WinControls.UI.StateChangedEventArgs"/> instance containing the event data.</param>
        private void radCheckBoxKeepFolders_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (_CurrentJob == null || IsLoading) return;

            if (args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                _CurrentJob.CompressionInfo.KeepFolders = true;
            }
            else
            {
                _CurrentJob.CompressionInfo.KeepFolders = false;
            }

            _CurrentJob.Modified = true;
        }

        /// <summary>
        /// Handles the CellClick event of the radGridViewJobs control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Telerik.WinControls.UI.GridViewCellEventArgs"/> instance containing the event data.</param>
        private void radGridViewJobs_CellClick(object sender, GridViewCellEventArgs e)
        {
            // Clicking the image, fill column or row header of the new-row line starts editing the
            // name, so a job can be added from anywhere on that line.
            if (e.Row.GetType() == typeof(GridViewNewRowInfo))
            {
                if (e.Column.Name == "Fill" || e.Column.Name == "Image" || sender.GetType() == typeof(GridRowHeaderCellElement))
                {
                    e.Row.Cells["TransferName"].BeginEdit();
                }
            }
        }

        /// <summary>
        /// Handles the MouseHover event of the radPageViewSettings control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void radPageViewSettings_MouseHover(object sender, EventArgs e)
        {
            // Finds the tab under the cursor. The note about why Compression is disabled is shown
            // once per screen.
            RadPageViewStripItem hoveredTab = radPageViewSettings.ElementTree.GetElementAtPoint(radPageViewSettings.PointToClient(Cursor.Position)) as RadPageViewStripItem;

            if (hoveredTab != null && hoveredTab.Page.Name == pageCompression.Name && !hoveredTab.Page.Enabled &&
            !_CompressionHelpNotified)
            {
                DisplayHelpMessage(NotificationIcon.Success, null, "Compression", "<html>Compression section is only available when location source is of type <strong>Win</strong>.</html>");
                _CompressionHelpNotified = true;
            }
        }

        /// <summary>
        /// Handles the Click event of the radButtonSourceTest control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void radButtonSourceTest_Click(object sender, EventArgs e)
        {
            try
            {
                // A host is needed before testing. The dialog receives the job's SourceInfo and
                // the file-list search settings for the source.
                if (_CurrentJob.SourceInfo.HostName.Trim() == "")
                {
                    DisplayNotificationMessage(NotificationIcon.Exclamation, null, "Connection Test", "Source host name must contain a value before test can be run.");
                    return;
                }

                CloseNotificationMessage();
                string orgFingerprint = _CurrentJob.SourceInfo.Fingerprint;
                List<string> excludes = new List<string>();
                List<string> exts = new List<string>();
                excludes.AddRange(_CurrentJob.RulesInfo.ExcludedFolders.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
                exts.AddRange(_CurrentJob.RulesInfo.AllowedExtensions.Split(new char[] { ',', '|' }, StringSplitOptions.RemoveEmptyEntries));

                ConnectionTest test = new ConnectionTest(
                _CurrentJob.SourceInfo,
                TransferJobRules.CreateFileListSearchParams(_CurrentJob, ""));

                test.ShowDialog();

                // The test may set the fingerprint on SourceInfo; a change is shown and marks the
                // job modified.
                if (orgFingerprint != _CurrentJob.SourceInfo.Fingerprint)
                {
                    radLabelSourceFingerprintValue.Text = _CurrentJob.SourceInfo.Fingerprint;
                    _CurrentJob.Modified = true;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToLog(LogLevel.Error, "An error occurred while attempting to load source test screen.", ex);
            }
        }

        /// <summary>
        /// Handles the Click event of the radButtonDestTest control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void radButtonDestTest_Click(object sender, EventArgs e)
        {
            try
            {
                if (_CurrentJob.DestinationInfo.HostName.Trim() == "")
                {
                    DisplayNotificationMessage(NotificationIcon.Exclamation, null, "Connection Test", "Destination host name must contain a value before test can be run.");
                    return;
                }

                CloseNotificationMessage();
                string orgFingerprint = _CurrentJob.DestinationInfo.Fingerprint;

                // The destination is tested for connection only, so no file search settings are
                // passed.
                ConnectionTest test = new ConnectionTest(
                _CurrentJob.DestinationInfo,
                null);

                test.ShowDialog();

                // A fingerprint set by the test is shown and marks the job modified.
                if (orgFingerprint != _CurrentJob.DestinationInfo.Fingerprint)
                {
                    radLabelDestFingerprintValue.Text = _CurrentJob.DestinationInfo.Fingerprint;
                    _CurrentJob.Modified = true;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToLog(LogLevel.Error, "An error occurred while attempting to load destination test screen.", ex);
            }
        }

        /// <summary>
        /// Handles the TextChanged event of the radLabelDestFingerprintValue control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void radLabelDestFingerprintValue_TextChanged(object sender, EventArgs e)
        {
            // The placeholder text is highlighted in yellow until a fingerprint replaces it.
            if (String.Compare(_FingerPrintRequired, this.radLabelDestFingerprintValue.Text) == 0)
            {
                this.radLabelDestFingerprintValue.BackColor = Color.Yellow;
            }
            else
            {
                this.radLabelDestFingerprintValue.BackColor = Color.Transparent;
            }
        }

        /// <summary>
        /// Handles the TextChanged event of the radLabelSourceFingerprintValue control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void radLabelSourceFingerprintValue_TextChanged(object sender, EventArgs e)
        {
            if (String.Compare(_FingerPrintRequired, this.radLabelSourceFingerprintValue.Text) == 0)
            {
                this.radLabelSourceFingerprintValue.BackColor = Color.Yellow;
            }
            else
            {
                this.radLabelSourceFingerprintValue.BackColor = Color.Transparent;
            }
        }

        /// <summary>
        /// Handles the LinkClicked event of the linkLabelGlobalExclusions control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.LinkLabelLinkClickedEventArgs"/> instance containing the event data.</param>
        private void linkLabelGlobalExclusions_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Opens, or reuses, the configuration screen on the global folder exclusions key.
                FormSearchParams parms = new FormSearchParams();
                parms.Id = Program.ProductId();
                parms.Name = "TransferConfiguration";
                base.FindForms(parms);
                TransferConfiguration cfg = null;

                if (parms.Results != null && parms.Results.Length > 0)
                {
                    cfg = (TransferConfiguration)parms.Results[0];
                }
                else
                {
                    cfg = new TransferConfiguration();
                }

                // Removing the handler before adding it keeps a reused screen from holding it
                // twice.
                cfg.SettingSaved -= new TransferConfiguration.SettingHandler(OnConfigSettingSaved);
                cfg.SettingSaved += new TransferConfiguration.SettingHandler(OnConfigSettingSaved);
                cfg.SetDefaultSelectedKey(TransferConfigurationKey.GlobalFolderExclusions);
                base.LoadForm(cfg);
            }
            catch (Exception ex)
            {
                Logger.WriteToLog(LogLevel.Error, "An error occurred while attempting to load configuration screen.", ex);
            }
        }

        /// <summary>
        /// Handles the SettingSaved event of the OnConfigSettingSaved control.
        /// </summary>
        /// <param name="setting">The setting that was saved.</param>
        private void OnConfigSettingSaved(ConfigSetting setting)
        {
            // Only the global folder exclusions key changes the link text here.
            if (Converter.GetEnum<TransferConfigurationKey>(setting.UniqueSubId, true) == TransferConfigurationKey.GlobalFolderExclusions)
            {
                UpdateGlobalExclusionsText(setting.KeyValue);
            }
        }

        /// <summary>
        /// Handles the TextChanged event of the radTextBoxFileExclusion control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void radTextBoxFileExclusion_TextChanged(object sender, EventArgs e)
        {
            if (_CurrentJob == null || IsLoading) return;
            _CurrentJob.RulesInfo.ExcludedFiles = radTextBoxFileExclusion.Text;
            _CurrentJob.Modified = true;
        }

        /// <summary>
        /// Handles the ToggleStateChanged event of the radCheckBoxEmptyFiles control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The <see cref="Telerik.WinControls.UI.StateChangedEventArgs"/> instance containing the event data.</param>
        private void radCheckBoxEmptyFiles_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (_CurrentJob == null || IsLoading) return;

            if (args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                _CurrentJob.CompressionInfo.ExcludeEmptyFiles = true;
            }
            else
            {
                _CurrentJob.CompressionInfo.ExcludeEmptyFiles = false;
            }

            _CurrentJob.Modified = true;
        }

        /// <summary>
        /// Handles the CellFormatting event of the radGridViewZipNaming control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Telerik.WinControls.UI.CellFormattingEventArgs"/> instance containing the event data.</param>
        private void radGridViewZipNaming_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            // After the first drag, row tooltips are cleared; before that, each cell with a value
            // gets the drag hint.
            if (_DragCompleted)
            {
                e.CellElement.ToolTipText = "";
            }
            else if (e.CellElement.Value != null)
            {
                e.CellElement.ToolTipText = "Drag and drop a row up or down to change the order.";
            }
        }
        #endregion Methods
    }
}
