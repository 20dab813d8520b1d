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
