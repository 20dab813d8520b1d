/*
 * Tests an FTP or SFTP location by connecting, logging in, listing files, uploading a small test
 * file and deleting it again. Each step is shown by an 18x18 picture box whose image moves from
 * wait to in-progress to OK, error or aborted. The images change in response to events raised by
 * the transfer object, which can arrive on worker threads and are marshalled to the UI thread
 * before touching controls. StartTest awaits the steps in a fixed order, and the first exception
 * skips the rest. Its finally block marks unfinished steps aborted and raises TestCompleted.
 * InitializeTest must be called before StartTest.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Threading.Tasks;

using SelneNor.Common;
using SelneNor.Utilities.Transfer;
using SelneNor.Data.TransferAutomation;
using SelneNor.Data.TransferAutomation.Entities;
using SelneNor.Data.TransferAutomation.Rules;


namespace SelneNor.Win.TransferAutomation.Controls
{
    /// <summary>
    ///  Connection test user control used in AddEdit forms and as a standalone form.
    /// </summary>
    /// <remarks>
    ///  For use in an AddEdit form.
    ///  ShowActionButton should be set to false before calling InitializeTest().
    ///  AllowClose should be set to true after calling StartTest().
    ///  
    ///  For use as a standalone form/usercontrol.
    ///  ShowActionButton should be left at its default value of true before calling InitializeTest().
    /// </remarks>
    public partial class ConnectionTester : UserControl
    {
        // tooltips describing the state of each step
        private ToolTip _PicToolTip;

        /// <summary>
        /// Replaced at the start of each StartTest, so a cancel from an earlier run does not cancel
        /// a new one. The token is handed to the connection and to the upload and delete tasks.
        /// </summary>
        private CancellationTokenSource _CancelTokenSource;
        private CancellationToken _CancelToken;

        /// <summary>
        /// True from the start of StartTest until its finally block.
        /// </summary>
        private bool _IsRunning;
        /// <summary>
        /// Generated once in the constructor, so repeated runs on the same control upload and
        /// delete the same name under the location path.
        /// </summary>
        private string _TestFileName;

        private LocationInfo _LocationInfo;
        /// <summary>
        /// When null, StartTest loads the account from the repository by the location's UserId.
        /// </summary>
        private TransferAccount _UserAccount;
        private FileListSearchParams _SearchCriteria;
        /// <summary>
        /// Created for each run and disposed in StartTest's finally block.
        /// </summary>
        private RemoteConnectionBase _TransferObject;

        //temp images while processing steps
        private Image _WaitImage;
        /// <summary>
        /// Marks a step that is in progress.
        /// </summary>
        private Image _ArrowRightImage;

        // final images for steps
        private Image _OkImage;
        /// <summary>
        /// The step images are compared by reference in IsConnectionSuccessful, SetStepProperties
        /// and UpdateAbortStatus. Only these exact instances count as a result, and a newly resized
        /// copy would never match.
        /// </summary>
        private Image _ErrorImage;
        private Image _AbortImage;

        // finger print storage
        private bool _FingerPrintUserAccepted;
        /// <summary>
        /// Polled by the worker thread in OnFingerprintVerification. It is set by the Yes and No
        /// buttons, or at once when the host fingerprint matches the stored one, and cleared by
        /// StartTest.
        /// </summary>
        private bool _FingerPrintUserActionCompleted;
        private readonly object _FingerPrintLock = new object();
        /// <summary>
        /// Last fingerprint offered by the host. The Yes button copies it into the location info.
        /// </summary>
        private string _NewFingerPrint = "";

        // raised when the user clicks the close button
        public delegate void CloseHandler();
        /// <summary>
        /// Raised by the action button only while its text is "Close".
        /// </summary>
        public event CloseHandler CloseRequested;

        // raised when the connection test has finished
        public delegate void CompletionHandler();
        /// <summary>
        /// Raised from StartTest's finally block, whether the run passed, failed or was cancelled.
        /// </summary>
        public event CompletionHandler TestCompleted;

        /// <summary>
        /// When false, the action button keeps the text "Cancel" after a run or a cancel, so
        /// CloseRequested is never raised.
        /// </summary>
        public bool AllowClose {get;set;}

        public bool ShowActionButton
        {
            get { return this.radButtonAction.Visible; }
            set { this.radButtonAction.Visible = value; }
        }

        public ConnectionTester()
        {
            InitializeComponent();

            _CancelTokenSource = new CancellationTokenSource();
            _CancelToken       = _CancelTokenSource.Token;

            // Resized once so every image fits the 18x18 step boxes. The same instances are reused
            // for all later reference comparisons.
            _WaitImage       = Visual.ResizeImage(Properties.Resources.Time,       new Size(18, 18));
            _ArrowRightImage = Visual.ResizeImage(Properties.Resources.ArrowRight, new Size(18, 18));

            _OkImage         = Visual.ResizeImage(Properties.Resources.OK,         new Size(18, 18));
            _ErrorImage      = Visual.ResizeImage(Properties.Resources.Error,      new Size(18, 18));
            _AbortImage      = Visual.ResizeImage(Properties.Resources.Abort,      new Size(18, 18));

            this.picHost.Image      = _WaitImage;
            this.picUsername.Image  = _WaitImage;
            this.picLocation.Image  = _WaitImage;
            this.picRead.Image      = _WaitImage;
            this.picWrite.Image     = _WaitImage;
            this.picDelete.Image    = _WaitImage;

            _PicToolTip = new ToolTip();

            // A GUID keeps the test file from colliding with existing files at the location.
            _TestFileName = "test_" + Guid.NewGuid().ToString() + ".txt";

            _UserAccount = null;
        }

        /// <summary>
        /// Only the images return to the wait state. Tags, cursors, tooltips and the info text keep
        /// their values from the previous run.
        /// </summary>
        public void ResetState()
        {
            this.picHost.Image      = _WaitImage;
            this.picUsername.Image  = _WaitImage;
            this.picLocation.Image  = _WaitImage;
            this.picRead.Image      = _WaitImage;
            this.picWrite.Image     = _WaitImage;
            this.picDelete.Image    = _WaitImage;
        }

        /// <summary>
        /// Adjusts the info panel by deltas rather than setting an absolute size. For example,
        /// 358x78 with (20, -10) becomes 378x68.
        /// </summary>
        public void UpdateInfoLabelSize(int addToWidth, int addToHeight)
        {
            radPanelInfo.Size = new System.Drawing.Size(radPanelInfo.Size.Width + addToWidth, radPanelInfo.Size.Height + addToHeight);
        }

        public bool IsRunning()
        {
            return _IsRunning;
        }

        /// <summary>
        /// Clears any account passed earlier, so StartTest reads the account from the repository.
        /// </summary>
        public void InitializeTest(LocationInfo info, FileListSearchParams criteria)
        {
            _LocationInfo   = info;
            _SearchCriteria = criteria;

            _UserAccount    = null;
        }

        /// <summary>
        /// The given account is used as is, and no repository lookup is made.
        /// </summary>
        public void InitializeTest(LocationInfo info, TransferAccount account, FileListSearchParams criteria)
        {
            _LocationInfo   = info;
            _SearchCriteria = criteria;

            _UserAccount    = account;
        }

        private void OnCloseRequested()
        {
            if (CloseRequested != null)
            {
                CloseRequested();
            }
        }

        private void OnTestCompleted()
        {
            if (TestCompleted != null)
            {
                TestCompleted();
            }
        }

        /// <summary>
        /// A step counts as passed only when it shows the OK image, so a failed, aborted or
        /// never reached step fails the test. Write and delete results do not change this outcome.
        /// </summary>
        public bool IsConnectionSuccessful()
        {
            return picHost.Image == _OkImage &&
                   picUsername.Image == _OkImage &&
                   picLocation.Image == _OkImage &&
                   picRead.Image == _OkImage;
        }

        /// <summary>
        /// Async void, so callers cannot await it. Completion is signalled through TestCompleted
        /// and IsRunning. The awaits resume on the calling UI thread, which lets the later steps
        /// write to controls directly.
        /// </summary>
        public async void StartTest()
        {
            if (_LocationInfo == null)
            {
                throw new ArgumentNullException("LocationInfo");
            }

            _CancelTokenSource = new CancellationTokenSource();
            _CancelToken       = _CancelTokenSource.Token;

            _IsRunning = true;
            // Clears the fingerprint answer so a choice from an earlier run is not reused.
            _FingerPrintUserAccepted        = false;
            _FingerPrintUserActionCompleted = false;

            // A HostName of "srv" with Port 22 is shown as "srv:22".
            this.radTextBoxHost.Text = _LocationInfo.HostName + ":" + _LocationInfo.Port;
            this.radTextBoxLocation.Text = _LocationInfo.Path;

            // The fingerprint caption is shown only for SFTP. For FTP the value label is emptied
            // rather than hidden.
            if (_LocationInfo.LocationType == LocationType.SFTP)
            {
                this.radLabelFingerprint.Visible = true;

                this.radLabelFingerprintValue.Text = _LocationInfo.Fingerprint;
            }
            else
            {
                this.radLabelFingerprint.Visible = false;

                this.radLabelFingerprintValue.Text = "";
            }

            try
            {
                TransferAccount account = null;

                TransferAccountRules accountRules = new TransferAccountRules();

                if (_UserAccount == null)
                {
                    // we have to hit the database to get the account
                    account = Program.AppInterfaceContainer.AccountRepository.GetByUniqueId(_LocationInfo.UserId);
                }
                else
                {
                    // we were passed a user account (this is because we are testing from an AddEdit form)
                    account = _UserAccount;
                }

                // If the repository returns no account, this dereference throws, and the catch
                // block shows the message.
                UpdateUserName(account.Username);

                if (_LocationInfo.LocationType == LocationType.FTP)
                {
                    _TransferObject = new FtpConnection(_LocationInfo.HostName,
                                                        account.Username,
                                                        accountRules.RetrievePassword(account),
                                                        _LocationInfo.Port,
                                                        _LocationInfo.Path,
                                                        _SearchCriteria,
                                                        null,
                                                        _CancelToken);
                }
                else if (_LocationInfo.LocationType == LocationType.SFTP)
                {
                    _TransferObject = new SftpConnection(_LocationInfo.HostName,
                                                         account.Username,
                                                         accountRules.RetrievePassword(account),
                                                         !account.UsePassword,
                                                         _LocationInfo.Port,
                                                         _LocationInfo.Path,
                                                         _SearchCriteria,
                                                         null,
                                                         _CancelToken);
                }

                // attach the transfer object events to our connection tester events
                _TransferObject.ConnectionStateAction   += new ConnectionStateHandler(TransferObject_ConnectionStateAction);
                // The handlers are attached before OpenConnection so the first state messages
                // reach the step images.
                _TransferObject.TransferProgress        += new TransferStatusHandler(OnTransferProgress);
                _TransferObject.CleanupActionCompleted  += new CleanupActionHandler(OnCleanupActionCompleted);
                _TransferObject.FingerprintVerification += new FingerprintHandler(OnFingerprintVerification);

                // Each step runs only after the previous one has finished. An exception in any of
                // them skips the remaining steps, including CloseConnection.
                await OpenConnection();

                await LoginUser();

                await GetFileListing();

                await SendTestFile();

                await DeleteTestFile();

                // Reached only when every step succeeded. On failure, only Dispose in the finally
                // block releases the connection.
                _TransferObject.CloseConnection();
            }
            catch (Exception ex)
            {
                // A step that fails at once completes before its progress messages are handled.
                // Yielding queues the text below behind them, so it is not overwritten.
                await Task.Yield();

                // Cancellation is checked first, so a cancelled run shows "Test Cancelled"
                // whatever exception ended it.
                if (_CancelToken.IsCancellationRequested == true)
                {
                    radLabelInfo.Text = "Test Cancelled";

                }
                else if (ex.InnerException != null)
                {
                    // The inner exception's message is preferred when there is one.
                    radLabelInfo.Text = ex.InnerException.Message;
                }
                else
                {
                    radLabelInfo.Text = ex.Message;
                }
            }
            finally
            {
                // set all the images that are not done to aborted
                UpdateAbortStatuses();

                // let the user close the connection form
                if (AllowClose == true)
                {
                    // With AllowClose false the button keeps the "Cancel" text, so pressing it
                    // again only cancels an already cancelled source.
                    radButtonAction.Text = "Close";
                }

                // detach us from the transfer object
                if (_TransferObject != null)
                {
                    // Removing a newly created delegate works because delegates compare equal by
                    // target and method.
                    _TransferObject.ConnectionStateAction   -= new ConnectionStateHandler(TransferObject_ConnectionStateAction);
                    _TransferObject.TransferProgress        -= new TransferStatusHandler(OnTransferProgress);
                    _TransferObject.CleanupActionCompleted  -= new CleanupActionHandler(OnCleanupActionCompleted);
                    _TransferObject.FingerprintVerification -= new FingerprintHandler(OnFingerprintVerification);
                    _TransferObject.Dispose();
                }

                _IsRunning = false;

                // Raised after IsRunning is cleared, so handlers see the test as finished.
                OnTestCompleted();
            }
        }

        /// <summary>
        /// Runs the blocking open call on a pool thread so the UI stays responsive. The result is
        /// always true, and failures surface as exceptions.
        /// </summary>
        private async Task<bool> OpenConnection()
        {
            return await Task<bool>.Factory.StartNew(() => OpenConnection_Impl(), TaskCreationOptions.AttachedToParent);
        }

        private bool OpenConnection_Impl()
        {
            _TransferObject.OpenConnection();

            return true;
        }

        /// <summary>
        /// Same pattern as OpenConnection, applied to the blocking login call.
        /// </summary>
        private async Task<bool> LoginUser()
        {
            return await Task<bool>.Factory.StartNew(() => LoginUser_Impl(), TaskCreationOptions.AttachedToParent);
        }

        private bool LoginUser_Impl()
        {
            _TransferObject.LoginUser();

            return true;
        }

        /// <summary>
        /// Resumes on the UI thread, so the label is set directly. A count of 1 gives "1 file
        /// found", while 0 or 3 give "0 files found" or "3 files found".
        /// </summary>
        private async Task GetFileListing()
        {
            string[] FileList = await _TransferObject.GetFileListAsync();

            radLabelInfo.Text = "File listing retrieved, " + FileList.Length + " file" + (FileList.Length != 1 ? "s " : " ") + "found matching criteria.";
        }

        /// <summary>
        /// The upload runs on a pool thread, and the label is set before it starts.
        /// </summary>
        private async Task SendTestFile()
        {
            radLabelInfo.Text = "Testing writing to location";

            await Task.Factory.StartNew(SendTestFile_Impl, TaskCreationOptions.AttachedToParent, _CancelToken);
        }

        private void SendTestFile_Impl(object o)
        {
            // The payload is the UTF-8 bytes of "Upload Test".
            System.IO.MemoryStream Stream = new System.IO.MemoryStream(System.Text.Encoding.UTF8.GetBytes("Upload Test"));

            // Path.Combine inserts the platform separator unless the location path already ends
            // with one.
            _TransferObject.UploadFile(Stream, "", System.IO.Path.Combine(_LocationInfo.Path, _TestFileName));
        }

        /// <summary>
        /// Deletion differs by protocol. FTP opens a second connection for the delete, while SFTP
        /// deletes through the existing one.
        /// </summary>
        private async Task DeleteTestFile()
        {
            radLabelInfo.Text = "Testing deleting from location";

            if (_LocationInfo.LocationType == LocationType.FTP)
            {
                await Task.Factory.StartNew(() => DeleteTestFile_FtpImpl(), _CancelToken);
            }
            else
            {
                await Task.Factory.StartNew(() => DeleteTestFile_SftpImpl(), _CancelToken);
            }
        }

        private void DeleteTestFile_FtpImpl()
        {
            // The extra client is built from the current connection, logged in, and disposed by
            // the using block after the delete.
            using (FtpConnection Client = new FtpConnection((FtpConnection)_TransferObject))
            {
                Client.OpenConnection();

                Client.LoginUser();

                ((FtpConnection)_TransferObject).DeleteFile(Client, System.IO.Path.Combine(_LocationInfo.Path, _TestFileName));
            }
        }

        private void DeleteTestFile_SftpImpl()
        {
            ((SftpConnection)_TransferObject).DeleteFile(System.IO.Path.Combine(_LocationInfo.Path, _TestFileName));
        }

        /// <summary>
        /// Cancels only the source of the current run. Before any run it cancels the constructor's
        /// source, which StartTest then replaces.
        /// </summary>
        public void CancelTest()
        {
            _CancelTokenSource.Cancel();
        }

        private void radButtonAction_Click(object sender, EventArgs e)
        {
            ToggleButtonState();
        }

        /// <summary>
        /// Decides by the button's text. The designer starts it at "Cancel", and StartTest's
        /// finally block or a cancel switches it to "Close" only when AllowClose is true.
        /// </summary>
        private void ToggleButtonState()
        {
            if (radButtonAction.Text == "Cancel")
            {
                _CancelTokenSource.Cancel();

                if (AllowClose == true)
                {
                    radButtonAction.Text = "Close";
                }
            }
            else if (radButtonAction.Text == "Close")
            {
                OnCloseRequested();
            }
        }

        private void UpdateUserName(string name)
        {
            // BeginInvoke queues the update without waiting when called off the UI thread.
            if (this.InvokeRequired == true)
            {
                Action<string> handler = new Action<string>(UpdateUserName_Impl);

                BeginInvoke(handler, name);
            }
            else
            {
                UpdateUserName_Impl(name);
            }
        }

        private void UpdateUserName_Impl(string name)
        {
            radTextBoxUsername.Text = name;
        }

        /// <summary>
        /// The transfer object may raise this on a worker thread. BeginInvoke queues the update in
        /// order without blocking that thread.
        /// </summary>
        private void TransferObject_ConnectionStateAction(ConnectionStateInfo info)
        {
            if (this.InvokeRequired == true)
            {
                ConnectionStateHandler handler = new ConnectionStateHandler(OnConnectionStateAction_Impl);

                BeginInvoke(handler, info);
            }
            else
            {
                OnConnectionStateAction_Impl(info);
            }
        }

        /// <summary>
        /// An exception is reported under the state that failed. Its message is not written to the
        /// info label; the user sees it by clicking the step box, or through StartTest's catch
        /// block.
        /// </summary>
        private void OnConnectionStateAction_Impl(ConnectionStateInfo info)
        {
            if (info.Exception != null)
            {
                switch (info.ObjectData.ConnectionState)
                {
                    // A failed HostResolved marks the host step as an error.
                    case ConnectionState.HostResolved:
                        SetStepProperties(picHost, _ErrorImage, info.Exception);
                        break;

                    // Login is shown through the connection states, so a failed ConnectionOpened
                    // marks the username step.
                    case ConnectionState.ConnectionOpened:
                        SetStepProperties(picUsername, _ErrorImage, info.Exception);
                        break;

                    // Location and read share one state pair, so they always show the same image.
                    case ConnectionState.DirectoryAccessed:
                        SetStepProperties(picLocation, _ErrorImage, info.Exception);
                        SetStepProperties(picRead, _ErrorImage, info.Exception);
                        break;
                }

                // Returning here keeps the success switch below from overwriting the error image.
                return;
            }

            switch (info.ObjectData.ConnectionState)
            {
                case ConnectionState.Ready:
                    this.radLabelInfo.Text = info.MessageData;
                    break;

                case ConnectionState.ResolvingHost:
                    SetStepProperties(picHost, _ArrowRightImage, null);
                    this.radLabelInfo.Text = info.MessageData;
                    break;

                case ConnectionState.HostResolved:
                    SetStepProperties(picHost, _OkImage, null);
                    this.radLabelInfo.Text = info.MessageData;
                    break;

                case ConnectionState.OpeningConnection:
                    SetStepProperties(picUsername, _ArrowRightImage, null);
                    this.radLabelInfo.Text = info.MessageData;
                    break;

                case ConnectionState.ConnectionOpened:
                    SetStepProperties(picUsername, _OkImage, null);
                    this.radLabelInfo.Text = info.MessageData;
                    break;

                case ConnectionState.AccessingDirectory:
                    SetStepProperties(picLocation, _ArrowRightImage, null);
                    SetStepProperties(picRead,     _ArrowRightImage, null);
                    this.radLabelInfo.Text = info.MessageData;
                    break;

                case ConnectionState.DirectoryAccessed:
                    SetStepProperties(picLocation, _OkImage, null);
                    SetStepProperties(picRead,     _OkImage, null);
                    this.radLabelInfo.Text = info.MessageData;
                    break;

                // These states are ignored here. The listing text is set by GetFileListing, and
                // write progress comes from OnTransferProgress.
                case ConnectionState.TransferingData:
                case ConnectionState.ListingFiles:
                case ConnectionState.CleaningUp:
                    break;
            }
        }

        private void OnTransferProgress(TransferProgress progress)
        {
            if (this.InvokeRequired == true)
            {
                TransferStatusHandler handler = new TransferStatusHandler(OnTransferProgress_Impl);

                BeginInvoke(handler, progress);
            }
            else
            {
                OnTransferProgress_Impl(progress);
            }
        }

        /// <summary>
        /// An unfinished report marks the write step as in progress only while in the Transfering
        /// state. A finished report marks write OK and moves the delete step to in progress until
        /// the cleanup event arrives.
        /// </summary>
        private void OnTransferProgress_Impl(TransferProgress progress)
        {
            if (progress.Finished != true)
            {
                switch (progress.State)
                {
                    case TransferState.Transfering:
                        SetStepProperties(picWrite, _ArrowRightImage, null);
                        break;
                }
            }
            else
            {
                SetStepProperties(picWrite, _OkImage, null);
                SetStepProperties(picDelete, _ArrowRightImage, null);
            }
        }

        private void OnCleanupActionCompleted(CleanupActionInfo info)
        {
            if (this.InvokeRequired == true)
            {
                CleanupActionHandler handler = new CleanupActionHandler(OnCleanupActionCompleted_Impl);

                BeginInvoke(handler, info);
            }
            else
            {
                OnCleanupActionCompleted_Impl(info);
            }
        }

        /// <summary>
        /// A success marks delete OK and reports the test as successful. A failure marks it as an
        /// error and shows its message at once.
        /// </summary>
        private void OnCleanupActionCompleted_Impl(CleanupActionInfo info)
        {
            if (info.Exception == null)
            {
                SetStepProperties(picDelete, _OkImage, null);

                radLabelInfo.Text = "Test successful";
            }
            else
            {
                SetStepProperties(picDelete, _ErrorImage, info.Exception);

                // unfortunately this does not get called automatically
                pictureBoxImage_Click(picDelete, null);
            }
        }

        /// <summary>
        /// Stores the exception in Tag. The hand cursor marks the box as clickable, and the click
        /// handler requires both.
        /// </summary>
        private void SetStepProperties(PictureBox box, Image image, Exception exception)
        {
            box.Image = image;
            box.Tag   = exception;

            if (exception == null)
            {
                box.Cursor = Cursors.Default;
            }
            else
            {
                box.Cursor = Cursors.Hand;
            }

            string toolTipText;

            // The tooltip is chosen by reference comparison. The wait image, or any other image,
            // gets an empty tooltip.
            if (image == _ErrorImage)
            {
                toolTipText = "Error";
            }
            else if (image == _AbortImage)
            {
                toolTipText = "Aborted";
            }
            else if (image == _OkImage)
            {
                toolTipText = "Success";
            }
            else if (image == _ArrowRightImage)
            {
                toolTipText = "Verifying";
            }
            else
            {
                toolTipText = "";
            }

            _PicToolTip.SetToolTip(box, toolTipText);
        }

        private void UpdateAbortStatuses()
        {
            UpdateAbortStatus(picHost);
            UpdateAbortStatus(picUsername);
            UpdateAbortStatus(picLocation);
            UpdateAbortStatus(picRead);
            UpdateAbortStatus(picWrite);
            UpdateAbortStatus(picDelete);
        }

        /// <summary>
        /// Wait (never reached) and in-progress images both become aborted. Tag is left as is, but
        /// the default cursor makes clicks ignored.
        /// </summary>
        private void UpdateAbortStatus(PictureBox box)
        {
            // if the image is anything but a completed transition change the image and the tooltip to reflect it
            if (box.Image != _OkImage && box.Image != _ErrorImage)
            {
                box.Image = _AbortImage;

                box.Cursor = Cursors.Default;

                _PicToolTip.SetToolTip(box, "Aborted");
            }
        }

        /// <summary>
        /// Shows a stored exception only when the box has the hand cursor and a non-null Tag. The
        /// inner exception's message is preferred.
        /// </summary>
        private void pictureBoxImage_Click(object sender, EventArgs e)
        {
            PictureBox pb = sender as PictureBox;

            if (pb.Cursor == Cursors.Hand && pb.Tag != null)
            {
                Exception exception = pb.Tag as Exception;

                if (exception.InnerException != null)
                {
                    radLabelInfo.Text = exception.InnerException.Message;
                }
                else
                {
                    radLabelInfo.Text = exception.Message;
                }
            }
        }


        /// <summary>
        /// Called by the connection, usually on a worker thread. The lock handles one verification
        /// at a time. Invoke waits for the prompt to be shown, but a ref value cannot come back
        /// through Invoke, so the answer is read from the flag once the loop sees the user's
        /// choice.
        /// </summary>
        private void OnFingerprintVerification(ref bool accept, string fingerprint)
        {
            lock (_FingerPrintLock)
            {
                _NewFingerPrint = fingerprint;

                if (this.InvokeRequired == true)
                {
                    FingerprintHandler handler = new FingerprintHandler(OnFingerprintVerification_Impl);

                    Invoke(handler, accept, fingerprint);
                }
                else
                {
                    OnFingerprintVerification_Impl(ref accept, fingerprint);
                }

                // Polls every 200 ms until Yes, No or an automatic match sets the completion flag.
                while (_FingerPrintUserActionCompleted == false)
                {
                    Thread.Sleep(200);
                }

                accept = _FingerPrintUserAccepted;
            }
        }

        /// <summary>
        /// Three cases. With no stored fingerprint, the user confirms the host's one. With a
        /// different one, old and new are shown with HTML-like formatting. With a match, the
        /// fingerprint is accepted without showing the panel.
        /// </summary>
        private void OnFingerprintVerification_Impl(ref bool accept, string fingerprint)
        {
            if (String.IsNullOrEmpty(_LocationInfo.Fingerprint) == true)
            {
                radLabelFingerprintVerify.Text = "The host provided the following fingerprint. Is the fingerprint correct?" + Environment.NewLine + Environment.NewLine + fingerprint;

                radPanelFingerprint.Visible = true;
            }
            else if (fingerprint != _LocationInfo.Fingerprint)
            {
                radLabelFingerprintVerify.Text = "<html>Server fingerprint does not match stored value. Do you want to use the new fingerprint?" + Environment.NewLine + Environment.NewLine +
                                                 _LocationInfo.Fingerprint + "  <strong>[Old]</strong>" + Environment.NewLine +
                                                 fingerprint + "  <strong>[New]</strong></html>";

                radPanelFingerprint.Visible = true;
            }
            else
            {
                _FingerPrintUserAccepted        = true;
                _FingerPrintUserActionCompleted = true;
            }
        }

        private void radButtonYes_Click(object sender, EventArgs e)
        {
            // The accepted fingerprint is written back into the LocationInfo passed to
            // InitializeTest, so the caller's object sees the new value.
            _FingerPrintUserAccepted = true;

            this.radLabelFingerprintValue.Text = _NewFingerPrint;
            _LocationInfo.Fingerprint          = _NewFingerPrint;

            radPanelFingerprint.Visible = false;

            // Set last, so the waiting thread reads the answer only after the values above have
            // been assigned.
            _FingerPrintUserActionCompleted = true;
        }

        private void radButtonNo_Click(object sender, EventArgs e)
        {
            // The connection receives false as its answer.
            _FingerPrintUserAccepted = false;

            radPanelFingerprint.Visible = false;

            _FingerPrintUserActionCompleted = true;
        }
    }
}
