namespace SelneNor.Win.TransferAutomation.Controls
{
  partial class WizardUser
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private WizardDescription wizardDescriptionMain;
    private Telerik.WinControls.UI.RadRadioButton radRadioButtonNew;
    private Telerik.WinControls.UI.RadRadioButton radRadioButtonExisting;
    private Telerik.WinControls.UI.RadLabel radLabelUserPrompt;
    private Telerik.WinControls.UI.RadPanel radPanelExistingUsers;
    private Telerik.WinControls.UI.RadListControl radListControlUsers;
    private Telerik.WinControls.UI.RadPanel radPanelNewUser;
    private Telerik.WinControls.UI.RadTextBox radTextBoxUsername;
    private Telerik.WinControls.UI.RadLabel radLabelUsername;
    private Telerik.WinControls.UI.RadRadioButton radRadioButtonKey;
    private Telerik.WinControls.UI.RadRadioButton radRadioButtonPassword;
    private Telerik.WinControls.UI.RadPanel radPanelPassword;
    private Telerik.WinControls.UI.RadLabel radLabelPasswordMatch;
    private Telerik.WinControls.UI.RadTextBox radTextBoxPasswordTwo;
    private Telerik.WinControls.UI.RadTextBox radTextBoxPasswordOne;
    private Telerik.WinControls.UI.RadLabel radLabelPasswordTwo;
    private Telerik.WinControls.UI.RadLabel radLabelPasswordOne;
    private Telerik.WinControls.UI.RadPanel radPanelKey;
    private Telerik.WinControls.UI.RadTextBox radTextBoxKey;
    private Telerik.WinControls.UI.RadLabel radLabelKey;
    private System.Windows.Forms.OpenFileDialog openFileDialogPrivateKey;
    private Telerik.WinControls.UI.RadLabel radLabelExistingWarning;
    private Telerik.WinControls.UI.RadLabel radLabelUsernameWarning;
    private Telerik.WinControls.UI.RadLabel radLabelKeyWarning;
  }
}
