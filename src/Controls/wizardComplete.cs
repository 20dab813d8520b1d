using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using SelneNor.Data.Interfaces;
using SelneNor.Data.TransferAutomation;
using SelneNor.Data.TransferAutomation.Entities;
using SelneNor.Data.TransferAutomation.Rules;
using SelneNor.Win.TransferAutomation.Properties;
using SelneNor.Common;

using Telerik.WinControls.UI;



namespace SelneNor.Win.TransferAutomation.Controls
{
    public partial class wizardComplete : UserControl
    {

        #region Local Variables

        //  Source location information
        private LocationInfo _SourceInfo;
        
        //  Destination location information
        private LocationInfo _DestinationInfo;
        
        //  Source connection account
        private TransferAccount _SourceAccount;
        
        //  Destination connection account
        private TransferAccount _DestinationAccount;
        
        //  warning image
        private Image _WarningImage;

        #endregion

        #region Designer Variables

        private IContainer components = null;
        private RadLabel radLabelJobWarning;
        private RadTextBox radTextBoxJob;
        private RadLabel radLabelJob;
        private RadLabel radLabelJobDescription;
        private RadLabel radLabelSave;
        private RadLabel radLabelPathWarning;

        #endregion

        #region Public Properties

        //  The newly created copy/transfer job
        public TransferJob TransferJob { get; private set; }



        #endregion


        #region Constructor

        public wizardComplete()
        {
            InitializeComponent();

            //  load warning image
            _WarningImage = Visual.ResizeImage(Resources.Warning, new Size(18, 18));
            radLabelJobWarning.Image = _WarningImage;

            TransferJob = null;
        }

        #endregion

        #region Public Methods

        //  displays wizard information on this wizard section
        public void DisplayJobInformation(LocationInfo sourceInfo, TransferAccount sourceAcct, LocationInfo destinationInfo, TransferAccount destAccount)
        {
            // These fields must be set before BuildJobSummary, ValidateData or SaveWizardInfo
            // runs, since all of them read them without null checks.
            _SourceInfo = sourceInfo;
            _SourceAccount = sourceAcct;
            _DestinationInfo = destinationInfo;
            _DestinationAccount = destAccount;
            
            // Clears warnings left over from an earlier visit to this step.
            radLabelJobWarning.Visible = false;
            radLabelPathWarning.Visible = false;

            //  if Job name text box is empty set a default name
            if (radTextBoxJob.Text == "")
            {
                // Only the else branch calls BuildJobSummary directly, so on this branch the
                // summary depends on the text-change handler running for this assignment. Two
                // local locations give "Win to Win".
                radTextBoxJob.Text = _SourceInfo.LocationType + " to " + _DestinationInfo.LocationType;
            }
            //  else build wizard summary text
            else
                BuildJobSummary();

        }

        //  generates a job summary text description
        private void BuildJobSummary()
        {
            // The name and locations are passed as arguments, not built into the format string, so
            // braces in a name or path do not disturb the {0} to {2} placeholders.
            radLabelJobDescription.Text = string.Format(GetSummaryBaseText(), 
                                                        radTextBoxJob.Text, 
                                                        BuildLocationSummary(_SourceInfo, _SourceAccount),
                                                        BuildLocationSummary(_DestinationInfo, _DestinationAccount));
            
        }

        //  builds base html text string for the summary
        private string GetSummaryBaseText()
        {
            StringBuilder txt = new StringBuilder("<html>");
            txt.Append(@"<strong>Name: </strong>")
                .Append("{0}")
                .AppendLine();
            txt.Append(@"<strong>Source: </strong>")
                .Append("{1}")
                .AppendLine();
            txt.Append(@"<strong>Destination: </strong>")
                .Append("{2}");

            txt.Append("</html>");

            return txt.ToString();
        }

        //  builds location summary into a specific string based on location type
        private string BuildLocationSummary(LocationInfo info, TransferAccount account)
        {
            StringBuilder txt = new StringBuilder("");

            //  local summary
            if (info.LocationType == LocationType.Win)
                txt.Append(info.LocationType + " file location " + info.Path);
            //  ftp summary
            else
            {
                // Non-local locations need a non-null account; a local location never reads it.
                txt.Append(info.LocationType + " connection for " + info.HostName + ":" + info.Port + " using account " + account.Username + " ");

                if (account.UsePassword)
                    txt.Append("with password verification ");
                else
                    txt.Append("with private key verification ");

                // An empty path is shown as the root folder.
                if (info.Path == "")
                    txt.Append("and root folder location. ");
                else
                    txt.Append("and " + info.Path + " folder location.");
            }

            return txt.ToString();

        }

