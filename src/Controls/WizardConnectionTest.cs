/*
 * Shows a side-by-side connection check for a transfer's source and destination. A side whose
 * location type is Win is checked locally with Directory.Exists and shown in a path panel. Any
 * other location type is handed to a ConnectionTester that runs its own test. StartTest records
 * both location types, and ValidateData and UpdateInfoPanel use them to decide which result to
 * read, so StartTest has to run before ValidateData means anything.
 */
using System;
using System.Windows.Forms;
using SelneNor.Common;
using SelneNor.Data.TransferAutomation.Entities;
using SelneNor.Utilities.Transfer;

namespace SelneNor.Win.TransferAutomation.Controls
{
    public partial class WizardConnectionTest : UserControl
    {
        /// <summary>
        /// Resized to 18x18 in the constructor. A folder side's result is later judged by comparing
        /// a label's Image reference with _OkImage, so these instances must stay the ones assigned
        /// to the labels.
        /// </summary>
        System.Drawing.Image _WarningImage;
        System.Drawing.Image _OkImage;
        System.Drawing.Image _InfoImage;
        System.Drawing.Image _ErrorImage;

        public WizardConnectionTest()
        {
            InitializeComponent();

            // The testers' own buttons are hidden because this control drives both tests through
            // StartTest and CancelTest.
            this.connectionTesterSource.ShowActionButton = false;
            this.connectionTesterDestination.ShowActionButton = false;

            _WarningImage = Visual.ResizeImage(SelneNor.Win.TransferAutomation.Properties.Resources.Warning, new System.Drawing.Size(18, 18));
            _OkImage = Visual.ResizeImage(SelneNor.Win.TransferAutomation.Properties.Resources.OK, new System.Drawing.Size(18, 18));
            _InfoImage = Visual.ResizeImage(SelneNor.Win.TransferAutomation.Properties.Resources.Information, new System.Drawing.Size(18, 18));
            _ErrorImage = Visual.ResizeImage(SelneNor.Win.TransferAutomation.Properties.Resources.Error, new System.Drawing.Size(18, 18));

            // Clears the designer's "Path verified" placeholder so no result shows before a test
            // has run.
            radLabelSourceWarning.Text = "";
            radLabelDestinationWarning.Text = "";

            // Both testers share one handler, so either side's completion hides the notification,
            // even while the other side may still be running.
            this.connectionTesterSource.TestCompleted += new ConnectionTester.CompletionHandler(TestCompleted);
            this.connectionTesterDestination.TestCompleted += new ConnectionTester.CompletionHandler(TestCompleted);
            
        }

        /// <summary>
        /// Hides the notice because it may describe a state that has just changed, such as "still
        /// running".
        /// </summary>
        void TestCompleted()
        {
            this.radPanelNotification.Visible = false;
        }

        SelneNor.Data.TransferAutomation.LocationType _SourceType;
        SelneNor.Data.TransferAutomation.LocationType _DestinationType;

        /// <summary>
        /// Cancels both testers, whichever side types StartTest set up.
        /// </summary>
        public void CancelTest()
        {
            this.connectionTesterSource.CancelTest();
            this.connectionTesterDestination.CancelTest();
        }

        public void StartTest(LocationInfo sourceInfo, TransferAccount sourceAccount, LocationInfo destinationInfo, TransferAccount destAccount, FileListSearchParams searchParams)
        {
            _SourceType = sourceInfo.LocationType;
            _DestinationType = destinationInfo.LocationType;

            this.radPanelNotification.Visible = false;

            // For a folder side, the path panel and the tester fill the same group box, so
            // BringToFront picks which one is visible. The check's outcome is kept only as the
            // label's image, and ValidateData reads it back from there.
            if (sourceInfo.LocationType == SelneNor.Data.TransferAutomation.LocationType.Win)
            {
                this.radPanelSource.BringToFront();
                this.radTextBoxSourcePath.Text = sourceInfo.Path;

                if (System.IO.Directory.Exists(sourceInfo.Path))
                {
                    this.radLabelSourceWarning.Image = _OkImage;
                    this.radLabelSourceWarning.Text = "Path verified successfully.";
                }
                else
                {
                    this.radLabelSourceWarning.Image = _WarningImage;
                    this.radLabelSourceWarning.Text = "Unable to access specified path at this time.";
                }
            }
            else
            {
                // For a remote side, the tester is reset before it is initialized with the
                // location, account and search parameters, and then started. StartTest does not
                // wait for a result; ValidateData reads IsRunning and IsConnectionSuccessful
                // later.
                this.connectionTesterSource.BringToFront();
                this.connectionTesterSource.ResetState();
                this.connectionTesterSource.InitializeTest(sourceInfo, sourceAccount, searchParams);
                this.connectionTesterSource.StartTest();
            }

            // The destination uses the same rules as the source, independently. For example, a Win
            // source with a remote destination checks the source folder now and starts only the
            // destination tester.
            if (destinationInfo.LocationType == SelneNor.Data.TransferAutomation.LocationType.Win)
            {
                this.radPanelDestination.BringToFront();
                this.radTextBoxDestination.Text = destinationInfo.Path;

                if (System.IO.Directory.Exists(destinationInfo.Path))
                {
                    this.radLabelDestinationWarning.Image = _OkImage;
                    this.radLabelDestinationWarning.Text = "Path verified successfully.";
                }
                else
                {
                    this.radLabelDestinationWarning.Image = _WarningImage;
                    this.radLabelDestinationWarning.Text = "Unable to access specified path at this time.";
                }
            }
            else
            {
                this.connectionTesterDestination.BringToFront();
                this.connectionTesterDestination.ResetState();
                this.connectionTesterDestination.InitializeTest(destinationInfo, destAccount, searchParams);
                this.connectionTesterDestination.StartTest();
            }

            


        }
        
