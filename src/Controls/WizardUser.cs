/*
 * Provides a wizard page where the user either picks an existing transfer account of the current
 * location type or describes a new one that logs in with a password or a private key file.
 * UserAccount holds the account in progress: toggle and text-change handlers write into it as the
 * user types, and LoadSelectedExistingUser replaces it with a repository copy when an existing
 * account is chosen. LoadUsers must run before FilterUsers, because FilterUsers filters the list's
 * DataView and returns early when there is none; ValidateData also reads that view for its
 * duplicate-username check. ValidateData shows the warning labels first and asks
 * TransferAccountRules only when none were raised.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using Telerik.WinControls;
using Telerik.WinControls.UI;

using SelneNor.Common;
using SelneNor.Common.Logging;
using SelneNor.Win.UI;
using SelneNor.Win.TransferAutomation.Properties;
using SelneNor.Data.TransferAutomation;
using SelneNor.Data.TransferAutomation.Entities;
using SelneNor.Data.TransferAutomation.Rules;
using SelneNor.Utilities.Transfer;


namespace SelneNor.Win.TransferAutomation.Controls
{
  public partial class WizardUser : UserControl
  {
    #region Constants
    /// <summary>
    /// Side-panel help texts. Each one is passed to wizardDescriptionMain.DisplayText when its
    /// matching option is checked or its control gains focus.
    /// </summary>
    private const string _ExistingUser = "Select an existing user from the list below "
      + "to associate it to host.";
    private const string _NewUser = "Specify a new user account to associate to host.";
    private const string _UserListing = "Existing users that can be used with host type.";
    private const string _Username = "Specify the username that will be used to log in to host.";
    private const string _PasswordSelection = "For user accounts that require a text based password "
      + "for authentication.";
    private const string _KeySelection = "For user accounts that require a private key "
      + "for authentication.";
    private const string _Password = "Enter in the password associated with provided username.";
    private const string _PasswordConfirm = "Confirm the password by typing it again.";
    private const string _Key = "Select the private key file associated to username.";
    #endregion

    #region Private variables
    /// <summary>
    /// Set by FilterUsers. It is converted by name into an AccountType for new accounts and is used
    /// in the duplicate-username check. Until FilterUsers runs it holds the enum's default value.
    /// </summary>
    LocationType _CurrentLocationType;
    /// <summary>
    /// Both icons are resized to 18x18 once in the constructor and shared by the warning labels and
    /// the password match label.
    /// </summary>
    Image _WarningImage;
    Image _OkImage;

    /// <summary>
    /// The key text box is read-only, so clicking this embedded Browse element is the only way this
    /// page fills in a key.
    /// </summary>
    RadButtonElement _ButtonElementKeyBrowse = new RadButtonElement("Browse");
    #endregion

    #region Properties
    /// <summary>
    /// Replaced with a different object whenever an existing user is loaded, so a reference taken
    /// earlier may no longer be the current account.
    /// </summary>
    public TransferAccount UserAccount { get; private set; }
    #endregion

    #region Constructors
    public WizardUser()
    {
      InitializeComponent();

      // LoadSelectedExistingUser casts each item's Value to int, so the AcctId column must hold
      // integers.
      radListControlUsers.DisplayMember = "Username";
      radListControlUsers.ValueMember = "AcctId";

      _WarningImage = Visual.ResizeImage(Resources.Warning, new Size(18, 18));
      _OkImage = Visual.ResizeImage(Resources.OK, new Size(18, 18));

      radLabelExistingWarning.Image = _WarningImage;
      radLabelUsernameWarning.Image = _WarningImage;
      radLabelKeyWarning.Image = _WarningImage;

      // Account Private Key Textbox
      _ButtonElementKeyBrowse.Click += radTextBoxKey_ButtonClick;
      UIHelper.InitializeTextBoxButtonLayout(radTextBoxKey, _ButtonElementKeyBrowse);

      // Created before the password option is checked below, because the toggle handler that
      // checking fires writes into UserAccount.
      UserAccount = new TransferAccount();

      // Starts blank. SetPasswordDisplay and ValidateData fill it in later.
      radLabelPasswordMatch.Text = "";
      // Password is the default method. Key is offered only for SFTP locations.
      radRadioButtonPassword.CheckState = CheckState.Checked;
    }
    #endregion

    #region Public methods
    /// <summary>
    /// Binds the list to the default view of the first table of all accounts. FilterUsers later
    /// narrows that same view.
    /// </summary>
    public void LoadUsers()
    {
      DataSet ds = Program.AppInterfaceContainer.AccountRepository.GetAllAsDataSet();
      radListControlUsers.DataSource = ds.Tables[0].DefaultView;
    }

    /// <summary>
    /// Example: if a location type has no stored accounts, the filtered view is empty, the Existing
    /// option is disabled, and the page switches to New.
    /// </summary>
    public void FilterUsers(LocationType location)
    {
      _CurrentLocationType = location;
      // A new account already being typed takes the new type too.
      if (radRadioButtonNew.CheckState == CheckState.Checked)
      {
        // The location name is converted into an AccountType by name, so each LocationType used
        // here needs an AccountType of the same name.
        UserAccount.AcctType = Converter.GetEnum<AccountType>(_CurrentLocationType.ToString(), true);
      }
      DataView dv = radListControlUsers.DataSource as DataView;

      // Without LoadUsers there is no view. The location type has already been stored, but the
      // radio buttons and the key option are left unchanged.
      if (dv == null)
      {
        return;
      }

      // Compares the AcctType column with the enum's name as text.
      dv.RowFilter = "AcctType = '" + location + "'";

      radRadioButtonExisting.Enabled = (dv.Count > 0);

      // Checking New fires its handler, and SetInitialUserState then resets UserAccount into a new
      // account.
      if (!radRadioButtonExisting.Enabled && radRadioButtonExisting.CheckState == CheckState.Checked)
      {
        radRadioButtonNew.CheckState = CheckState.Checked;
      }

      // On the first call neither option is checked. Existing is preferred whenever matching
      // accounts exist.
      if (radRadioButtonExisting.CheckState == CheckState.Unchecked && radRadioButtonNew.CheckState == CheckState.Unchecked)
      {
        if (radRadioButtonExisting.Enabled)
        {
          radRadioButtonExisting.CheckState = CheckState.Checked;
        }
        else
        {
          radRadioButtonNew.CheckState = CheckState.Checked;
        }
      }

      // Only SFTP locations allow key authentication. Every other type is forced back to
      // password.
      if (location == LocationType.SFTP)
      {
        radRadioButtonKey.Enabled = true;
        radRadioButtonKey.Visible = true;
      }
      else
      {
        radRadioButtonKey.Enabled = false;
        radRadioButtonKey.Visible = false;
        // Checking Password fires its handler, which sets UsePassword to true and brings the
        // password panel to the front.
        radRadioButtonPassword.CheckState = CheckState.Checked;
      }
    }
    #endregion

    #region Control events
    #region Radio button checked changed
    /// <summary>
    /// Fires on both check and uncheck, so only the checked state acts. The radio pair makes the
    /// other option's handler see its own uncheck and do nothing.
    /// </summary>
    private void radRadioButtonExisting_ToggleStateChanged(object sender, StateChangedEventArgs args)
    {
      if (radRadioButtonExisting.CheckState == CheckState.Checked)
      {
        SetInitialUserState();

        wizardDescriptionMain.DisplayText(_ExistingUser);
        // The existing and new panels share one location and size, so BringToFront decides which
        // one the user sees.
        radPanelExistingUsers.BringToFront();
        radListControlUsers.Focus();
      }
    }

    private void radRadioButtonNew_ToggleStateChanged(object sender, StateChangedEventArgs args)
    {
      if (radRadioButtonNew.CheckState == CheckState.Checked)
      {
        SetInitialUserState();

        wizardDescriptionMain.DisplayText(_NewUser);
        radPanelNewUser.BringToFront();
        radTextBoxUsername.Focus();
      }
    }

    private void radListControlUsers_Enter(Object sender, System.EventArgs e)
    {
      wizardDescriptionMain.DisplayText(_UserListing);
    }

    /// <summary>
    /// The Password and Key options set UsePassword to opposite values. Only the checked option
    /// acts, which keeps the flag matched to the visible panel.
    /// </summary>
    private void radRadioButtonPassword_ToggleStateChanged(object sender, StateChangedEventArgs args)
    {
      if (radRadioButtonPassword.CheckState == CheckState.Checked)
      {
        UserAccount.UsePassword = true;
        UserAccount.Modified = true;
        wizardDescriptionMain.DisplayText(_PasswordSelection);
        radPanelPassword.BringToFront();
        radTextBoxPasswordOne.Focus();
      }
    }

    private void radRadioButtonKey_ToggleStateChanged(object sender, StateChangedEventArgs args)
    {
      if (radRadioButtonKey.CheckState == CheckState.Checked)
      {
        UserAccount.UsePassword = false;
        UserAccount.Modified = true;
        wizardDescriptionMain.DisplayText(_KeySelection);
        radPanelKey.BringToFront();
        radTextBoxKey.Focus();
      }
    }
    #endregion

    #region Text box GotFocus
    private void radTextBoxUsername_Enter(Object sender, System.EventArgs e)
    {
      wizardDescriptionMain.DisplayText(_Username);
    }

    private void radTextBoxKey_Enter(Object sender, System.EventArgs e)
    {
      wizardDescriptionMain.DisplayText(_Key);
    }

    private void radTextBoxPasswordOne_Enter(Object sender, System.EventArgs e)
    {
      wizardDescriptionMain.DisplayText(_Password);
    }

    private void radTextBoxPasswordTwo_Enter(Object sender, System.EventArgs e)
    {
      wizardDescriptionMain.DisplayText(_PasswordConfirm);
    }
    #endregion

    #region Key browse
    /// <summary>
    /// Defaults to the desktop only the first time. The whole file is read as text into KeyInfo,
    /// marked unencrypted, and the box shows just the file name. If the read throws, nothing is
    /// assigned and the error is logged and shown.
    /// </summary>
    private void radTextBoxKey_ButtonClick(Object sender, EventArgs e)
    {
      try
      {
        if (openFileDialogPrivateKey.InitialDirectory == "")
        {
          openFileDialogPrivateKey.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
        }

        if (STAFileDialog.Show(openFileDialogPrivateKey) == DialogResult.OK)
        {
          UserAccount.KeyInfo = File.ReadAllText(openFileDialogPrivateKey.FileName);
          UserAccount.KeyEncrypted = false;
          UserAccount.Modified = true;
          radTextBoxKey.Text = Path.GetFileName(openFileDialogPrivateKey.FileName);
        }
      }
      catch (Exception ex)
      {
        Logger.WriteToLog(LogLevel.Error, "An error occurred while attempting to load private key to account.", ex);
        RadMessageBox.Show("An error occurred while attempting to load private key to account. " + ex.Message, "Error", MessageBoxButtons.OK, RadMessageIcon.Error);
      }
    }
    #endregion

    #region Text box TextChanged
    /// <summary>
    /// Keeps UserAccount.Username in step with every keystroke, including the trim applied in
    /// ValidateData.
    /// </summary>
    private void radTextBoxUsername_TextChanged(Object sender, System.EventArgs e)
    {
      radLabelUsernameWarning.Visible = false;
      UserAccount.Username = radTextBoxUsername.Text;
      UserAccount.Modified = true;
    }

    /// <summary>
    /// Changing the first password empties the confirmation box, so the user must confirm again.
    /// That clear also fires the confirmation handler, which blanks the match label.
    /// </summary>
    private void radTextBoxPasswordOne_TextChanged(Object sender, System.EventArgs e)
    {
      UserAccount.Password = radTextBoxPasswordOne.Text;
      UserAccount.PasswordEncrypted = false;
      radTextBoxPasswordTwo.Text = "";
      UserAccount.PasswordCompare = "";
      UserAccount.Modified = true;
    }

    private void radTextBoxPasswordTwo_TextChanged(Object sender, System.EventArgs e)
    {
      UserAccount.PasswordCompare = radTextBoxPasswordTwo.Text;
      UserAccount.Modified = true;
      SetPasswordDisplay();
    }
    #endregion
    #endregion

    #region Private methods
    /// <summary>
    /// Example: "abc" with an empty confirmation shows nothing; "abc" with "abc" shows the OK icon;
    /// "abc" with "ab" shows the warning and its text.
    /// </summary>
    private void SetPasswordDisplay()
    {
      if (radTextBoxPasswordTwo.Text == "")
      {
        radLabelPasswordMatch.Image = null;
        radLabelPasswordMatch.Text = "";
      }
      else if (radTextBoxPasswordOne.Text == radTextBoxPasswordTwo.Text)
      {
        radLabelPasswordMatch.Image = _OkImage;
        radLabelPasswordMatch.Text = "";
      }
      else
      {
        radLabelPasswordMatch.Image = _WarningImage;
        radLabelPasswordMatch.Text = "Passwords do not match.";
      }
    }

    /// <summary>
    /// Runs when either option becomes checked. For New, UniqueId 0 marks the account as unsaved,
    /// and the typed username is kept while the password and key entries are cleared.
    /// </summary>
    private void SetInitialUserState()
    {
      if (radRadioButtonExisting.CheckState == CheckState.Checked)
      {
        LoadSelectedExistingUser();
      }
      else if (radRadioButtonNew.CheckState == CheckState.Checked)
      {
        UserAccount.UniqueId = 0;
        UserAccount.AcctType = Converter.GetEnum<AccountType>(_CurrentLocationType.ToString(), true);
        UserAccount.Username = radTextBoxUsername.Text;
        UserAccount.UsePassword = (radRadioButtonPassword.CheckState == CheckState.Checked);
        UserAccount.KeyInfo = "";
        UserAccount.KeyEncrypted = false;
        // Clearing the box fires its TextChanged handler, which also resets Password and the
        // confirmation.
        radTextBoxPasswordOne.Text = "";
        radTextBoxKey.Text = "";
      }
    }

    private void radListControlUsers_SelectedIndexChanged(Object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
    {
      // A new account being typed is kept; only the existing option takes the selected account.
      if (radRadioButtonExisting.CheckState == CheckState.Checked)
      {
        LoadSelectedExistingUser();
      }
    }

    /// <summary>
    /// Fetches from the repository only when the selected id differs from the current account. With
    /// no selection it falls back to a blank account, which ValidateData rejects unless its
    /// UniqueId is positive.
    /// </summary>
    private void LoadSelectedExistingUser()
    {
      if (radListControlUsers.SelectedIndex > -1)
      {
        // Example: after New sets UniqueId to 0, switching back with account 7 still selected
        // fetches account 7 again because 0 differs from 7.
        if (UserAccount.UniqueId != (int)radListControlUsers.SelectedItem.Value)
        {
          UserAccount = Program.AppInterfaceContainer.AccountRepository.GetByUniqueId((int)radListControlUsers.SelectedItem.Value);
        }
      }
      else
      {
        UserAccount = new TransferAccount();
      }
    }
    #endregion

    #region Public methods
    /// <summary>
    /// Hides every warning label first so only this run's problems show. Trimming the username
    /// fires TextChanged, which updates UserAccount.Username before the checks.
    /// </summary>
    public bool ValidateData()
    {
      bool isValid = false;

      radLabelExistingWarning.Visible = false;
      radLabelUsernameWarning.Visible = false;
      radLabelKeyWarning.Visible = false;

      radTextBoxUsername.Text = radTextBoxUsername.Text.Trim();

      if (radRadioButtonExisting.CheckState == CheckState.Checked)
      {
        // Requires both a list selection and a loaded account with a positive id.
        if (radListControlUsers.SelectedIndex > -1 && UserAccount.UniqueId > 0)
        {
          isValid = true;
        }
        else 
        {
          radLabelExistingWarning.Visible = true;
        }
      }
      else
      {
        bool hasWarning = false;

        if (radTextBoxUsername.Text == "")
        {
          radLabelUsernameWarning.Text = "Username is a required field.";
          radLabelUsernameWarning.Visible = true;
          hasWarning = true;
        }
        else
        {
          DataView dv = (DataView)radListControlUsers.DataSource;

          // Single quotes are doubled for the filter expression, so O'Neil becomes 'O''Neil'. Only
          // rows in the current filtered view are searched.
          if (dv.ToTable().Select("Username = '" + radTextBoxUsername.Text.Replace("'", "''") + "' and AcctType = '" + _CurrentLocationType + "' ").Length > 0)
          {
            radLabelUsernameWarning.Text = "Username already exists.";
            radLabelUsernameWarning.Visible = true;
            hasWarning = true;
          }
        }

        // Only an empty password is checked here, and the warning goes into the match label.
        // Whether the confirmation matches is not checked at this point.
        if (radRadioButtonPassword.CheckState == CheckState.Checked)
        {
          if (radTextBoxPasswordOne.Text == "")
          {
            radLabelPasswordMatch.Image = _WarningImage;
            radLabelPasswordMatch.Text = "Password cannot be blank.";
            hasWarning = true;
          }
        }
        else if (radRadioButtonKey.CheckState == CheckState.Checked)
        {
          if (radTextBoxKey.Text.Length == 0)
          {
            radLabelKeyWarning.Visible = true;
            hasWarning = true;
          }
        }

        // The rules check runs only when no warning was raised, and its result becomes the final
        // answer.
        if (!hasWarning)
        {
          TransferAccountRules rule = new TransferAccountRules();

          isValid = rule.HasRequiredFields(UserAccount);
        }
      }

      return isValid;
    }
    #endregion
  }
}
