namespace SelneNor.Win.TransferAutomation.Forms
{
    partial class TransferAccountsForm
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.WinControls.UI.GridViewImageColumn gridViewImageColumn1 = new Telerik.WinControls.UI.GridViewImageColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn1 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            this.radSplitContainerMain = new Telerik.WinControls.UI.RadSplitContainer();
            this.splitPanel1 = new Telerik.WinControls.UI.SplitPanel();
            this.radGridViewUsers = new Telerik.WinControls.UI.RadGridView();
            this.splitPanel2 = new Telerik.WinControls.UI.SplitPanel();
            this.radGroupBoxUser = new Telerik.WinControls.UI.RadGroupBox();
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
            this.radButtonLoadKey = new Telerik.WinControls.UI.RadButton();
            this.radButtonRemove = new Telerik.WinControls.UI.RadButton();
            this.radButtonDecrypt = new Telerik.WinControls.UI.RadButton();
            this.radTextBoxKey = new Telerik.WinControls.UI.RadTextBox();
            this.openFileDialogPrivateKey = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainerMain)).BeginInit();
            this.radSplitContainerMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).BeginInit();
            this.splitPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewUsers.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).BeginInit();
            this.splitPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxUser)).BeginInit();
            this.radGroupBoxUser.SuspendLayout();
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
            ((System.ComponentModel.ISupportInitialize)(this.radButtonLoadKey)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonRemove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonDecrypt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxKey)).BeginInit();
            this.SuspendLayout();
            // 
            // radSplitContainerMain
            // 
            this.radSplitContainerMain.Controls.Add(this.splitPanel1);
            this.radSplitContainerMain.Controls.Add(this.splitPanel2);
            this.radSplitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radSplitContainerMain.Location = new System.Drawing.Point(0, 0);
            this.radSplitContainerMain.Name = "radSplitContainerMain";
            this.radSplitContainerMain.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.radSplitContainerMain.Size = new System.Drawing.Size(1024, 568);
            this.radSplitContainerMain.TabIndex = 0;
            this.radSplitContainerMain.TabStop = false;
            // 
            // splitPanel1
            // 
            this.splitPanel1.Controls.Add(this.radGridViewUsers);
            this.splitPanel1.Location = new System.Drawing.Point(0, 0);
            this.splitPanel1.Name = "splitPanel1";
            this.splitPanel1.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.splitPanel1.Size = new System.Drawing.Size(510, 568);
            this.splitPanel1.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, 0F);
            this.splitPanel1.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, 0);
            this.splitPanel1.TabIndex = 0;
            this.splitPanel1.TabStop = false;
            this.splitPanel1.Text = "splitPanel1";
            // 
            // radGridViewUsers
            // 
            this.radGridViewUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radGridViewUsers.Location = new System.Drawing.Point(0, 0);
            // 
            // 
            // 
            this.radGridViewUsers.MasterTemplate.AllowAddNewRow = true;
            this.radGridViewUsers.MasterTemplate.AllowColumnChooser = false;
            this.radGridViewUsers.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.radGridViewUsers.MasterTemplate.AllowColumnReorder = false;
            this.radGridViewUsers.MasterTemplate.AllowDeleteRow = false;
            this.radGridViewUsers.MasterTemplate.AllowDragToGroup = false;
            this.radGridViewUsers.MasterTemplate.AllowRowResize = false;
            this.radGridViewUsers.MasterTemplate.AutoGenerateColumns = false;
            this.radGridViewUsers.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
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
            gridViewTextBoxColumn1.FieldName = "AcctId";
            gridViewTextBoxColumn1.HeaderText = "Id";
            gridViewTextBoxColumn1.IsVisible = false;
            gridViewTextBoxColumn1.Name = "AcctId";
            gridViewTextBoxColumn2.FieldName = "Username";
            gridViewTextBoxColumn2.HeaderText = "Username";
            gridViewTextBoxColumn2.Name = "Username";
            gridViewTextBoxColumn2.Width = 250;
            gridViewComboBoxColumn1.FieldName = "AcctType";
            gridViewComboBoxColumn1.HeaderText = "Account Type";
            gridViewComboBoxColumn1.Name = "AcctType";
            gridViewComboBoxColumn1.Width = 120;
            this.radGridViewUsers.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewImageColumn1,
            gridViewTextBoxColumn1,
            gridViewTextBoxColumn2,
            gridViewComboBoxColumn1});
            this.radGridViewUsers.MasterTemplate.EnableGrouping = false;
            this.radGridViewUsers.MasterTemplate.ShowFilteringRow = false;
            this.radGridViewUsers.Name = "radGridViewUsers";
            this.radGridViewUsers.ShowCellErrors = false;
            this.radGridViewUsers.ShowGroupPanel = false;
            this.radGridViewUsers.ShowRowErrors = false;
            this.radGridViewUsers.Size = new System.Drawing.Size(510, 568);
            this.radGridViewUsers.TabIndex = 0;
            this.radGridViewUsers.RowFormatting += new Telerik.WinControls.UI.RowFormattingEventHandler(this.radGridViewUsers_RowFormatting);
            this.radGridViewUsers.CellBeginEdit += new Telerik.WinControls.UI.GridViewCellCancelEventHandler(this.radGridViewUsers_CellBeginEdit);
            this.radGridViewUsers.CellValidating += new Telerik.WinControls.UI.CellValidatingEventHandler(this.radGridViewUsers_CellValidating);
            this.radGridViewUsers.CellValueChanged += new Telerik.WinControls.UI.GridViewCellEventHandler(this.radGridViewUsers_CellValueChanged);
            this.radGridViewUsers.CurrentRowChanged += new Telerik.WinControls.UI.CurrentRowChangedEventHandler(this.radGridViewUsers_CurrentRowChanged);
            this.radGridViewUsers.UserAddingRow += new Telerik.WinControls.UI.GridViewRowCancelEventHandler(this.radGridViewUsers_UserAddingRow);
            this.radGridViewUsers.UserAddedRow += new Telerik.WinControls.UI.GridViewRowEventHandler(this.radGridViewUsers_UserAddedRow);
            this.radGridViewUsers.ContextMenuOpening += new Telerik.WinControls.UI.ContextMenuOpeningEventHandler(this.radGridViewUsers_ContextMenuOpening);
            // 
            // splitPanel2
            // 
            this.splitPanel2.Controls.Add(this.radGroupBoxUser);
            this.splitPanel2.Location = new System.Drawing.Point(514, 0);
            this.splitPanel2.Name = "splitPanel2";
            this.splitPanel2.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.splitPanel2.Size = new System.Drawing.Size(510, 568);
            this.splitPanel2.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, 0F);
            this.splitPanel2.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, 0);
            this.splitPanel2.TabIndex = 1;
            this.splitPanel2.TabStop = false;
            this.splitPanel2.Text = "splitPanel2";
            // 
            // radGroupBoxUser
            // 
            this.radGroupBoxUser.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBoxUser.Controls.Add(this.radPanelKey);
            this.radGroupBoxUser.Controls.Add(this.radPanelPassword);
            this.radGroupBoxUser.Controls.Add(this.radRadioButtonKey);
            this.radGroupBoxUser.Controls.Add(this.radRadioButtonPassword);
            this.radGroupBoxUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radGroupBoxUser.Enabled = false;
            this.radGroupBoxUser.HeaderText = "Authentication";
            this.radGroupBoxUser.Location = new System.Drawing.Point(0, 0);
            this.radGroupBoxUser.Name = "radGroupBoxUser";
            this.radGroupBoxUser.Size = new System.Drawing.Size(510, 568);
            this.radGroupBoxUser.TabIndex = 0;
            this.radGroupBoxUser.Text = "Authentication";
            // 
            // radRadioButtonPassword
            // 
            this.radRadioButtonPassword.Location = new System.Drawing.Point(20, 30);
            this.radRadioButtonPassword.Name = "radRadioButtonPassword";
            this.radRadioButtonPassword.Size = new System.Drawing.Size(90, 18);
            this.radRadioButtonPassword.TabIndex = 0;
            this.radRadioButtonPassword.Text = "Password";
            this.radRadioButtonPassword.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radRadioButtonPasswordType_ToggleStateChanged);
            // 
            // radRadioButtonKey
            // 
            this.radRadioButtonKey.Location = new System.Drawing.Point(130, 30);
            this.radRadioButtonKey.Name = "radRadioButtonKey";
            this.radRadioButtonKey.Size = new System.Drawing.Size(90, 18);
            this.radRadioButtonKey.TabIndex = 1;
            this.radRadioButtonKey.Text = "Private Key";
            this.radRadioButtonKey.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radRadioButtonPasswordType_ToggleStateChanged);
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
            this.radPanelPassword.Location = new System.Drawing.Point(12, 58);
            this.radPanelPassword.Name = "radPanelPassword";
            this.radPanelPassword.Size = new System.Drawing.Size(486, 498);
            this.radPanelPassword.TabIndex = 2;
            // 
            // radLabelPasswordOne
            // 
            this.radLabelPasswordOne.Location = new System.Drawing.Point(10, 14);
            this.radLabelPasswordOne.Name = "radLabelPasswordOne";
            this.radLabelPasswordOne.Size = new System.Drawing.Size(56, 18);
            this.radLabelPasswordOne.TabIndex = 10;
            this.radLabelPasswordOne.Text = "Password:";
            // 
            // radTextBoxPasswordOne
            // 
            this.radTextBoxPasswordOne.Location = new System.Drawing.Point(130, 12);
            this.radTextBoxPasswordOne.Name = "radTextBoxPasswordOne";
            this.radTextBoxPasswordOne.PasswordChar = '*';
            this.radTextBoxPasswordOne.Size = new System.Drawing.Size(240, 20);
            this.radTextBoxPasswordOne.TabIndex = 0;
            this.radTextBoxPasswordOne.TextChanged += new System.EventHandler(this.radTextBoxPasswordOne_TextChanged);
            // 
            // radLabelPasswordTwo
            // 
            this.radLabelPasswordTwo.Location = new System.Drawing.Point(10, 44);
            this.radLabelPasswordTwo.Name = "radLabelPasswordTwo";
            this.radLabelPasswordTwo.Size = new System.Drawing.Size(100, 18);
            this.radLabelPasswordTwo.TabIndex = 11;
            this.radLabelPasswordTwo.Text = "Confirm Password:";
            // 
            // radTextBoxPasswordTwo
            // 
            this.radTextBoxPasswordTwo.Location = new System.Drawing.Point(130, 42);
            this.radTextBoxPasswordTwo.Name = "radTextBoxPasswordTwo";
            this.radTextBoxPasswordTwo.PasswordChar = '*';
            this.radTextBoxPasswordTwo.Size = new System.Drawing.Size(240, 20);
            this.radTextBoxPasswordTwo.TabIndex = 1;
            this.radTextBoxPasswordTwo.TextChanged += new System.EventHandler(this.radTextBoxPasswordTwo_TextChanged);
            // 
            // radLabelPasswordMatch
            // 
            this.radLabelPasswordMatch.ForeColor = System.Drawing.Color.Red;
            this.radLabelPasswordMatch.Location = new System.Drawing.Point(130, 70);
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
            this.radPanelKey.Controls.Add(this.radTextBoxKey);
            this.radPanelKey.Controls.Add(this.radButtonDecrypt);
            this.radPanelKey.Controls.Add(this.radButtonRemove);
            this.radPanelKey.Controls.Add(this.radButtonLoadKey);
            this.radPanelKey.Controls.Add(this.radLabelKey);
            this.radPanelKey.Location = new System.Drawing.Point(12, 58);
            this.radPanelKey.Name = "radPanelKey";
            this.radPanelKey.Size = new System.Drawing.Size(486, 498);
            this.radPanelKey.TabIndex = 3;
            this.radPanelKey.Visible = false;
            // 
            // radLabelKey
            // 
            this.radLabelKey.Location = new System.Drawing.Point(10, 14);
            this.radLabelKey.Name = "radLabelKey";
            this.radLabelKey.Size = new System.Drawing.Size(64, 18);
            this.radLabelKey.TabIndex = 10;
            this.radLabelKey.Text = "Private Key:";
            // 
            // radButtonLoadKey
            // 
            this.radButtonLoadKey.Location = new System.Drawing.Point(130, 10);
            this.radButtonLoadKey.Name = "radButtonLoadKey";
            this.radButtonLoadKey.Size = new System.Drawing.Size(100, 24);
            this.radButtonLoadKey.TabIndex = 0;
            this.radButtonLoadKey.Text = "Load Key...";
            this.radButtonLoadKey.Click += new System.EventHandler(this.radButtonLoadKey_Click);
            // 
            // radButtonRemove
            // 
            this.radButtonRemove.Enabled = false;
            this.radButtonRemove.Location = new System.Drawing.Point(240, 10);
            this.radButtonRemove.Name = "radButtonRemove";
            this.radButtonRemove.Size = new System.Drawing.Size(100, 24);
            this.radButtonRemove.TabIndex = 1;
            this.radButtonRemove.Text = "Remove Key";
            this.radButtonRemove.Click += new System.EventHandler(this.radButtonRemove_Click);
            // 
            // radButtonDecrypt
            // 
            this.radButtonDecrypt.Enabled = false;
            this.radButtonDecrypt.Location = new System.Drawing.Point(350, 10);
            this.radButtonDecrypt.Name = "radButtonDecrypt";
            this.radButtonDecrypt.Size = new System.Drawing.Size(100, 24);
            this.radButtonDecrypt.TabIndex = 2;
            this.radButtonDecrypt.Text = "Decrypt Key";
            this.radButtonDecrypt.Click += new System.EventHandler(this.radButtonDecrypt_Click);
            // 
            // radTextBoxKey
            // 
            this.radTextBoxKey.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radTextBoxKey.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radTextBoxKey.Location = new System.Drawing.Point(10, 44);
            this.radTextBoxKey.Multiline = true;
            this.radTextBoxKey.Name = "radTextBoxKey";
            this.radTextBoxKey.ReadOnly = true;
            this.radTextBoxKey.Size = new System.Drawing.Size(466, 444);
            this.radTextBoxKey.TabIndex = 3;
            // 
            // openFileDialogPrivateKey
            // 
            this.openFileDialogPrivateKey.Filter = "All files (*.*)|*.*";
            this.openFileDialogPrivateKey.Title = "Select private key file";
            // 
            // TransferAccountsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radSplitContainerMain);
            this.Name = "TransferAccountsForm";
            this.Size = new System.Drawing.Size(1024, 568);
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainerMain)).EndInit();
            this.radSplitContainerMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).EndInit();
            this.splitPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewUsers.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).EndInit();
            this.splitPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxUser)).EndInit();
            this.radGroupBoxUser.ResumeLayout(false);
            this.radGroupBoxUser.PerformLayout();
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
            ((System.ComponentModel.ISupportInitialize)(this.radButtonLoadKey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonRemove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonDecrypt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxKey)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
