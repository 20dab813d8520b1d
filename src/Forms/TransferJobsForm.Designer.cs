namespace SelneNor.Win.TransferAutomation.Forms
{
    partial class TransferJobsForm
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Telerik.WinControls.UI.GridViewImageColumn gridViewImageColumn1 = new Telerik.WinControls.UI.GridViewImageColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn1 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewImageColumn gridViewImageColumn2 = new Telerik.WinControls.UI.GridViewImageColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn1 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn6 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn7 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            this.radSplitContainerMain = new Telerik.WinControls.UI.RadSplitContainer();
            this.splitPanel1 = new Telerik.WinControls.UI.SplitPanel();
            this.radGridViewJobs = new Telerik.WinControls.UI.RadGridView();
            this.splitPanel2 = new Telerik.WinControls.UI.SplitPanel();
            this.radPageViewSettings = new Telerik.WinControls.UI.RadPageView();
            this.pageLocation = new Telerik.WinControls.UI.RadPageViewPage();
            this.radSplitContainerLocation = new Telerik.WinControls.UI.RadSplitContainer();
            this.splitPanel3 = new Telerik.WinControls.UI.SplitPanel();
            this.radGroupBoxSource = new Telerik.WinControls.UI.RadGroupBox();
            this.radLabelSourceType = new Telerik.WinControls.UI.RadLabel();
            this.radDropDownListSourceType = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabelSourceHostName = new Telerik.WinControls.UI.RadLabel();
            this.radTextBoxSourceHostName = new Telerik.WinControls.UI.RadTextBox();
            this.radLabelSourcePort = new Telerik.WinControls.UI.RadLabel();
            this.radSpinEditorSourcePort = new Telerik.WinControls.UI.RadSpinEditor();
            this.radLabelSourceUser = new Telerik.WinControls.UI.RadLabel();
            this.radDropDownListSourceUser = new Telerik.WinControls.UI.RadDropDownList();
            this.radButtonSourceCreate = new Telerik.WinControls.UI.RadButton();
            this.radLabelSourceLocation = new Telerik.WinControls.UI.RadLabel();
            this.radTextBoxSourceLocation = new Telerik.WinControls.UI.RadTextBox();
            this.radLabelSourceFingerprint = new Telerik.WinControls.UI.RadLabel();
            this.radLabelSourceFingerprintValue = new Telerik.WinControls.UI.RadLabel();
            this.radButtonSourceTest = new Telerik.WinControls.UI.RadButton();
            this.splitPanel4 = new Telerik.WinControls.UI.SplitPanel();
            this.radGroupBoxDestination = new Telerik.WinControls.UI.RadGroupBox();
            this.radLabelDestType = new Telerik.WinControls.UI.RadLabel();
            this.radDropDownListDestType = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabelDestHostName = new Telerik.WinControls.UI.RadLabel();
            this.radTextBoxDestHostName = new Telerik.WinControls.UI.RadTextBox();
            this.radLabelDestPort = new Telerik.WinControls.UI.RadLabel();
            this.radSpinEditorDestPort = new Telerik.WinControls.UI.RadSpinEditor();
            this.radLabelDestUser = new Telerik.WinControls.UI.RadLabel();
            this.radDropDownListDestUser = new Telerik.WinControls.UI.RadDropDownList();
            this.radButtonDestCreate = new Telerik.WinControls.UI.RadButton();
            this.radLabelDestLocation = new Telerik.WinControls.UI.RadLabel();
            this.radTextBoxDestLocation = new Telerik.WinControls.UI.RadTextBox();
            this.radLabelDestFingerprint = new Telerik.WinControls.UI.RadLabel();
            this.radLabelDestFingerprintValue = new Telerik.WinControls.UI.RadLabel();
            this.radButtonDestTest = new Telerik.WinControls.UI.RadButton();
            this.pageRules = new Telerik.WinControls.UI.RadPageViewPage();
            this.radGroupBoxRuleSource = new Telerik.WinControls.UI.RadGroupBox();
            this.radCheckBoxRecurse = new Telerik.WinControls.UI.RadCheckBox();
            this.radTextBoxFolderExclusion = new Telerik.WinControls.UI.RadTextBox();
            this.linkLabelGlobalExclusions = new System.Windows.Forms.LinkLabel();
            this.radLabelFileExclusion = new Telerik.WinControls.UI.RadLabel();
            this.radTextBoxFileExclusion = new Telerik.WinControls.UI.RadTextBox();
            this.radLabelExtensions = new Telerik.WinControls.UI.RadLabel();
            this.radTextBoxAllowedExtensions = new Telerik.WinControls.UI.RadTextBox();
            this.radLabelMaxMB1 = new Telerik.WinControls.UI.RadLabel();
            this.radSpinEditorMaxMB = new Telerik.WinControls.UI.RadSpinEditor();
            this.radLabelMaxMB2 = new Telerik.WinControls.UI.RadLabel();
            this.radLabelRuleSourceAction = new Telerik.WinControls.UI.RadLabel();
            this.radDropDownListCompletion = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabelJobActionDesc = new Telerik.WinControls.UI.RadLabel();
            this.picArchive = new System.Windows.Forms.PictureBox();
            this.radLabelArchiveLocation = new Telerik.WinControls.UI.RadLabel();
            this.radTextBoxArchiveLocation = new Telerik.WinControls.UI.RadTextBox();
            this.pageSchedule = new Telerik.WinControls.UI.RadPageViewPage();
            this.radCheckBoxSchedulingEnable = new Telerik.WinControls.UI.RadCheckBox();
            this.radGroupBoxFreq = new Telerik.WinControls.UI.RadGroupBox();
            this.radLabelOccurs = new Telerik.WinControls.UI.RadLabel();
            this.radDropDownListOccurs = new Telerik.WinControls.UI.RadDropDownList();
            this.radPanelWeekly = new Telerik.WinControls.UI.RadPanel();
            this.radCheckBoxMon = new Telerik.WinControls.UI.RadCheckBox();
            this.radCheckBoxTues = new Telerik.WinControls.UI.RadCheckBox();
            this.radCheckBoxWeds = new Telerik.WinControls.UI.RadCheckBox();
            this.radCheckBoxThurs = new Telerik.WinControls.UI.RadCheckBox();
            this.radCheckBoxFri = new Telerik.WinControls.UI.RadCheckBox();
            this.radCheckBoxSat = new Telerik.WinControls.UI.RadCheckBox();
            this.radCheckBoxSun = new Telerik.WinControls.UI.RadCheckBox();
            this.radPanelMonthly = new Telerik.WinControls.UI.RadPanel();
            this.radRadioButtonFirst = new Telerik.WinControls.UI.RadRadioButton();
            this.radRadioButtonLast = new Telerik.WinControls.UI.RadRadioButton();
            this.radRadioButtonMonthDay = new Telerik.WinControls.UI.RadRadioButton();
            this.radSpinEditorMonthDay = new Telerik.WinControls.UI.RadSpinEditor();
            this.radLabelMonthDesc = new Telerik.WinControls.UI.RadLabel();
            this.radGroupBoxDailyFreq = new Telerik.WinControls.UI.RadGroupBox();
            this.radRadioButtonDailyOnce = new Telerik.WinControls.UI.RadRadioButton();
            this.radDateTimePickerDaily = new Telerik.WinControls.UI.RadDateTimePicker();
            this.radRadioButtonDailyEvery = new Telerik.WinControls.UI.RadRadioButton();
            this.radSpinEditorDailyInterval = new Telerik.WinControls.UI.RadSpinEditor();
            this.radDropDownListDailyInterval = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabelDailyFrequencyPlural = new Telerik.WinControls.UI.RadLabel();
            this.radGroupBoxScheduleSummary = new Telerik.WinControls.UI.RadGroupBox();
            this.radLabelScheduleSummary = new Telerik.WinControls.UI.RadLabel();
            this.pageCompression = new Telerik.WinControls.UI.RadPageViewPage();
            this.radCheckBoxCompressionEnable = new Telerik.WinControls.UI.RadCheckBox();
            this.radPanelCompression = new Telerik.WinControls.UI.RadPanel();
            this.radGroupBoxCompressionInfo = new Telerik.WinControls.UI.RadGroupBox();
            this.radLabelCompression = new Telerik.WinControls.UI.RadLabel();
            this.radDropDownListCompression = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabelZipCount = new Telerik.WinControls.UI.RadLabel();
            this.radSpinEditorZipCount = new Telerik.WinControls.UI.RadSpinEditor();
            this.radCheckBoxKeepFolders = new Telerik.WinControls.UI.RadCheckBox();
            this.radCheckBoxEmptyFiles = new Telerik.WinControls.UI.RadCheckBox();
            this.radLabelCompressionPassword = new Telerik.WinControls.UI.RadLabel();
            this.radTextBoxCompressionPassword = new Telerik.WinControls.UI.RadTextBox();
            this.radCheckBoxShowPassword = new Telerik.WinControls.UI.RadCheckBox();
            this.radLabelZipNaming = new Telerik.WinControls.UI.RadLabel();
            this.radGridViewZipNaming = new Telerik.WinControls.UI.RadGridView();
            this.picZipInfo = new System.Windows.Forms.PictureBox();
            this.radLabelZipInfo = new Telerik.WinControls.UI.RadLabel();
            this.radLabelZipExample = new Telerik.WinControls.UI.RadLabel();
            this.radLabelZipExampleText = new Telerik.WinControls.UI.RadLabel();
            this.pageLogging = new Telerik.WinControls.UI.RadPageViewPage();
            this.radCheckBoxLoggingEnable = new Telerik.WinControls.UI.RadCheckBox();
            this.radPanelLogging = new Telerik.WinControls.UI.RadPanel();
            this.radGroupBoxLogging = new Telerik.WinControls.UI.RadGroupBox();
            this.radLabelLoggingLocation = new Telerik.WinControls.UI.RadLabel();
            this.radTextBoxLoggingLocation = new Telerik.WinControls.UI.RadTextBox();
            this.radCheckBoxLoggingPercent = new Telerik.WinControls.UI.RadCheckBox();
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.radLabelLoggingEmail = new Telerik.WinControls.UI.RadLabel();
            this.radTextBoxLoggingEmail = new Telerik.WinControls.UI.RadTextBox();
            this.radLabelLoggingSmtp = new Telerik.WinControls.UI.RadLabel();
            this.radTextBoxLoggingSmtp = new Telerik.WinControls.UI.RadTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainerMain)).BeginInit();
            this.radSplitContainerMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).BeginInit();
            this.splitPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewJobs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewJobs.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).BeginInit();
            this.splitPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPageViewSettings)).BeginInit();
            this.radPageViewSettings.SuspendLayout();
            this.pageLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainerLocation)).BeginInit();
            this.radSplitContainerLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel3)).BeginInit();
            this.splitPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxSource)).BeginInit();
            this.radGroupBoxSource.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelSourceType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListSourceType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelSourceHostName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxSourceHostName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelSourcePort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinEditorSourcePort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelSourceUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListSourceUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonSourceCreate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelSourceLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxSourceLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelSourceFingerprint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelSourceFingerprintValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonSourceTest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel4)).BeginInit();
            this.splitPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxDestination)).BeginInit();
            this.radGroupBoxDestination.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelDestType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListDestType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelDestHostName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxDestHostName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelDestPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinEditorDestPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelDestUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListDestUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonDestCreate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelDestLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxDestLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelDestFingerprint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelDestFingerprintValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonDestTest)).BeginInit();
            this.pageRules.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxRuleSource)).BeginInit();
            this.radGroupBoxRuleSource.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBoxRecurse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxFolderExclusion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelFileExclusion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxFileExclusion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelExtensions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxAllowedExtensions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelMaxMB1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinEditorMaxMB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelMaxMB2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelRuleSourceAction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListCompletion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelJobActionDesc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picArchive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelArchiveLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxArchiveLocation)).BeginInit();
            this.pageSchedule.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBoxSchedulingEnable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxFreq)).BeginInit();
            this.radGroupBoxFreq.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelOccurs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListOccurs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelWeekly)).BeginInit();
            this.radPanelWeekly.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBoxMon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBoxTues)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBoxWeds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBoxThurs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBoxFri)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBoxSat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBoxSun)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelMonthly)).BeginInit();
            this.radPanelMonthly.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioButtonFirst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioButtonLast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioButtonMonthDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinEditorMonthDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelMonthDesc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxDailyFreq)).BeginInit();
            this.radGroupBoxDailyFreq.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioButtonDailyOnce)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDateTimePickerDaily)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioButtonDailyEvery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinEditorDailyInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListDailyInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelDailyFrequencyPlural)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxScheduleSummary)).BeginInit();
            this.radGroupBoxScheduleSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelScheduleSummary)).BeginInit();
            this.pageCompression.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBoxCompressionEnable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelCompression)).BeginInit();
            this.radPanelCompression.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxCompressionInfo)).BeginInit();
            this.radGroupBoxCompressionInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelCompression)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListCompression)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelZipCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinEditorZipCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBoxKeepFolders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBoxEmptyFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelCompressionPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxCompressionPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBoxShowPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelZipNaming)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewZipNaming)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewZipNaming.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picZipInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelZipInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelZipExample)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelZipExampleText)).BeginInit();
            this.pageLogging.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBoxLoggingEnable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelLogging)).BeginInit();
            this.radPanelLogging.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxLogging)).BeginInit();
            this.radGroupBoxLogging.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelLoggingLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxLoggingLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBoxLoggingPercent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelLoggingEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxLoggingEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelLoggingSmtp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxLoggingSmtp)).BeginInit();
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
            this.radSplitContainerMain.Size = new System.Drawing.Size(1024, 568);
            this.radSplitContainerMain.TabIndex = 0;
            this.radSplitContainerMain.TabStop = false;
            // 
            // splitPanel1
            // 
            this.splitPanel1.Controls.Add(this.radGridViewJobs);
            this.splitPanel1.Location = new System.Drawing.Point(0, 0);
            this.splitPanel1.Name = "splitPanel1";
            this.splitPanel1.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.splitPanel1.Size = new System.Drawing.Size(1024, 180);
            this.splitPanel1.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, -0.18F);
            this.splitPanel1.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, -102);
            this.splitPanel1.TabIndex = 0;
            this.splitPanel1.TabStop = false;
            this.splitPanel1.Text = "splitPanel1";
            // 
            // radGridViewJobs
            // 
            this.radGridViewJobs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radGridViewJobs.Location = new System.Drawing.Point(0, 0);
            // 
            // 
            // 
            this.radGridViewJobs.MasterTemplate.AllowAddNewRow = true;
            this.radGridViewJobs.MasterTemplate.AllowColumnChooser = false;
            this.radGridViewJobs.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.radGridViewJobs.MasterTemplate.AllowColumnReorder = false;
            this.radGridViewJobs.MasterTemplate.AllowDeleteRow = false;
            this.radGridViewJobs.MasterTemplate.AllowDragToGroup = false;
            this.radGridViewJobs.MasterTemplate.AllowRowResize = false;
            this.radGridViewJobs.MasterTemplate.AutoGenerateColumns = false;
            this.radGridViewJobs.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            gridViewImageColumn1.AllowFiltering = false;
            gridViewImageColumn1.AllowHide = false;
            gridViewImageColumn1.AllowReorder = false;
            gridViewImageColumn1.AllowResize = false;
            gridViewImageColumn1.AllowSort = false;
            gridViewImageColumn1.FieldName = "Image";
            gridViewImageColumn1.HeaderText = "";
            gridViewImageColumn1.MaxWidth = 25;
            gridViewImageColumn1.MinWidth = 25;
            gridViewImageColumn1.Name = "Image";
            gridViewImageColumn1.Width = 25;
            gridViewTextBoxColumn1.FieldName = "TransferId";
            gridViewTextBoxColumn1.HeaderText = "Id";
            gridViewTextBoxColumn1.IsVisible = false;
            gridViewTextBoxColumn1.Name = "TransferId";
            gridViewTextBoxColumn2.FieldName = "TransferName";
            gridViewTextBoxColumn2.HeaderText = "Job Name";
            gridViewTextBoxColumn2.Name = "TransferName";
            gridViewTextBoxColumn2.Width = 350;
            gridViewTextBoxColumn3.FieldName = "TransferGroup";
            gridViewTextBoxColumn3.HeaderText = "Group";
            gridViewTextBoxColumn3.Name = "TransferGroup";
            gridViewTextBoxColumn3.Width = 150;
            gridViewCheckBoxColumn1.FieldName = "IsActive";
            gridViewCheckBoxColumn1.HeaderText = "Active";
            gridViewCheckBoxColumn1.MaxWidth = 60;
            gridViewCheckBoxColumn1.MinWidth = 60;
            gridViewCheckBoxColumn1.Name = "IsActive";
            gridViewCheckBoxColumn1.Width = 60;
            gridViewTextBoxColumn4.AllowFiltering = false;
            gridViewTextBoxColumn4.AllowSort = false;
            gridViewTextBoxColumn4.HeaderText = "";
            gridViewTextBoxColumn4.Name = "Fill";
            gridViewTextBoxColumn4.Width = 500;
            this.radGridViewJobs.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewImageColumn1,
            gridViewTextBoxColumn1,
            gridViewTextBoxColumn2,
            gridViewTextBoxColumn3,
            gridViewCheckBoxColumn1,
            gridViewTextBoxColumn4});
            this.radGridViewJobs.MasterTemplate.EnableGrouping = false;
            this.radGridViewJobs.MasterTemplate.ShowFilteringRow = false;
            this.radGridViewJobs.Name = "radGridViewJobs";
            this.radGridViewJobs.ShowCellErrors = false;
            this.radGridViewJobs.ShowGroupPanel = false;
            this.radGridViewJobs.ShowRowErrors = false;
            this.radGridViewJobs.Size = new System.Drawing.Size(1024, 180);
            this.radGridViewJobs.TabIndex = 0;
            this.radGridViewJobs.RowFormatting += new Telerik.WinControls.UI.RowFormattingEventHandler(this.radGridViewJobs_RowFormatting);
            this.radGridViewJobs.CellClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.radGridViewJobs_CellClick);
            this.radGridViewJobs.CellValidating += new Telerik.WinControls.UI.CellValidatingEventHandler(this.radGridViewJobs_CellValidating);
            this.radGridViewJobs.CellValueChanged += new Telerik.WinControls.UI.GridViewCellEventHandler(this.radGridViewJobs_CellValueChanged);
            this.radGridViewJobs.CurrentRowChanged += new Telerik.WinControls.UI.CurrentRowChangedEventHandler(this.radGridViewJobs_CurrentRowChanged);
            this.radGridViewJobs.UserAddingRow += new Telerik.WinControls.UI.GridViewRowCancelEventHandler(this.radGridViewJobs_UserAddingRow);
            this.radGridViewJobs.UserAddedRow += new Telerik.WinControls.UI.GridViewRowEventHandler(this.radGridViewJobs_UserAddedRow);
            this.radGridViewJobs.ContextMenuOpening += new Telerik.WinControls.UI.ContextMenuOpeningEventHandler(this.radGridViewJobs_ContextMenuOpening);
            // 
            // splitPanel2
            // 
            this.splitPanel2.Controls.Add(this.radPageViewSettings);
            this.splitPanel2.Location = new System.Drawing.Point(0, 184);
            this.splitPanel2.Name = "splitPanel2";
            this.splitPanel2.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.splitPanel2.Size = new System.Drawing.Size(1024, 384);
            this.splitPanel2.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, 0.18F);
            this.splitPanel2.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, 102);
            this.splitPanel2.TabIndex = 1;
            this.splitPanel2.TabStop = false;
            this.splitPanel2.Text = "splitPanel2";
            // 
            // radPageViewSettings
            // 
            this.radPageViewSettings.Controls.Add(this.pageLocation);
            this.radPageViewSettings.Controls.Add(this.pageRules);
            this.radPageViewSettings.Controls.Add(this.pageSchedule);
            this.radPageViewSettings.Controls.Add(this.pageCompression);
            this.radPageViewSettings.Controls.Add(this.pageLogging);
            this.radPageViewSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radPageViewSettings.Location = new System.Drawing.Point(0, 0);
            this.radPageViewSettings.Name = "radPageViewSettings";
            this.radPageViewSettings.SelectedPage = this.pageLocation;
            this.radPageViewSettings.Size = new System.Drawing.Size(1024, 384);
            this.radPageViewSettings.TabIndex = 0;
            this.radPageViewSettings.Text = "radPageView1";
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.radPageViewSettings.GetChildAt(0))).StripButtons = ((Telerik.WinControls.UI.StripViewButtons)(-1));
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.radPageViewSettings.GetChildAt(0))).StripAlignment = Telerik.WinControls.UI.StripViewAlignment.Left;
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.radPageViewSettings.GetChildAt(0))).ItemContentOrientation = Telerik.WinControls.UI.PageViewContentOrientation.Horizontal;
            this.radPageViewSettings.MouseHover += new System.EventHandler(this.radPageViewSettings_MouseHover);
            // 
            // pageLocation
            // 
            this.pageLocation.Controls.Add(this.radSplitContainerLocation);
            this.pageLocation.ItemSize = new System.Drawing.SizeF(100F, 34F);
            this.pageLocation.Location = new System.Drawing.Point(111, 10);
            this.pageLocation.Name = "pageLocation";
            this.pageLocation.Size = new System.Drawing.Size(903, 364);
            this.pageLocation.Text = "Location";
            // 
            // radSplitContainerLocation
            // 
            this.radSplitContainerLocation.Controls.Add(this.splitPanel3);
            this.radSplitContainerLocation.Controls.Add(this.splitPanel4);
            this.radSplitContainerLocation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radSplitContainerLocation.Location = new System.Drawing.Point(0, 0);
            this.radSplitContainerLocation.Name = "radSplitContainerLocation";
            this.radSplitContainerLocation.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.radSplitContainerLocation.Size = new System.Drawing.Size(903, 364);
            this.radSplitContainerLocation.TabIndex = 0;
            this.radSplitContainerLocation.TabStop = false;
            // 
            // splitPanel3
            // 
            this.splitPanel3.Controls.Add(this.radGroupBoxSource);
            this.splitPanel3.Location = new System.Drawing.Point(0, 0);
            this.splitPanel3.Name = "splitPanel3";
            this.splitPanel3.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.splitPanel3.Size = new System.Drawing.Size(449, 364);
            this.splitPanel3.TabIndex = 0;
            this.splitPanel3.TabStop = false;
            this.splitPanel3.Text = "splitPanel3";
            // 
            // radGroupBoxSource
            // 
            this.radGroupBoxSource.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBoxSource.Controls.Add(this.radButtonSourceTest);
            this.radGroupBoxSource.Controls.Add(this.radLabelSourceFingerprintValue);
            this.radGroupBoxSource.Controls.Add(this.radLabelSourceFingerprint);
            this.radGroupBoxSource.Controls.Add(this.radTextBoxSourceLocation);
            this.radGroupBoxSource.Controls.Add(this.radLabelSourceLocation);
            this.radGroupBoxSource.Controls.Add(this.radButtonSourceCreate);
            this.radGroupBoxSource.Controls.Add(this.radDropDownListSourceUser);
            this.radGroupBoxSource.Controls.Add(this.radLabelSourceUser);
            this.radGroupBoxSource.Controls.Add(this.radSpinEditorSourcePort);
            this.radGroupBoxSource.Controls.Add(this.radLabelSourcePort);
            this.radGroupBoxSource.Controls.Add(this.radTextBoxSourceHostName);
            this.radGroupBoxSource.Controls.Add(this.radLabelSourceHostName);
            this.radGroupBoxSource.Controls.Add(this.radDropDownListSourceType);
            this.radGroupBoxSource.Controls.Add(this.radLabelSourceType);
            this.radGroupBoxSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radGroupBoxSource.HeaderText = "Source";
            this.radGroupBoxSource.Location = new System.Drawing.Point(0, 0);
            this.radGroupBoxSource.Name = "radGroupBoxSource";
            this.radGroupBoxSource.Size = new System.Drawing.Size(449, 364);
            this.radGroupBoxSource.TabIndex = 0;
            this.radGroupBoxSource.Text = "Source";
            // 
            // radLabelSourceType
            // 
            this.radLabelSourceType.Location = new System.Drawing.Point(15, 32);
            this.radLabelSourceType.Name = "radLabelSourceType";
            this.radLabelSourceType.Size = new System.Drawing.Size(32, 18);
            this.radLabelSourceType.TabIndex = 20;
            this.radLabelSourceType.Text = "Type:";
            // 
            // radDropDownListSourceType
            // 
            this.radDropDownListSourceType.Location = new System.Drawing.Point(100, 30);
            this.radDropDownListSourceType.Name = "radDropDownListSourceType";
            this.radDropDownListSourceType.Size = new System.Drawing.Size(120, 20);
            this.radDropDownListSourceType.TabIndex = 0;
            this.radDropDownListSourceType.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.radDropDownListSourceType_SelectedIndexChanged);
            // 
            // radLabelSourceHostName
            // 
            this.radLabelSourceHostName.Location = new System.Drawing.Point(15, 62);
            this.radLabelSourceHostName.Name = "radLabelSourceHostName";
            this.radLabelSourceHostName.Size = new System.Drawing.Size(33, 18);
            this.radLabelSourceHostName.TabIndex = 21;
            this.radLabelSourceHostName.Text = "Host:";
            // 
            // radTextBoxSourceHostName
            // 
            this.radTextBoxSourceHostName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.radTextBoxSourceHostName.Location = new System.Drawing.Point(100, 60);
            this.radTextBoxSourceHostName.Name = "radTextBoxSourceHostName";
            this.radTextBoxSourceHostName.Size = new System.Drawing.Size(210, 20);
            this.radTextBoxSourceHostName.TabIndex = 1;
            this.radTextBoxSourceHostName.TextChanged += new System.EventHandler(this.radTextBoxSourceHostName_TextChanged);
            // 
            // radLabelSourcePort
            // 
            this.radLabelSourcePort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radLabelSourcePort.Location = new System.Drawing.Point(320, 62);
            this.radLabelSourcePort.Name = "radLabelSourcePort";
            this.radLabelSourcePort.Size = new System.Drawing.Size(30, 18);
            this.radLabelSourcePort.TabIndex = 22;
            this.radLabelSourcePort.Text = "Port:";
            // 
            // radSpinEditorSourcePort
            // 
            this.radSpinEditorSourcePort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radSpinEditorSourcePort.Location = new System.Drawing.Point(355, 60);
            this.radSpinEditorSourcePort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.radSpinEditorSourcePort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.radSpinEditorSourcePort.Name = "radSpinEditorSourcePort";
            this.radSpinEditorSourcePort.Size = new System.Drawing.Size(75, 20);
            this.radSpinEditorSourcePort.TabIndex = 2;
            this.radSpinEditorSourcePort.Value = new decimal(new int[] {
            21,
            0,
            0,
            0});
            this.radSpinEditorSourcePort.ValueChanged += new System.EventHandler(this.radSpinEditorSourcePort_ValueChanged);
            // 
            // radLabelSourceUser
            // 
            this.radLabelSourceUser.Location = new System.Drawing.Point(15, 92);
            this.radLabelSourceUser.Name = "radLabelSourceUser";
            this.radLabelSourceUser.Size = new System.Drawing.Size(31, 18);
            this.radLabelSourceUser.TabIndex = 23;
            this.radLabelSourceUser.Text = "User:";
            // 
            // radDropDownListSourceUser
            // 
            this.radDropDownListSourceUser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.radDropDownListSourceUser.Location = new System.Drawing.Point(100, 90);
            this.radDropDownListSourceUser.Name = "radDropDownListSourceUser";
            this.radDropDownListSourceUser.Size = new System.Drawing.Size(210, 20);
            this.radDropDownListSourceUser.TabIndex = 3;
            this.radDropDownListSourceUser.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.radDropDownListSourceUser_SelectedIndexChanged);
            // 
            // radButtonSourceCreate
            // 
            this.radButtonSourceCreate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radButtonSourceCreate.Location = new System.Drawing.Point(320, 88);
            this.radButtonSourceCreate.Name = "radButtonSourceCreate";
            this.radButtonSourceCreate.Size = new System.Drawing.Size(110, 24);
            this.radButtonSourceCreate.TabIndex = 4;
            this.radButtonSourceCreate.Text = "Create User...";
            this.radButtonSourceCreate.Click += new System.EventHandler(this.radButtonSourceCreate_Click);
            // 
            // radLabelSourceLocation
            // 
            this.radLabelSourceLocation.Location = new System.Drawing.Point(15, 122);
            this.radLabelSourceLocation.Name = "radLabelSourceLocation";
            this.radLabelSourceLocation.Size = new System.Drawing.Size(52, 18);
            this.radLabelSourceLocation.TabIndex = 24;
            this.radLabelSourceLocation.Text = "Location:";
            // 
            // radTextBoxSourceLocation
            // 
            this.radTextBoxSourceLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.radTextBoxSourceLocation.Location = new System.Drawing.Point(100, 120);
            this.radTextBoxSourceLocation.Name = "radTextBoxSourceLocation";
            this.radTextBoxSourceLocation.Size = new System.Drawing.Size(330, 20);
            this.radTextBoxSourceLocation.TabIndex = 5;
            this.radTextBoxSourceLocation.TextChanged += new System.EventHandler(this.radTextBoxSourceLocation_TextChanged);
            // 
            // radLabelSourceFingerprint
            // 
            this.radLabelSourceFingerprint.Location = new System.Drawing.Point(15, 152);
            this.radLabelSourceFingerprint.Name = "radLabelSourceFingerprint";
            this.radLabelSourceFingerprint.Size = new System.Drawing.Size(66, 18);
            this.radLabelSourceFingerprint.TabIndex = 25;
            this.radLabelSourceFingerprint.Text = "Fingerprint:";
            // 
            // radLabelSourceFingerprintValue
            // 
            this.radLabelSourceFingerprintValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.radLabelSourceFingerprintValue.AutoSize = false;
            this.radLabelSourceFingerprintValue.Location = new System.Drawing.Point(100, 152);
            this.radLabelSourceFingerprintValue.Name = "radLabelSourceFingerprintValue";
            this.radLabelSourceFingerprintValue.Size = new System.Drawing.Size(330, 36);
            this.radLabelSourceFingerprintValue.TabIndex = 26;
            this.radLabelSourceFingerprintValue.Text = "Run test below to acquire fingerprint";
            this.radLabelSourceFingerprintValue.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.radLabelSourceFingerprintValue.TextChanged += new System.EventHandler(this.radLabelSourceFingerprintValue_TextChanged);
            // 
            // radButtonSourceTest
            // 
            this.radButtonSourceTest.Location = new System.Drawing.Point(100, 196);
            this.radButtonSourceTest.Name = "radButtonSourceTest";
            this.radButtonSourceTest.Size = new System.Drawing.Size(130, 24);
            this.radButtonSourceTest.TabIndex = 6;
            this.radButtonSourceTest.Text = "Test Connection";
            this.radButtonSourceTest.Click += new System.EventHandler(this.radButtonSourceTest_Click);
            // 
            // splitPanel4
            // 
            this.splitPanel4.Controls.Add(this.radGroupBoxDestination);
            this.splitPanel4.Location = new System.Drawing.Point(453, 0);
            this.splitPanel4.Name = "splitPanel4";
            this.splitPanel4.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.splitPanel4.Size = new System.Drawing.Size(449, 364);
            this.splitPanel4.TabIndex = 1;
            this.splitPanel4.TabStop = false;
            this.splitPanel4.Text = "splitPanel4";
            // 
            // radGroupBoxDestination
            // 
            this.radGroupBoxDestination.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBoxDestination.Controls.Add(this.radButtonDestTest);
            this.radGroupBoxDestination.Controls.Add(this.radLabelDestFingerprintValue);
            this.radGroupBoxDestination.Controls.Add(this.radLabelDestFingerprint);
            this.radGroupBoxDestination.Controls.Add(this.radTextBoxDestLocation);
            this.radGroupBoxDestination.Controls.Add(this.radLabelDestLocation);
            this.radGroupBoxDestination.Controls.Add(this.radButtonDestCreate);
            this.radGroupBoxDestination.Controls.Add(this.radDropDownListDestUser);
            this.radGroupBoxDestination.Controls.Add(this.radLabelDestUser);
            this.radGroupBoxDestination.Controls.Add(this.radSpinEditorDestPort);
            this.radGroupBoxDestination.Controls.Add(this.radLabelDestPort);
            this.radGroupBoxDestination.Controls.Add(this.radTextBoxDestHostName);
            this.radGroupBoxDestination.Controls.Add(this.radLabelDestHostName);
            this.radGroupBoxDestination.Controls.Add(this.radDropDownListDestType);
            this.radGroupBoxDestination.Controls.Add(this.radLabelDestType);
            this.radGroupBoxDestination.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radGroupBoxDestination.HeaderText = "Destination";
            this.radGroupBoxDestination.Location = new System.Drawing.Point(0, 0);
            this.radGroupBoxDestination.Name = "radGroupBoxDestination";
            this.radGroupBoxDestination.Size = new System.Drawing.Size(449, 364);
            this.radGroupBoxDestination.TabIndex = 0;
            this.radGroupBoxDestination.Text = "Destination";
            // 
            // radLabelDestType
            // 
            this.radLabelDestType.Location = new System.Drawing.Point(15, 32);
            this.radLabelDestType.Name = "radLabelDestType";
            this.radLabelDestType.Size = new System.Drawing.Size(32, 18);
            this.radLabelDestType.TabIndex = 20;
            this.radLabelDestType.Text = "Type:";
            // 
            // radDropDownListDestType
            // 
            this.radDropDownListDestType.Location = new System.Drawing.Point(100, 30);
            this.radDropDownListDestType.Name = "radDropDownListDestType";
            this.radDropDownListDestType.Size = new System.Drawing.Size(120, 20);
            this.radDropDownListDestType.TabIndex = 0;
            this.radDropDownListDestType.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.radDropDownListDestType_SelectedIndexChanged);
            // 
            // radLabelDestHostName
            // 
            this.radLabelDestHostName.Location = new System.Drawing.Point(15, 62);
            this.radLabelDestHostName.Name = "radLabelDestHostName";
            this.radLabelDestHostName.Size = new System.Drawing.Size(33, 18);
            this.radLabelDestHostName.TabIndex = 21;
            this.radLabelDestHostName.Text = "Host:";
            // 
            // radTextBoxDestHostName
            // 
            this.radTextBoxDestHostName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.radTextBoxDestHostName.Location = new System.Drawing.Point(100, 60);
            this.radTextBoxDestHostName.Name = "radTextBoxDestHostName";
            this.radTextBoxDestHostName.Size = new System.Drawing.Size(210, 20);
            this.radTextBoxDestHostName.TabIndex = 1;
            this.radTextBoxDestHostName.TextChanged += new System.EventHandler(this.radTextBoxDestHostName_TextChanged);
            // 
            // radLabelDestPort
            // 
            this.radLabelDestPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radLabelDestPort.Location = new System.Drawing.Point(320, 62);
            this.radLabelDestPort.Name = "radLabelDestPort";
            this.radLabelDestPort.Size = new System.Drawing.Size(30, 18);
            this.radLabelDestPort.TabIndex = 22;
            this.radLabelDestPort.Text = "Port:";
            // 
            // radSpinEditorDestPort
            // 
            this.radSpinEditorDestPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radSpinEditorDestPort.Location = new System.Drawing.Point(355, 60);
            this.radSpinEditorDestPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.radSpinEditorDestPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.radSpinEditorDestPort.Name = "radSpinEditorDestPort";
            this.radSpinEditorDestPort.Size = new System.Drawing.Size(75, 20);
            this.radSpinEditorDestPort.TabIndex = 2;
            this.radSpinEditorDestPort.Value = new decimal(new int[] {
            21,
            0,
            0,
            0});
            this.radSpinEditorDestPort.ValueChanged += new System.EventHandler(this.radSpinEditorDestPort_ValueChanged);
            // 
            // radLabelDestUser
            // 
            this.radLabelDestUser.Location = new System.Drawing.Point(15, 92);
            this.radLabelDestUser.Name = "radLabelDestUser";
            this.radLabelDestUser.Size = new System.Drawing.Size(31, 18);
            this.radLabelDestUser.TabIndex = 23;
            this.radLabelDestUser.Text = "User:";
            // 
            // radDropDownListDestUser
            // 
            this.radDropDownListDestUser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.radDropDownListDestUser.Location = new System.Drawing.Point(100, 90);
            this.radDropDownListDestUser.Name = "radDropDownListDestUser";
            this.radDropDownListDestUser.Size = new System.Drawing.Size(210, 20);
            this.radDropDownListDestUser.TabIndex = 3;
            this.radDropDownListDestUser.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.radDropDownListDestUser_SelectedIndexChanged);
            // 
            // radButtonDestCreate
            // 
            this.radButtonDestCreate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radButtonDestCreate.Location = new System.Drawing.Point(320, 88);
            this.radButtonDestCreate.Name = "radButtonDestCreate";
            this.radButtonDestCreate.Size = new System.Drawing.Size(110, 24);
            this.radButtonDestCreate.TabIndex = 4;
            this.radButtonDestCreate.Text = "Create User...";
            this.radButtonDestCreate.Click += new System.EventHandler(this.radButtonDestCreate_Click);
            // 
            // radLabelDestLocation
            // 
            this.radLabelDestLocation.Location = new System.Drawing.Point(15, 122);
            this.radLabelDestLocation.Name = "radLabelDestLocation";
            this.radLabelDestLocation.Size = new System.Drawing.Size(52, 18);
            this.radLabelDestLocation.TabIndex = 24;
            this.radLabelDestLocation.Text = "Location:";
            // 
            // radTextBoxDestLocation
            // 
            this.radTextBoxDestLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.radTextBoxDestLocation.Location = new System.Drawing.Point(100, 120);
            this.radTextBoxDestLocation.Name = "radTextBoxDestLocation";
            this.radTextBoxDestLocation.Size = new System.Drawing.Size(330, 20);
            this.radTextBoxDestLocation.TabIndex = 5;
            this.radTextBoxDestLocation.TextChanged += new System.EventHandler(this.radTextBoxDestLocation_TextChanged);
            // 
            // radLabelDestFingerprint
            // 
            this.radLabelDestFingerprint.Location = new System.Drawing.Point(15, 152);
            this.radLabelDestFingerprint.Name = "radLabelDestFingerprint";
            this.radLabelDestFingerprint.Size = new System.Drawing.Size(66, 18);
            this.radLabelDestFingerprint.TabIndex = 25;
            this.radLabelDestFingerprint.Text = "Fingerprint:";
            // 
            // radLabelDestFingerprintValue
            // 
            this.radLabelDestFingerprintValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.radLabelDestFingerprintValue.AutoSize = false;
            this.radLabelDestFingerprintValue.Location = new System.Drawing.Point(100, 152);
            this.radLabelDestFingerprintValue.Name = "radLabelDestFingerprintValue";
            this.radLabelDestFingerprintValue.Size = new System.Drawing.Size(330, 36);
            this.radLabelDestFingerprintValue.TabIndex = 26;
            this.radLabelDestFingerprintValue.Text = "Run test below to acquire fingerprint";
            this.radLabelDestFingerprintValue.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.radLabelDestFingerprintValue.TextChanged += new System.EventHandler(this.radLabelDestFingerprintValue_TextChanged);
            // 
            // radButtonDestTest
            // 
            this.radButtonDestTest.Location = new System.Drawing.Point(100, 196);
            this.radButtonDestTest.Name = "radButtonDestTest";
            this.radButtonDestTest.Size = new System.Drawing.Size(130, 24);
            this.radButtonDestTest.TabIndex = 6;
            this.radButtonDestTest.Text = "Test Connection";
            this.radButtonDestTest.Click += new System.EventHandler(this.radButtonDestTest_Click);
            // 
            // pageRules
            // 
            this.pageRules.Controls.Add(this.radTextBoxArchiveLocation);
            this.pageRules.Controls.Add(this.radLabelArchiveLocation);
            this.pageRules.Controls.Add(this.picArchive);
            this.pageRules.Controls.Add(this.radLabelJobActionDesc);
            this.pageRules.Controls.Add(this.radDropDownListCompletion);
            this.pageRules.Controls.Add(this.radLabelRuleSourceAction);
            this.pageRules.Controls.Add(this.radGroupBoxRuleSource);
            this.pageRules.ItemSize = new System.Drawing.SizeF(100F, 34F);
            this.pageRules.Location = new System.Drawing.Point(111, 10);
            this.pageRules.Name = "pageRules";
            this.pageRules.Size = new System.Drawing.Size(903, 364);
            this.pageRules.Text = "Rules";
            // 
            // radGroupBoxRuleSource
            // 
            this.radGroupBoxRuleSource.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBoxRuleSource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.radGroupBoxRuleSource.Controls.Add(this.radLabelMaxMB2);
            this.radGroupBoxRuleSource.Controls.Add(this.radSpinEditorMaxMB);
            this.radGroupBoxRuleSource.Controls.Add(this.radLabelMaxMB1);
            this.radGroupBoxRuleSource.Controls.Add(this.radTextBoxAllowedExtensions);
            this.radGroupBoxRuleSource.Controls.Add(this.radLabelExtensions);
            this.radGroupBoxRuleSource.Controls.Add(this.radTextBoxFileExclusion);
            this.radGroupBoxRuleSource.Controls.Add(this.radLabelFileExclusion);
            this.radGroupBoxRuleSource.Controls.Add(this.linkLabelGlobalExclusions);
            this.radGroupBoxRuleSource.Controls.Add(this.radTextBoxFolderExclusion);
            this.radGroupBoxRuleSource.Controls.Add(this.radCheckBoxRecurse);
            this.radGroupBoxRuleSource.HeaderText = "Source Files";
            this.radGroupBoxRuleSource.Location = new System.Drawing.Point(10, 10);
            this.radGroupBoxRuleSource.Name = "radGroupBoxRuleSource";
            this.radGroupBoxRuleSource.Size = new System.Drawing.Size(883, 160);
            this.radGroupBoxRuleSource.TabIndex = 0;
            this.radGroupBoxRuleSource.Text = "Source Files";
            // 
            // radCheckBoxRecurse
            // 
            this.radCheckBoxRecurse.Location = new System.Drawing.Point(15, 32);
            this.radCheckBoxRecurse.Name = "radCheckBoxRecurse";
            this.radCheckBoxRecurse.Size = new System.Drawing.Size(200, 18);
            this.radCheckBoxRecurse.TabIndex = 0;
            this.radCheckBoxRecurse.Text = "Include subfolders, excluding folders:";
            this.radCheckBoxRecurse.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBoxRecurse_ToggleStateChanged);
            // 
            // radTextBoxFolderExclusion
            // 
            this.radTextBoxFolderExclusion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.radTextBoxFolderExclusion.Location = new System.Drawing.Point(230, 30);
            this.radTextBoxFolderExclusion.Name = "radTextBoxFolderExclusion";
            this.radTextBoxFolderExclusion.NullText = "Folder names separated by |";
            this.radTextBoxFolderExclusion.Size = new System.Drawing.Size(500, 20);
            this.radTextBoxFolderExclusion.TabIndex = 1;
            this.radTextBoxFolderExclusion.TextChanged += new System.EventHandler(this.radTextBoxFolderExclusion_TextChanged);
            // 
            // linkLabelGlobalExclusions
            // 
            this.linkLabelGlobalExclusions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabelGlobalExclusions.AutoSize = true;
            this.linkLabelGlobalExclusions.Location = new System.Drawing.Point(745, 33);
            this.linkLabelGlobalExclusions.Name = "linkLabelGlobalExclusions";
            this.linkLabelGlobalExclusions.Size = new System.Drawing.Size(104, 13);
            this.linkLabelGlobalExclusions.TabIndex = 2;
            this.linkLabelGlobalExclusions.TabStop = true;
            this.linkLabelGlobalExclusions.Text = "0 Global Exclusions";
            this.linkLabelGlobalExclusions.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelGlobalExclusions_LinkClicked);
            // 
            // radLabelFileExclusion
            // 
            this.radLabelFileExclusion.Location = new System.Drawing.Point(15, 62);
            this.radLabelFileExclusion.Name = "radLabelFileExclusion";
            this.radLabelFileExclusion.Size = new System.Drawing.Size(82, 18);
            this.radLabelFileExclusion.TabIndex = 20;
            this.radLabelFileExclusion.Text = "Excluded files:";
            // 
            // radTextBoxFileExclusion
            // 
            this.radTextBoxFileExclusion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.radTextBoxFileExclusion.Location = new System.Drawing.Point(230, 60);
            this.radTextBoxFileExclusion.Name = "radTextBoxFileExclusion";
            this.radTextBoxFileExclusion.NullText = "File patterns separated by |, e.g. *.tmp|*.bak";
            this.radTextBoxFileExclusion.Size = new System.Drawing.Size(500, 20);
            this.radTextBoxFileExclusion.TabIndex = 3;
            this.radTextBoxFileExclusion.TextChanged += new System.EventHandler(this.radTextBoxFileExclusion_TextChanged);
            // 
            // radLabelExtensions
            // 
            this.radLabelExtensions.Location = new System.Drawing.Point(15, 92);
            this.radLabelExtensions.Name = "radLabelExtensions";
            this.radLabelExtensions.Size = new System.Drawing.Size(110, 18);
            this.radLabelExtensions.TabIndex = 21;
            this.radLabelExtensions.Text = "Allowed extensions:";
            // 
            // radTextBoxAllowedExtensions
            // 
            this.radTextBoxAllowedExtensions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.radTextBoxAllowedExtensions.Location = new System.Drawing.Point(230, 90);
            this.radTextBoxAllowedExtensions.Name = "radTextBoxAllowedExtensions";
            this.radTextBoxAllowedExtensions.NullText = "All extensions, or a list such as txt,csv";
            this.radTextBoxAllowedExtensions.Size = new System.Drawing.Size(500, 20);
            this.radTextBoxAllowedExtensions.TabIndex = 4;
            this.radTextBoxAllowedExtensions.TextChanged += new System.EventHandler(this.radTextBoxAllowedExtensions_TextChanged);
            // 
            // radLabelMaxMB1
            // 
            this.radLabelMaxMB1.Location = new System.Drawing.Point(15, 122);
            this.radLabelMaxMB1.Name = "radLabelMaxMB1";
            this.radLabelMaxMB1.Size = new System.Drawing.Size(150, 18);
            this.radLabelMaxMB1.TabIndex = 22;
            this.radLabelMaxMB1.Text = "Skip files larger than:";
            // 
            // radSpinEditorMaxMB
            // 
            this.radSpinEditorMaxMB.Location = new System.Drawing.Point(230, 120);
            this.radSpinEditorMaxMB.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.radSpinEditorMaxMB.Name = "radSpinEditorMaxMB";
            this.radSpinEditorMaxMB.Size = new System.Drawing.Size(90, 20);
            this.radSpinEditorMaxMB.TabIndex = 5;
            this.radSpinEditorMaxMB.ValueChanged += new System.EventHandler(this.radSpinEditorMaxMB_ValueChanged);
            // 
            // radLabelMaxMB2
            // 
            this.radLabelMaxMB2.Location = new System.Drawing.Point(326, 122);
            this.radLabelMaxMB2.Name = "radLabelMaxMB2";
            this.radLabelMaxMB2.Size = new System.Drawing.Size(120, 18);
            this.radLabelMaxMB2.TabIndex = 23;
            this.radLabelMaxMB2.Text = "MB (0 = no limit)";
            // 
            // radLabelRuleSourceAction
            // 
            this.radLabelRuleSourceAction.Location = new System.Drawing.Point(20, 187);
            this.radLabelRuleSourceAction.Name = "radLabelRuleSourceAction";
            this.radLabelRuleSourceAction.Size = new System.Drawing.Size(110, 18);
            this.radLabelRuleSourceAction.TabIndex = 10;
            this.radLabelRuleSourceAction.Text = "After transfer:";
            // 
            // radDropDownListCompletion
            // 
            this.radDropDownListCompletion.Location = new System.Drawing.Point(130, 185);
            this.radDropDownListCompletion.Name = "radDropDownListCompletion";
            this.radDropDownListCompletion.Size = new System.Drawing.Size(120, 20);
            this.radDropDownListCompletion.TabIndex = 1;
            this.radDropDownListCompletion.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.radDropDownListCompletion_SelectedIndexChanged);
            // 
            // radLabelJobActionDesc
            // 
            this.radLabelJobActionDesc.Location = new System.Drawing.Point(260, 187);
            this.radLabelJobActionDesc.Name = "radLabelJobActionDesc";
            this.radLabelJobActionDesc.Size = new System.Drawing.Size(420, 18);
            this.radLabelJobActionDesc.TabIndex = 11;
            this.radLabelJobActionDesc.Text = "The action applies to each source file after it transfers successfully.";
            // 
            // picArchive
            // 
            this.picArchive.Location = new System.Drawing.Point(20, 216);
            this.picArchive.Name = "picArchive";
            this.picArchive.Size = new System.Drawing.Size(20, 20);
            this.picArchive.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picArchive.TabIndex = 12;
            this.picArchive.TabStop = false;
            // 
            // radLabelArchiveLocation
            // 
            this.radLabelArchiveLocation.Location = new System.Drawing.Point(45, 218);
            this.radLabelArchiveLocation.Name = "radLabelArchiveLocation";
            this.radLabelArchiveLocation.Size = new System.Drawing.Size(96, 18);
            this.radLabelArchiveLocation.TabIndex = 13;
            this.radLabelArchiveLocation.Text = "Archive location:";
            // 
            // radTextBoxArchiveLocation
            // 
            this.radTextBoxArchiveLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.radTextBoxArchiveLocation.Location = new System.Drawing.Point(130, 216);
            this.radTextBoxArchiveLocation.Name = "radTextBoxArchiveLocation";
            this.radTextBoxArchiveLocation.NullText = "Folder that archived source files are moved to";
            this.radTextBoxArchiveLocation.Size = new System.Drawing.Size(500, 20);
            this.radTextBoxArchiveLocation.TabIndex = 2;
            this.radTextBoxArchiveLocation.TextChanged += new System.EventHandler(this.radTextBoxArchiveLocation_TextChanged);
            // 
            // pageSchedule
            // 
            this.pageSchedule.Controls.Add(this.radGroupBoxScheduleSummary);
            this.pageSchedule.Controls.Add(this.radGroupBoxDailyFreq);
            this.pageSchedule.Controls.Add(this.radGroupBoxFreq);
            this.pageSchedule.Controls.Add(this.radCheckBoxSchedulingEnable);
            this.pageSchedule.ItemSize = new System.Drawing.SizeF(100F, 34F);
            this.pageSchedule.Location = new System.Drawing.Point(111, 10);
            this.pageSchedule.Name = "pageSchedule";
            this.pageSchedule.Size = new System.Drawing.Size(903, 364);
            this.pageSchedule.Text = "Schedule";
            // 
            // radCheckBoxSchedulingEnable
            // 
            this.radCheckBoxSchedulingEnable.Location = new System.Drawing.Point(15, 12);
            this.radCheckBoxSchedulingEnable.Name = "radCheckBoxSchedulingEnable";
            this.radCheckBoxSchedulingEnable.Size = new System.Drawing.Size(150, 18);
            this.radCheckBoxSchedulingEnable.TabIndex = 0;
            this.radCheckBoxSchedulingEnable.Text = "Enable scheduling";
            this.radCheckBoxSchedulingEnable.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBoxSchedulingEnable_ToggleStateChanged);
            // 
            // radGroupBoxFreq
            // 
            this.radGroupBoxFreq.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBoxFreq.Controls.Add(this.radPanelMonthly);
            this.radGroupBoxFreq.Controls.Add(this.radPanelWeekly);
            this.radGroupBoxFreq.Controls.Add(this.radDropDownListOccurs);
            this.radGroupBoxFreq.Controls.Add(this.radLabelOccurs);
            this.radGroupBoxFreq.HeaderText = "Frequency";
            this.radGroupBoxFreq.Location = new System.Drawing.Point(10, 40);
            this.radGroupBoxFreq.Name = "radGroupBoxFreq";
            this.radGroupBoxFreq.Size = new System.Drawing.Size(430, 160);
            this.radGroupBoxFreq.TabIndex = 1;
            this.radGroupBoxFreq.Text = "Frequency";
            // 
            // radLabelOccurs
            // 
            this.radLabelOccurs.Location = new System.Drawing.Point(15, 32);
            this.radLabelOccurs.Name = "radLabelOccurs";
            this.radLabelOccurs.Size = new System.Drawing.Size(45, 18);
            this.radLabelOccurs.TabIndex = 10;
            this.radLabelOccurs.Text = "Occurs:";
            // 
            // radDropDownListOccurs
            // 
            this.radDropDownListOccurs.Location = new System.Drawing.Point(80, 30);
            this.radDropDownListOccurs.Name = "radDropDownListOccurs";
            this.radDropDownListOccurs.Size = new System.Drawing.Size(120, 20);
            this.radDropDownListOccurs.TabIndex = 0;
            this.radDropDownListOccurs.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.radDropDownListOccurs_SelectedIndexChanged);
            // 
            // radPanelWeekly
            // 
            this.radPanelWeekly.Controls.Add(this.radCheckBoxSun);
            this.radPanelWeekly.Controls.Add(this.radCheckBoxSat);
            this.radPanelWeekly.Controls.Add(this.radCheckBoxFri);
            this.radPanelWeekly.Controls.Add(this.radCheckBoxThurs);
            this.radPanelWeekly.Controls.Add(this.radCheckBoxWeds);
            this.radPanelWeekly.Controls.Add(this.radCheckBoxTues);
            this.radPanelWeekly.Controls.Add(this.radCheckBoxMon);
            this.radPanelWeekly.Location = new System.Drawing.Point(10, 62);
            this.radPanelWeekly.Name = "radPanelWeekly";
            this.radPanelWeekly.Size = new System.Drawing.Size(410, 88);
            this.radPanelWeekly.TabIndex = 1;
            // 
            // radCheckBoxMon
            // 
            this.radCheckBoxMon.Location = new System.Drawing.Point(10, 10);
            this.radCheckBoxMon.Name = "radCheckBoxMon";
            this.radCheckBoxMon.Size = new System.Drawing.Size(90, 18);
            this.radCheckBoxMon.TabIndex = 0;
            this.radCheckBoxMon.Text = "Monday";
            this.radCheckBoxMon.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBoxMon_ToggleStateChanged);
            // 
            // radCheckBoxTues
            // 
            this.radCheckBoxTues.Location = new System.Drawing.Point(110, 10);
            this.radCheckBoxTues.Name = "radCheckBoxTues";
            this.radCheckBoxTues.Size = new System.Drawing.Size(90, 18);
            this.radCheckBoxTues.TabIndex = 1;
            this.radCheckBoxTues.Text = "Tuesday";
            this.radCheckBoxTues.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBoxTues_ToggleStateChanged);
            // 
            // radCheckBoxWeds
            // 
            this.radCheckBoxWeds.Location = new System.Drawing.Point(210, 10);
            this.radCheckBoxWeds.Name = "radCheckBoxWeds";
            this.radCheckBoxWeds.Size = new System.Drawing.Size(90, 18);
            this.radCheckBoxWeds.TabIndex = 2;
            this.radCheckBoxWeds.Text = "Wednesday";
            this.radCheckBoxWeds.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBoxWeds_ToggleStateChanged);
            // 
            // radCheckBoxThurs
            // 
            this.radCheckBoxThurs.Location = new System.Drawing.Point(310, 10);
            this.radCheckBoxThurs.Name = "radCheckBoxThurs";
            this.radCheckBoxThurs.Size = new System.Drawing.Size(90, 18);
            this.radCheckBoxThurs.TabIndex = 3;
            this.radCheckBoxThurs.Text = "Thursday";
            this.radCheckBoxThurs.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBoxThurs_ToggleStateChanged);
            // 
            // radCheckBoxFri
            // 
            this.radCheckBoxFri.Location = new System.Drawing.Point(10, 38);
            this.radCheckBoxFri.Name = "radCheckBoxFri";
            this.radCheckBoxFri.Size = new System.Drawing.Size(90, 18);
            this.radCheckBoxFri.TabIndex = 4;
            this.radCheckBoxFri.Text = "Friday";
            this.radCheckBoxFri.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBoxFri_ToggleStateChanged);
            // 
            // radCheckBoxSat
            // 
            this.radCheckBoxSat.Location = new System.Drawing.Point(110, 38);
            this.radCheckBoxSat.Name = "radCheckBoxSat";
            this.radCheckBoxSat.Size = new System.Drawing.Size(90, 18);
            this.radCheckBoxSat.TabIndex = 5;
            this.radCheckBoxSat.Text = "Saturday";
            this.radCheckBoxSat.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBoxSat_ToggleStateChanged);
            // 
            // radCheckBoxSun
            // 
            this.radCheckBoxSun.Location = new System.Drawing.Point(210, 38);
            this.radCheckBoxSun.Name = "radCheckBoxSun";
            this.radCheckBoxSun.Size = new System.Drawing.Size(90, 18);
            this.radCheckBoxSun.TabIndex = 6;
            this.radCheckBoxSun.Text = "Sunday";
            this.radCheckBoxSun.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBoxSun_ToggleStateChanged);
            // 
            // radPanelMonthly
            // 
            this.radPanelMonthly.Controls.Add(this.radLabelMonthDesc);
            this.radPanelMonthly.Controls.Add(this.radSpinEditorMonthDay);
            this.radPanelMonthly.Controls.Add(this.radRadioButtonMonthDay);
            this.radPanelMonthly.Controls.Add(this.radRadioButtonLast);
            this.radPanelMonthly.Controls.Add(this.radRadioButtonFirst);
            this.radPanelMonthly.Location = new System.Drawing.Point(10, 62);
            this.radPanelMonthly.Name = "radPanelMonthly";
            this.radPanelMonthly.Size = new System.Drawing.Size(410, 88);
            this.radPanelMonthly.TabIndex = 2;
            this.radPanelMonthly.Visible = false;
            // 
            // radRadioButtonFirst
            // 
            this.radRadioButtonFirst.Location = new System.Drawing.Point(10, 8);
            this.radRadioButtonFirst.Name = "radRadioButtonFirst";
            this.radRadioButtonFirst.Size = new System.Drawing.Size(160, 18);
            this.radRadioButtonFirst.TabIndex = 0;
            this.radRadioButtonFirst.Text = "First day of the month";
            this.radRadioButtonFirst.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.SchedulingInfoMonthly_ToggleStateChanged);
            // 
            // radRadioButtonLast
            // 
            this.radRadioButtonLast.Location = new System.Drawing.Point(10, 34);
            this.radRadioButtonLast.Name = "radRadioButtonLast";
            this.radRadioButtonLast.Size = new System.Drawing.Size(160, 18);
            this.radRadioButtonLast.TabIndex = 1;
            this.radRadioButtonLast.Text = "Last day of the month";
            this.radRadioButtonLast.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.SchedulingInfoMonthly_ToggleStateChanged);
            // 
            // radRadioButtonMonthDay
            // 
            this.radRadioButtonMonthDay.Location = new System.Drawing.Point(10, 60);
            this.radRadioButtonMonthDay.Name = "radRadioButtonMonthDay";
            this.radRadioButtonMonthDay.Size = new System.Drawing.Size(45, 18);
            this.radRadioButtonMonthDay.TabIndex = 2;
            this.radRadioButtonMonthDay.Text = "Day";
            this.radRadioButtonMonthDay.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.SchedulingInfoMonthly_ToggleStateChanged);
            // 
            // radSpinEditorMonthDay
            // 
            this.radSpinEditorMonthDay.Location = new System.Drawing.Point(60, 59);
            this.radSpinEditorMonthDay.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.radSpinEditorMonthDay.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.radSpinEditorMonthDay.Name = "radSpinEditorMonthDay";
            this.radSpinEditorMonthDay.Size = new System.Drawing.Size(55, 20);
            this.radSpinEditorMonthDay.TabIndex = 3;
            this.radSpinEditorMonthDay.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.radSpinEditorMonthDay.ValueChanged += new System.EventHandler(this.radSpinEditorMonthDay_ValueChanged);
            // 
            // radLabelMonthDesc
            // 
            this.radLabelMonthDesc.Location = new System.Drawing.Point(122, 61);
            this.radLabelMonthDesc.Name = "radLabelMonthDesc";
            this.radLabelMonthDesc.Size = new System.Drawing.Size(80, 18);
            this.radLabelMonthDesc.TabIndex = 10;
            this.radLabelMonthDesc.Text = "of the month";
            // 
            // radGroupBoxDailyFreq
            // 
            this.radGroupBoxDailyFreq.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBoxDailyFreq.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.radGroupBoxDailyFreq.Controls.Add(this.radLabelDailyFrequencyPlural);
            this.radGroupBoxDailyFreq.Controls.Add(this.radDropDownListDailyInterval);
            this.radGroupBoxDailyFreq.Controls.Add(this.radSpinEditorDailyInterval);
            this.radGroupBoxDailyFreq.Controls.Add(this.radRadioButtonDailyEvery);
            this.radGroupBoxDailyFreq.Controls.Add(this.radDateTimePickerDaily);
            this.radGroupBoxDailyFreq.Controls.Add(this.radRadioButtonDailyOnce);
            this.radGroupBoxDailyFreq.HeaderText = "Daily Frequency";
            this.radGroupBoxDailyFreq.Location = new System.Drawing.Point(450, 40);
            this.radGroupBoxDailyFreq.Name = "radGroupBoxDailyFreq";
            this.radGroupBoxDailyFreq.Size = new System.Drawing.Size(443, 160);
            this.radGroupBoxDailyFreq.TabIndex = 2;
            this.radGroupBoxDailyFreq.Text = "Daily Frequency";
            // 
            // radRadioButtonDailyOnce
            // 
            this.radRadioButtonDailyOnce.Location = new System.Drawing.Point(15, 32);
            this.radRadioButtonDailyOnce.Name = "radRadioButtonDailyOnce";
            this.radRadioButtonDailyOnce.Size = new System.Drawing.Size(110, 18);
            this.radRadioButtonDailyOnce.TabIndex = 0;
            this.radRadioButtonDailyOnce.Text = "Occurs once at";
            this.radRadioButtonDailyOnce.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.SchedulingInfoDaily_ToggleStateChanged);
            // 
            // radDateTimePickerDaily
            // 
            this.radDateTimePickerDaily.CustomFormat = "HH:mm";
            this.radDateTimePickerDaily.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.radDateTimePickerDaily.Location = new System.Drawing.Point(135, 30);
            this.radDateTimePickerDaily.Name = "radDateTimePickerDaily";
            this.radDateTimePickerDaily.ShowUpDown = true;
            this.radDateTimePickerDaily.Size = new System.Drawing.Size(90, 20);
            this.radDateTimePickerDaily.TabIndex = 1;
            this.radDateTimePickerDaily.ValueChanged += new System.EventHandler(this.radDateTimePickerDaily_ValueChanged);
            // 
            // radRadioButtonDailyEvery
            // 
            this.radRadioButtonDailyEvery.Location = new System.Drawing.Point(15, 64);
            this.radRadioButtonDailyEvery.Name = "radRadioButtonDailyEvery";
            this.radRadioButtonDailyEvery.Size = new System.Drawing.Size(110, 18);
            this.radRadioButtonDailyEvery.TabIndex = 2;
            this.radRadioButtonDailyEvery.Text = "Occurs every";
            this.radRadioButtonDailyEvery.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.SchedulingInfoDaily_ToggleStateChanged);
            // 
            // radSpinEditorDailyInterval
            // 
            this.radSpinEditorDailyInterval.Location = new System.Drawing.Point(135, 62);
            this.radSpinEditorDailyInterval.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.radSpinEditorDailyInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.radSpinEditorDailyInterval.Name = "radSpinEditorDailyInterval";
            this.radSpinEditorDailyInterval.Size = new System.Drawing.Size(55, 20);
            this.radSpinEditorDailyInterval.TabIndex = 3;
            this.radSpinEditorDailyInterval.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.radSpinEditorDailyInterval.ValueChanged += new System.EventHandler(this.radSpinEditorDailyInterval_ValueChanged);
            // 
            // radDropDownListDailyInterval
            // 
            this.radDropDownListDailyInterval.Location = new System.Drawing.Point(195, 62);
            this.radDropDownListDailyInterval.Name = "radDropDownListDailyInterval";
            this.radDropDownListDailyInterval.Size = new System.Drawing.Size(90, 20);
            this.radDropDownListDailyInterval.TabIndex = 4;
            this.radDropDownListDailyInterval.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.radDropDownListDailyInterval_SelectedIndexChanged);
            // 
            // radLabelDailyFrequencyPlural
            // 
            this.radLabelDailyFrequencyPlural.Location = new System.Drawing.Point(290, 64);
            this.radLabelDailyFrequencyPlural.Name = "radLabelDailyFrequencyPlural";
            this.radLabelDailyFrequencyPlural.Size = new System.Drawing.Size(20, 18);
            this.radLabelDailyFrequencyPlural.TabIndex = 10;
            this.radLabelDailyFrequencyPlural.Text = "(s)";
            // 
            // radGroupBoxScheduleSummary
            // 
            this.radGroupBoxScheduleSummary.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBoxScheduleSummary.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.radGroupBoxScheduleSummary.Controls.Add(this.radLabelScheduleSummary);
            this.radGroupBoxScheduleSummary.HeaderText = "Summary";
            this.radGroupBoxScheduleSummary.Location = new System.Drawing.Point(10, 210);
            this.radGroupBoxScheduleSummary.Name = "radGroupBoxScheduleSummary";
            this.radGroupBoxScheduleSummary.Size = new System.Drawing.Size(883, 80);
            this.radGroupBoxScheduleSummary.TabIndex = 3;
            this.radGroupBoxScheduleSummary.Text = "Summary";
            // 
            // radLabelScheduleSummary
            // 
            this.radLabelScheduleSummary.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.radLabelScheduleSummary.AutoSize = false;
            this.radLabelScheduleSummary.Location = new System.Drawing.Point(15, 25);
            this.radLabelScheduleSummary.Name = "radLabelScheduleSummary";
            this.radLabelScheduleSummary.Size = new System.Drawing.Size(853, 45);
            this.radLabelScheduleSummary.TabIndex = 0;
            this.radLabelScheduleSummary.Text = "";
            this.radLabelScheduleSummary.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            // 
            // pageCompression
            // 
            this.pageCompression.Controls.Add(this.radPanelCompression);
            this.pageCompression.Controls.Add(this.radCheckBoxCompressionEnable);
            this.pageCompression.ItemSize = new System.Drawing.SizeF(100F, 34F);
            this.pageCompression.Location = new System.Drawing.Point(111, 10);
            this.pageCompression.Name = "pageCompression";
            this.pageCompression.Size = new System.Drawing.Size(903, 364);
            this.pageCompression.Text = "Compression";
            // 
            // radCheckBoxCompressionEnable
            // 
            this.radCheckBoxCompressionEnable.Location = new System.Drawing.Point(15, 12);
            this.radCheckBoxCompressionEnable.Name = "radCheckBoxCompressionEnable";
            this.radCheckBoxCompressionEnable.Size = new System.Drawing.Size(220, 18);
            this.radCheckBoxCompressionEnable.TabIndex = 0;
            this.radCheckBoxCompressionEnable.Text = "Compress files before transfer";
            this.radCheckBoxCompressionEnable.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBoxCompressionEnable_ToggleStateChanged);
            // 
            // radPanelCompression
            // 
            this.radPanelCompression.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.radPanelCompression.Controls.Add(this.radGroupBoxCompressionInfo);
            this.radPanelCompression.Location = new System.Drawing.Point(10, 38);
            this.radPanelCompression.Name = "radPanelCompression";
            this.radPanelCompression.Size = new System.Drawing.Size(883, 318);
            this.radPanelCompression.TabIndex = 1;
            // 
            // radGroupBoxCompressionInfo
            // 
            this.radGroupBoxCompressionInfo.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBoxCompressionInfo.Controls.Add(this.radLabelZipExampleText);
            this.radGroupBoxCompressionInfo.Controls.Add(this.radLabelZipExample);
            this.radGroupBoxCompressionInfo.Controls.Add(this.radLabelZipInfo);
            this.radGroupBoxCompressionInfo.Controls.Add(this.picZipInfo);
            this.radGroupBoxCompressionInfo.Controls.Add(this.radGridViewZipNaming);
            this.radGroupBoxCompressionInfo.Controls.Add(this.radLabelZipNaming);
            this.radGroupBoxCompressionInfo.Controls.Add(this.radCheckBoxShowPassword);
            this.radGroupBoxCompressionInfo.Controls.Add(this.radTextBoxCompressionPassword);
            this.radGroupBoxCompressionInfo.Controls.Add(this.radLabelCompressionPassword);
            this.radGroupBoxCompressionInfo.Controls.Add(this.radCheckBoxEmptyFiles);
            this.radGroupBoxCompressionInfo.Controls.Add(this.radCheckBoxKeepFolders);
            this.radGroupBoxCompressionInfo.Controls.Add(this.radSpinEditorZipCount);
            this.radGroupBoxCompressionInfo.Controls.Add(this.radLabelZipCount);
            this.radGroupBoxCompressionInfo.Controls.Add(this.radDropDownListCompression);
            this.radGroupBoxCompressionInfo.Controls.Add(this.radLabelCompression);
            this.radGroupBoxCompressionInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radGroupBoxCompressionInfo.HeaderText = "Packages";
            this.radGroupBoxCompressionInfo.Location = new System.Drawing.Point(0, 0);
            this.radGroupBoxCompressionInfo.Name = "radGroupBoxCompressionInfo";
            this.radGroupBoxCompressionInfo.Size = new System.Drawing.Size(883, 318);
            this.radGroupBoxCompressionInfo.TabIndex = 0;
            this.radGroupBoxCompressionInfo.Text = "Packages";
            // 
            // radLabelCompression
            // 
            this.radLabelCompression.Location = new System.Drawing.Point(15, 32);
            this.radLabelCompression.Name = "radLabelCompression";
            this.radLabelCompression.Size = new System.Drawing.Size(100, 18);
            this.radLabelCompression.TabIndex = 20;
            this.radLabelCompression.Text = "Compression type:";
            // 
            // radDropDownListCompression
            // 
            this.radDropDownListCompression.Location = new System.Drawing.Point(140, 30);
            this.radDropDownListCompression.Name = "radDropDownListCompression";
            this.radDropDownListCompression.Size = new System.Drawing.Size(120, 20);
            this.radDropDownListCompression.TabIndex = 0;
            this.radDropDownListCompression.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.radDropDownListCompression_SelectedIndexChanged);
            // 
            // radLabelZipCount
            // 
            this.radLabelZipCount.Location = new System.Drawing.Point(100, 62);
            this.radLabelZipCount.Name = "radLabelZipCount";
            this.radLabelZipCount.Size = new System.Drawing.Size(250, 18);
            this.radLabelZipCount.TabIndex = 21;
            this.radLabelZipCount.Text = "All files in one Zip package.";
            // 
            // radSpinEditorZipCount
            // 
            this.radSpinEditorZipCount.Location = new System.Drawing.Point(15, 60);
            this.radSpinEditorZipCount.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.radSpinEditorZipCount.Name = "radSpinEditorZipCount";
            this.radSpinEditorZipCount.Size = new System.Drawing.Size(80, 20);
            this.radSpinEditorZipCount.TabIndex = 1;
            this.radSpinEditorZipCount.ValueChanged += new System.EventHandler(this.radSpinEditorZipCount_ValueChanged);
            // 
            // radCheckBoxKeepFolders
            // 
            this.radCheckBoxKeepFolders.Location = new System.Drawing.Point(15, 92);
            this.radCheckBoxKeepFolders.Name = "radCheckBoxKeepFolders";
            this.radCheckBoxKeepFolders.Size = new System.Drawing.Size(200, 18);
            this.radCheckBoxKeepFolders.TabIndex = 2;
            this.radCheckBoxKeepFolders.Text = "Keep folder structure";
            this.radCheckBoxKeepFolders.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBoxKeepFolders_ToggleStateChanged);
            // 
            // radCheckBoxEmptyFiles
            // 
            this.radCheckBoxEmptyFiles.Location = new System.Drawing.Point(15, 118);
            this.radCheckBoxEmptyFiles.Name = "radCheckBoxEmptyFiles";
            this.radCheckBoxEmptyFiles.Size = new System.Drawing.Size(200, 18);
            this.radCheckBoxEmptyFiles.TabIndex = 3;
            this.radCheckBoxEmptyFiles.Text = "Exclude empty files";
            this.radCheckBoxEmptyFiles.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBoxEmptyFiles_ToggleStateChanged);
            // 
            // radLabelCompressionPassword
            // 
            this.radLabelCompressionPassword.Location = new System.Drawing.Point(15, 150);
            this.radLabelCompressionPassword.Name = "radLabelCompressionPassword";
            this.radLabelCompressionPassword.Size = new System.Drawing.Size(60, 18);
            this.radLabelCompressionPassword.TabIndex = 22;
            this.radLabelCompressionPassword.Text = "Password:";
            // 
            // radTextBoxCompressionPassword
            // 
            this.radTextBoxCompressionPassword.Location = new System.Drawing.Point(140, 148);
            this.radTextBoxCompressionPassword.Name = "radTextBoxCompressionPassword";
            this.radTextBoxCompressionPassword.PasswordChar = '*';
            this.radTextBoxCompressionPassword.Size = new System.Drawing.Size(160, 20);
            this.radTextBoxCompressionPassword.TabIndex = 4;
            this.radTextBoxCompressionPassword.TextChanged += new System.EventHandler(this.radTextBoxCompressionPassword_TextChanged);
            // 
            // radCheckBoxShowPassword
            // 
            this.radCheckBoxShowPassword.Location = new System.Drawing.Point(310, 150);
            this.radCheckBoxShowPassword.Name = "radCheckBoxShowPassword";
            this.radCheckBoxShowPassword.Size = new System.Drawing.Size(60, 18);
            this.radCheckBoxShowPassword.TabIndex = 5;
            this.radCheckBoxShowPassword.Text = "Show";
            this.radCheckBoxShowPassword.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBoxShowPassword_ToggleStateChanged);
            // 
            // radLabelZipNaming
            // 
            this.radLabelZipNaming.Location = new System.Drawing.Point(400, 32);
            this.radLabelZipNaming.Name = "radLabelZipNaming";
            this.radLabelZipNaming.Size = new System.Drawing.Size(150, 18);
            this.radLabelZipNaming.TabIndex = 23;
            this.radLabelZipNaming.Text = "Package file name parts:";
            // 
            // radGridViewZipNaming
            // 
            this.radGridViewZipNaming.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.radGridViewZipNaming.Location = new System.Drawing.Point(400, 52);
            // 
            // 
            // 
            this.radGridViewZipNaming.MasterTemplate.AllowAddNewRow = true;
            this.radGridViewZipNaming.MasterTemplate.AllowColumnChooser = false;
            this.radGridViewZipNaming.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.radGridViewZipNaming.MasterTemplate.AllowColumnReorder = false;
            this.radGridViewZipNaming.MasterTemplate.AllowDeleteRow = false;
            this.radGridViewZipNaming.MasterTemplate.AllowDragToGroup = false;
            this.radGridViewZipNaming.MasterTemplate.AllowRowResize = false;
            this.radGridViewZipNaming.MasterTemplate.AllowRowReorder = true;
            this.radGridViewZipNaming.MasterTemplate.AutoGenerateColumns = false;
            this.radGridViewZipNaming.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            gridViewImageColumn2.AllowFiltering = false;
            gridViewImageColumn2.AllowHide = false;
            gridViewImageColumn2.AllowReorder = false;
            gridViewImageColumn2.AllowResize = false;
            gridViewImageColumn2.AllowSort = false;
            gridViewImageColumn2.FieldName = "Image";
            gridViewImageColumn2.HeaderText = "";
            gridViewImageColumn2.MaxWidth = 25;
            gridViewImageColumn2.MinWidth = 25;
            gridViewImageColumn2.Name = "Image";
            gridViewImageColumn2.Width = 25;
            gridViewTextBoxColumn5.FieldName = "Id";
            gridViewTextBoxColumn5.HeaderText = "Id";
            gridViewTextBoxColumn5.IsVisible = false;
            gridViewTextBoxColumn5.Name = "Id";
            gridViewComboBoxColumn1.FieldName = "PartType";
            gridViewComboBoxColumn1.HeaderText = "Part";
            gridViewComboBoxColumn1.Name = "PartType";
            gridViewComboBoxColumn1.Width = 130;
            gridViewTextBoxColumn6.FieldName = "Value";
            gridViewTextBoxColumn6.HeaderText = "Value";
            gridViewTextBoxColumn6.Name = "Value";
            gridViewTextBoxColumn6.Width = 250;
            gridViewTextBoxColumn7.FieldName = "SortOrder";
            gridViewTextBoxColumn7.HeaderText = "Sort Order";
            gridViewTextBoxColumn7.IsVisible = false;
            gridViewTextBoxColumn7.Name = "SortOrder";
            this.radGridViewZipNaming.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewImageColumn2,
            gridViewTextBoxColumn5,
            gridViewComboBoxColumn1,
            gridViewTextBoxColumn6,
            gridViewTextBoxColumn7});
            this.radGridViewZipNaming.MasterTemplate.EnableGrouping = false;
            this.radGridViewZipNaming.MasterTemplate.EnableSorting = false;
            this.radGridViewZipNaming.MasterTemplate.ShowFilteringRow = false;
            this.radGridViewZipNaming.Name = "radGridViewZipNaming";
            this.radGridViewZipNaming.ShowCellErrors = false;
            this.radGridViewZipNaming.ShowGroupPanel = false;
            this.radGridViewZipNaming.ShowRowErrors = false;
            this.radGridViewZipNaming.Size = new System.Drawing.Size(468, 164);
            this.radGridViewZipNaming.TabIndex = 6;
            this.radGridViewZipNaming.RowFormatting += new Telerik.WinControls.UI.RowFormattingEventHandler(this.radGridViewZipNaming_RowFormatting);
            this.radGridViewZipNaming.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.radGridViewZipNaming_CellFormatting);
            this.radGridViewZipNaming.CellBeginEdit += new Telerik.WinControls.UI.GridViewCellCancelEventHandler(this.radGridViewZipNaming_CellBeginEdit);
            this.radGridViewZipNaming.CellValueChanged += new Telerik.WinControls.UI.GridViewCellEventHandler(this.radGridViewZipNaming_CellValueChanged);
            this.radGridViewZipNaming.ValueChanged += new System.EventHandler(this.radGridViewZipNaming_ValueChanged);
            this.radGridViewZipNaming.CurrentRowChanged += new Telerik.WinControls.UI.CurrentRowChangedEventHandler(this.radGridViewZipNaming_CurrentRowChanged);
            this.radGridViewZipNaming.RowsChanged += new Telerik.WinControls.UI.GridViewCollectionChangedEventHandler(this.radGridViewZipNaming_RowsChanged);
            this.radGridViewZipNaming.UserAddingRow += new Telerik.WinControls.UI.GridViewRowCancelEventHandler(this.radGridViewZipNaming_UserAddingRow);
            this.radGridViewZipNaming.ContextMenuOpening += new Telerik.WinControls.UI.ContextMenuOpeningEventHandler(this.radGridViewZipNaming_ContextMenuOpening);
            // 
            // picZipInfo
            // 
            this.picZipInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.picZipInfo.Location = new System.Drawing.Point(400, 222);
            this.picZipInfo.Name = "picZipInfo";
            this.picZipInfo.Size = new System.Drawing.Size(28, 28);
            this.picZipInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picZipInfo.TabIndex = 24;
            this.picZipInfo.TabStop = false;
            this.picZipInfo.Visible = false;
            // 
            // radLabelZipInfo
            // 
            this.radLabelZipInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.radLabelZipInfo.AutoSize = false;
            this.radLabelZipInfo.Location = new System.Drawing.Point(434, 222);
            this.radLabelZipInfo.Name = "radLabelZipInfo";
            this.radLabelZipInfo.Size = new System.Drawing.Size(434, 44);
            this.radLabelZipInfo.TabIndex = 25;
            this.radLabelZipInfo.Text = "";
            this.radLabelZipInfo.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.radLabelZipInfo.Visible = false;
            // 
            // radLabelZipExample
            // 
            this.radLabelZipExample.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.radLabelZipExample.Location = new System.Drawing.Point(400, 278);
            this.radLabelZipExample.Name = "radLabelZipExample";
            this.radLabelZipExample.Size = new System.Drawing.Size(55, 18);
            this.radLabelZipExample.TabIndex = 26;
            this.radLabelZipExample.Text = "Example:";
            // 
            // radLabelZipExampleText
            // 
            this.radLabelZipExampleText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.radLabelZipExampleText.AutoSize = false;
            this.radLabelZipExampleText.Location = new System.Drawing.Point(460, 278);
            this.radLabelZipExampleText.Name = "radLabelZipExampleText";
            this.radLabelZipExampleText.Size = new System.Drawing.Size(408, 18);
            this.radLabelZipExampleText.TabIndex = 27;
            this.radLabelZipExampleText.Text = "";
            // 
            // pageLogging
            // 
            this.pageLogging.Controls.Add(this.radPanelLogging);
            this.pageLogging.Controls.Add(this.radCheckBoxLoggingEnable);
            this.pageLogging.ItemSize = new System.Drawing.SizeF(100F, 34F);
            this.pageLogging.Location = new System.Drawing.Point(111, 10);
            this.pageLogging.Name = "pageLogging";
            this.pageLogging.Size = new System.Drawing.Size(903, 364);
            this.pageLogging.Text = "Logging";
            // 
            // radCheckBoxLoggingEnable
            // 
            this.radCheckBoxLoggingEnable.Location = new System.Drawing.Point(15, 12);
            this.radCheckBoxLoggingEnable.Name = "radCheckBoxLoggingEnable";
            this.radCheckBoxLoggingEnable.Size = new System.Drawing.Size(150, 18);
            this.radCheckBoxLoggingEnable.TabIndex = 0;
            this.radCheckBoxLoggingEnable.Text = "Enable job logging";
            this.radCheckBoxLoggingEnable.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBoxLoggingEnable_ToggleStateChanged);
            // 
            // radPanelLogging
            // 
            this.radPanelLogging.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.radPanelLogging.Controls.Add(this.radGroupBoxLogging);
            this.radPanelLogging.Location = new System.Drawing.Point(10, 38);
            this.radPanelLogging.Name = "radPanelLogging";
            this.radPanelLogging.Size = new System.Drawing.Size(883, 220);
            this.radPanelLogging.TabIndex = 1;
            // 
            // radGroupBoxLogging
            // 
            this.radGroupBoxLogging.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBoxLogging.Controls.Add(this.radGroupBox1);
            this.radGroupBoxLogging.Controls.Add(this.radCheckBoxLoggingPercent);
            this.radGroupBoxLogging.Controls.Add(this.radTextBoxLoggingLocation);
            this.radGroupBoxLogging.Controls.Add(this.radLabelLoggingLocation);
            this.radGroupBoxLogging.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radGroupBoxLogging.HeaderText = "Log File";
            this.radGroupBoxLogging.Location = new System.Drawing.Point(0, 0);
            this.radGroupBoxLogging.Name = "radGroupBoxLogging";
            this.radGroupBoxLogging.Size = new System.Drawing.Size(883, 220);
            this.radGroupBoxLogging.TabIndex = 0;
            this.radGroupBoxLogging.Text = "Log File";
            // 
            // radLabelLoggingLocation
            // 
            this.radLabelLoggingLocation.Location = new System.Drawing.Point(15, 32);
            this.radLabelLoggingLocation.Name = "radLabelLoggingLocation";
            this.radLabelLoggingLocation.Size = new System.Drawing.Size(100, 18);
            this.radLabelLoggingLocation.TabIndex = 20;
            this.radLabelLoggingLocation.Text = "Log file location:";
            // 
            // radTextBoxLoggingLocation
            // 
            this.radTextBoxLoggingLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.radTextBoxLoggingLocation.Location = new System.Drawing.Point(130, 30);
            this.radTextBoxLoggingLocation.Name = "radTextBoxLoggingLocation";
            this.radTextBoxLoggingLocation.Size = new System.Drawing.Size(500, 20);
            this.radTextBoxLoggingLocation.TabIndex = 0;
            this.radTextBoxLoggingLocation.TextChanged += new System.EventHandler(this.radTextBoxLoggingLocation_TextChanged);
            // 
            // radCheckBoxLoggingPercent
            // 
            this.radCheckBoxLoggingPercent.Location = new System.Drawing.Point(130, 58);
            this.radCheckBoxLoggingPercent.Name = "radCheckBoxLoggingPercent";
            this.radCheckBoxLoggingPercent.Size = new System.Drawing.Size(220, 18);
            this.radCheckBoxLoggingPercent.TabIndex = 1;
            this.radCheckBoxLoggingPercent.Text = "Log file transfer percentage";
            this.radCheckBoxLoggingPercent.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBoxLoggingPercent_ToggleStateChanged);
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.radGroupBox1.Controls.Add(this.radTextBoxLoggingSmtp);
            this.radGroupBox1.Controls.Add(this.radLabelLoggingSmtp);
            this.radGroupBox1.Controls.Add(this.radTextBoxLoggingEmail);
            this.radGroupBox1.Controls.Add(this.radLabelLoggingEmail);
            this.radGroupBox1.HeaderText = "E-mail Notification";
            this.radGroupBox1.Location = new System.Drawing.Point(15, 90);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Size = new System.Drawing.Size(615, 100);
            this.radGroupBox1.TabIndex = 2;
            this.radGroupBox1.Text = "E-mail Notification";
            // 
            // radLabelLoggingEmail
            // 
            this.radLabelLoggingEmail.Location = new System.Drawing.Point(15, 32);
            this.radLabelLoggingEmail.Name = "radLabelLoggingEmail";
            this.radLabelLoggingEmail.Size = new System.Drawing.Size(45, 18);
            this.radLabelLoggingEmail.TabIndex = 20;
            this.radLabelLoggingEmail.Text = "E-mail:";
            // 
            // radTextBoxLoggingEmail
            // 
            this.radTextBoxLoggingEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.radTextBoxLoggingEmail.Location = new System.Drawing.Point(115, 30);
            this.radTextBoxLoggingEmail.Name = "radTextBoxLoggingEmail";
            this.radTextBoxLoggingEmail.Size = new System.Drawing.Size(300, 20);
            this.radTextBoxLoggingEmail.TabIndex = 0;
            this.radTextBoxLoggingEmail.TextChanged += new System.EventHandler(this.radTextBoxLoggingEmail_TextChanged);
            // 
            // radLabelLoggingSmtp
            // 
            this.radLabelLoggingSmtp.Location = new System.Drawing.Point(15, 62);
            this.radLabelLoggingSmtp.Name = "radLabelLoggingSmtp";
            this.radLabelLoggingSmtp.Size = new System.Drawing.Size(75, 18);
            this.radLabelLoggingSmtp.TabIndex = 21;
            this.radLabelLoggingSmtp.Text = "SMTP server:";
            // 
            // radTextBoxLoggingSmtp
            // 
            this.radTextBoxLoggingSmtp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.radTextBoxLoggingSmtp.Location = new System.Drawing.Point(115, 60);
            this.radTextBoxLoggingSmtp.Name = "radTextBoxLoggingSmtp";
            this.radTextBoxLoggingSmtp.Size = new System.Drawing.Size(300, 20);
            this.radTextBoxLoggingSmtp.TabIndex = 1;
            this.radTextBoxLoggingSmtp.TextChanged += new System.EventHandler(this.radTextBoxLoggingSmtp_TextChanged);
            // 
            // TransferJobsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radSplitContainerMain);
            this.Name = "TransferJobsForm";
            this.Size = new System.Drawing.Size(1024, 568);
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainerMain)).EndInit();
            this.radSplitContainerMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).EndInit();
            this.splitPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewJobs.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewJobs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).EndInit();
            this.splitPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radPageViewSettings)).EndInit();
            this.radPageViewSettings.ResumeLayout(false);
            this.pageLocation.ResumeLayout(false);
            this.pageLocation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainerLocation)).EndInit();
            this.radSplitContainerLocation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel3)).EndInit();
            this.splitPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxSource)).EndInit();
            this.radGroupBoxSource.ResumeLayout(false);
            this.radGroupBoxSource.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelSourceType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListSourceType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelSourceHostName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxSourceHostName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelSourcePort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinEditorSourcePort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelSourceUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListSourceUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonSourceCreate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelSourceLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxSourceLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelSourceFingerprint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelSourceFingerprintValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonSourceTest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel4)).EndInit();
            this.splitPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxDestination)).EndInit();
            this.radGroupBoxDestination.ResumeLayout(false);
            this.radGroupBoxDestination.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelDestType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListDestType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelDestHostName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxDestHostName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelDestPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinEditorDestPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelDestUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListDestUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonDestCreate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelDestLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxDestLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelDestFingerprint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelDestFingerprintValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonDestTest)).EndInit();
            this.pageRules.ResumeLayout(false);
            this.pageRules.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxRuleSource)).EndInit();
            this.radGroupBoxRuleSource.ResumeLayout(false);
            this.radGroupBoxRuleSource.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBoxRecurse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxFolderExclusion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelFileExclusion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxFileExclusion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelExtensions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxAllowedExtensions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelMaxMB1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinEditorMaxMB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelMaxMB2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelRuleSourceAction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListCompletion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelJobActionDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picArchive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelArchiveLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxArchiveLocation)).EndInit();
            this.pageSchedule.ResumeLayout(false);
            this.pageSchedule.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBoxSchedulingEnable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxFreq)).EndInit();
            this.radGroupBoxFreq.ResumeLayout(false);
            this.radGroupBoxFreq.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelOccurs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListOccurs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelWeekly)).EndInit();
            this.radPanelWeekly.ResumeLayout(false);
            this.radPanelWeekly.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBoxMon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBoxTues)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBoxWeds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBoxThurs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBoxFri)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBoxSat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBoxSun)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelMonthly)).EndInit();
            this.radPanelMonthly.ResumeLayout(false);
            this.radPanelMonthly.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioButtonFirst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioButtonLast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioButtonMonthDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinEditorMonthDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelMonthDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxDailyFreq)).EndInit();
            this.radGroupBoxDailyFreq.ResumeLayout(false);
            this.radGroupBoxDailyFreq.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioButtonDailyOnce)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDateTimePickerDaily)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioButtonDailyEvery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinEditorDailyInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListDailyInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelDailyFrequencyPlural)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxScheduleSummary)).EndInit();
            this.radGroupBoxScheduleSummary.ResumeLayout(false);
            this.radGroupBoxScheduleSummary.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelScheduleSummary)).EndInit();
            this.pageCompression.ResumeLayout(false);
            this.pageCompression.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBoxCompressionEnable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelCompression)).EndInit();
            this.radPanelCompression.ResumeLayout(false);
            this.radPanelCompression.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxCompressionInfo)).EndInit();
            this.radGroupBoxCompressionInfo.ResumeLayout(false);
            this.radGroupBoxCompressionInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelCompression)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListCompression)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelZipCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinEditorZipCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBoxKeepFolders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBoxEmptyFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelCompressionPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxCompressionPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBoxShowPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelZipNaming)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewZipNaming.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewZipNaming)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picZipInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelZipInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelZipExample)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelZipExampleText)).EndInit();
            this.pageLogging.ResumeLayout(false);
            this.pageLogging.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBoxLoggingEnable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelLogging)).EndInit();
            this.radPanelLogging.ResumeLayout(false);
            this.radPanelLogging.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxLogging)).EndInit();
            this.radGroupBoxLogging.ResumeLayout(false);
            this.radGroupBoxLogging.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelLoggingLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxLoggingLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBoxLoggingPercent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            this.radGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelLoggingEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxLoggingEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelLoggingSmtp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxLoggingSmtp)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Telerik.WinControls.UI.RadSplitContainer radSplitContainerMain;
        private Telerik.WinControls.UI.SplitPanel splitPanel1;
        private Telerik.WinControls.UI.SplitPanel splitPanel2;
        private Telerik.WinControls.UI.RadGridView radGridViewJobs;
        private Telerik.WinControls.UI.RadPageView radPageViewSettings;
        private Telerik.WinControls.UI.RadPageViewPage pageCompression;
        private Telerik.WinControls.UI.RadPageViewPage pageLogging;
        private Telerik.WinControls.UI.RadGroupBox radGroupBoxCompressionInfo;
        private Telerik.WinControls.UI.RadDropDownList radDropDownListCompression;
        private Telerik.WinControls.UI.RadLabel radLabelCompression;
        private Telerik.WinControls.UI.RadCheckBox radCheckBoxCompressionEnable;
        private Telerik.WinControls.UI.RadGroupBox radGroupBoxLogging;
        private Telerik.WinControls.UI.RadPageViewPage pageLocation;
        private Telerik.WinControls.UI.RadSplitContainer radSplitContainerLocation;
        private Telerik.WinControls.UI.SplitPanel splitPanel3;
        private Telerik.WinControls.UI.RadGroupBox radGroupBoxSource;
        private Telerik.WinControls.UI.SplitPanel splitPanel4;
        private Telerik.WinControls.UI.RadGroupBox radGroupBoxDestination;
        private Telerik.WinControls.UI.RadPageViewPage pageSchedule;
        private Telerik.WinControls.UI.RadGroupBox radGroupBoxDailyFreq;
        private Telerik.WinControls.UI.RadGroupBox radGroupBoxFreq;
        private Telerik.WinControls.UI.RadGroupBox radGroupBoxScheduleSummary;
        private Telerik.WinControls.UI.RadDropDownList radDropDownListOccurs;
        private Telerik.WinControls.UI.RadLabel radLabelOccurs;
        private Telerik.WinControls.UI.RadPanel radPanelWeekly;
        private Telerik.WinControls.UI.RadPanel radPanelMonthly;
        private Telerik.WinControls.UI.RadCheckBox radCheckBoxSun;
        private Telerik.WinControls.UI.RadCheckBox radCheckBoxSat;
        private Telerik.WinControls.UI.RadCheckBox radCheckBoxFri;
        private Telerik.WinControls.UI.RadCheckBox radCheckBoxThurs;
        private Telerik.WinControls.UI.RadCheckBox radCheckBoxWeds;
        private Telerik.WinControls.UI.RadCheckBox radCheckBoxTues;
        private Telerik.WinControls.UI.RadCheckBox radCheckBoxMon;
        private Telerik.WinControls.UI.RadRadioButton radRadioButtonLast;
        private Telerik.WinControls.UI.RadRadioButton radRadioButtonFirst;
        private Telerik.WinControls.UI.RadLabel radLabelMonthDesc;
        private Telerik.WinControls.UI.RadSpinEditor radSpinEditorMonthDay;
        private Telerik.WinControls.UI.RadRadioButton radRadioButtonMonthDay;
        private Telerik.WinControls.UI.RadRadioButton radRadioButtonDailyOnce;
        private Telerik.WinControls.UI.RadDropDownList radDropDownListDailyInterval;
        private Telerik.WinControls.UI.RadSpinEditor radSpinEditorDailyInterval;
        private Telerik.WinControls.UI.RadRadioButton radRadioButtonDailyEvery;
        private Telerik.WinControls.UI.RadDateTimePicker radDateTimePickerDaily;
        private Telerik.WinControls.UI.RadPageViewPage pageRules;
        private Telerik.WinControls.UI.RadTextBox radTextBoxAllowedExtensions;
        private Telerik.WinControls.UI.RadLabel radLabelExtensions;
        private Telerik.WinControls.UI.RadLabel radLabelMaxMB2;
        private Telerik.WinControls.UI.RadLabel radLabelMaxMB1;
        private Telerik.WinControls.UI.RadSpinEditor radSpinEditorMaxMB;
        private Telerik.WinControls.UI.RadLabel radLabelJobActionDesc;
        private Telerik.WinControls.UI.RadDropDownList radDropDownListCompletion;
        private Telerik.WinControls.UI.RadLabel radLabelRuleSourceAction;
        private Telerik.WinControls.UI.RadGroupBox radGroupBoxRuleSource;
        private Telerik.WinControls.UI.RadTextBox radTextBoxFolderExclusion;
        private Telerik.WinControls.UI.RadCheckBox radCheckBoxRecurse;
        private Telerik.WinControls.UI.RadButton radButtonSourceCreate;
        private Telerik.WinControls.UI.RadDropDownList radDropDownListSourceType;
        private Telerik.WinControls.UI.RadLabel radLabelSourceUser;
        private Telerik.WinControls.UI.RadTextBox radTextBoxSourceLocation;
        private Telerik.WinControls.UI.RadDropDownList radDropDownListSourceUser;
        private Telerik.WinControls.UI.RadLabel radLabelSourceType;
        private Telerik.WinControls.UI.RadLabel radLabelSourceLocation;
        private Telerik.WinControls.UI.RadButton radButtonDestCreate;
        private Telerik.WinControls.UI.RadDropDownList radDropDownListDestType;
        private Telerik.WinControls.UI.RadLabel radLabelDestUser;
        private Telerik.WinControls.UI.RadTextBox radTextBoxDestLocation;
        private Telerik.WinControls.UI.RadDropDownList radDropDownListDestUser;
        private Telerik.WinControls.UI.RadLabel radLabelDestType;
        private Telerik.WinControls.UI.RadLabel radLabelDestLocation;
        private Telerik.WinControls.UI.RadTextBox radTextBoxArchiveLocation;
        private Telerik.WinControls.UI.RadLabel radLabelArchiveLocation;
        private Telerik.WinControls.UI.RadPanel radPanelCompression;
        private Telerik.WinControls.UI.RadLabel radLabelZipCount;
        private Telerik.WinControls.UI.RadSpinEditor radSpinEditorZipCount;
        private Telerik.WinControls.UI.RadLabel radLabelZipNaming;
        private Telerik.WinControls.UI.RadLabel radLabelZipExample;
        private Telerik.WinControls.UI.RadGridView radGridViewZipNaming;
        private Telerik.WinControls.UI.RadLabel radLabelZipExampleText;
        private System.Windows.Forms.PictureBox picZipInfo;
        private Telerik.WinControls.UI.RadLabel radLabelZipInfo;
        private Telerik.WinControls.UI.RadCheckBox radCheckBoxSchedulingEnable;
        private Telerik.WinControls.UI.RadLabel radLabelDailyFrequencyPlural;
        private Telerik.WinControls.UI.RadLabel radLabelScheduleSummary;
        private Telerik.WinControls.UI.RadTextBox radTextBoxSourceHostName;
        private Telerik.WinControls.UI.RadLabel radLabelSourceHostName;
        private Telerik.WinControls.UI.RadTextBox radTextBoxDestHostName;
        private Telerik.WinControls.UI.RadLabel radLabelDestHostName;
        private Telerik.WinControls.UI.RadLabel radLabelSourcePort;
        private Telerik.WinControls.UI.RadSpinEditor radSpinEditorSourcePort;
        private Telerik.WinControls.UI.RadSpinEditor radSpinEditorDestPort;
        private Telerik.WinControls.UI.RadLabel radLabelDestPort;
        private Telerik.WinControls.UI.RadTextBox radTextBoxCompressionPassword;
        private Telerik.WinControls.UI.RadLabel radLabelCompressionPassword;
        private Telerik.WinControls.UI.RadCheckBox radCheckBoxShowPassword;
        private Telerik.WinControls.UI.RadCheckBox radCheckBoxKeepFolders;
        private Telerik.WinControls.UI.RadPanel radPanelLogging;
        private Telerik.WinControls.UI.RadTextBox radTextBoxLoggingSmtp;
        private Telerik.WinControls.UI.RadLabel radLabelLoggingSmtp;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox1;
        private Telerik.WinControls.UI.RadCheckBox radCheckBoxLoggingPercent;
        private Telerik.WinControls.UI.RadTextBox radTextBoxLoggingEmail;
        private Telerik.WinControls.UI.RadLabel radLabelLoggingEmail;
        private Telerik.WinControls.UI.RadTextBox radTextBoxLoggingLocation;
        private Telerik.WinControls.UI.RadLabel radLabelLoggingLocation;
        private Telerik.WinControls.UI.RadCheckBox radCheckBoxLoggingEnable;
        private Telerik.WinControls.UI.RadButton radButtonSourceTest;
        private Telerik.WinControls.UI.RadButton radButtonDestTest;
        private Telerik.WinControls.UI.RadLabel radLabelSourceFingerprintValue;
        private Telerik.WinControls.UI.RadLabel radLabelSourceFingerprint;
        private Telerik.WinControls.UI.RadLabel radLabelDestFingerprintValue;
        private Telerik.WinControls.UI.RadLabel radLabelDestFingerprint;
        private Telerik.WinControls.UI.RadLabel radLabelFileExclusion;
        private Telerik.WinControls.UI.RadTextBox radTextBoxFileExclusion;
        private System.Windows.Forms.LinkLabel linkLabelGlobalExclusions;
        private System.Windows.Forms.PictureBox picArchive;
        private Telerik.WinControls.UI.RadCheckBox radCheckBoxEmptyFiles;
    }
}