        /// <summary>
        /// Returns true only when both sides pass. A folder side passes when its label shows
        /// _OkImage. A remote side passes when its tester has finished and reports success. For
        /// example, if a remote source is still running, srcSuccess is false, the method returns
        /// false, and the panel shows the wait notice.
        /// </summary>
        public bool ValidateData()
        {
            bool srcSuccess = false;
            bool destSuccess = false;

            if (_SourceType == SelneNor.Data.TransferAutomation.LocationType.Win)
            {
                srcSuccess = (this.radLabelSourceWarning.Image == _OkImage);
            }
            else
            {
                srcSuccess = (connectionTesterSource.IsRunning() == false && connectionTesterSource.IsConnectionSuccessful());
            }

            if (_DestinationType == SelneNor.Data.TransferAutomation.LocationType.Win)
            {
                destSuccess = (this.radLabelDestinationWarning.Image == _OkImage);
            }
            else
            {
                destSuccess = (connectionTesterDestination.IsRunning() == false && connectionTesterDestination.IsConnectionSuccessful());
            }


            // Refreshes the notice before returning so the user sees why validation failed. When
            // both sides pass, no branch in UpdateInfoPanel fires and the panel stays hidden.
            this.UpdateInfoPanel();

            // Same result as srcSuccess && destSuccess.
            if (srcSuccess  == true)
            {
                return destSuccess;
            }

            return false;
        }
        
        /// <summary>
        /// Checks run in priority order: a running test first, then an unreachable folder, then a
        /// failed remote test. The first match sets the message and returns, so only one message is
        /// shown at a time.
        /// </summary>
        void UpdateInfoPanel()
        {
            this.radPanelNotification.Visible = false;

            if (connectionTesterSource.IsRunning() || connectionTesterDestination.IsRunning())
            {
                //Still running...
                this.radLabelNotification.Image = _InfoImage;
                this.radLabelNotification.Text = "Connection test is still running...Please wait...";
                this.radPanelNotification.Visible = true;
                return;
            }

            if ((_SourceType == SelneNor.Data.TransferAutomation.LocationType.Win && this.radLabelSourceWarning.Image != _OkImage)
                || (_DestinationType == SelneNor.Data.TransferAutomation.LocationType.Win && this.radLabelDestinationWarning.Image != _OkImage))
            {
                //One of the folder paths couldn't be found...
                this.radLabelNotification.Image = _ErrorImage;
                this.radLabelNotification.Text = "An accessible file path must be specified. Please go back and review settings.";
                this.radPanelNotification.Visible = true;

                return;
            }
            
            // Reached only when no test is running and every folder side has passed. A folder
            // side's tester is unused, so only a remote side's tester is checked.
            if ((_SourceType != SelneNor.Data.TransferAutomation.LocationType.Win && !connectionTesterSource.IsConnectionSuccessful())
                || (_DestinationType != SelneNor.Data.TransferAutomation.LocationType.Win && !connectionTesterDestination.IsConnectionSuccessful()))
            {
                //Test Failed..
                this.radLabelNotification.Image = _ErrorImage;
                this.radLabelNotification.Text = "One or more settings is incorrect and a connection with at minimum read access cannot be established. Please go back and review settings.";
                this.radPanelNotification.Visible = true;

                
                return;
            }
            
        }

        /// <summary>
        /// Passes the same width and height deltas to both testers.
        /// </summary>
        public void UpdateInfoSize(int addToWidth, int addToHeight)
        {
            connectionTesterSource.UpdateInfoLabelSize(addToWidth, addToHeight);
            connectionTesterDestination.UpdateInfoLabelSize(addToWidth, addToHeight);
        }

        #region Event things

        /// <summary>
        /// Clicking the message dismisses it.
        /// </summary>
        private void radLabelNotification_Click(object sender, EventArgs e)
        {
            this.radPanelNotification.Visible = false;
        }

        #endregion

    }
}
