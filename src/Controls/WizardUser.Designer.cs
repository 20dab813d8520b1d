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

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.radLabelUserPrompt = new Telerik.WinControls.UI.RadLabel();
      this.radRadioButtonExisting = new Telerik.WinControls.UI.RadRadioButton();
      this.radRadioButtonNew = new Telerik.WinControls.UI.RadRadioButton();
      this.radPanelExistingUsers = new Telerik.WinControls.UI.RadPanel();
      this.radListControlUsers = new Telerik.WinControls.UI.RadListControl();
      this.radLabelExistingWarning = new Telerik.WinControls.UI.RadLabel();
      this.radPanelNewUser = new Telerik.WinControls.UI.RadPanel();
      this.radLabelUsername = new Telerik.WinControls.UI.RadLabel();
      this.radTextBoxUsername = new Telerik.WinControls.UI.RadTextBox();
      this.radLabelUsernameWarning = new Telerik.WinControls.UI.RadLabel();
      this.radRadioButtonPassword = new Telerik.WinControls.UI.RadRadioButton();
      this.radRadioButtonKey = new Telerik.WinControls.UI.RadRadioButton();
      this.radPanelPassword = new Telerik.WinControls.UI.RadPanel();
      this.radLabelPasswordOne = new Telerik.WinControls.UI.RadLabel();
      this.radTextBoxPasswordOne = new Telerik.WinControls.UI.RadTextBox();
      this.radLabelPasswordTwo = new Telerik.WinControls.UI.RadLabel();
      this.radTextBoxPasswordTwo = new Telerik.WinControls.UI.RadTextBox();
      this.radLabelPasswordMatch = new Telerik.WinControls.UI.RadLabel();
      this.radPanelKey = new Telerik.WinControls.UI.RadPanel();
      this.radLabelKey = new Telerik.WinControls.UI.RadLabel();
      this.radTextBoxKey = new Telerik.WinControls.UI.RadTextBox();
      this.radLabelKeyWarning = new Telerik.WinControls.UI.RadLabel();
      this.openFileDialogPrivateKey = new System.Windows.Forms.OpenFileDialog();
      this.wizardDescriptionMain = new WizardDescription();
      ((System.ComponentModel.ISupportInitialize)(this.radLabelUserPrompt)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.radRadioButtonExisting)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.radRadioButtonNew)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.radPanelExistingUsers)).BeginInit();
      this.radPanelExistingUsers.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.radListControlUsers)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.radLabelExistingWarning)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.radPanelNewUser)).BeginInit();
      this.radPanelNewUser.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.radLabelUsername)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.radTextBoxUsername)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.radLabelUsernameWarning)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.radRadioButtonPassword)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.radRadioButtonKey)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.radPanelPassword)).BeginInit();
      this.radPanelPassword.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.radLabelPasswordOne)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.radTextBoxPasswordOne)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.radLabelPasswordTwo)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.radTextBoxPasswordTwo)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.radLabelPasswordMatch)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.radPanelKey)).BeginInit();
      this.radPanelKey.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.radLabelKey)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.radTextBoxKey)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.radLabelKeyWarning)).BeginInit();
      this.SuspendLayout();
      // 
      // radLabelUserPrompt
      // 
      this.radLabelUserPrompt.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.radLabelUserPrompt.Location = new System.Drawing.Point(36, 20);
      this.radLabelUserPrompt.Name = "radLabelUserPrompt";
      this.radLabelUserPrompt.Size = new System.Drawing.Size(300, 24);
      this.radLabelUserPrompt.TabIndex = 10;
      this.radLabelUserPrompt.Text = "Which user account will log in to the host?";
      // 
      // radRadioButtonExisting
      // 
      this.radRadioButtonExisting.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.radRadioButtonExisting.Location = new System.Drawing.Point(73, 50);
      this.radRadioButtonExisting.Name = "radRadioButtonExisting";
      this.radRadioButtonExisting.Size = new System.Drawing.Size(100, 21);
      this.radRadioButtonExisting.TabIndex = 1;
      this.radRadioButtonExisting.Text = "Existing user";
      this.radRadioButtonExisting.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radRadioButtonExisting_ToggleStateChanged);
      // 
      // radRadioButtonNew
      // 
      this.radRadioButtonNew.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.radRadioButtonNew.Location = new System.Drawing.Point(190, 50);
      this.radRadioButtonNew.Name = "radRadioButtonNew";
      this.radRadioButtonNew.Size = new System.Drawing.Size(80, 21);
      this.radRadioButtonNew.TabIndex = 2;
      this.radRadioButtonNew.Text = "New user";
      this.radRadioButtonNew.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radRadioButtonNew_ToggleStateChanged);
      // 
      // radPanelExistingUsers
      // 
      this.radPanelExistingUsers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.radPanelExistingUsers.Controls.Add(this.radLabelExistingWarning);
      this.radPanelExistingUsers.Controls.Add(this.radListControlUsers);
      this.radPanelExistingUsers.Location = new System.Drawing.Point(36, 80);
      this.radPanelExistingUsers.Name = "radPanelExistingUsers";
      this.radPanelExistingUsers.Size = new System.Drawing.Size(489, 235);
      this.radPanelExistingUsers.TabIndex = 3;
      // 
      // radListControlUsers
      // 
      this.radListControlUsers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.radListControlUsers.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.radListControlUsers.Location = new System.Drawing.Point(10, 10);
      this.radListControlUsers.Name = "radListControlUsers";
      this.radListControlUsers.Size = new System.Drawing.Size(469, 185);
      this.radListControlUsers.TabIndex = 0;
      this.radListControlUsers.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.radListControlUsers_SelectedIndexChanged);
      this.radListControlUsers.Enter += new System.EventHandler(this.radListControlUsers_Enter);
      // 
      // radLabelExistingWarning
      // 
      this.radLabelExistingWarning.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.radLabelExistingWarning.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
      this.radLabelExistingWarning.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.radLabelExistingWarning.ForeColor = System.Drawing.Color.Red;
      this.radLabelExistingWarning.Location = new System.Drawing.Point(10, 203);
      this.radLabelExistingWarning.Name = "radLabelExistingWarning";
      this.radLabelExistingWarning.Size = new System.Drawing.Size(230, 19);
      this.radLabelExistingWarning.TabIndex = 1;
      this.radLabelExistingWarning.Text = "An existing user must be selected.";
      this.radLabelExistingWarning.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
      this.radLabelExistingWarning.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.radLabelExistingWarning.Visible = false;
      // 
      // radPanelNewUser
      // 
      this.radPanelNewUser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.radPanelNewUser.Controls.Add(this.radPanelKey);
      this.radPanelNewUser.Controls.Add(this.radPanelPassword);
      this.radPanelNewUser.Controls.Add(this.radRadioButtonKey);
      this.radPanelNewUser.Controls.Add(this.radRadioButtonPassword);
      this.radPanelNewUser.Controls.Add(this.radLabelUsernameWarning);
      this.radPanelNewUser.Controls.Add(this.radTextBoxUsername);
      this.radPanelNewUser.Controls.Add(this.radLabelUsername);
      this.radPanelNewUser.Location = new System.Drawing.Point(36, 80);
      this.radPanelNewUser.Name = "radPanelNewUser";
      this.radPanelNewUser.Size = new System.Drawing.Size(489, 235);
      this.radPanelNewUser.TabIndex = 4;
      // 
      // radLabelUsername
      // 
      this.radLabelUsername.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.radLabelUsername.Location = new System.Drawing.Point(10, 10);
      this.radLabelUsername.Name = "radLabelUsername";
      this.radLabelUsername.Size = new System.Drawing.Size(70, 21);
      this.radLabelUsername.TabIndex = 10;
      this.radLabelUsername.Text = "Username:";
      // 
      // radTextBoxUsername
      // 
      this.radTextBoxUsername.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.radTextBoxUsername.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.radTextBoxUsername.Location = new System.Drawing.Point(10, 33);
      this.radTextBoxUsername.Name = "radTextBoxUsername";
      this.radTextBoxUsername.Size = new System.Drawing.Size(320, 23);
      this.radTextBoxUsername.TabIndex = 0;
      this.radTextBoxUsername.TextChanged += new System.EventHandler(this.radTextBoxUsername_TextChanged);
      this.radTextBoxUsername.Enter += new System.EventHandler(this.radTextBoxUsername_Enter);
      // 
      // radLabelUsernameWarning
      // 
      this.radLabelUsernameWarning.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
      this.radLabelUsernameWarning.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.radLabelUsernameWarning.ForeColor = System.Drawing.Color.Red;
      this.radLabelUsernameWarning.Location = new System.Drawing.Point(10, 60);
      this.radLabelUsernameWarning.Name = "radLabelUsernameWarning";
      this.radLabelUsernameWarning.Size = new System.Drawing.Size(190, 19);
      this.radLabelUsernameWarning.TabIndex = 11;
      this.radLabelUsernameWarning.Text = "Username is a required field.";
      this.radLabelUsernameWarning.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
      this.radLabelUsernameWarning.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.radLabelUsernameWarning.Visible = false;
      // 
      // radRadioButtonPassword
      // 
      this.radRadioButtonPassword.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.radRadioButtonPassword.Location = new System.Drawing.Point(10, 86);
      this.radRadioButtonPassword.Name = "radRadioButtonPassword";
      this.radRadioButtonPassword.Size = new System.Drawing.Size(80, 21);
      this.radRadioButtonPassword.TabIndex = 1;
      this.radRadioButtonPassword.Text = "Password";
      this.radRadioButtonPassword.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radRadioButtonPassword_ToggleStateChanged);
      // 
      // radRadioButtonKey
      // 
      this.radRadioButtonKey.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.radRadioButtonKey.Location = new System.Drawing.Point(110, 86);
      this.radRadioButtonKey.Name = "radRadioButtonKey";
      this.radRadioButtonKey.Size = new System.Drawing.Size(90, 21);
      this.radRadioButtonKey.TabIndex = 2;
      this.radRadioButtonKey.Text = "Private key";
      this.radRadioButtonKey.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radRadioButtonKey_ToggleStateChanged);
      // 
      // radPanelPassword
      // 
      this.radPanelPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.radPanelPassword.Controls.Add(this.radLabelPasswordMatch);
      this.radPanelPassword.Controls.Add(this.radTextBoxPasswordTwo);
      this.radPanelPassword.Controls.Add(this.radLabelPasswordTwo);
      this.radPanelPassword.Controls.Add(this.radTextBoxPasswordOne);
      this.radPanelPassword.Controls.Add(this.radLabelPasswordOne);
      this.radPanelPassword.Location = new System.Drawing.Point(10, 113);
      this.radPanelPassword.Name = "radPanelPassword";
      this.radPanelPassword.Size = new System.Drawing.Size(469, 112);
      this.radPanelPassword.TabIndex = 3;
      // 
      // radLabelPasswordOne
      // 
      this.radLabelPasswordOne.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.radLabelPasswordOne.Location = new System.Drawing.Point(10, 8);
      this.radLabelPasswordOne.Name = "radLabelPasswordOne";
      this.radLabelPasswordOne.Size = new System.Drawing.Size(67, 21);
      this.radLabelPasswordOne.TabIndex = 10;
      this.radLabelPasswordOne.Text = "Password:";
      // 
      // radTextBoxPasswordOne
      // 
      this.radTextBoxPasswordOne.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.radTextBoxPasswordOne.Location = new System.Drawing.Point(10, 31);
      this.radTextBoxPasswordOne.Name = "radTextBoxPasswordOne";
      this.radTextBoxPasswordOne.PasswordChar = '*';
      this.radTextBoxPasswordOne.Size = new System.Drawing.Size(210, 23);
      this.radTextBoxPasswordOne.TabIndex = 0;
      this.radTextBoxPasswordOne.TextChanged += new System.EventHandler(this.radTextBoxPasswordOne_TextChanged);
      this.radTextBoxPasswordOne.Enter += new System.EventHandler(this.radTextBoxPasswordOne_Enter);
      // 
      // radLabelPasswordTwo
      // 
      this.radLabelPasswordTwo.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.radLabelPasswordTwo.Location = new System.Drawing.Point(240, 8);
      this.radLabelPasswordTwo.Name = "radLabelPasswordTwo";
      this.radLabelPasswordTwo.Size = new System.Drawing.Size(120, 21);
      this.radLabelPasswordTwo.TabIndex = 11;
      this.radLabelPasswordTwo.Text = "Confirm password:";
      // 
      // radTextBoxPasswordTwo
      // 
      this.radTextBoxPasswordTwo.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.radTextBoxPasswordTwo.Location = new System.Drawing.Point(240, 31);
      this.radTextBoxPasswordTwo.Name = "radTextBoxPasswordTwo";
      this.radTextBoxPasswordTwo.PasswordChar = '*';
      this.radTextBoxPasswordTwo.Size = new System.Drawing.Size(210, 23);
      this.radTextBoxPasswordTwo.TabIndex = 1;
      this.radTextBoxPasswordTwo.TextChanged += new System.EventHandler(this.radTextBoxPasswordTwo_TextChanged);
      this.radTextBoxPasswordTwo.Enter += new System.EventHandler(this.radTextBoxPasswordTwo_Enter);
      // 
      // radLabelPasswordMatch
      // 
      this.radLabelPasswordMatch.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.radLabelPasswordMatch.ForeColor = System.Drawing.Color.Red;
      this.radLabelPasswordMatch.Location = new System.Drawing.Point(240, 60);
      this.radLabelPasswordMatch.Name = "radLabelPasswordMatch";
      this.radLabelPasswordMatch.Size = new System.Drawing.Size(200, 22);
      this.radLabelPasswordMatch.TabIndex = 12;
      this.radLabelPasswordMatch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      // 
      // radPanelKey
      // 
      this.radPanelKey.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.radPanelKey.Controls.Add(this.radLabelKeyWarning);
      this.radPanelKey.Controls.Add(this.radTextBoxKey);
      this.radPanelKey.Controls.Add(this.radLabelKey);
      this.radPanelKey.Location = new System.Drawing.Point(10, 113);
      this.radPanelKey.Name = "radPanelKey";
      this.radPanelKey.Size = new System.Drawing.Size(469, 112);
      this.radPanelKey.TabIndex = 4;
      // 
      // radLabelKey
      // 
      this.radLabelKey.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.radLabelKey.Location = new System.Drawing.Point(10, 8);
      this.radLabelKey.Name = "radLabelKey";
      this.radLabelKey.Size = new System.Drawing.Size(105, 21);
      this.radLabelKey.TabIndex = 10;
      this.radLabelKey.Text = "Private key file:";
      // 
      // radTextBoxKey
      // 
      this.radTextBoxKey.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.radTextBoxKey.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.radTextBoxKey.Location = new System.Drawing.Point(10, 31);
      this.radTextBoxKey.Name = "radTextBoxKey";
      this.radTextBoxKey.NullText = "Click Browse to select the key file";
      this.radTextBoxKey.ReadOnly = true;
      this.radTextBoxKey.Size = new System.Drawing.Size(440, 23);
      this.radTextBoxKey.TabIndex = 0;
      this.radTextBoxKey.Enter += new System.EventHandler(this.radTextBoxKey_Enter);
      // 
      // radLabelKeyWarning
      // 
      this.radLabelKeyWarning.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
      this.radLabelKeyWarning.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.radLabelKeyWarning.ForeColor = System.Drawing.Color.Red;
      this.radLabelKeyWarning.Location = new System.Drawing.Point(10, 60);
      this.radLabelKeyWarning.Name = "radLabelKeyWarning";
      this.radLabelKeyWarning.Size = new System.Drawing.Size(200, 19);
      this.radLabelKeyWarning.TabIndex = 11;
      this.radLabelKeyWarning.Text = "A private key file is required.";
      this.radLabelKeyWarning.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
      this.radLabelKeyWarning.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.radLabelKeyWarning.Visible = false;
      // 
      // openFileDialogPrivateKey
      // 
      this.openFileDialogPrivateKey.Filter = "All files (*.*)|*.*";
      this.openFileDialogPrivateKey.Title = "Select private key file";
      // 
      // wizardDescriptionMain
      // 
      this.wizardDescriptionMain.Dock = System.Windows.Forms.DockStyle.Right;
      this.wizardDescriptionMain.Location = new System.Drawing.Point(544, 0);
      this.wizardDescriptionMain.Name = "wizardDescriptionMain";
      this.wizardDescriptionMain.Size = new System.Drawing.Size(229, 348);
      this.wizardDescriptionMain.TabIndex = 0;
      // 
      // WizardUser
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.Transparent;
      this.Controls.Add(this.radPanelNewUser);
      this.Controls.Add(this.radPanelExistingUsers);
      this.Controls.Add(this.radRadioButtonNew);
      this.Controls.Add(this.radRadioButtonExisting);
      this.Controls.Add(this.radLabelUserPrompt);
      this.Controls.Add(this.wizardDescriptionMain);
      this.DoubleBuffered = true;
      this.Name = "WizardUser";
      this.Size = new System.Drawing.Size(773, 348);
      ((System.ComponentModel.ISupportInitialize)(this.radLabelUserPrompt)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.radRadioButtonExisting)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.radRadioButtonNew)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.radPanelExistingUsers)).EndInit();
      this.radPanelExistingUsers.ResumeLayout(false);
      this.radPanelExistingUsers.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.radListControlUsers)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.radLabelExistingWarning)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.radPanelNewUser)).EndInit();
      this.radPanelNewUser.ResumeLayout(false);
      this.radPanelNewUser.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.radLabelUsername)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.radTextBoxUsername)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.radLabelUsernameWarning)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.radRadioButtonPassword)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.radRadioButtonKey)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.radPanelPassword)).EndInit();
      this.radPanelPassword.ResumeLayout(false);
      this.radPanelPassword.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.radLabelPasswordOne)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.radTextBoxPasswordOne)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.radLabelPasswordTwo)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.radTextBoxPasswordTwo)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.radLabelPasswordMatch)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.radPanelKey)).EndInit();
      this.radPanelKey.ResumeLayout(false);
      this.radPanelKey.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.radLabelKey)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.radTextBoxKey)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.radLabelKeyWarning)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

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
