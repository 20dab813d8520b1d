/*
 * Runs one transfer job from a WinForms screen. It shows the job's summary and locations, builds
 * source and destination connections from the job and the stored configuration, starts a
 * FileTransfer, and mirrors its progress into the status, compression and details grids. Populate
 * loads accounts and configuration settings on two worker slots, and PopulateCompleted_Impl fills
 * the labels on the UI thread once both have reported. StartProcess resets the per-run
 * dictionaries, builds search, cleanup and compression parameters, binds the connection events and
 * starts the transfer asynchronously. Most connection events arrive off the UI thread and are
 * queued to an _Impl method with BeginInvoke, while fingerprint checks use Invoke and hold the
 * worker until a verdict is stored. Later progress events find their grid rows through the
 * dictionaries filled from the file and zip lists, and transfer progress for an unknown id adds a
 * new row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using SelneNor.Common;
using SelneNor.Win.UI;
using SelneNor.Win.UI.Templates;
using SelneNor.Common.Logging;
using SelneNor.Data.TransferAutomation;
using SelneNor.Data.TransferAutomation.Entities;
using SelneNor.Win.TransferAutomation.Properties;
using SelneNor.Data.TransferAutomation.Rules;
using SelneNor.Data.Entities;
using SelneNor.Common.Threading;
using Telerik.WinControls.UI;
using SelneNor.Utilities.Transfer;
using ConnectionState = SelneNor.Utilities.Transfer.ConnectionState;

namespace SelneNor.Win.TransferAutomation.Forms
{
    public class TransferProcess : FormContainer
    {
        #region Const

        /// <summary>
        /// Status text captured when the user pauses, so that a resume through StartProcess can put
        /// the same text back on display.
        /// </summary>
        private string _LastStatusText = String.Empty;
        /// <summary>
        /// Formatted error from the last failed source connection attempt, or empty when there is
        /// none. It decides whether the source status icon keeps the hand cursor and whether a
        /// click on it shows a message. A successful connect clears it, and StartProcess clears it
        /// at each fresh run.
        /// </summary>
        private volatile string _LastSourceConnectionMessage = String.Empty;
        private volatile string _LastDestConnectionMessage = String.Empty;
        /// <summary>
        /// Serializes source fingerprint checks. The accepted flag holds the verdict and is cleared
        /// at the start of each check. The completed flag releases the waiting worker and is
        /// cleared only when StartProcess begins a fresh run.
        /// </summary>
        private readonly object _SourceFingerPrintLock = new object();
        private bool _SourceFingerPrintUserAccepted = false;
        private bool _SourceFingerPrintUserActionCompleted = false;
        /// <summary>
        /// Destination counterpart of the source fingerprint lock and flags, following the same
        /// clearing rules.
        /// </summary>
        private readonly object _DestFingerPrintLock = new object();
        private bool _DestFingerPrintUserAccepted = false;
        private bool _DestFingerPrintUserActionCompleted = false;
        /// <summary>
        /// Held by OnDetailsNotification_Impl while it adds to _DetailsInformation and possibly to
        /// the details grid.
        /// </summary>
        private readonly object _DetailsWriteLock = new object();
        /// <summary>
        /// Held by OnTransferProgress_Impl while it reads and adds to _StatusInformation and the
        /// bound status table. A lock is reentrant on the same thread, so the method's recursive
        /// call for a new id does not block on itself.
        /// </summary>
        private readonly object _StatusWriteLock = new object();
        /// <summary>
        /// The job shown and run by this screen. UpdateJob replaces it when the same job changes
        /// elsewhere, and the fingerprint checks read its stored fingerprints at the moment each
        /// check runs.
        /// </summary>
        private TransferJob _Job;
        /// <summary>
        /// Current transfer, created by each fresh StartProcess run and disposed on the Cancelled
        /// or Error state or when the screen closes. It is never set back to null, so IsRunning
        /// asks the object for its state rather than relying on the null test alone.
        /// </summary>
        private FileTransfer _Transfer;
        /// <summary>
        /// Bold header font for the Post Action column, created lazily in
        /// radGridViewStatus_ViewCellFormatting.
        /// </summary>
        private Font _PostActionHeaderFont;
        /// <summary>
        /// Status-grid rows keyed by the lowercased file path or lowercased progress id, so every
        /// lookup must lowercase too. For example, a listed file C:\Out\A.TXT is stored under
        /// c:\out\a.txt.
        /// </summary>
        private Dictionary<string, DataRow> _StatusInformation;
        /// <summary>
        /// Compression rows grouped by zip file name, not full path, so that a zip's final size or
        /// a late failure can be written to every file row packed into that zip.
        /// </summary>
        private Dictionary<string, List<DataRow>> _ZipOwnerInformation;
        /// <summary>
        /// Compression rows keyed by each original file id exactly as the zip list reports it,
        /// without lowercasing. OnZipFileProgress_Impl looks rows up by the report's CurrentFile.
        /// </summary>
        private Dictionary<string, DataRow> _ZipChildInformation;
        /// <summary>
        /// Detail messages grouped by key: the message's Owner when it has one, otherwise its own
        /// Id. The lists are kept for the whole run so DisplayDetails can replay them whenever the
        /// selection changes.
        /// </summary>
        private Dictionary<string, List<DetailsInfo>> _DetailsInformation;
        /// <summary>
        /// Background color per zip name, alternating between two colors.
        /// radGridViewCompression_CellFormatting reads it for the zip name and size cells.
        /// </summary>
        private Dictionary<string, Color> _ZipColor;
        /// <summary>
        /// Set once the user toggles the details menu item. After that, cell clicks on failed rows
        /// stop opening the details panel automatically.
        /// </summary>
        private bool _UserToggledDetails = false;
        /// <summary>
        /// Status icons are resized once to 18x18 in InitializeValues and reused for every grid
        /// cell and status picture box.
        /// </summary>
        private Image _InfoImage;
        private Image _ErrorImage;
        private Image _WarningImage;
        private Image _UploadImage;
        private Image _DownloadImage;
        private Image _TimeImage;
        private Image _AbortImage;
        private Image _FlagImage;
        private Image _CopyImage;
        private Image _ArrowDownImage;
        private Image _ConnectionImage;
        private Image _ConnectImage;
        private Image _LowPriorityImage;
        private Image _HighPriorityImage;
        private Image _HoldImage;

        #endregion Const

        #region Public Methods

        /// <summary>
        /// Returns Guid.Empty until a job is assigned.
        /// </summary>
        public Guid JobId { get { return _Job != null ? _Job.UniqueId : Guid.Empty; } }

        #endregion Public Methods

        #region Properties

        /// <summary>
        /// True only for an ordinary data row. The exact type comparison rejects every other row
        /// info type, including subclasses, so header or filter rows never drive the details view.
        /// </summary>
        private bool StatusRowSelected { get { return radGridViewStatus.CurrentRow != null && radGridViewStatus.CurrentRow.GetType() == typeof(GridViewDataRowInfo); } }

        /// <summary>
        /// Same exact-type test for the compression grid's current row.
        /// </summary>
        private bool CompressionRowSelected { get { return radGridViewCompression.CurrentRow != null && radGridViewCompression.CurrentRow.GetType() == typeof(GridViewDataRowInfo); } }

        #endregion Properties

        #region Constructor

        /// <summary>
        /// InitializeValues runs before _Job is set and does not read the job. The job-dependent
        /// labels are filled later by Populate.
        /// </summary>
        public TransferProcess(TransferJob job)
        {
            InitializeComponent();

            InitializeContextMenus();
            InitializeValues();

            _Job = job;
        }

        /// <summary>
        /// Only the details toggle is wired here. The context menu is attached to the three grids
        /// in InitializeComponent.
        /// </summary>
        private void InitializeContextMenus()
        {
            radMenuItemDetails.ToggleStateChanged += radMenuItemDetails_ToggleStateChanged;
        }

        /// <summary>
        /// Shows or hides the details panel from the menu item's check state. It also records that
        /// the user made the choice, which turns off the automatic opening done by the CellClick
        /// handlers.
        /// </summary>
        private void radMenuItemDetails_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            splitPanel4.Collapsed = args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.Off;
            _UserToggledDetails = true;
        }

        #endregion Constructor

        #region Initialize/Populate

        /// <summary>
        /// Sets the toolbar strips, inserts a progress-bar column after each grid's Status column,
        /// caches the icons and lays out the compression grid's column groups. Any exception is
        /// logged with the form title and the method returns with whatever had been configured so
        /// far.
        /// </summary>
        protected override void InitializeValues()
        {
            try
            {
                FormProperties = RegisteredForms.GetFormProperty(Program.ProductId(), "TransferProcess");
                FormProperties.TitleDisplayFormat = TitleDisplayFormat.TitleOnly;

                PromptOnClose = true;
                UpdateToolbarStateOnFocus = true;

                ToolbarKey = "Process";
                StoreStripState(ToolbarKey, "EditStrip", false, false, false);
                StoreStripState(ToolbarKey, "MainStrip", false, false, false);
                StoreStripState(ToolbarKey, "ProcStrip", true, true, false);
                // Initial button flags: Start on, Pause and Stop off, with false passed as the
                // apply flag at this point.
                ToggleProcessButtons(true, false, false, false);

                //Status Grid
                int index = radGridViewStatus.Columns["Status"].Index;
                // The new column binds to the decimal Progress field that both data tables carry.
                // It must be inserted before the column groups below, which fetch the Progress
                // column by name.
                GridViewProgressBarColumn progressBar = new GridViewProgressBarColumn("Progress", "Progress");
                progressBar.HeaderText = "Progress";
                progressBar.Width = 200;
                radGridViewStatus.Columns.Insert(index + 1, progressBar);

                //Compression Grid
                index = radGridViewCompression.Columns["Status"].Index;
                GridViewProgressBarColumn progressBar2 = new GridViewProgressBarColumn("Progress", "Progress");
                progressBar2.HeaderText = "Progress";
                progressBar2.Width = 200;
                radGridViewCompression.Columns.Insert(index + 1, progressBar2);

                _InfoImage = Visual.ResizeImage(Resources.Information, new Size(18, 18));
                _ErrorImage = Visual.ResizeImage(Resources.Error, new Size(18, 18));
                _WarningImage = Visual.ResizeImage(Resources.Warning, new Size(18, 18));
                _UploadImage = Visual.ResizeImage(Resources.Up, new Size(18, 18));
                _DownloadImage = Visual.ResizeImage(Resources.Down, new Size(18, 18));
                _TimeImage = Visual.ResizeImage(Resources.Time, new Size(18, 18));
                _AbortImage = Visual.ResizeImage(Resources.Abort, new Size(18, 18));
                _FlagImage = Visual.ResizeImage(Resources.Flag, new Size(18, 18));
                _CopyImage = Visual.ResizeImage(Resources.Copy, new Size(18, 18));
                _ArrowDownImage = Visual.ResizeImage(Resources.ArrowDown, new Size(18, 18));
                _ConnectionImage = Visual.ResizeImage(Resources.Connection, new Size(18, 18));
                _ConnectImage = Visual.ResizeImage(Resources.Connect, new Size(18, 18));
                _HoldImage = Visual.ResizeImage(Resources.Hold, new Size(18, 18));
                _LowPriorityImage = Visual.ResizeImage(Resources.LowPriority, new Size(18, 18));
                _HighPriorityImage = Visual.ResizeImage(Resources.HighPriority, new Size(18, 18));

                //Set icons for page tabs
                pageInformation.Item.Image = Visual.ResizeImage(Resources.Information, new Size(28, 28));
                pageLocations.Item.Image = Visual.ResizeImage(Resources.Exchange, new Size(28, 28));
                pageCompression.Item.Image = Visual.ResizeImage(Resources.Zip, new Size(28, 28));
                pageTransfer.Item.Image = Visual.ResizeImage(Resources.TrafficLight, new Size(28, 28));

                //compression grid view
                ColumnGroupsViewDefinition definition = new ColumnGroupsViewDefinition();
                // Groups the compression grid into file status, compressed output and a headerless
                // filler group. Every column is fetched by its designer name, so renaming a column
                // in InitializeComponent breaks these lookups.
                definition.ColumnGroups.Add(new GridViewColumnGroup("File Status"));
                definition.ColumnGroups[0].Rows.Add(new GridViewColumnGroupRow());
                definition.ColumnGroups[0].Rows[0].Columns.Add(radGridViewCompression.Columns["Id"]);
                definition.ColumnGroups[0].Rows[0].Columns.Add(radGridViewCompression.Columns["Image"]);
                definition.ColumnGroups[0].Rows[0].Columns.Add(radGridViewCompression.Columns["OriginalFile"]);
                definition.ColumnGroups[0].Rows[0].Columns.Add(radGridViewCompression.Columns["OriginalFileSize"]);
                definition.ColumnGroups[0].Rows[0].Columns.Add(radGridViewCompression.Columns["Status"]);
                definition.ColumnGroups[0].Rows[0].Columns.Add(radGridViewCompression.Columns["Progress"]);
                definition.ColumnGroups.Add(new GridViewColumnGroup("Compressed File Output"));
                definition.ColumnGroups[1].Rows.Add(new GridViewColumnGroupRow());
                definition.ColumnGroups[1].Rows[0].Columns.Add(radGridViewCompression.Columns["ZipFullPath"]);
                definition.ColumnGroups[1].Rows[0].Columns.Add(radGridViewCompression.Columns["ZipName"]);
                definition.ColumnGroups[1].Rows[0].Columns.Add(radGridViewCompression.Columns["ZipSize"]);
                definition.ColumnGroups.Add(new GridViewColumnGroup("Fill"));
                definition.ColumnGroups[2].Rows.Add(new GridViewColumnGroupRow());
                definition.ColumnGroups[2].Rows[0].Columns.Add(radGridViewCompression.Columns["Fill"]);
                definition.ColumnGroups[2].ShowHeader = false;

                radGridViewCompression.ViewDefinition = definition;

                //defaults
                splitPanel4.Collapsed = true; //details

                // Opens on the Information tab. StartProcess switches to Locations once a run is
                // prepared.
                radPageViewSummary.SelectedPage = pageInformation;
            }
            catch (Exception ex)
            {
                Logger.WriteToLog(LogLevel.Error, $"An error occurred while attempting to initialize form [{FormProperties.Title}]", ex);
            }
        }

        /// <summary>
        /// Reloads the labels for the current job. UpdateJob also calls it after replacing the job.
        /// Both loads run concurrently and their results are applied together in
        /// PopulateCompleted_Impl.
        /// </summary>
        public override void Populate()
        {
            // Two worker slots, 0 for accounts and 1 for the configuration settings. Completed
            // fires once both have reported.
            ThreadManager manager = new ThreadManager(2);
            manager.Completed += new ManagerInstanceHandler(Populate_Completed);
            manager.BeginInvoke(manager: manager, index: 0, args: null, thread: LoadUsers);
            manager.BeginInvoke(manager: manager, index: 1, args: null, thread: LoadConfigSettings);
        }

        /// <summary>
        /// Runs on whichever worker finishes last. It returns quietly if the form is already
        /// unloaded; otherwise it queues the work to the UI thread with BeginInvoke, so the worker
        /// does not wait for the labels to be filled.
        /// </summary>
        private void Populate_Completed(ThreadManager manager)
        {
            if (IsUnloaded()) { return; }

            if (InvokeRequired)
            {
                ManagerInstanceHandler handler = new ManagerInstanceHandler(PopulateCompleted_Impl);
                object[] args = new object[] { manager };
                BeginInvoke(handler, args);
            }
            else
            {
                PopulateCompleted_Impl(manager);
            }
        }

        /// <summary>
        /// Applies the loaded data. Without account data in slot 0 nothing is filled and a
        /// notification asks for a refresh, while missing settings in slot 1 fall back to an empty
        /// list. IsLoading is cleared and the manager released in every case, exceptions included.
        /// </summary>
        private void PopulateCompleted_Impl(ThreadManager manager)
        {
            try
            {
                using (radGridViewStatus.DeferRefresh())
                {
                    radGridViewStatus.DataSource = null;
                }

                if (_Job != null)
                {
                    if (manager.HasData(0))
                    {
                        DataSet dataSet = (DataSet)manager.GetData(0);
                        IEnumerable<ConfigSetting> settings = manager.GetData(1) as IEnumerable<ConfigSetting> ?? new ConfigSetting[0];
                        // With no stored global excluded-files setting, the configuration rules'
                        // default value is used. Folder exclusions are passed as null when no
                        // setting exists.
                        ConfigSetting excludedFilesSetting = settings.FirstOrDefault(x => x.UniqueSubId == TransferConfigurationKey.ExcludedFiles.ToString());
                        ConfigSetting excludedFoldersSetting = settings.FirstOrDefault(x => x.UniqueSubId == TransferConfigurationKey.GlobalFolderExclusions.ToString());
                        string excludedFiles = "";
                        if (excludedFilesSetting != null)
                        {
                            excludedFiles = excludedFilesSetting.KeyValue;
                        }
                        else
                        {
                            TransferConfigurationRules rules = new TransferConfigurationRules();
                            excludedFiles = rules.GetDefaultValue(TransferConfigurationKey.ExcludedFiles);
                        }

                        radLabelJobInfo.Text = TransferJobRules.BuildSummary(_Job, excludedFiles, excludedFoldersSetting?.KeyValue);

                        //Source
                        radLabelSourceTypeValue.Text = _Job.SourceInfo.LocationType.ToString();
                        // User, status, host and port are shown only for a non-Win location with
                        // an account id above zero. Otherwise those labels are hidden and blanked,
                        // which means UpdateConnectionStatus compares events against empty host
                        // and user texts for that side.
                        if (_Job.SourceInfo.UserId > 0 && _Job.SourceInfo.LocationType != LocationType.Win)
                        {
                            SetUserData(radLabelSourceUserValue, dataSet.Tables[0], _Job.SourceInfo.UserId);

                            radLabelSourceStatus.Visible = true;
                            radLabelSourceStatusValue.Text = "Not connected";
                            pictureBoxSourceStatus.Visible = true;
                            pictureBoxSourceStatus.Image = _ConnectImage;
                            pictureBoxSourceStatus.Cursor = Cursors.Default;

                            radLabelSourceHostName.Visible = true;
                            radLabelSourceHostNameValue.Text = _Job.SourceInfo.HostName;
                            radLabelSourcePort.Visible = true;
                            radLabelSourcePortValue.Text = _Job.SourceInfo.Port.ToString();
                        }
                        else
                        {
                            radLabelSourceUser.Visible = false;
                            radLabelSourceUserValue.Text = "";

                            radLabelSourceStatus.Visible = false;
                            radLabelSourceStatusValue.Text = "";
                            pictureBoxSourceStatus.Visible = false;

                            radLabelSourceHostName.Visible = false;
                            radLabelSourceHostNameValue.Text = "";
                            radLabelSourcePort.Visible = false;
                            radLabelSourcePortValue.Text = "";
                        }
                        radLabelSourceLocationValue.Text = _Job.SourceInfo.Path;

                        //Destination
                        radLabelDestTypeValue.Text = _Job.DestinationInfo.LocationType.ToString();
                        // Same visibility rule for the destination side, using the destination's
                        // own account and connection labels.
                        if (_Job.DestinationInfo.UserId > 0 && _Job.DestinationInfo.LocationType != LocationType.Win)
                        {
                            SetUserData(radLabelDestUserValue, dataSet.Tables[0], _Job.DestinationInfo.UserId);

                            radLabelDestStatus.Visible = true;
                            radLabelDestStatusValue.Text = "Not connected";
                            pictureBoxDestStatus.Visible = true;
                            pictureBoxDestStatus.Image = _ConnectImage;
                            pictureBoxDestStatus.Cursor = Cursors.Default;

                            radLabelDestHostName.Visible = true;
                            radLabelDestHostNameValue.Text = _Job.DestinationInfo.HostName;
                            radLabelDestPort.Visible = true;
                            radLabelDestPortValue.Text = _Job.DestinationInfo.Port.ToString();
                        }
                        else
                        {
                            radLabelDestUser.Visible = false;
                            radLabelDestUserValue.Text = "";

                            radLabelDestStatus.Visible = false;
                            radLabelDestStatusValue.Text = "";
                            pictureBoxDestStatus.Visible = false;

                            radLabelDestHostName.Visible = false;
                            radLabelDestHostNameValue.Text = "";
                            radLabelDestPort.Visible = false;
                            radLabelDestPortValue.Text = "";
                        }
                        radLabelDestLocationValue.Text = _Job.DestinationInfo.Path;

                        //Status Display
                        radGridViewStatus.Columns["PostAction"].IsVisible = _Job.RulesInfo.JobCompletionAction != JobCompletionAction.None;

                        // ready the grids
                        if (_Job.SourceInfo.LocationType == LocationType.Win && _Job.CompressionInfo.Enabled)
                        {
                            // For a Win source with compression, the status grid moves from the
                            // group box into the Transfer page, so the Compression and Transfer
                            // tabs are both reachable. Otherwise the grid sits directly in the
                            // group box and the tab view is hidden. The Contains checks make a
                            // repeated Populate leave the grid where it already is.
                            if (!pageTransfer.Controls.Contains(radGridViewStatus))
                            {
                                // Docking is cleared before the grid changes parent and set back
                                // to Fill afterwards, so it fills its new container.
                                radGridViewStatus.Dock = DockStyle.None;
                                radGroupBoxStatus.Controls.Remove(radGridViewStatus);
                                pageTransfer.Controls.Add(radGridViewStatus);
                                radGridViewStatus.Dock = DockStyle.Fill;

                                radPageViewStatus.SelectedPage = pageCompression;
                                radPageViewStatus.Visible = true;
                            }
                        }
                        else
                        {
                            if (!radGroupBoxStatus.Controls.Contains(radGridViewStatus))
                            {
                                radGridViewStatus.Dock = DockStyle.None;
                                pageTransfer.Controls.Remove(radGridViewStatus);
                                radGroupBoxStatus.Controls.Add(radGridViewStatus);
                                radGridViewStatus.Dock = DockStyle.Fill;    

                                radPageViewStatus.Visible = false;
                            }
                        }
                    }
                    else
                    {
                        DisplayNotificationMessage(NotificationIcon.Error, Resources.Connection, "No Data Loaded", "Unable to retrieve data. Please refresh to try again or verify connection settings.");
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToLog(LogLevel.Error, $"An error occurred while attempting to load form data.", ex);
                DisplayNotificationMessage(NotificationIcon.Warning, null, "Transfer Process Loading Error", ex.Message);
            }
            finally
            {
                IsLoading = false;
                manager.Release();
            }
        }

        /// <summary>
        /// Looks up the account row with a DataTable filter such as "AcctId = 12" and shows its
        /// Username. When no row matches, indexing [0] throws, and the catch logs it, notifies the
        /// user and puts red error text in the label instead.
        /// </summary>
        private void SetUserData(RadLabel label, DataTable table, int userId)
        {
            try
            {
                label.Text = table.Select("AcctId = " + userId)[0]["Username"].ToString();
            }
            catch (Exception e)
            {
                Logger.WriteToLog(LogLevel.Error, $"Unable to load user data for account [{ userId.ToString()}]. Account not found.", e);
                DisplayNotificationMessage(NotificationIcon.Warning, null, "User Account Error", $"Unable to load user data for account [{ userId.ToString()}]. Account not found.");
                label.Text = $"<html><color= Red><strong>Error - Account Not Found</strong></html>";
            }
        }

        #endregion Initialize/Populate

        #region Public Methods

        /// <summary>
        /// Ignores a job with a different UniqueId. A matching job replaces _Job with job.Copy()
        /// and reloads the labels through Populate. A transfer already built keeps the connection
        /// objects it was created with.
        /// </summary>
        public void UpdateJob(TransferJob job)
        {
            if (_Job.UniqueId == job.UniqueId)
            {
                _Job = job.Copy();
                Populate();
            }
        }

        /// <summary>
        /// A paused transfer counts as running, so a paused screen cannot be closed either.
        /// </summary>
        public bool IsRunning()
        {
            return _Transfer != null && (_Transfer.IsRunning() || _Transfer.IsPaused());
        }

        /// <summary>
        /// Returns true to keep the screen open while a transfer is running or paused. Otherwise
        /// any existing transfer is disposed and closing is allowed. An exception during that work
        /// is logged and closing still goes ahead.
        /// </summary>
        public override bool CancelClose()
        {
            try
            {
                if (IsRunning())
                {
                    DisplayNotificationMessage(NotificationIcon.Information, null, "Information", "Transfer must be stopped before screen can close.");
                    return true;
                }
                if (_Transfer != null) { _Transfer.Dispose(); }
            }
            catch (Exception ex)
            {
                Logger.WriteToLog(LogLevel.Error, $"An error occurred while attempting to close form [{FormProperties.Title}]", ex);
            }
            return false;
        }

        #endregion Public Methods

        #region ThreadBased

        /// <summary>
        /// Worker for slot 0, which stores the accounts DataSet. On failure no data is set. The
        /// finally block still reports the slot, with success false, even when the catch returns
        /// early because the form is gone.
        /// </summary>
        private void LoadUsers(ThreadManager manager, int index, object[] args)
        {
            bool success = false;

            try
            {
                DataSet dataSet = Program.AppInterfaceContainer.AccountRepository.GetAllAsDataSet();
                manager.SetData(index, dataSet);
                success = true;
            }
            catch
            {
                if (IsUnloaded()) { return; }
            }
            finally
            {
                manager.UpdateThreadIndex(index, success);
            }
        }

        /// <summary>
        /// Worker for slot 1, which stores this product's configuration settings. It follows the
        /// same reporting pattern as LoadUsers.
        /// </summary>
        private void LoadConfigSettings(ThreadManager manager, int index, object[] args)
        {
            bool success = false;

            try
            {
                IEnumerable<ConfigSetting> settings = Program.AppInterfaceContainer.ConfigurationRepository.GetAllByAppId(Program.ProductId());
                manager.SetData(index, settings);
                success = true;
            }
            catch
            {
                if (IsUnloaded()) { return; }
            }
            finally
            {
                manager.UpdateThreadIndex(index, success);
            }
        }

        #endregion ThreadBased

        #region Button Events

        protected override void CommandMiscellaneous(string tag)
        {
            switch (tag)
            {
                case "Start":
                    StartProcess();
                    break;

                case "Pause":
                    // Saves the displayed status text before showing Paused, so Start can restore
                    // it when it resumes the same transfer.
                    ToggleProcessButtons(true, false, true, true);
                    _Transfer.Pause();
                    _LastStatusText = GetLastStatusText();
                    DisplayStatusText("Paused");
                    break;

                case "Stop":
                    // When nothing is running, Start comes straight back on. While a transfer
                    // runs, every flag goes false until the Cancelled state arrives and
                    // OnConnectionStateAction_Impl turns Start back on.
                    if (_Transfer == null || !_Transfer.IsRunning())
                    {
                        ToggleProcessButtons(true, false, false, true);
                    }
                    else
                    {
                        ToggleProcessButtons(false, false, false, true);
                    }
                    if (_Transfer != null)
                    {
                        _Transfer.Cancel();
                    }
                    break;
            }
        }

        #endregion Button Events

        #region Toolbar Events

        /// <summary>
        /// Safe to call from any thread. Off the UI thread the update is queued with BeginInvoke
        /// and the caller continues without waiting.
        /// </summary>
        private void ToggleProcessButtons(bool start, bool pause, bool stop, bool apply)
        {
            if (InvokeRequired)
            {
                Action<bool, bool, bool, bool> action = ToggleProcessButtons_Impl;
                object[] args = new object[] { start, pause, stop, apply };
                BeginInvoke(action, args);
            }
            else
            {
                ToggleProcessButtons_Impl(start, pause, stop, apply);
            }
        }

        /// <summary>
        /// Start's second flag follows start, except that it is forced true when both start and
        /// pause are false. For example, a stop request passes (false, false, false, true), so
        /// Start gets false and true, Pause gets false and false, and Stop's second flag is always
        /// true.
        /// </summary>
        private void ToggleProcessButtons_Impl(bool start, bool pause, bool stop, bool apply)
        {
            bool enabled = start;
            if (!start && !pause)
            {
                enabled = true;
            }

            StoreButtonState(ToolbarKey, "ProcStrip", "Start", "", start, enabled, apply);
            StoreButtonState(ToolbarKey, "ProcStrip", "Pause", "", pause, pause, apply);
            StoreButtonState(ToolbarKey, "ProcStrip", "Stop", "", stop, true, apply);
        }

        #endregion Toolbar Events

        #region Process Logic

        /// <summary>
        /// Either resumes a paused transfer or prepares and starts a new one. An exception while
        /// preparing is shown to the user and logged.
        /// </summary>
        private void StartProcess()
        {
            try
            {
                ToggleProcessButtons(false, true, true, true);
                // Resuming keeps the existing transfer, its rows and its dictionaries, and
                // restores the status text saved by Pause.
                if (_Transfer != null && _Transfer.IsPaused())
                {
                    _Transfer.Resume();
                    DisplayStatusText(_LastStatusText);
                }
                else
                {
                    // A fresh run discards every per-run lookup, detail list and fingerprint
                    // answer, so rows and messages from an earlier run cannot be matched by the
                    // new transfer's events.
                    _StatusInformation = new Dictionary<string, DataRow>();
                    _ZipOwnerInformation = new Dictionary<string, List<DataRow>>();
                    _ZipChildInformation = new Dictionary<string, DataRow>();
                    _ZipColor = new Dictionary<string, Color>();
                    _SourceFingerPrintUserAccepted = false;
                    _SourceFingerPrintUserActionCompleted = false;
                    _DestFingerPrintUserAccepted = false;
                    _DestFingerPrintUserActionCompleted = false;
                    _LastSourceConnectionMessage = String.Empty;
                    _LastDestConnectionMessage = String.Empty;

                    DisplayStatusText("");
                    DisplayCountText("");

                    using (radGridViewStatus.DeferRefresh())
                    {
                        radGridViewStatus.DataSource = null;
                    }
                    _DetailsInformation = new Dictionary<string, List<DetailsInfo>>();
                    radGridViewDetails.Rows.Clear();

                    TransferAccount sourceAccount = null;
                    TransferAccount destinationAccount = null;

                    // Configuration is read again here instead of reusing what Populate loaded, so
                    // settings saved since the screen opened apply to this run.
                    var config = Program.AppInterfaceContainer.ConfigurationRepository.GetAllByAppId(Program.ProductId());

                    TransferConfigurationRules rules = new TransferConfigurationRules();

                    // Accounts are fetched only for SFTP and FTP sides. A Win side keeps a null
                    // account and takes the NTConnection branch below.
                    if (_Job.SourceInfo.LocationType == LocationType.SFTP || _Job.SourceInfo.LocationType == LocationType.FTP)
                    {
                        sourceAccount = Program.AppInterfaceContainer.AccountRepository.GetByUniqueId(_Job.SourceInfo.UserId);
                    }

                    if (_Job.DestinationInfo.LocationType == LocationType.SFTP || _Job.DestinationInfo.LocationType == LocationType.FTP)
                    {
                        destinationAccount = Program.AppInterfaceContainer.AccountRepository.GetByUniqueId(_Job.DestinationInfo.UserId);
                    }

                    //File search params, including excludes
                    ConfigSetting setting = config.FirstOrDefault(x => x.UniqueSubId == TransferConfigurationKey.ExcludedFiles.ToString());
                    // With no stored setting, the default setting object from the configuration
                    // rules is used.
                    if (setting == null)
                    {
                        setting = rules.GetDefaultSetting(TransferConfigurationKey.ExcludedFiles);
                    }

                    // The job's own exclusions are appended after a pipe. For example, a global
                    // "*.tmp" and a job value "*.bak" give "*.tmp|*.bak", and an empty job value
                    // leaves the global text as it was.
                    if (_Job.RulesInfo.ExcludedFiles != "")
                    {
                        setting.KeyValue = $"{setting.KeyValue}|{_Job.RulesInfo.ExcludedFiles}";
                    }

                    // Formatted by the configuration rules before the text becomes part of the
                    // search parameters.
                    rules.Format(setting);

                    // The global folder exclusions join the job's own for this run only.
                    ConfigSetting excludedFoldersSetting = config.FirstOrDefault(x => x.UniqueSubId == TransferConfigurationKey.GlobalFolderExclusions.ToString());
                    FileListSearchParams searchParams = TransferJobRules.CreateFileListSearchParams(_Job, setting.KeyValue, excludedFoldersSetting?.KeyValue);

                    //Transfer Actions
                    TransferActions actions = new TransferActions(Converter.GetEnum<CleanupAction>(_Job.RulesInfo.JobCompletionAction.ToString(), true), _Job.RulesInfo.ArchiveLocation);

                    // compression
                    CompressionParams compParams = null;
                    // jobRules.Format is applied to _Job before the compression settings and the
                    // name parts are read from it.
                    TransferJobRules jobRules = new TransferJobRules();
                    TransferAccountRules accountRules = new TransferAccountRules();
                    jobRules.Format(_Job);
                    // Compression parameters exist only for a Win source with compression enabled.
                    // In every other case compParams stays null, and it is passed only to the Win
                    // source connection.
                    if (_Job.SourceInfo.LocationType == LocationType.Win && _Job.CompressionInfo.Enabled)
                    {
                        compParams = new CompressionParams();
                        compParams.CompressionType = Converter.GetEnum<Utilities.Transfer.CompressionType>(_Job.CompressionInfo.CompressionType.ToString(), true);
                        compParams.FilesPerPackage = _Job.CompressionInfo.FilesPerPackage;
                        compParams.KeepFolders = _Job.CompressionInfo.KeepFolders;
                        compParams.ExcludeEmptyFiles = _Job.CompressionInfo.ExcludeEmptyFiles;

                        // An empty stored password stays empty. Otherwise the password comes from
                        // RetrieveCompressionPassword.
                        if (_Job.CompressionInfo.Password == "")
                        {
                            compParams.Password = "";
                        }
                        else
                        {
                            compParams.Password = jobRules.RetrieveCompressionPassword(_Job);
                        }

                        //Validate. If issue, pause and message.
                        StringBuilder validationMessages = new StringBuilder("");
                        // Validation messages pile up here. After the first message no further
                        // name parts are added, and the run is abandoned below.
                        foreach (var namePart in _Job.CompressionInfo.GetFileNameParts())
                        {
                            validationMessages.Append(jobRules.ValidateFileNamePart(namePart));  // accumulate validation msgs
                            if (validationMessages.Length == 0)
                            {
                                if (namePart.PartType == SelneNor.Data.TransferAutomation.PartType.Counter)
                                {
                                    compParams.AddZipNamePart(new ZipNamePart(Converter.GetEnum<Utilities.Transfer.PartType>(namePart.PartType.ToString(), true), namePart.Value,
                                                                new CounterData(TransferJobRules.GetCounterStartingValue(namePart.Value), TransferJobRules.GetPaddingValue(namePart.Value))));
                                }
                                else
                                {
                                    compParams.AddZipNamePart(new ZipNamePart(Converter.GetEnum<Utilities.Transfer.PartType>(namePart.PartType.ToString(), true), namePart.Value));
                                }
                            }
                        }

                        // Any validation text stops the run before any connection is created.
                        // Start is turned back on and the collected messages are listed under the
                        // notification.
                        if (validationMessages.Length > 0)
                        {
                            ToggleProcessButtons(true, false, false, true);
                            DisplayNotificationMessage(NotificationIcon.Exclamation, null, "Compression File Naming", "Incorrect values exist in compression file naming. Please review job and try again." + Environment.NewLine + Environment.NewLine + validationMessages.ToString());
                            return;
                        }
                    }

                    TransferConnectionBase source;
                    // Remote sides connect on the port stored on the job, as the connection test
                    // does. The fourth SFTP argument is the negation of UsePassword.
                    if (_Job.SourceInfo.LocationType == LocationType.SFTP)
                    {
                        source = new SftpConnection(_Job.SourceInfo.HostName,
                                                    sourceAccount.Username,
                                                    accountRules.RetrievePassword(sourceAccount),
                                                    !sourceAccount.UsePassword,
                                                    _Job.SourceInfo.Port,
                                                    _Job.SourceInfo.Path,
                                                    searchParams,
                                                    actions);
                    }
                    else if (_Job.SourceInfo.LocationType == LocationType.FTP)
                    {
                        source = new FtpConnection(_Job.SourceInfo.HostName,
                                                    sourceAccount.Username,
                                                    accountRules.RetrievePassword(sourceAccount),
                                                    _Job.SourceInfo.Port,
                                                    _Job.SourceInfo.Path,
                                                    searchParams,
                                                    actions);
                    }
                    else
                    {
                        // A Win source gets the UNC form of the job path together with the
                        // compression, search and cleanup parameters.
                        source = new NTConnection(FileSystem.GetUNCPath(_Job.SourceInfo.Path), compParams, searchParams, actions);
                    }

                    // Destinations take only location and login details. File search, cleanup
                    // actions and compression are given to the source side only.
                    TransferConnectionBase destination;
                    if (_Job.DestinationInfo.LocationType == LocationType.SFTP)
                    {
                        destination = new SftpConnection(_Job.DestinationInfo.HostName,
                                                         destinationAccount.Username,
                                                         accountRules.RetrievePassword(destinationAccount),
                                                         !destinationAccount.UsePassword,
                                                         _Job.DestinationInfo.Port,
                                                         _Job.DestinationInfo.Path);
                    }
                    else if (_Job.DestinationInfo.LocationType == LocationType.FTP)
                    {
                        destination = new FtpConnection(_Job.DestinationInfo.HostName,
                                                        destinationAccount.Username,
                                                        accountRules.RetrievePassword(destinationAccount),
                                                        _Job.DestinationInfo.Port,
                                                        _Job.DestinationInfo.Path);
                    }
                    else
                    {
                        destination = new NTConnection(FileSystem.GetUNCPath(_Job.DestinationInfo.Path));
                    }

                    // Events are bound before configuration and start, so every handler is in
                    // place before the transfer begins.
                    _Transfer = new FileTransfer(source, destination);
                    BindTransferEvents(_Transfer);
                    // Switches the summary to the Locations tab, where the connection status icons
                    // update during the run.
                    radPageViewSummary.SelectedPage = pageLocations;

                    //Set configuration
                    string[] keys = Enum.GetNames(typeof(TransferConfigurationKey));
                    // Every configuration key name is looked up among the stored settings. Each
                    // setting found is formatted and applied to both connections, and a key with
                    // no stored setting leaves the connections untouched.
                    for (int i = 0; i < keys.Length; i++)
                    {
                        string name = keys[i];
                        setting = config.FirstOrDefault(x => x.UniqueSubId == name);
                        if (setting != null)
                        {
                            // Ensure values are valid
                            rules.Format(setting);

                            SetTransferConfigSettings(source, (TransferConfigurationKey)Enum.Parse(typeof(TransferConfigurationKey), name), setting);
                            SetTransferConfigSettings(destination, (TransferConfigurationKey)Enum.Parse(typeof(TransferConfigurationKey), name), setting);
                        }
                    }
                    //move
                    _Transfer.StartTransferAsync();
                }
            }
            catch (Exception ex)
            {
                DisplayNotificationMessage(NotificationIcon.Warning, null, "Process Error", $"An unexpected error occurred while preparing transfer process. {ex.Message}");
                Logger.WriteToLog(LogLevel.Error, $"An unexpected error occurred while preparing transfer process.", ex);
            }
        }

        /// <summary>
        /// Maps one configuration key to a connection property. Numeric keys are parsed with
        /// Convert.ToInt32, which throws on non-numeric text; that exception is caught by
        /// StartProcess. Keys without a case here, such as ExcludedFiles, change nothing.
        /// </summary>
        private void SetTransferConfigSettings(TransferConnectionBase connection, TransferConfigurationKey key, ConfigSetting setting)
        {
            Logger.WriteToLog(LogLevel.Verbose, $"Setting [{connection.GetType().ToString()}] { connection.Location} [{key.ToString()}] to [{ setting.KeyValue}]");
            switch (key)
            {
                case TransferConfigurationKey.MaxTransfer:
                    connection.MaxTransfer = Convert.ToInt32(setting.KeyValue);
                    break;
                case TransferConfigurationKey.MaxZips:
                    connection.MaxZips = Convert.ToInt32(setting.KeyValue);
                    break;
                case TransferConfigurationKey.ConnectionRetries:
                    connection.ConnectionRetries = Convert.ToInt32(setting.KeyValue);
                    break;
                case TransferConfigurationKey.ConnectionRetriesWait:
                    connection.ConnectionRetriesWait = Convert.ToInt32(setting.KeyValue);
                    break;
                case TransferConfigurationKey.FileRetries:
                    connection.FileRetries = Convert.ToInt32(setting.KeyValue);
                    break;
                case TransferConfigurationKey.FileRetriesWait:
                    connection.FileRetriesWait = Convert.ToInt32(setting.KeyValue);
                    break;
                case TransferConfigurationKey.StagingFolder:
                    connection.StagingFolder = setting.KeyValue;
                    break;
            }
        }

        #endregion ProcessLogic

        #region Events

        /// <summary>
        /// Source events cover the file list, zip list, zip progress, transfer progress, cleanup
        /// results and detail messages. The destination reports only connection state and transfer
        /// progress. Fingerprint checks are hooked only for SFTP sides, whose connections are cast
        /// to RemoteConnectionBase.
        /// </summary>
        private void BindTransferEvents(FileTransfer transfer)
        {
            transfer.Source.ConnectionStateAction += OnConnectionStateAction;
            transfer.Source.FileListCompleted += OnFileListCompleted;
            transfer.Source.ZipListCompleted += OnZipListCompleted;
            transfer.Source.ZipFileProgress += OnZipFileProgress;
            transfer.Source.TransferProgress += OnTransferProgress;
            transfer.Source.CleanupActionCompleted += OnFileCleanupAction;
            transfer.Source.DetailsNotification += OnDetailsNotification;

            transfer.Destination.ConnectionStateAction += OnConnectionStateAction;
            transfer.Destination.TransferProgress += OnTransferProgress;

            if (_Job.SourceInfo.LocationType == LocationType.SFTP)
            {
                ((RemoteConnectionBase)transfer.Source).FingerprintVerification += Source_OnFingerprintVerification;
            }

            if (_Job.DestinationInfo.LocationType == LocationType.SFTP)
            {
                ((RemoteConnectionBase)transfer.Destination).FingerprintVerification += Destination_OnFingerprintVerification;
            }
        }

        /// <summary>
        /// Mirrors BindTransferEvents using the same job location types, so every handler added
        /// there is removed before the transfer is disposed.
        /// </summary>
        private void UnBindTransferEvents(FileTransfer transfer)
        {
            transfer.Source.ConnectionStateAction -= OnConnectionStateAction;
            transfer.Source.FileListCompleted -= OnFileListCompleted;
            transfer.Source.ZipListCompleted -= OnZipListCompleted;
            transfer.Source.ZipFileProgress -= OnZipFileProgress;
            transfer.Source.TransferProgress -= OnTransferProgress;
            transfer.Source.CleanupActionCompleted -= OnFileCleanupAction;
            transfer.Source.DetailsNotification -= OnDetailsNotification;

            transfer.Destination.ConnectionStateAction -= OnConnectionStateAction;
            transfer.Destination.TransferProgress -= OnTransferProgress;

            if (_Job.SourceInfo.LocationType == LocationType.SFTP)
            {
                ((RemoteConnectionBase)transfer.Source).FingerprintVerification -= Source_OnFingerprintVerification;
            }

            if (_Job.DestinationInfo.LocationType == LocationType.SFTP)
            {
                ((RemoteConnectionBase)transfer.Destination).FingerprintVerification -= Destination_OnFingerprintVerification;
            }
        }

        /// <summary>
        /// Runs on the connection's thread. Invoke runs the check on the UI thread and blocks until
        /// it returns. The loop then polls every 200 ms until the completed flag is set, and the
        /// stored verdict is written back through accept. The lock keeps two source checks from
        /// overlapping.
        /// </summary>
        private void Source_OnFingerprintVerification(ref bool accept, string fingerprint)
        {
            lock (_SourceFingerPrintLock)
            {
                if (InvokeRequired)
                {
                    FingerprintHandler handler = new FingerprintHandler(Source_OnFingerprintVerification_Impl);
                    Invoke(handler, new object[] { accept, fingerprint });
                }
                else
                {
                    Source_OnFingerprintVerification_Impl(ref accept, fingerprint);
                }

                //wait for response from user before continuing
                while(!_SourceFingerPrintUserActionCompleted)
                {
                    Thread.Sleep(200);
                }

                accept = _SourceFingerPrintUserAccepted;
            }
        }

        /// <summary>
        /// Accepts only when a fingerprint is stored and equals the received one exactly. A missing
        /// or different value shows a warning and leaves the verdict false. Either way the
        /// completed flag is set, which releases the waiting worker.
        /// </summary>
        private void Source_OnFingerprintVerification_Impl(ref bool accept, string fingerprint)
        {
            // Each verification starts unanswered, so an earlier acceptance in the run does not carry over.
            _SourceFingerPrintUserAccepted = false;

            if (String.IsNullOrEmpty(_Job.SourceInfo.Fingerprint))
            {
                Telerik.WinControls.RadMessageBox.Show("No source host fingerprint stored. Please run test on job screen and save changes.", "Warning", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Exclamation);
            }
            else if (fingerprint != _Job.SourceInfo.Fingerprint)
            {
                Telerik.WinControls.RadMessageBox.Show("Received fingerprint does not match source stored value. Please re-run test on job screen and save changes.", "Warning", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Exclamation);
            }
            else
            {
                _SourceFingerPrintUserAccepted = true;
            }

            _SourceFingerPrintUserActionCompleted = true;
        }

        /// <summary>
        /// Destination counterpart of the source check, with its own lock and flags and the same
        /// Invoke-then-poll sequence.
        /// </summary>
        private void Destination_OnFingerprintVerification(ref bool accept, string fingerprint)
        {
            lock (_DestFingerPrintLock)
            {
                if (InvokeRequired)
                {
                    FingerprintHandler handler = new FingerprintHandler(Destination_OnFingerprintVerification_Impl);
                    Invoke(handler, new object[] { accept, fingerprint });
                }
                else
                {
                    Destination_OnFingerprintVerification_Impl(ref accept, fingerprint);
                }

                //wait for response from user before continuing
                while (!_DestFingerPrintUserActionCompleted)
                {
                    Thread.Sleep(200);
                }

                accept = _DestFingerPrintUserAccepted;
            }
        }

        /// <summary>
        /// Same rule as the source: an exact match with the stored destination fingerprint accepts,
        /// and a missing or different value warns and rejects.
        /// </summary>
        private void Destination_OnFingerprintVerification_Impl(ref bool accept, string fingerprint)
        {
            // As on the source side, an earlier acceptance does not carry over.
            _DestFingerPrintUserAccepted = false;

            if (String.IsNullOrEmpty(_Job.DestinationInfo.Fingerprint))
            {
                Telerik.WinControls.RadMessageBox.Show("No destination host fingerprint stored. Please run test on job screen and save changes.", "Warning", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Exclamation);
            }
            else if (fingerprint != _Job.DestinationInfo.Fingerprint)
            {
                Telerik.WinControls.RadMessageBox.Show("Received fingerprint does not match destination stored value. Please re-run test on job screen and save changes.", "Warning", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Exclamation);
            }
            else
            {
                _DestFingerPrintUserAccepted = true;
            }

            _DestFingerPrintUserActionCompleted = true;
        }

        /// <summary>
        /// Queues the state change to the UI thread with BeginInvoke, so the connection's thread
        /// continues without waiting.
        /// </summary>
        private void OnConnectionStateAction(ConnectionStateInfo info)
        {
            if (InvokeRequired)
            {
                ConnectionStateHandler handler = new ConnectionStateHandler(OnConnectionStateAction_Impl);
                BeginInvoke(handler, new object[] { info });
            }
            else
            {
                OnConnectionStateAction_Impl(info);
            }
        }

        /// <summary>
        /// Connecting and Connected update the location icons and show the message. Intermediate
        /// states show their message and any exception. Cancelled and Error end the run by
        /// unbinding, closing and disposing the transfer and turning Start back on.
        /// </summary>
        private void OnConnectionStateAction_Impl(ConnectionStateInfo info)
        {
            ConnectionState state = info.ObjectData.ConnectionState;
            switch (state)
            {
                case ConnectionState.Connecting:
                case ConnectionState.Connected:
                    UpdateConnectionStatus(info);
                    DisplayStatusText(info.MessageData);
                    break;

                case ConnectionState.Create:
                case ConnectionState.ScalarRetrieval:
                case ConnectionState.DataRetrieval:
                case ConnectionState.FileMove:
                case ConnectionState.Zip:
                case ConnectionState.Disconnecting:
                    {
                        DisplayStatusText(info.MessageData);
                        if (info.Exception != null)
                        {
                            DisplayNotificationMessage(NotificationIcon.Warning, null, "Error", UIHelper.FormatErrorMessage(info.Exception));
                            DisplayStatusText(info.MessageData);
                        }
                        break;
                    }

                case ConnectionState.Cancelled:
                    ToggleProcessButtons(true, false, false, true);
                    // An empty cancel message falls back to the word Cancelled.
                    if (info.MessageData == "")
                    {
                        DisplayStatusText("Cancelled");
                    }
                    else
                    {
                        DisplayStatusText(info.MessageData);
                    }

                    // Only rows currently drawn are changed here: every row not yet Completed
                    // becomes Cancelled with the abort icon. Rows scrolled into view later get the
                    // same look from radGridViewStatus_CellFormatting, which checks the cancel
                    // token.
                    foreach (GridRowElement row in radGridViewStatus.TableElement.VisualRows)
                    {
                        if (row.RowInfo.Cells["Status"].Value.ToString() != TransferState.Completed.ToString())
                        {
                            row.RowInfo.Cells["Status"].Value = TransferState.Cancelled.ToString();
                            row.RowInfo.Cells["Image"].Value = _AbortImage;
                            row.Invalidate();
                        }
                    }

                    // Compression rows keep Completed and Failed; every other status becomes
                    // Cancelled.
                    foreach (GridRowElement row in radGridViewCompression.TableElement.VisualRows)
                    {
                        if (row.RowInfo.Cells["Status"].Value.ToString() != TransferState.Completed.ToString() &&
                            row.RowInfo.Cells["Status"].Value.ToString() != TransferState.Failed.ToString())
                        {
                            row.RowInfo.Cells["Status"].Value = TransferState.Cancelled.ToString();
                            row.RowInfo.Cells["Image"].Value = _AbortImage;
                            row.Invalidate();
                        }
                    }

                    // Handlers are removed before the connections close and the transfer is
                    // disposed, so the disposed transfer's connections no longer call into this
                    // form.
                    UnBindTransferEvents(_Transfer);
                    _Transfer.CloseConnections(); //close the connection
                    _Transfer.Dispose();

                    // Win sides have no status indicator. A remote side keeps an error state
                    // when an error message was stored, so the hand cursor still opens it.
                    if (_Job.SourceInfo.LocationType != LocationType.Win)
                    {
                        if (_LastSourceConnectionMessage == "")
                        {
                            pictureBoxSourceStatus.Image = _ConnectImage;
                            radLabelSourceStatusValue.Text = "Not connected";
                            pictureBoxSourceStatus.Cursor = Cursors.Default;
                        }
                        else
                        {
                            pictureBoxSourceStatus.Image = _ErrorImage;
                            radLabelSourceStatusValue.Text = "Error";
                            pictureBoxSourceStatus.Cursor = Cursors.Hand;
                        }
                    }
                    if (_Job.DestinationInfo.LocationType != LocationType.Win)
                    {
                        if (_LastDestConnectionMessage == "")
                        {
                            pictureBoxDestStatus.Image = _ConnectImage;
                            radLabelDestStatusValue.Text = "Not connected";
                            pictureBoxDestStatus.Cursor = Cursors.Default;
                        }
                        else
                        {
                            pictureBoxDestStatus.Image = _ErrorImage;
                            radLabelDestStatusValue.Text = "Error";
                            pictureBoxDestStatus.Cursor = Cursors.Hand;
                        }
                    }
                    break;

                // Error tears the transfer down first, then resets the buttons and shows the
                // message and any exception. The location icons then follow the same
                // stored-message rule as for Cancelled.
                case ConnectionState.Error:
                    UnBindTransferEvents(_Transfer);
                    _Transfer.CloseConnections();
                    _Transfer.Dispose();

                    ToggleProcessButtons(true, false, false, true);
                    DisplayStatusText(info.MessageData);
                    if (info.Exception != null)
                    {
                        DisplayNotificationMessage(NotificationIcon.Warning, null, "Error", UIHelper.FormatErrorMessage(info.Exception));
                    }

                    if (_Job.SourceInfo.LocationType != LocationType.Win)
                    {
                        if (_LastSourceConnectionMessage == "")
                        {
                            pictureBoxSourceStatus.Image = _ConnectImage;
                            radLabelSourceStatusValue.Text = "Not connected";
                            pictureBoxSourceStatus.Cursor = Cursors.Default;
                        }
                        else
                        {
                            pictureBoxSourceStatus.Image = _ErrorImage;
                            radLabelSourceStatusValue.Text = "Error";
                            pictureBoxSourceStatus.Cursor = Cursors.Hand;
                        }
                    }
                    if (_Job.DestinationInfo.LocationType != LocationType.Win)
                    {
                        if (_LastDestConnectionMessage == "")
                        {
                            pictureBoxDestStatus.Image = _ConnectImage;
                            radLabelDestStatusValue.Text = "Not connected";
                            pictureBoxDestStatus.Cursor = Cursors.Default;
                        }
                        else
                        {
                            pictureBoxDestStatus.Image = _ErrorImage;
                            radLabelDestStatusValue.Text = "Error";
                            pictureBoxDestStatus.Cursor = Cursors.Hand;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Update Connection Status
        /// </summary>
        /// <param name="info"></param>
        private void UpdateConnectionStatus(ConnectionStateInfo info)
        {
            //Source
            if ((radLabelSourceHostNameValue.Text == info.ObjectData.HostName &&
                 radLabelSourceLocationValue.Text == info.ObjectData.Location &&
                 radLabelSourceUserValue.Text == info.ObjectData.User))
            {
                // The event belongs to the source side when host, location and user all equal the
                // texts shown in the source labels. A side hidden by Populate has empty host and
                // user texts. If both sides show the same values, both are updated by one event.
                if (info.Exception == null)
                {
                    radLabelSourceStatusValue.Text = info.ObjectData.ConnectionState.ToString();
                    // While connecting, the hand cursor stays if an earlier attempt left an error
                    // message, so that message can still be opened.
                    if (info.ObjectData.ConnectionState == ConnectionState.Connecting)
                    {
                        pictureBoxSourceStatus.Image = _TimeImage;
                        if (_LastSourceConnectionMessage == "")
                        {
                            pictureBoxSourceStatus.Cursor = Cursors.Default;
                        }
                        else
                        {
                            pictureBoxSourceStatus.Cursor = Cursors.Hand;
                        }
                    }
                    else if (info.ObjectData.ConnectionState == ConnectionState.Connected)
                    {
                        // A successful connection clears the stored error, so later clicks on the
                        // icon show nothing.
                        _LastSourceConnectionMessage = "";
                        pictureBoxSourceStatus.Image = _ConnectionImage;
                        pictureBoxSourceStatus.Cursor = Cursors.Default;
                    }
                }
                else
                {
                    // An exception marks the side as Error and stores the formatted message for
                    // pictureBoxSourceStatus_Click to show.
                    radLabelSourceStatusValue.Text = "Error";
                    pictureBoxSourceStatus.Image = _ErrorImage;
                    _LastSourceConnectionMessage = Formatting.FormatErrorMessage(info.Exception);
                    pictureBoxSourceStatus.Cursor = Cursors.Hand;
                }
            }

            //Destination
            if ((radLabelDestHostNameValue.Text == info.ObjectData.HostName &&
                 radLabelDestLocationValue.Text == info.ObjectData.Location &&
                 radLabelDestUserValue.Text == info.ObjectData.User))
            {
                // Same matching and icon rules for the destination side, compared against the
                // destination labels.
                if (info.Exception == null)
                {
                    radLabelDestStatusValue.Text = info.ObjectData.ConnectionState.ToString();
                    if (info.ObjectData.ConnectionState == ConnectionState.Connecting)
                    {
                        pictureBoxDestStatus.Image = _TimeImage;
                        if (_LastDestConnectionMessage == "")
                        {
                            pictureBoxDestStatus.Cursor = Cursors.Default;
                        }
                        else
                        {
                            pictureBoxDestStatus.Cursor = Cursors.Hand;
                        }
                    }
                    else if (info.ObjectData.ConnectionState == ConnectionState.Connected)
                    {
                        _LastDestConnectionMessage = "";
                        pictureBoxDestStatus.Image = _ConnectionImage;
                        pictureBoxDestStatus.Cursor = Cursors.Default;
                    }
                }
                else
                {
                    radLabelDestStatusValue.Text = "Error";
                    pictureBoxDestStatus.Image = _ErrorImage;
                    _LastDestConnectionMessage = Formatting.FormatErrorMessage(info.Exception);
                    pictureBoxDestStatus.Cursor = Cursors.Hand;
                }
            }
        }

        /// <summary>
        /// Configure Grid
        /// </summary>
        private void OnFileListCompleted(string[] files)
        {
            // Runs on the source's thread: the table and _StatusInformation are built here, and
            // only the binding is marshalled to the UI. The Rows.Add values below must follow this
            // column order.
            DataTable statusData = new DataTable();
            statusData.Columns.Add("Id", typeof(string));
            statusData.Columns.Add("Image", typeof(Image));
            statusData.Columns.Add("Status", typeof(string));
            statusData.Columns.Add("Progress", typeof(decimal));
            statusData.Columns.Add("PostAction", typeof(string));
            statusData.Columns.Add("FileSize", typeof(string));
            statusData.Columns.Add("File", typeof(string));

            foreach (string file in files)
            {
                // Id is the lowercased path, while File keeps the original text for display. Two
                // paths that differ only in case map to the same key, and Dictionary.Add throws on
                // the second one.
                var item = statusData.Rows.Add(file.ToLower(), _TimeImage, "Queued", 0, "", "", file);
                _StatusInformation.Add(file.ToLower(), item);
            }

            DisplayFileListing(statusData);
        }

        /// <summary>
        /// Marshals to the UI thread with BeginInvoke when called from a worker.
        /// </summary>
        private void DisplayFileListing(DataTable table)
        {
            if (InvokeRequired)
            {
                Action<DataTable> handler = DisplayFileListing_Impl;
                BeginInvoke(handler, new object[] { table });
            }
            else
            {
                DisplayFileListing_Impl(table);
            }
        }

        /// <summary>
        /// Binds the table's DefaultView inside DeferRefresh, so the grid redraws once. It selects
        /// the first row, switches to the Transfer tab and shows the count text. For example, one
        /// row gives "1 file" and three rows give "3 files".
        /// </summary>
        private void DisplayFileListing_Impl(DataTable table)
        {
            using (radGridViewStatus.DeferRefresh())
            {
                radGridViewStatus.DataSource = table.DefaultView;
            }

            if (radGridViewStatus.Rows.Count > 0)
            {
                radGridViewStatus.CurrentRow = radGridViewStatus.Rows.First();
            }

            radPageViewStatus.SelectedPage = pageTransfer;

            DisplayStatusText("Processing files...");
            DisplayCountText(table.Rows.Count.ToString() + (table.Rows.Count != 1 ? " files" : " file"));
        }

        /// <summary>
        /// Builds the compression table with one row per file in each zip. Each row is recorded
        /// both under its zip name and under its file id.
        /// </summary>
        private void OnZipListCompleted(ZipOwner[] packages)
        {
            DataTable compressionData = new DataTable();
            compressionData.Columns.Add("Id", typeof(string));
            compressionData.Columns.Add("Image", typeof(Image));
            compressionData.Columns.Add("OriginalFile", typeof(string));
            compressionData.Columns.Add("OriginalFileSize", typeof(string));
            compressionData.Columns.Add("Status", typeof(string));
            compressionData.Columns.Add("Progress", typeof(decimal));
            compressionData.Columns.Add("ZipFullPath", typeof(string));
            compressionData.Columns.Add("ZipName", typeof(string));
            compressionData.Columns.Add("ZipSize", typeof(string));
            compressionData.Columns.Add("ShowZipInfo", typeof(bool));

            Color color = new Color();
            string previousZip = "";
            bool showZipInfo = false;

            // Colors alternate per zip. The first zip gets AntiqueWhite, because a new Color is
            // empty; the next gets White, and then AntiqueWhite again.
            foreach (var zipOwner in packages)
            {
                if (color.IsEmpty || color == Color.White)
                {
                    color = Color.AntiqueWhite;
                }
                else
                {
                    color = Color.White;
                }

                _ZipOwnerInformation.Add(zipOwner.FileName, new List<DataRow>());
                _ZipColor.Add(zipOwner.FileName, color);

                // ShowZipInfo is true only for the first file listed for a zip, so the zip name
                // and size are printed once per group. For example, a zip with files a, b and c
                // gives true, false, false.
                foreach (var id in zipOwner.Files)
                {
                    if (previousZip != "" && previousZip == zipOwner.FileName)
                    {
                        showZipInfo = false;
                    }
                    else
                    {
                        showZipInfo = true;
                        previousZip = zipOwner.FileName;
                    }

                    // Values follow the column order above. Id and OriginalFile both hold the file
                    // id, and ZipFullPath joins the zip's path and name.
                    var item = compressionData.Rows.Add(id, _TimeImage, id, "", TransferState.Queued.ToString(), 0, Path.Combine(zipOwner.Path, zipOwner.FileName), zipOwner.FileName, "", showZipInfo);
                    _ZipOwnerInformation[zipOwner.FileName].Add(item);
                    _ZipChildInformation.Add(id, item);
                }
            }

            DisplayZipListing(compressionData);
        }

        private void DisplayZipListing(DataTable table)
        {
            if (InvokeRequired)
            {
                Action<DataTable> handler = DisplayZipListing_Impl;
                BeginInvoke(handler, new object[] { table });
            }
            else
            {
                DisplayZipListing_Impl(table);
            }
        }

        /// <summary>
        /// Uses the same binding pattern as the status grid, but switches to the Compression tab
        /// and shows "Compressing files...".
        /// </summary>
        private void DisplayZipListing_Impl(DataTable table)
        {
            using (radGridViewCompression.DeferRefresh())
            {
                radGridViewCompression.DataSource = table.DefaultView;
            }

            if (radGridViewCompression.Rows.Count > 0)
            {
                radGridViewCompression.CurrentRow = radGridViewCompression.Rows.First();
            }

            radPageViewStatus.SelectedPage = pageCompression;

            DisplayStatusText("Compressing files...");
            DisplayCountText(table.Rows.Count.ToString() + (table.Rows.Count != 1 ? " files" : " file"));
        }

        /// <summary>
        /// Queues the cleanup result to the UI thread with BeginInvoke.
        /// </summary>
        private void OnFileCleanupAction(CleanupActionInfo info)
        {
            if (InvokeRequired)
            {
                CleanupActionHandler handler = new CleanupActionHandler(OnFileCleanupAction_Impl);
                BeginInvoke(handler, new object[] { info });
            }
            else
            {
                OnFileCleanupAction_Impl(info);
            }
        }

        /// <summary>
        /// Finds the status row by the lowercased source path and falls back to the lowercased
        /// Owner entry. The result text goes into Post Action; Warning and Failure set an icon, and
        /// any other result clears it.
        /// </summary>
        private void OnFileCleanupAction_Impl(CleanupActionInfo info)
        {
            DataRow item = null;
            if (_StatusInformation.ContainsKey(info.SourcePath.ToLower()))
            {
                item = _StatusInformation[info.SourcePath.ToLower()];
            }
            else if (info.Owner != null)
            {
                item = _StatusInformation[info.Owner.ToLower()];
            }
            item["PostAction"] = info.CleanupActionResult.ToString();

            //set image
            switch (info.CleanupActionResult)
            {
                case ActionResult.Warning:
                    item["Image"] = _WarningImage;
                    break;
                case ActionResult.Failure:
                    item["Image"] = _ErrorImage;
                    break;
                default:
                    item["Image"] = null;
                    break;
            }
        }

        /// <summary>
        /// Queues zip progress to the UI thread with BeginInvoke.
        /// </summary>
        private void OnZipFileProgress(FileProgressInfo info)
        {
            if (InvokeRequired)
            {
                ZipFileProgressHandler handler = new ZipFileProgressHandler(OnZipFileProgress_Impl);
                BeginInvoke(handler, new object[] { info });
            }
            else
            {
                OnZipFileProgress_Impl(info);
            }
        }

        /// <summary>
        /// A known file updates its own row. A Failed report for a file not in the list instead
        /// marks every row of its zip, found by zip file name, as failed.
        /// </summary>
        private void OnZipFileProgress_Impl(FileProgressInfo progress)
        {
            if (_ZipChildInformation.ContainsKey(progress.CurrentFile))
            {
                DataRow item = _ZipChildInformation[progress.CurrentFile];
                item["Status"] = progress.FileProgressState.ToString();

                // For a report that has not failed, the original size is recorded only the first
                // time, Queued shows the arrow icon, any other state clears the icon, and the file
                // percentage is copied.
                if (progress.FileProgressState != ProgressState.Failed)
                {
                    //First time, store size of original file
                    if (item["OriginalFileSize"].ToString() == "")
                    {
                        item["OriginalFileSize"] = GetFileSize(progress.CurrentFileSize);
                    }

                    if (progress.FileProgressState == ProgressState.Queued)
                    {
                        item["Image"] = _ArrowDownImage;
                    }
                    else
                    {
                        item["Image"] = null;
                    }

                    item["Progress"] = progress.FilePercentCompleted;

                    //Last Item in process, collect zip file size
                    if (progress.ZipPercentCompleted == 100 && _ZipOwnerInformation.ContainsKey(Path.GetFileName(progress.ZipFile)))
                    {
                        // Once the zip reports 100%, the zip file's size is read from disk with
                        // FileInfo and written to every row of that zip. The zip is matched by
                        // file name only.
                        var fileInfo = new FileInfo(progress.ZipFile);
                        string fileSize = GetFileSize(fileInfo.Length);
                        var items = _ZipOwnerInformation[Path.GetFileName(progress.ZipFile)];
                        foreach (var zipItem in items)
                        {
                            zipItem["ZipSize"] = fileSize;
                        }
                    }
                }
                else
                {
                    item["Image"] = _ErrorImage;
                }
            }
            else
            {
                //Catch all for additional failed items
                if (progress.FileProgressState == ProgressState.Failed && _ZipOwnerInformation.ContainsKey(Path.GetFileName(progress.ZipFile)))
                {
                    // Each row of the zip gets the error icon and the Failed status text.
                    var items = _ZipOwnerInformation[Path.GetFileName(progress.ZipFile)];
                    foreach (var zipItem in items)
                    {
                        zipItem["Image"] = _ErrorImage;
                        zipItem["Status"] = progress.FileProgressState.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Queues transfer progress to the UI thread with BeginInvoke. Source and destination both
        /// report here.
        /// </summary>
        private void OnTransferProgress(TransferProgress progress)
        {
            if (InvokeRequired)
            {
                TransferStatusHandler handler = new TransferStatusHandler(OnTransferProgress_Impl);
                BeginInvoke(handler, new object[] { progress });
            }
            else
            {
                OnTransferProgress_Impl(progress);
            }
        }

        private void OnTransferProgress_Impl(TransferProgress progress)
        {
            lock (_StatusWriteLock)
            {
                //If source cannot be found in the data source, then 
                //it is a new file being created during progress. i.e. zip file
                if (_StatusInformation.ContainsKey(progress.Id.ToString().ToLower()))
                {
                    //Update Record
                    var item = _StatusInformation[progress.Id.ToString().ToLower()];
                    // The percentage is copied on every report. The size is filled only while the
                    // cell is empty or reads "0 bytes", so the first non-zero total sticks.
                    item["Progress"] = progress.ProgressPercentage;

                    if (item["FileSize"] == null || item["FileSize"].ToString() == "" || item["FileSize"].ToString() == "0 bytes")
                    {
                        item["FileSize"] = GetFileSize(progress.BytesTotal);
                    }

                    // An unfinished report picks its icon from the state, and Completed clears it.
                    // A finished report always shows Completed with no icon, whatever state it
                    // carries.
                    if (!progress.Finished)
                    {
                        switch (progress.State)
                        {
                            case TransferState.Download:
                                item["Image"] = _DownloadImage;
                                break;

                            case TransferState.Upload:
                                item["Image"] = _UploadImage;
                                break;

                            case TransferState.Move:
                                item["Image"] = _CopyImage;
                                break;

                            case TransferState.Rename:
                                item["Image"] = _FlagImage;
                                break;

                            case TransferState.Queued:
                                item["Image"] = _HoldImage;
                                break;

                            case TransferState.Cancelled:
                                item["Image"] = _AbortImage;
                                break;

                            case TransferState.Failed:
                                item["Image"] = _ErrorImage;
                                break;

                            case TransferState.Completed:
                                item["Image"] = null;
                                break;
                        }
                        item["Status"] = progress.State.ToString();
                    }
                    else
                    {
                        item["Image"] = null;
                        item["Status"] = TransferState.Completed.ToString();
                    }
                }
                else
                {
                    // An unknown id, such as a file created during the run, gets a new Queued row
                    // in the bound table through the DataView set by DisplayFileListing_Impl. The
                    // count text is refreshed and the method calls itself; the second pass finds
                    // the key and applies the progress.
                    var item = ((DataView)radGridViewStatus.DataSource).Table.Rows.Add(progress.Id.ToString().ToLower(), _TimeImage, "Queued", 0, "", "", progress.Id.ToString().ToLower());
                    _StatusInformation.Add(progress.Id.ToString().ToLower(), item);
                    DisplayCountText(_StatusInformation.Count().ToString() + (_StatusInformation.Count() != 1 ? " files" : " file"));

                    OnTransferProgress_Impl(progress);
                }
            }
        }

        /// <summary>
        /// Formats a byte count in units of 1024 with two decimals, rounding halves to even. For
        /// example, 0 gives 0 bytes, 512 gives 512 bytes, 1536 gives 1.5 KB, and 1048576 gives 1
        /// MB, because 1024 KB is not below 1024 and moves up a unit. 3221225472 gives 3 GB.
        /// </summary>
        private string GetFileSize(long value)
        {
            if (value == 0)
            {
                return $"0 bytes";
            }

            //KB
            if (value < 1024)
            {
                return $"{value.ToString()} bytes";
            }

            decimal kb = Convert.ToDecimal(value) / 1024;
            if (kb < 1024)
            {
                return $"{Math.Round(kb, 2, MidpointRounding.ToEven).ToString()} KB";
            }

            //MB
            kb = kb / 1024;
            if (kb < 1024)
            {
                return $"{Math.Round(kb, 2, MidpointRounding.ToEven).ToString()} MB";
            }

            //GB
            return $"{Math.Round(kb / 1024, 2, MidpointRounding.ToEven).ToString()} GB";
        }

        /// <summary>
        /// Queues the detail message to the UI thread with BeginInvoke.
        /// </summary>
        private void OnDetailsNotification(DetailsInfo info)
        {
            if (InvokeRequired)
            {
                DetailsHandler handler = OnDetailsNotification_Impl;
                BeginInvoke(handler, new object[] { info });
            }
            else
            {
                OnDetailsNotification_Impl(info);
            }
        }

        /// <summary>
        /// Files the message under its Owner when it has one, otherwise under its Id. It adds a
        /// details row right away only when the selected row's id equals either the message's Id or
        /// its Owner. Errors are logged and not rethrown.
        /// </summary>
        private void OnDetailsNotification_Impl(DetailsInfo info)
        {
            lock (_DetailsWriteLock)
            {
                try
                {
                    if (info.Owner != null)
                    {
                        if (!_DetailsInformation.ContainsKey(info.Owner))
                        {
                            _DetailsInformation.Add(info.Owner, new List<DetailsInfo>());
                        }
                        _DetailsInformation[info.Owner].Add(info);
                    }
                    else
                    {
                        if (!_DetailsInformation.ContainsKey(info.Id))
                        {
                            _DetailsInformation.Add(info.Id, new List<DetailsInfo>());
                        }
                        _DetailsInformation[info.Id].Add(info);
                    }

                    string currentId = GetCurrentId();
                    if (currentId == info.Id || currentId == info.Owner)
                    {
                        AddDetailsRow(info);
                    }
                }
                catch (Exception ex)
                {
                    Logger.WriteToLog(LogLevel.Error, $"An error occurred while attempting to handle detail notification.", ex);
                }
            }
        }

        /// <summary>
        /// Returns the id of the selected row on the shown status tab: ZipFullPath on the
        /// Compression tab and the lowercased Id on the Transfer tab. It returns an empty string
        /// when no row is selected or neither tab is shown.
        /// </summary>
        private string GetCurrentId()
        {
            try
            {
                if (radPageViewStatus.SelectedPage == pageCompression)
                {
                    if (radGridViewCompression.CurrentRow != null)
                    {
                        return radGridViewCompression.CurrentRow.Cells["ZipFullPath"].Value.ToString();
                    }
                }
                else if (radPageViewStatus.SelectedPage == pageTransfer)
                {
                    if (radGridViewStatus.CurrentRow != null)
                    {
                        return radGridViewStatus.CurrentRow.Cells["Id"].Value.ToString();
                    }
                }
                return "";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// On a new data-row selection, reloads the details grid for that file's id. Errors are
        /// logged.
        /// </summary>
        private void radGridViewStatus_CurrentRowChanged(object sender, CurrentRowChangedEventArgs e)
        {
            try
            {
                if (StatusRowSelected)
                {
                    string id = radGridViewStatus.CurrentRow.Cells["Id"].Value.ToString();
                    DisplayDetails(id);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToLog(LogLevel.Error, $"An error occurred while attempting to display detail information.", ex);
            }
        }

        /// <summary>
        /// Compression rows are keyed by ZipFullPath, so every file in one zip shows the same
        /// details list.
        /// </summary>
        private void radGridViewCompression_CurrentRowChanged(object sender, CurrentRowChangedEventArgs e)
        {
            try
            {
                if (CompressionRowSelected)
                {
                    string id = radGridViewCompression.CurrentRow.Cells["ZipFullPath"].Value.ToString();
                    DisplayDetails(id);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToLog(LogLevel.Error, $"An error occurred while attempting to display compression detail information.", ex);
            }
        }

        /// <summary>
        /// Clears the grid, then replays the stored messages for the id in arrival order. An id
        /// with no messages leaves the grid empty. The list is copied with ToList before the loop
        /// walks it.
        /// </summary>
        private void DisplayDetails(string id)
        {
            radGridViewDetails.Rows.Clear();
            if (_DetailsInformation.ContainsKey(id))
            {
                List<DetailsInfo> info = _DetailsInformation[id].ToList();
                foreach (var item in info)
                {
                    AddDetailsRow(item);
                }
            }
        }

        /// <summary>
        /// Failure shows the high-priority icon, Warning the low-priority icon, and any other
        /// result no icon. The values follow the details grid's column order: image, timestamp,
        /// message.
        /// </summary>
        private void AddDetailsRow(DetailsInfo info)
        {
            if (info.ActionResult == ActionResult.Failure)
            {
                radGridViewDetails.Rows.Add(_HighPriorityImage, info.Timestamp.ToString(), info.Message);
            }
            else if (info.ActionResult == ActionResult.Warning)
            {
                radGridViewDetails.Rows.Add(_LowPriorityImage, info.Timestamp.ToString(), info.Message);
            }
            else
            {
                radGridViewDetails.Rows.Add(null, info.Timestamp.ToString(), info.Message);
            }
        }

        /// <summary>
        /// Opens the details panel on a click only while the panel is collapsed and the user has
        /// never toggled it. It also requires the row's Post Action text to convert to Failure.
        /// </summary>
        private void radGridViewStatus_CellClick(object sender, GridViewCellEventArgs e)
        {
            if (StatusRowSelected && !_UserToggledDetails && splitPanel4.Collapsed)
            {
                if (radGridViewStatus.CurrentRow.Cells["PostAction"].Value != null &&
                    radGridViewStatus.CurrentRow.Cells["PostAction"].Value.ToString() != "" &&
                    Converter.GetEnum<ActionResult>(radGridViewStatus.CurrentRow.Cells["PostAction"].Value.ToString(), true) == ActionResult.Failure)
                {
                    radMenuItemDetails.IsChecked = true;
                }
            }
        }

        /// <summary>
        /// While a cancellation is requested, rows that are not Completed are drawn as Cancelled
        /// with the abort icon. Only the cell element's displayed value changes; the bound data
        /// keeps its status.
        /// </summary>
        private void radGridViewStatus_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            if (_Transfer != null)
            {
                if (_Transfer.CancelToken.IsCancellationRequested && e.Row.Cells["Status"].Value.ToString() != TransferState.Completed.ToString())
                {
                    if (e.Column.Name == "Status")
                    {
                        e.CellElement.Value = TransferState.Cancelled.ToString();
                    }
                    else if (e.Column.Name == "Image")
                    {
                        e.CellElement.Value = _AbortImage;
                    }
                }
            }
        }

        /// <summary>
        /// Zip name and size cells get the zip's alternating color with no top or bottom border.
        /// Their text is blanked except on the first row of each zip, so each zip reads as one
        /// block.
        /// </summary>
        private void radGridViewCompression_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            if (e.Column.Name == "ZipName" || e.Column.Name == "ZipSize")
            {
                e.CellElement.DrawFill = true;
                e.CellElement.BackColor = _ZipColor[e.Row.Cells["ZipName"].Value.ToString()];
                e.CellElement.ForeColor = Color.Black;
                e.CellElement.NumberOfColors = 1;
                e.CellElement.BorderTopColor = Color.Transparent;
                e.CellElement.BorderBottomColor = Color.Transparent;
                e.CellElement.BorderTopWidth = 0;
                e.CellElement.BorderBottomWidth = 0;

                if (!Convert.ToBoolean(e.Row.Cells["ShowZipInfo"].Value))
                {
                    e.CellElement.Text = "";
                }
            }

            // Cancellation display matches the status grid, except that Failed rows also keep
            // their own status.
            if (_Transfer != null)
            {
                if (_Transfer.CancelToken.IsCancellationRequested &&
                    e.Row.Cells["Status"].Value.ToString() != TransferState.Completed.ToString() &&
                    e.Row.Cells["Status"].Value.ToString() != TransferState.Failed.ToString())
                {
                    if (e.Column.Name == "Status")
                    {
                        e.CellElement.Value = TransferState.Cancelled.ToString();
                    }
                    else if (e.Column.Name == "Image")
                    {
                        e.CellElement.Value = _AbortImage;
                    }
                }
            }
        }

        /// <summary>
        /// Fixes data rows at 25 pixels; other row types keep their height.
        /// </summary>
        private void radGridViewCompression_RowFormatting(object sender, RowFormattingEventArgs e)
        {
            if (e.RowElement.RowInfo.GetType() == typeof(GridViewDataRowInfo))
            {
                e.RowElement.RowInfo.Height = 25;
            }
        }

        /// <summary>
        /// Shows the stored source error only while the hand cursor marks an error state and a
        /// message exists. The cursor starts as Hand, so the message check keeps an early click
        /// silent.
        /// </summary>
        private void pictureBoxSourceStatus_Click(object sender, EventArgs e)
        {
            if (pictureBoxSourceStatus.Cursor == Cursors.Hand && _LastSourceConnectionMessage != "")
            {
                DisplayNotificationMessage(NotificationIcon.Warning, null, "Source Connection Error", _LastSourceConnectionMessage);
            }
        }

        /// <summary>
        /// Destination counterpart of the source icon click, with the same cursor and message
        /// conditions.
        /// </summary>
        private void pictureBoxDestStatus_Click(object sender, EventArgs e)
        {
            if (pictureBoxDestStatus.Cursor == Cursors.Hand && _LastDestConnectionMessage != "")
            {
                DisplayNotificationMessage(NotificationIcon.Warning, null, "Destination Connection Error", _LastDestConnectionMessage);
            }
        }

        /// <summary>
        /// Same auto-open rule as the status grid, triggered by a Status that converts to the
        /// Failed progress state.
        /// </summary>
        private void radGridViewCompression_CellClick(object sender, GridViewCellEventArgs e)
        {
            if (CompressionRowSelected && !_UserToggledDetails && splitPanel4.Collapsed)
            {
                if (radGridViewCompression.CurrentRow.Cells["Status"].Value != null &&
                    radGridViewCompression.CurrentRow.Cells["Status"].Value.ToString() != "" &&
                    Converter.GetEnum<ProgressState>(radGridViewCompression.CurrentRow.Cells["Status"].Value.ToString(), true) == ProgressState.Failed)
                {
                    radMenuItemDetails.IsChecked = true;
                }
            }
        }

        /// <summary>
        /// Formatting runs for every visible cell, and only the Post Action header cell gets the
        /// bold font.
        /// </summary>
        private void radGridViewStatus_ViewCellFormatting(object sender, CellFormattingEventArgs e)
        {
            if (e.CellElement is GridHeaderCellElement && e.CellElement.ColumnInfo.FieldName == "PostAction")
            {
                // The bold header font is created again only when the row font's name or size
                // changes; every formatting pass applies it.
                if (_PostActionHeaderFont == null || _PostActionHeaderFont.Name != e.CellElement.RowElement.Font.Name || _PostActionHeaderFont.Size != e.CellElement.RowElement.Font.Size)
                {
                    _PostActionHeaderFont = new Font(e.CellElement.RowElement.Font, FontStyle.Bold);
                }
                e.CellElement.Font = _PostActionHeaderFont;
            }
        }
        #endregion Events

        #region Component Designer generated code

        /// <summary>
        /// Holds the components created with a container, including the details context menu, so
        /// Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the component container only when disposing is true, then runs the base class
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree. The details split container holds the main split, with the job
        /// summary on top and the status tabs below, and the collapsible details panel. Grid
        /// columns are defined with fixed names and field names that the data tables and handlers
        /// refer to by string. The Progress columns are added later in InitializeValues, and the
        /// details context menu is attached to all three grids.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewImageColumn gridViewImageColumn1 = new Telerik.WinControls.UI.GridViewImageColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn6 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn7 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn1 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn8 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn9 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewImageColumn gridViewImageColumn2 = new Telerik.WinControls.UI.GridViewImageColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn10 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn11 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn12 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn13 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn14 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewImageColumn gridViewImageColumn3 = new Telerik.WinControls.UI.GridViewImageColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn15 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn16 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn17 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            this.radSplitContainerMain = new Telerik.WinControls.UI.RadSplitContainer();
            this.splitPanel1 = new Telerik.WinControls.UI.SplitPanel();
            this.radGroupBoxSummary = new Telerik.WinControls.UI.RadGroupBox();
            this.radPageViewSummary = new Telerik.WinControls.UI.RadPageView();
            this.pageInformation = new Telerik.WinControls.UI.RadPageViewPage();
            this.radScrollablePanelSummary = new Telerik.WinControls.UI.RadScrollablePanel();
            this.radLabelJobInfo = new Telerik.WinControls.UI.RadLabel();
            this.pageLocations = new Telerik.WinControls.UI.RadPageViewPage();
            this.radSplitContainerLocations = new Telerik.WinControls.UI.RadSplitContainer();
            this.splitPanel5 = new Telerik.WinControls.UI.SplitPanel();
            this.radGroupBoxSource = new Telerik.WinControls.UI.RadGroupBox();
            this.radLabelSourcePort = new Telerik.WinControls.UI.RadLabel();
            this.radLabelSourcePortValue = new Telerik.WinControls.UI.RadLabel();
            this.radLabelSourceHostNameValue = new Telerik.WinControls.UI.RadLabel();
            this.radLabelSourceStatus = new Telerik.WinControls.UI.RadLabel();
            this.radLabelSourceHostName = new Telerik.WinControls.UI.RadLabel();
            this.radLabelSourceLocationValue = new Telerik.WinControls.UI.RadLabel();
            this.radLabelSourceUser = new Telerik.WinControls.UI.RadLabel();
            this.radLabelSourceLocation = new Telerik.WinControls.UI.RadLabel();
            this.radLabelSourceUserValue = new Telerik.WinControls.UI.RadLabel();
            this.radLabelSourceTypeValue = new Telerik.WinControls.UI.RadLabel();
            this.pictureBoxSourceStatus = new System.Windows.Forms.PictureBox();
            this.radLabelSourceType = new Telerik.WinControls.UI.RadLabel();
            this.radLabelSourceStatusValue = new Telerik.WinControls.UI.RadLabel();
            this.splitPanel6 = new Telerik.WinControls.UI.SplitPanel();
            this.radGroupBoxDestination = new Telerik.WinControls.UI.RadGroupBox();
            this.radLabelDestPort = new Telerik.WinControls.UI.RadLabel();
            this.radLabelDestPortValue = new Telerik.WinControls.UI.RadLabel();
            this.radLabelDestHostNameValue = new Telerik.WinControls.UI.RadLabel();
            this.radLabelDestHostName = new Telerik.WinControls.UI.RadLabel();
            this.pictureBoxDestStatus = new System.Windows.Forms.PictureBox();
            this.radLabelDestStatusValue = new Telerik.WinControls.UI.RadLabel();
            this.radLabelDestStatus = new Telerik.WinControls.UI.RadLabel();
            this.radLabelDestLocationValue = new Telerik.WinControls.UI.RadLabel();
            this.radLabelDestLocation = new Telerik.WinControls.UI.RadLabel();
            this.radLabelDestUserValue = new Telerik.WinControls.UI.RadLabel();
            this.radLabelDestTypeValue = new Telerik.WinControls.UI.RadLabel();
            this.radLabelDestUser = new Telerik.WinControls.UI.RadLabel();
            this.radLabelDestType = new Telerik.WinControls.UI.RadLabel();
            this.splitPanel2 = new Telerik.WinControls.UI.SplitPanel();
            this.radGroupBoxStatus = new Telerik.WinControls.UI.RadGroupBox();
            this.radPageViewStatus = new Telerik.WinControls.UI.RadPageView();
            this.pageCompression = new Telerik.WinControls.UI.RadPageViewPage();
            this.radGridViewCompression = new Telerik.WinControls.UI.RadGridView();
            this.pageTransfer = new Telerik.WinControls.UI.RadPageViewPage();
            this.radGridViewStatus = new Telerik.WinControls.UI.RadGridView();
            this.radSplitContainerDetails = new Telerik.WinControls.UI.RadSplitContainer();
            this.splitPanel3 = new Telerik.WinControls.UI.SplitPanel();
            this.splitPanel4 = new Telerik.WinControls.UI.SplitPanel();
            this.radGroupBoxDetails = new Telerik.WinControls.UI.RadGroupBox();
            this.radGridViewDetails = new Telerik.WinControls.UI.RadGridView();
            this.radContextMenuManagerProcess = new Telerik.WinControls.UI.RadContextMenuManager();
            this.radContextMenuDetails = new Telerik.WinControls.UI.RadContextMenu(this.components);
            this.radMenuItemDetails = new Telerik.WinControls.UI.RadMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainerMain)).BeginInit();
            this.radSplitContainerMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).BeginInit();
            this.splitPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxSummary)).BeginInit();
            this.radGroupBoxSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPageViewSummary)).BeginInit();
            this.radPageViewSummary.SuspendLayout();
            this.pageInformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radScrollablePanelSummary)).BeginInit();
            this.radScrollablePanelSummary.PanelContainer.SuspendLayout();
            this.radScrollablePanelSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelJobInfo)).BeginInit();
            this.pageLocations.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainerLocations)).BeginInit();
            this.radSplitContainerLocations.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel5)).BeginInit();
            this.splitPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxSource)).BeginInit();
            this.radGroupBoxSource.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelSourcePort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelSourcePortValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelSourceHostNameValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelSourceStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelSourceHostName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelSourceLocationValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelSourceUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelSourceLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelSourceUserValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelSourceTypeValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSourceStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelSourceType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelSourceStatusValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel6)).BeginInit();
            this.splitPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxDestination)).BeginInit();
            this.radGroupBoxDestination.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelDestPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelDestPortValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelDestHostNameValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelDestHostName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDestStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelDestStatusValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelDestStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelDestLocationValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelDestLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelDestUserValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelDestTypeValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelDestUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelDestType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).BeginInit();
            this.splitPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxStatus)).BeginInit();
            this.radGroupBoxStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPageViewStatus)).BeginInit();
            this.radPageViewStatus.SuspendLayout();
            this.pageCompression.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewCompression)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewCompression.MasterTemplate)).BeginInit();
            this.pageTransfer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewStatus.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainerDetails)).BeginInit();
            this.radSplitContainerDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel3)).BeginInit();
            this.splitPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel4)).BeginInit();
            this.splitPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxDetails)).BeginInit();
            this.radGroupBoxDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewDetails.MasterTemplate)).BeginInit();
            this.SuspendLayout();
            // 
            // radSplitContainerMain
            // 
            this.radSplitContainerMain.Controls.Add(this.splitPanel1);
            this.radSplitContainerMain.Controls.Add(this.splitPanel2);
            this.radSplitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radSplitContainerMain.Location = new System.Drawing.Point(0, 0);
            this.radSplitContainerMain.Name = "radSplitContainerMain";
            this.radSplitContainerMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radSplitContainerMain.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.radSplitContainerMain.Size = new System.Drawing.Size(1024, 400);
            this.radSplitContainerMain.TabIndex = 0;
            this.radSplitContainerMain.TabStop = false;
            // 
            // splitPanel1
            // 
            this.splitPanel1.Controls.Add(this.radGroupBoxSummary);
            this.splitPanel1.Location = new System.Drawing.Point(0, 0);
            this.splitPanel1.Name = "splitPanel1";
            this.splitPanel1.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.splitPanel1.Size = new System.Drawing.Size(1024, 200);
            this.splitPanel1.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, -0.02755906F);
            this.splitPanel1.SizeInfo.SizeMode = Telerik.WinControls.UI.Docking.SplitPanelSizeMode.Absolute;
            this.splitPanel1.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, -42);
            this.splitPanel1.TabIndex = 0;
            this.splitPanel1.TabStop = false;
            this.splitPanel1.Text = "splitPanel1";
            // 
            // radGroupBoxSummary
            // 
            this.radGroupBoxSummary.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBoxSummary.Controls.Add(this.radPageViewSummary);
            this.radGroupBoxSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radGroupBoxSummary.HeaderText = "Job Summary";
            this.radGroupBoxSummary.Location = new System.Drawing.Point(0, 0);
            this.radGroupBoxSummary.Name = "radGroupBoxSummary";
            this.radGroupBoxSummary.Size = new System.Drawing.Size(1024, 200);
            this.radGroupBoxSummary.TabIndex = 0;
            this.radGroupBoxSummary.Text = "Job Summary";
            // 
            // radPageViewSummary
            // 
            this.radPageViewSummary.Controls.Add(this.pageInformation);
            this.radPageViewSummary.Controls.Add(this.pageLocations);
            this.radPageViewSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radPageViewSummary.Location = new System.Drawing.Point(2, 18);
            this.radPageViewSummary.Name = "radPageViewSummary";
            this.radPageViewSummary.SelectedPage = this.pageLocations;
            this.radPageViewSummary.Size = new System.Drawing.Size(1020, 180);
            this.radPageViewSummary.TabIndex = 18;
            this.radPageViewSummary.Text = "radPageView1";
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.radPageViewSummary.GetChildAt(0))).StripButtons = ((Telerik.WinControls.UI.StripViewButtons)(-1));
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.radPageViewSummary.GetChildAt(0))).StripAlignment = Telerik.WinControls.UI.StripViewAlignment.Left;
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.radPageViewSummary.GetChildAt(0))).ItemContentOrientation = Telerik.WinControls.UI.PageViewContentOrientation.Horizontal;
            // 
            // pageInformation
            // 
            this.pageInformation.Controls.Add(this.radScrollablePanelSummary);
            this.pageInformation.ItemSize = new System.Drawing.SizeF(75F, 28F);
            this.pageInformation.Location = new System.Drawing.Point(84, 10);
            this.pageInformation.Name = "pageInformation";
            this.pageInformation.Size = new System.Drawing.Size(925, 159);
            this.pageInformation.Text = "Information";
            // 
            // radScrollablePanelSummary
            // 
            this.radScrollablePanelSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radScrollablePanelSummary.Location = new System.Drawing.Point(0, 0);
            this.radScrollablePanelSummary.Name = "radScrollablePanelSummary";
            this.radScrollablePanelSummary.PanelContainer.Controls.Add(this.radLabelJobInfo);
            this.radScrollablePanelSummary.PanelContainer.Size = new System.Drawing.Size(923, 157);
            this.radScrollablePanelSummary.Size = new System.Drawing.Size(925, 159);
            this.radScrollablePanelSummary.TabIndex = 17;
            // 
            // radLabelJobInfo
            // 
            this.radLabelJobInfo.Location = new System.Drawing.Point(17, 14);
            this.radLabelJobInfo.Name = "radLabelJobInfo";
            this.radLabelJobInfo.Size = new System.Drawing.Size(21, 15);
            this.radLabelJobInfo.TabIndex = 0;
            this.radLabelJobInfo.Text = "{0}";
            this.radLabelJobInfo.UseCompatibleTextRendering = false;
            // 
            // pageLocations
            // 
            this.pageLocations.Controls.Add(this.radSplitContainerLocations);
            this.pageLocations.ItemSize = new System.Drawing.SizeF(75F, 28F);
            this.pageLocations.Location = new System.Drawing.Point(84, 10);
            this.pageLocations.Name = "pageLocations";
            this.pageLocations.Size = new System.Drawing.Size(925, 159);
            this.pageLocations.Text = "Locations";
            // 
            // radSplitContainerLocations
            // 
            this.radSplitContainerLocations.Controls.Add(this.splitPanel5);
            this.radSplitContainerLocations.Controls.Add(this.splitPanel6);
            this.radSplitContainerLocations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radSplitContainerLocations.Location = new System.Drawing.Point(0, 0);
            this.radSplitContainerLocations.Name = "radSplitContainerLocations";
            this.radSplitContainerLocations.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.radSplitContainerLocations.Size = new System.Drawing.Size(925, 159);
            this.radSplitContainerLocations.TabIndex = 1;
            this.radSplitContainerLocations.TabStop = false;
            // 
            // splitPanel5
            // 
            this.splitPanel5.Controls.Add(this.radGroupBoxSource);
            this.splitPanel5.Location = new System.Drawing.Point(0, 0);
            this.splitPanel5.Name = "splitPanel5";
            this.splitPanel5.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.splitPanel5.Size = new System.Drawing.Size(460, 159);
            this.splitPanel5.TabIndex = 0;
            this.splitPanel5.TabStop = false;
            this.splitPanel5.Text = "splitPanel5";
            // 
            // radGroupBoxSource
            // 
            this.radGroupBoxSource.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBoxSource.Controls.Add(this.radLabelSourcePort);
            this.radGroupBoxSource.Controls.Add(this.radLabelSourcePortValue);
            this.radGroupBoxSource.Controls.Add(this.radLabelSourceHostNameValue);
            this.radGroupBoxSource.Controls.Add(this.radLabelSourceStatus);
            this.radGroupBoxSource.Controls.Add(this.radLabelSourceHostName);
            this.radGroupBoxSource.Controls.Add(this.radLabelSourceLocationValue);
            this.radGroupBoxSource.Controls.Add(this.radLabelSourceUser);
            this.radGroupBoxSource.Controls.Add(this.radLabelSourceLocation);
            this.radGroupBoxSource.Controls.Add(this.radLabelSourceUserValue);
            this.radGroupBoxSource.Controls.Add(this.radLabelSourceTypeValue);
            this.radGroupBoxSource.Controls.Add(this.pictureBoxSourceStatus);
            this.radGroupBoxSource.Controls.Add(this.radLabelSourceType);
            this.radGroupBoxSource.Controls.Add(this.radLabelSourceStatusValue);
            this.radGroupBoxSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radGroupBoxSource.HeaderText = "Source";
            this.radGroupBoxSource.Location = new System.Drawing.Point(0, 0);
            this.radGroupBoxSource.Name = "radGroupBoxSource";
            this.radGroupBoxSource.Size = new System.Drawing.Size(460, 159);
            this.radGroupBoxSource.TabIndex = 0;
            this.radGroupBoxSource.Text = "Source";
            // 
            // radLabelSourcePort
            // 
            this.radLabelSourcePort.Location = new System.Drawing.Point(52, 99);
            this.radLabelSourcePort.Name = "radLabelSourcePort";
            this.radLabelSourcePort.Size = new System.Drawing.Size(29, 18);
            this.radLabelSourcePort.TabIndex = 40;
            this.radLabelSourcePort.Text = "Port:";
            // 
            // radLabelSourcePortValue
            // 
            this.radLabelSourcePortValue.Location = new System.Drawing.Point(87, 99);
            this.radLabelSourcePortValue.Name = "radLabelSourcePortValue";
            this.radLabelSourcePortValue.Size = new System.Drawing.Size(19, 18);
            this.radLabelSourcePortValue.TabIndex = 41;
            this.radLabelSourcePortValue.Text = "{0}";
            // 
            // radLabelSourceHostNameValue
            // 
            this.radLabelSourceHostNameValue.Location = new System.Drawing.Point(87, 75);
            this.radLabelSourceHostNameValue.Name = "radLabelSourceHostNameValue";
            this.radLabelSourceHostNameValue.Size = new System.Drawing.Size(19, 18);
            this.radLabelSourceHostNameValue.TabIndex = 39;
            this.radLabelSourceHostNameValue.Text = "{0}";
            // 
            // radLabelSourceStatus
            // 
            this.radLabelSourceStatus.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabelSourceStatus.Location = new System.Drawing.Point(196, 27);
            this.radLabelSourceStatus.Name = "radLabelSourceStatus";
            this.radLabelSourceStatus.Size = new System.Drawing.Size(42, 18);
            this.radLabelSourceStatus.TabIndex = 35;
            this.radLabelSourceStatus.Text = "Status:";
            // 
            // radLabelSourceHostName
            // 
            this.radLabelSourceHostName.Location = new System.Drawing.Point(16, 75);
            this.radLabelSourceHostName.Name = "radLabelSourceHostName";
            this.radLabelSourceHostName.Size = new System.Drawing.Size(65, 18);
            this.radLabelSourceHostName.TabIndex = 38;
            this.radLabelSourceHostName.Text = "Host Name:";
            // 
            // radLabelSourceLocationValue
            // 
            this.radLabelSourceLocationValue.Location = new System.Drawing.Point(87, 51);
            this.radLabelSourceLocationValue.Name = "radLabelSourceLocationValue";
            this.radLabelSourceLocationValue.Size = new System.Drawing.Size(19, 18);
            this.radLabelSourceLocationValue.TabIndex = 34;
            this.radLabelSourceLocationValue.Text = "{0}";
            // 
            // radLabelSourceUser
            // 
            this.radLabelSourceUser.Location = new System.Drawing.Point(17, 123);
            this.radLabelSourceUser.Name = "radLabelSourceUser";
            this.radLabelSourceUser.Size = new System.Drawing.Size(64, 18);
            this.radLabelSourceUser.TabIndex = 31;
            this.radLabelSourceUser.Text = "User Name:";
            // 
            // radLabelSourceLocation
            // 
            this.radLabelSourceLocation.Location = new System.Drawing.Point(30, 51);
            this.radLabelSourceLocation.Name = "radLabelSourceLocation";
            this.radLabelSourceLocation.Size = new System.Drawing.Size(51, 18);
            this.radLabelSourceLocation.TabIndex = 33;
            this.radLabelSourceLocation.Text = "Location:";
            // 
            // radLabelSourceUserValue
            // 
            this.radLabelSourceUserValue.Location = new System.Drawing.Point(87, 123);
            this.radLabelSourceUserValue.Name = "radLabelSourceUserValue";
            this.radLabelSourceUserValue.Size = new System.Drawing.Size(19, 18);
            this.radLabelSourceUserValue.TabIndex = 32;
            this.radLabelSourceUserValue.Text = "{0}";
            // 
            // radLabelSourceTypeValue
            // 
            this.radLabelSourceTypeValue.Location = new System.Drawing.Point(87, 27);
            this.radLabelSourceTypeValue.Name = "radLabelSourceTypeValue";
            this.radLabelSourceTypeValue.Size = new System.Drawing.Size(19, 18);
            this.radLabelSourceTypeValue.TabIndex = 30;
            this.radLabelSourceTypeValue.Text = "{0}";
            // 
            // pictureBoxSourceStatus
            // 
            this.pictureBoxSourceStatus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxSourceStatus.Location = new System.Drawing.Point(244, 27);
            this.pictureBoxSourceStatus.Name = "pictureBoxSourceStatus";
            this.pictureBoxSourceStatus.Size = new System.Drawing.Size(18, 18);
            this.pictureBoxSourceStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxSourceStatus.TabIndex = 36;
            this.pictureBoxSourceStatus.TabStop = false;
            this.pictureBoxSourceStatus.Click += new System.EventHandler(this.pictureBoxSourceStatus_Click);
            // 
            // radLabelSourceType
            // 
            this.radLabelSourceType.Location = new System.Drawing.Point(48, 27);
            this.radLabelSourceType.Name = "radLabelSourceType";
            this.radLabelSourceType.Size = new System.Drawing.Size(33, 18);
            this.radLabelSourceType.TabIndex = 29;
            this.radLabelSourceType.Text = "Type:";
            // 
            // radLabelSourceStatusValue
            // 
            this.radLabelSourceStatusValue.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabelSourceStatusValue.Location = new System.Drawing.Point(268, 27);
            this.radLabelSourceStatusValue.Name = "radLabelSourceStatusValue";
            this.radLabelSourceStatusValue.Size = new System.Drawing.Size(21, 18);
            this.radLabelSourceStatusValue.TabIndex = 35;
            this.radLabelSourceStatusValue.Text = "{0}";
            // 
            // splitPanel6
            // 
            this.splitPanel6.Controls.Add(this.radGroupBoxDestination);
            this.splitPanel6.Location = new System.Drawing.Point(464, 0);
            this.splitPanel6.Name = "splitPanel6";
            this.splitPanel6.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.splitPanel6.Size = new System.Drawing.Size(461, 159);
            this.splitPanel6.TabIndex = 1;
            this.splitPanel6.TabStop = false;
            this.splitPanel6.Text = "splitPanel6";
            // 
            // radGroupBoxDestination
            // 
            this.radGroupBoxDestination.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBoxDestination.Controls.Add(this.radLabelDestPort);
            this.radGroupBoxDestination.Controls.Add(this.radLabelDestPortValue);
            this.radGroupBoxDestination.Controls.Add(this.radLabelDestHostNameValue);
            this.radGroupBoxDestination.Controls.Add(this.radLabelDestHostName);
            this.radGroupBoxDestination.Controls.Add(this.pictureBoxDestStatus);
            this.radGroupBoxDestination.Controls.Add(this.radLabelDestStatusValue);
            this.radGroupBoxDestination.Controls.Add(this.radLabelDestStatus);
            this.radGroupBoxDestination.Controls.Add(this.radLabelDestLocationValue);
            this.radGroupBoxDestination.Controls.Add(this.radLabelDestLocation);
            this.radGroupBoxDestination.Controls.Add(this.radLabelDestUserValue);
            this.radGroupBoxDestination.Controls.Add(this.radLabelDestTypeValue);
            this.radGroupBoxDestination.Controls.Add(this.radLabelDestUser);
            this.radGroupBoxDestination.Controls.Add(this.radLabelDestType);
            this.radGroupBoxDestination.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radGroupBoxDestination.HeaderText = "Destination";
            this.radGroupBoxDestination.Location = new System.Drawing.Point(0, 0);
            this.radGroupBoxDestination.Name = "radGroupBoxDestination";
            this.radGroupBoxDestination.Size = new System.Drawing.Size(461, 159);
            this.radGroupBoxDestination.TabIndex = 0;
            this.radGroupBoxDestination.Text = "Destination";
            // 
            // radLabelDestPort
            // 
            this.radLabelDestPort.Location = new System.Drawing.Point(52, 99);
            this.radLabelDestPort.Name = "radLabelDestPort";
            this.radLabelDestPort.Size = new System.Drawing.Size(29, 18);
            this.radLabelDestPort.TabIndex = 46;
            this.radLabelDestPort.Text = "Port:";
            // 
            // radLabelDestPortValue
            // 
            this.radLabelDestPortValue.Location = new System.Drawing.Point(87, 99);
            this.radLabelDestPortValue.Name = "radLabelDestPortValue";
            this.radLabelDestPortValue.Size = new System.Drawing.Size(19, 18);
            this.radLabelDestPortValue.TabIndex = 47;
            this.radLabelDestPortValue.Text = "{0}";
            // 
            // radLabelDestHostNameValue
            // 
            this.radLabelDestHostNameValue.Location = new System.Drawing.Point(87, 75);
            this.radLabelDestHostNameValue.Name = "radLabelDestHostNameValue";
            this.radLabelDestHostNameValue.Size = new System.Drawing.Size(19, 18);
            this.radLabelDestHostNameValue.TabIndex = 45;
            this.radLabelDestHostNameValue.Text = "{0}";
            // 
            // radLabelDestHostName
            // 
            this.radLabelDestHostName.Location = new System.Drawing.Point(17, 75);
            this.radLabelDestHostName.Name = "radLabelDestHostName";
            this.radLabelDestHostName.Size = new System.Drawing.Size(65, 18);
            this.radLabelDestHostName.TabIndex = 44;
            this.radLabelDestHostName.Text = "Host Name:";
            // 
            // pictureBoxDestStatus
            // 
            this.pictureBoxDestStatus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxDestStatus.Location = new System.Drawing.Point(241, 27);
            this.pictureBoxDestStatus.Name = "pictureBoxDestStatus";
            this.pictureBoxDestStatus.Size = new System.Drawing.Size(18, 18);
            this.pictureBoxDestStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxDestStatus.TabIndex = 43;
            this.pictureBoxDestStatus.TabStop = false;
            this.pictureBoxDestStatus.Click += new System.EventHandler(this.pictureBoxDestStatus_Click);
            // 
            // radLabelDestStatusValue
            // 
            this.radLabelDestStatusValue.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabelDestStatusValue.Location = new System.Drawing.Point(265, 27);
            this.radLabelDestStatusValue.Name = "radLabelDestStatusValue";
            this.radLabelDestStatusValue.Size = new System.Drawing.Size(21, 18);
            this.radLabelDestStatusValue.TabIndex = 41;
            this.radLabelDestStatusValue.Text = "{0}";
            // 
            // radLabelDestStatus
            // 
            this.radLabelDestStatus.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabelDestStatus.Location = new System.Drawing.Point(196, 27);
            this.radLabelDestStatus.Name = "radLabelDestStatus";
            this.radLabelDestStatus.Size = new System.Drawing.Size(42, 18);
            this.radLabelDestStatus.TabIndex = 42;
            this.radLabelDestStatus.Text = "Status:";
            // 
            // radLabelDestLocationValue
            // 
            this.radLabelDestLocationValue.Location = new System.Drawing.Point(87, 51);
            this.radLabelDestLocationValue.Name = "radLabelDestLocationValue";
            this.radLabelDestLocationValue.Size = new System.Drawing.Size(19, 18);
            this.radLabelDestLocationValue.TabIndex = 40;
            this.radLabelDestLocationValue.Text = "{0}";
            // 
            // radLabelDestLocation
            // 
            this.radLabelDestLocation.Location = new System.Drawing.Point(30, 51);
            this.radLabelDestLocation.Name = "radLabelDestLocation";
            this.radLabelDestLocation.Size = new System.Drawing.Size(51, 18);
            this.radLabelDestLocation.TabIndex = 39;
            this.radLabelDestLocation.Text = "Location:";
            // 
            // radLabelDestUserValue
            // 
            this.radLabelDestUserValue.Location = new System.Drawing.Point(87, 123);
            this.radLabelDestUserValue.Name = "radLabelDestUserValue";
            this.radLabelDestUserValue.Size = new System.Drawing.Size(19, 18);
            this.radLabelDestUserValue.TabIndex = 38;
            this.radLabelDestUserValue.Text = "{0}";
            // 
            // radLabelDestTypeValue
            // 
            this.radLabelDestTypeValue.Location = new System.Drawing.Point(87, 27);
            this.radLabelDestTypeValue.Name = "radLabelDestTypeValue";
            this.radLabelDestTypeValue.Size = new System.Drawing.Size(19, 18);
            this.radLabelDestTypeValue.TabIndex = 36;
            this.radLabelDestTypeValue.Text = "{0}";
            // 
            // radLabelDestUser
            // 
            this.radLabelDestUser.Location = new System.Drawing.Point(17, 123);
            this.radLabelDestUser.Name = "radLabelDestUser";
            this.radLabelDestUser.Size = new System.Drawing.Size(64, 18);
            this.radLabelDestUser.TabIndex = 37;
            this.radLabelDestUser.Text = "User Name:";
            // 
            // radLabelDestType
            // 
            this.radLabelDestType.Location = new System.Drawing.Point(48, 27);
            this.radLabelDestType.Name = "radLabelDestType";
            this.radLabelDestType.Size = new System.Drawing.Size(33, 18);
            this.radLabelDestType.TabIndex = 35;
            this.radLabelDestType.Text = "Type:";
            // 
            // splitPanel2
            // 
            this.splitPanel2.Controls.Add(this.radGroupBoxStatus);
            this.splitPanel2.Location = new System.Drawing.Point(0, 204);
            this.splitPanel2.Name = "splitPanel2";
            this.splitPanel2.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.splitPanel2.Size = new System.Drawing.Size(1024, 196);
            this.splitPanel2.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, 0.02755906F);
            this.splitPanel2.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, 42);
            this.splitPanel2.TabIndex = 1;
            this.splitPanel2.TabStop = false;
            this.splitPanel2.Text = "splitPanel2";
            // 
            // radGroupBoxStatus
            // 
            this.radGroupBoxStatus.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBoxStatus.Controls.Add(this.radPageViewStatus);
            this.radGroupBoxStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radGroupBoxStatus.HeaderText = "Status";
            this.radGroupBoxStatus.Location = new System.Drawing.Point(0, 0);
            this.radGroupBoxStatus.Name = "radGroupBoxStatus";
            this.radGroupBoxStatus.Size = new System.Drawing.Size(1024, 196);
            this.radGroupBoxStatus.TabIndex = 1;
            this.radGroupBoxStatus.Text = "Status";
            // 
            // radPageViewStatus
            // 
            this.radPageViewStatus.Controls.Add(this.pageCompression);
            this.radPageViewStatus.Controls.Add(this.pageTransfer);
            this.radPageViewStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radPageViewStatus.Location = new System.Drawing.Point(2, 18);
            this.radPageViewStatus.Name = "radPageViewStatus";
            this.radPageViewStatus.SelectedPage = this.pageTransfer;
            this.radPageViewStatus.Size = new System.Drawing.Size(1020, 176);
            this.radPageViewStatus.TabIndex = 1;
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.radPageViewStatus.GetChildAt(0))).StripButtons = ((Telerik.WinControls.UI.StripViewButtons)(-1));
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.radPageViewStatus.GetChildAt(0))).StripAlignment = Telerik.WinControls.UI.StripViewAlignment.Left;
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.radPageViewStatus.GetChildAt(0))).ItemContentOrientation = Telerik.WinControls.UI.PageViewContentOrientation.Horizontal;
            // 
            // pageCompression
            // 
            this.pageCompression.Controls.Add(this.radGridViewCompression);
            this.pageCompression.ItemSize = new System.Drawing.SizeF(82F, 28F);
            this.pageCompression.Location = new System.Drawing.Point(91, 10);
            this.pageCompression.Name = "pageCompression";
            this.pageCompression.Size = new System.Drawing.Size(918, 155);
            this.pageCompression.Text = "Compression";
            // 
            // radGridViewCompression
            // 
            this.radGridViewCompression.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radGridViewCompression.EnableHotTracking = false;
            this.radGridViewCompression.Location = new System.Drawing.Point(0, 0);
            // 
            // 
            // 
            this.radGridViewCompression.MasterTemplate.AllowAddNewRow = false;
            this.radGridViewCompression.MasterTemplate.AllowCellContextMenu = false;
            this.radGridViewCompression.MasterTemplate.AllowColumnChooser = false;
            this.radGridViewCompression.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.radGridViewCompression.MasterTemplate.AllowColumnReorder = false;
            this.radGridViewCompression.MasterTemplate.AllowDeleteRow = false;
            this.radGridViewCompression.MasterTemplate.AllowDragToGroup = false;
            this.radGridViewCompression.MasterTemplate.AllowEditRow = false;
            this.radGridViewCompression.MasterTemplate.AllowRowResize = false;
            this.radGridViewCompression.MasterTemplate.AutoGenerateColumns = false;
            this.radGridViewCompression.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            gridViewTextBoxColumn1.FieldName = "Id";
            gridViewTextBoxColumn1.HeaderText = "Id";
            gridViewTextBoxColumn1.IsVisible = false;
            gridViewTextBoxColumn1.Name = "Id";
            gridViewImageColumn1.FieldName = "Image";
            gridViewImageColumn1.HeaderText = "";
            gridViewImageColumn1.MaxWidth = 25;
            gridViewImageColumn1.MinWidth = 25;
            gridViewImageColumn1.Name = "Image";
            gridViewImageColumn1.Width = 25;
            gridViewTextBoxColumn2.FieldName = "Status";
            gridViewTextBoxColumn2.HeaderText = "Status";
            gridViewTextBoxColumn2.Name = "Status";
            gridViewTextBoxColumn2.Width = 108;
            gridViewTextBoxColumn3.FieldName = "OriginalFile";
            gridViewTextBoxColumn3.HeaderText = "Original File";
            gridViewTextBoxColumn3.Name = "OriginalFile";
            gridViewTextBoxColumn3.Width = 332;
            gridViewTextBoxColumn4.FieldName = "OriginalFileSize";
            gridViewTextBoxColumn4.HeaderText = "Size";
            gridViewTextBoxColumn4.Name = "OriginalFileSize";
            gridViewTextBoxColumn4.Width = 98;
            gridViewTextBoxColumn5.FieldName = "ZipFullPath";
            gridViewTextBoxColumn5.HeaderText = "ZipFullPath";
            gridViewTextBoxColumn5.IsVisible = false;
            gridViewTextBoxColumn5.Name = "ZipFullPath";
            gridViewTextBoxColumn5.Width = 48;
            gridViewTextBoxColumn6.FieldName = "ZipName";
            gridViewTextBoxColumn6.HeaderText = "File Name";
            gridViewTextBoxColumn6.Name = "ZipName";
            gridViewTextBoxColumn6.Width = 247;
            gridViewTextBoxColumn7.FieldName = "ZipSize";
            gridViewTextBoxColumn7.HeaderText = "Size";
            gridViewTextBoxColumn7.Name = "ZipSize";
            gridViewTextBoxColumn7.Width = 98;
            gridViewCheckBoxColumn1.FieldName = "ShowZipInfo";
            gridViewCheckBoxColumn1.HeaderText = "ShowZipInfo";
            gridViewCheckBoxColumn1.IsVisible = false;
            gridViewCheckBoxColumn1.Name = "ShowZipInfo";
            gridViewCheckBoxColumn1.Width = 47;
            gridViewTextBoxColumn8.FieldName = "Fill";
            gridViewTextBoxColumn8.HeaderText = "";
            gridViewTextBoxColumn8.Name = "Fill";
            gridViewTextBoxColumn8.Width = 15;
            this.radGridViewCompression.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn1,
            gridViewImageColumn1,
            gridViewTextBoxColumn2,
            gridViewTextBoxColumn3,
            gridViewTextBoxColumn4,
            gridViewTextBoxColumn5,
            gridViewTextBoxColumn6,
            gridViewTextBoxColumn7,
            gridViewCheckBoxColumn1,
            gridViewTextBoxColumn8});
            this.radGridViewCompression.MasterTemplate.EnableGrouping = false;
            this.radGridViewCompression.MasterTemplate.EnableSorting = false;
            this.radGridViewCompression.MasterTemplate.ShowFilteringRow = false;
            this.radGridViewCompression.MasterTemplate.ShowRowHeaderColumn = false;
            this.radGridViewCompression.Name = "radGridViewCompression";
            this.radContextMenuManagerProcess.SetRadContextMenu(this.radGridViewCompression, this.radContextMenuDetails);
            this.radGridViewCompression.ReadOnly = true;
            this.radGridViewCompression.ShowCellErrors = false;
            this.radGridViewCompression.ShowGroupPanel = false;
            this.radGridViewCompression.ShowRowErrors = false;
            this.radGridViewCompression.Size = new System.Drawing.Size(918, 155);
            this.radGridViewCompression.TabIndex = 0;
            this.radGridViewCompression.RowFormatting += new Telerik.WinControls.UI.RowFormattingEventHandler(this.radGridViewCompression_RowFormatting);
            this.radGridViewCompression.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.radGridViewCompression_CellFormatting);
            this.radGridViewCompression.CurrentRowChanged += new Telerik.WinControls.UI.CurrentRowChangedEventHandler(this.radGridViewCompression_CurrentRowChanged);
            this.radGridViewCompression.CellClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.radGridViewCompression_CellClick);
            // 
            // pageTransfer
            // 
            this.pageTransfer.Controls.Add(this.radGridViewStatus);
            this.pageTransfer.ItemSize = new System.Drawing.SizeF(82F, 28F);
            this.pageTransfer.Location = new System.Drawing.Point(91, 10);
            this.pageTransfer.Name = "pageTransfer";
            this.pageTransfer.Size = new System.Drawing.Size(918, 155);
            this.pageTransfer.Text = "Transfer";
            // 
            // radGridViewStatus
            // 
            this.radGridViewStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radGridViewStatus.Location = new System.Drawing.Point(0, 0);
            // 
            // 
            // 
            this.radGridViewStatus.MasterTemplate.AllowAddNewRow = false;
            this.radGridViewStatus.MasterTemplate.AllowCellContextMenu = false;
            this.radGridViewStatus.MasterTemplate.AllowColumnChooser = false;
            this.radGridViewStatus.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.radGridViewStatus.MasterTemplate.AllowDeleteRow = false;
            this.radGridViewStatus.MasterTemplate.AllowDragToGroup = false;
            this.radGridViewStatus.MasterTemplate.AllowEditRow = false;
            this.radGridViewStatus.MasterTemplate.AllowRowResize = false;
            this.radGridViewStatus.MasterTemplate.AutoGenerateColumns = false;
            this.radGridViewStatus.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            gridViewTextBoxColumn9.FieldName = "Id";
            gridViewTextBoxColumn9.HeaderText = "Id";
            gridViewTextBoxColumn9.IsVisible = false;
            gridViewTextBoxColumn9.Name = "Id";
            gridViewTextBoxColumn9.Width = 47;
            gridViewImageColumn2.AllowReorder = false;
            gridViewImageColumn2.FieldName = "Image";
            gridViewImageColumn2.HeaderText = "";
            gridViewImageColumn2.MaxWidth = 25;
            gridViewImageColumn2.MinWidth = 25;
            gridViewImageColumn2.Name = "Image";
            gridViewImageColumn2.Width = 25;
            gridViewTextBoxColumn10.FieldName = "Status";
            gridViewTextBoxColumn10.HeaderText = "Transfer Status";
            gridViewTextBoxColumn10.Name = "Status";
            gridViewTextBoxColumn10.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn10.Width = 152;
            gridViewTextBoxColumn11.FieldName = "PostAction";
            gridViewTextBoxColumn11.HeaderText = "Post Action";
            gridViewTextBoxColumn11.Name = "PostAction";
            gridViewTextBoxColumn11.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn11.Width = 90;
            gridViewTextBoxColumn12.FieldName = "FileSize";
            gridViewTextBoxColumn12.HeaderText = "File Size";
            gridViewTextBoxColumn12.Name = "FileSize";
            gridViewTextBoxColumn12.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewTextBoxColumn12.Width = 90;
            gridViewTextBoxColumn13.FieldName = "File";
            gridViewTextBoxColumn13.HeaderText = "File";
            gridViewTextBoxColumn13.Name = "File";
            gridViewTextBoxColumn13.Width = 306;
            gridViewTextBoxColumn14.HeaderText = "";
            gridViewTextBoxColumn14.Name = "Fill";
            gridViewTextBoxColumn14.Width = 259;
            this.radGridViewStatus.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn9,
            gridViewImageColumn2,
            gridViewTextBoxColumn10,
            gridViewTextBoxColumn11,
            gridViewTextBoxColumn12,
            gridViewTextBoxColumn13,
            gridViewTextBoxColumn14});
            this.radGridViewStatus.MasterTemplate.EnableGrouping = false;
            this.radGridViewStatus.MasterTemplate.ShowFilteringRow = false;
            this.radGridViewStatus.MasterTemplate.ShowRowHeaderColumn = false;
            this.radGridViewStatus.Name = "radGridViewStatus";
            this.radContextMenuManagerProcess.SetRadContextMenu(this.radGridViewStatus, this.radContextMenuDetails);
            this.radGridViewStatus.ReadOnly = true;
            this.radGridViewStatus.ShowCellErrors = false;
            this.radGridViewStatus.ShowGroupPanel = false;
            this.radGridViewStatus.ShowRowErrors = false;
            this.radGridViewStatus.Size = new System.Drawing.Size(918, 155);
            this.radGridViewStatus.TabIndex = 0;
            this.radGridViewStatus.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.radGridViewStatus_CellFormatting);
            this.radGridViewStatus.ViewCellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.radGridViewStatus_ViewCellFormatting);
            this.radGridViewStatus.CurrentRowChanged += new Telerik.WinControls.UI.CurrentRowChangedEventHandler(this.radGridViewStatus_CurrentRowChanged);
            this.radGridViewStatus.CellClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.radGridViewStatus_CellClick);
            // 
            // radSplitContainerDetails
            // 
            this.radSplitContainerDetails.Controls.Add(this.splitPanel3);
            this.radSplitContainerDetails.Controls.Add(this.splitPanel4);
            this.radSplitContainerDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radSplitContainerDetails.Location = new System.Drawing.Point(0, 0);
            this.radSplitContainerDetails.Name = "radSplitContainerDetails";
            this.radSplitContainerDetails.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radSplitContainerDetails.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.radSplitContainerDetails.Size = new System.Drawing.Size(1024, 568);
            this.radSplitContainerDetails.TabIndex = 1;
            this.radSplitContainerDetails.TabStop = false;
            // 
            // splitPanel3
            // 
            this.splitPanel3.Controls.Add(this.radSplitContainerMain);
            this.splitPanel3.Location = new System.Drawing.Point(0, 0);
            this.splitPanel3.Name = "splitPanel3";
            this.splitPanel3.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.splitPanel3.Size = new System.Drawing.Size(1024, 400);
            this.splitPanel3.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, 0.2092199F);
            this.splitPanel3.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, 118);
            this.splitPanel3.TabIndex = 0;
            this.splitPanel3.TabStop = false;
            this.splitPanel3.Text = "splitPanel3";
            // 
            // splitPanel4
            // 
            this.splitPanel4.Controls.Add(this.radGroupBoxDetails);
            this.splitPanel4.Location = new System.Drawing.Point(0, 404);
            this.splitPanel4.Name = "splitPanel4";
            this.splitPanel4.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.splitPanel4.Size = new System.Drawing.Size(1024, 164);
            this.splitPanel4.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, -0.2092199F);
            this.splitPanel4.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, -118);
            this.splitPanel4.TabIndex = 1;
            this.splitPanel4.TabStop = false;
            // 
            // radGroupBoxDetails
            // 
            this.radGroupBoxDetails.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBoxDetails.Controls.Add(this.radGridViewDetails);
            this.radGroupBoxDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radGroupBoxDetails.HeaderText = "Details";
            this.radGroupBoxDetails.Location = new System.Drawing.Point(0, 0);
            this.radGroupBoxDetails.Name = "radGroupBoxDetails";
            this.radGroupBoxDetails.Size = new System.Drawing.Size(1024, 164);
            this.radGroupBoxDetails.TabIndex = 0;
            this.radGroupBoxDetails.Text = "Details";
            // 
            // radGridViewDetails
            // 
            this.radGridViewDetails.AutoSizeRows = true;
            this.radGridViewDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radGridViewDetails.Location = new System.Drawing.Point(2, 18);
            // 
            // 
            // 
            this.radGridViewDetails.MasterTemplate.AllowAddNewRow = false;
            this.radGridViewDetails.MasterTemplate.AllowCellContextMenu = false;
            this.radGridViewDetails.MasterTemplate.AllowColumnChooser = false;
            this.radGridViewDetails.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.radGridViewDetails.MasterTemplate.AllowDeleteRow = false;
            this.radGridViewDetails.MasterTemplate.AllowEditRow = false;
            this.radGridViewDetails.MasterTemplate.AutoGenerateColumns = false;
            this.radGridViewDetails.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            gridViewImageColumn3.AllowFiltering = false;
            gridViewImageColumn3.AllowHide = false;
            gridViewImageColumn3.AllowReorder = false;
            gridViewImageColumn3.AllowResize = false;
            gridViewImageColumn3.AllowSort = false;
            gridViewImageColumn3.FieldName = "Image";
            gridViewImageColumn3.HeaderText = "";
            gridViewImageColumn3.MaxWidth = 25;
            gridViewImageColumn3.MinWidth = 25;
            gridViewImageColumn3.Name = "Image";
            gridViewImageColumn3.Width = 25;
            gridViewTextBoxColumn15.FieldName = "Timestamp";
            gridViewTextBoxColumn15.HeaderText = "Timestamp";
            gridViewTextBoxColumn15.Name = "Timestamp";
            gridViewTextBoxColumn15.Width = 153;
            gridViewTextBoxColumn16.FieldName = "Message";
            gridViewTextBoxColumn16.HeaderText = "Message";
            gridViewTextBoxColumn16.Multiline = true;
            gridViewTextBoxColumn16.Name = "Message";
            gridViewTextBoxColumn16.Width = 668;
            gridViewTextBoxColumn16.WrapText = true;
            gridViewTextBoxColumn17.FieldName = "Fill";
            gridViewTextBoxColumn17.HeaderText = "";
            gridViewTextBoxColumn17.Name = "Fill";
            gridViewTextBoxColumn17.Width = 176;
            this.radGridViewDetails.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewImageColumn3,
            gridViewTextBoxColumn15,
            gridViewTextBoxColumn16,
            gridViewTextBoxColumn17});
            this.radGridViewDetails.MasterTemplate.EnableGrouping = false;
            this.radGridViewDetails.MasterTemplate.EnableSorting = false;
            this.radGridViewDetails.MasterTemplate.ShowFilteringRow = false;
            this.radGridViewDetails.MasterTemplate.ShowRowHeaderColumn = false;
            this.radGridViewDetails.Name = "radGridViewDetails";
            this.radContextMenuManagerProcess.SetRadContextMenu(this.radGridViewDetails, this.radContextMenuDetails);
            this.radGridViewDetails.ReadOnly = true;
            this.radGridViewDetails.ShowCellErrors = false;
            this.radGridViewDetails.ShowGroupPanel = false;
            this.radGridViewDetails.ShowRowErrors = false;
            this.radGridViewDetails.Size = new System.Drawing.Size(1020, 144);
            this.radGridViewDetails.TabIndex = 0;
            // 
            // radContextMenuDetails
            // 
            this.radContextMenuDetails.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuItemDetails});
            // 
            // radMenuItemDetails
            // 
            this.radMenuItemDetails.AccessibleDescription = "Show Details";
            this.radMenuItemDetails.AccessibleName = "Show Details";
            this.radMenuItemDetails.CheckOnClick = true;
            this.radMenuItemDetails.Name = "radMenuItemDetails";
            this.radMenuItemDetails.Text = "Show Details";
            // 
            // TransferProcess
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radSplitContainerDetails);
            this.Name = "TransferProcess";
            this.Size = new System.Drawing.Size(1024, 568);
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainerMain)).EndInit();
            this.radSplitContainerMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).EndInit();
            this.splitPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxSummary)).EndInit();
            this.radGroupBoxSummary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radPageViewSummary)).EndInit();
            this.radPageViewSummary.ResumeLayout(false);
            this.pageInformation.ResumeLayout(false);
            this.radScrollablePanelSummary.PanelContainer.ResumeLayout(false);
            this.radScrollablePanelSummary.PanelContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radScrollablePanelSummary)).EndInit();
            this.radScrollablePanelSummary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radLabelJobInfo)).EndInit();
            this.pageLocations.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainerLocations)).EndInit();
            this.radSplitContainerLocations.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel5)).EndInit();
            this.splitPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxSource)).EndInit();
            this.radGroupBoxSource.ResumeLayout(false);
            this.radGroupBoxSource.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelSourcePort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelSourcePortValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelSourceHostNameValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelSourceStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelSourceHostName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelSourceLocationValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelSourceUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelSourceLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelSourceUserValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelSourceTypeValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSourceStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelSourceType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelSourceStatusValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel6)).EndInit();
            this.splitPanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxDestination)).EndInit();
            this.radGroupBoxDestination.ResumeLayout(false);
            this.radGroupBoxDestination.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelDestPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelDestPortValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelDestHostNameValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelDestHostName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDestStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelDestStatusValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelDestStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelDestLocationValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelDestLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelDestUserValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelDestTypeValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelDestUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelDestType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).EndInit();
            this.splitPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxStatus)).EndInit();
            this.radGroupBoxStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radPageViewStatus)).EndInit();
            this.radPageViewStatus.ResumeLayout(false);
            this.pageCompression.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewCompression.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewCompression)).EndInit();
            this.pageTransfer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewStatus.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainerDetails)).EndInit();
            this.radSplitContainerDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel3)).EndInit();
            this.splitPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel4)).EndInit();
            this.splitPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxDetails)).EndInit();
            this.radGroupBoxDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewDetails.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewDetails)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Telerik.WinControls.UI.RadSplitContainer radSplitContainerMain;
        private Telerik.WinControls.UI.SplitPanel splitPanel1;
        private Telerik.WinControls.UI.SplitPanel splitPanel2;
        /// <summary>
        /// Moved between pageTransfer and radGroupBoxStatus at run time by PopulateCompleted_Impl,
        /// depending on whether the job compresses a Win source.
        /// </summary>
        private Telerik.WinControls.UI.RadGridView radGridViewStatus;
        private Telerik.WinControls.UI.RadGroupBox radGroupBoxSummary;
        private Telerik.WinControls.UI.RadScrollablePanel radScrollablePanelSummary;
        private Telerik.WinControls.UI.RadSplitContainer radSplitContainerDetails;
        private Telerik.WinControls.UI.SplitPanel splitPanel3;
        /// <summary>
        /// The details panel. It is collapsed at start and shown or hidden by the details menu item
        /// or the CellClick rules.
        /// </summary>
        private Telerik.WinControls.UI.SplitPanel splitPanel4;
        private Telerik.WinControls.UI.RadGroupBox radGroupBoxStatus;
        private Telerik.WinControls.UI.RadGroupBox radGroupBoxDetails;
        private Telerik.WinControls.UI.RadGridView radGridViewDetails;
        private Telerik.WinControls.UI.RadContextMenuManager radContextMenuManagerProcess;
        private Telerik.WinControls.UI.RadContextMenu radContextMenuDetails;
        /// <summary>
        /// Its check state drives splitPanel4 through radMenuItemDetails_ToggleStateChanged; it is
        /// set to check on click.
        /// </summary>
        private Telerik.WinControls.UI.RadMenuItem radMenuItemDetails;
        /// <summary>
        /// Hidden when the status grid sits directly in the group box, which happens for every job
        /// that does not compress a Win source.
        /// </summary>
        private Telerik.WinControls.UI.RadPageView radPageViewStatus;
        private Telerik.WinControls.UI.RadPageViewPage pageCompression;
        private Telerik.WinControls.UI.RadPageViewPage pageTransfer;
        private Telerik.WinControls.UI.RadGridView radGridViewCompression;
        private Telerik.WinControls.UI.RadPageView radPageViewSummary;
        private Telerik.WinControls.UI.RadPageViewPage pageInformation;
        private Telerik.WinControls.UI.RadPageViewPage pageLocations;
        private Telerik.WinControls.UI.RadSplitContainer radSplitContainerLocations;
        private Telerik.WinControls.UI.SplitPanel splitPanel5;
        private Telerik.WinControls.UI.RadGroupBox radGroupBoxSource;
        private Telerik.WinControls.UI.SplitPanel splitPanel6;
        private Telerik.WinControls.UI.RadGroupBox radGroupBoxDestination;
        /// <summary>
        /// The location, host and user value labels also serve as the keys UpdateConnectionStatus
        /// uses to tell source events from destination events.
        /// </summary>
        private Telerik.WinControls.UI.RadLabel radLabelSourceLocationValue;
        private Telerik.WinControls.UI.RadLabel radLabelSourceLocation;
        private Telerik.WinControls.UI.RadLabel radLabelSourceUserValue;
        private Telerik.WinControls.UI.RadLabel radLabelSourceTypeValue;
        private Telerik.WinControls.UI.RadLabel radLabelSourceUser;
        private Telerik.WinControls.UI.RadLabel radLabelSourceType;
        private Telerik.WinControls.UI.RadLabel radLabelDestLocationValue;
        private Telerik.WinControls.UI.RadLabel radLabelDestLocation;
        private Telerik.WinControls.UI.RadLabel radLabelDestUserValue;
        private Telerik.WinControls.UI.RadLabel radLabelDestTypeValue;
        private Telerik.WinControls.UI.RadLabel radLabelDestUser;
        private Telerik.WinControls.UI.RadLabel radLabelDestType;
        private Telerik.WinControls.UI.RadLabel radLabelSourceStatusValue;
        private Telerik.WinControls.UI.RadLabel radLabelSourceStatus;
        private Telerik.WinControls.UI.RadLabel radLabelDestStatusValue;
        private Telerik.WinControls.UI.RadLabel radLabelDestStatus;
        /// <summary>
        /// The cursor is part of the state: Hand marks an error that a click will show.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBoxSourceStatus;
        private System.Windows.Forms.PictureBox pictureBoxDestStatus;
        private Telerik.WinControls.UI.RadLabel radLabelSourceHostNameValue;
        private Telerik.WinControls.UI.RadLabel radLabelSourceHostName;
        private Telerik.WinControls.UI.RadLabel radLabelDestHostNameValue;
        private Telerik.WinControls.UI.RadLabel radLabelDestHostName;
        private Telerik.WinControls.UI.RadLabel radLabelSourcePort;
        private Telerik.WinControls.UI.RadLabel radLabelSourcePortValue;
        private Telerik.WinControls.UI.RadLabel radLabelDestPort;
        private Telerik.WinControls.UI.RadLabel radLabelDestPortValue;
        /// <summary>
        /// Shows the summary text built by TransferJobRules.BuildSummary in PopulateCompleted_Impl.
        /// </summary>
        private Telerik.WinControls.UI.RadLabel radLabelJobInfo;
    }
}