        //  happens when the text is changed in the Job Name box
        private void radTextBoxJob_TextChanged(object sender, EventArgs e)
        {
            BuildJobSummary();
        }

        #endregion


        #region Interface Implementation - Save

        //  validates the data on this wizard sheet
        public bool ValidateData()
        {   
            // Both warnings are hidden first, and each check returns at its first failure, so at
            // most one warning shows.
            radLabelJobWarning.Visible = false;
            radLabelPathWarning.Visible = false;

            //  check that a job name is given
            if (radTextBoxJob.Text.Trim() == "")
            {
                radLabelJobWarning.Image = _WarningImage;
                radLabelJobWarning.Text = "Job name is required.";
                radLabelJobWarning.Visible = true;

                return false;
            }

            // A true result here blocks the job before the repository is queried.
            if(_SourceInfo.CompareHostPath(_DestinationInfo))
            {
                radLabelPathWarning.Image = _WarningImage;
                radLabelPathWarning.Text = "Source and destination cannot be exactly the same place.";
                radLabelPathWarning.Visible = true;

                return false;
            }

            //  check if job already exists
            TransferJobRules rule = new TransferJobRules();
            // Every stored job is loaded for the name check. The probe job below carries only the
            // trimmed name, so "Job " and "Job" count as the same name.
            IEnumerable<TransferJob> lst = Program.AppInterfaceContainer.JobRepository.GetAll();

            //  check for identical transfer job name
            TransferJob job = new TransferJob {TransferName = radTextBoxJob.Text.Trim()};
            if (rule.HasExistingMatch(job, lst))
            {
                radLabelJobWarning.Image = _WarningImage;
                radLabelJobWarning.Text = "Job name already exists. Please enter a different name.";
                radLabelJobWarning.Visible = true;

                return false;
            }

            return true;

        }

        //  saves transfer wizard information
        public bool SaveWizardInfo()
        {               
            //  create Job
            var tfJob = new TransferJob
                {
                    TransferName = radTextBoxJob.Text.Trim(),
                    SourceInfo = _SourceInfo,
                    DestinationInfo = _DestinationInfo,
                    IsActive = true
                };

            //  perform account save operations
            bool srcSaved = false;
            //  save source account if local has no accounts
            if (tfJob.SourceInfo.LocationType != LocationType.Win)
            {
                // A UniqueId of 0 marks an account not yet stored. The id read just after Save is
                // what the job keeps.
                if (_SourceAccount.UniqueId == 0)
                {
                    Program.AppInterfaceContainer.AccountRepository.Save(_SourceAccount);
                    srcSaved = true;
                }

                tfJob.SourceInfo.UserId = _SourceAccount.UniqueId;
            }

            // The source account is handled first, because the destination check below depends on
            // srcSaved and the source id.
            if (tfJob.DestinationInfo.LocationType != LocationType.Win)
            {
                if (_DestinationAccount.UniqueId == 0)
                {
                    //  try and determine if user selected the same user from picklist as new
                    //  always use the same account if entity is the same
                    TransferAccountRules accountRules = new TransferAccountRules();
                    if (srcSaved 
                        && _SourceAccount.AcctType == _DestinationAccount.AcctType 
                        && _SourceAccount.Username.ToLower().Trim() == _DestinationAccount.Username.ToLower().Trim()
                        && _SourceAccount.UsePassword == _DestinationAccount.UsePassword
                        && accountRules.RetrievePassword(_SourceAccount) == accountRules.RetrievePassword(_DestinationAccount))
                    {
                        // A new destination account reuses the source account that was just saved
                        // when type, username and credentials match, ignoring case and outer spaces
                        // in the name ("User " matches "user"). This avoids a second record. It
                        // applies only when the source was newly saved in this call.
                        _DestinationAccount.UniqueId = _SourceAccount.UniqueId;
                    }


                    //  if still unset save new account
                    if (_DestinationAccount.UniqueId == 0)
                        Program.AppInterfaceContainer.AccountRepository.Save(_DestinationAccount);
                }

                tfJob.DestinationInfo.UserId = _DestinationAccount.UniqueId;
            }

            //  format rule
            TransferJobRules rule = new TransferJobRules();
            // Accounts are saved before this point because the job stores their ids.
            rule.Format(tfJob);

            //  create compression name parts
            rule.CreateDefaultCompressionFileNameParts(tfJob);


            //  generate unique id for job
            rule.GenerateUniqueId(tfJob);

            //  save the job
            Program.AppInterfaceContainer.JobRepository.Save(tfJob);

            // The property stays null until the job has been saved.
            TransferJob = tfJob;

            return true;
        }
        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing)
            {
                _WarningImage.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

    }
}
