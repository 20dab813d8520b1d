namespace SelneNor.Win.TransferAutomation.Controls
{
    partial class ConnectionTester
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.radLabelFingerprintValue = new Telerik.WinControls.UI.RadLabel();
            this.radLabelFingerprint = new Telerik.WinControls.UI.RadLabel();
            this.radPanelInfo = new Telerik.WinControls.UI.RadPanel();
            this.radLabelDelete = new Telerik.WinControls.UI.RadLabel();
            this.radLabelWrite = new Telerik.WinControls.UI.RadLabel();
            this.radLabelRead = new Telerik.WinControls.UI.RadLabel();
            this.radLabelPermissions = new Telerik.WinControls.UI.RadLabel();
            this.radLabelLocation = new Telerik.WinControls.UI.RadLabel();
            this.radTextBoxLocation = new Telerik.WinControls.UI.RadTextBox();
            this.radButtonAction = new Telerik.WinControls.UI.RadButton();
            this.radLabelUsername = new Telerik.WinControls.UI.RadLabel();
            this.radTextBoxHost = new Telerik.WinControls.UI.RadTextBox();
            this.radTextBoxUsername = new Telerik.WinControls.UI.RadTextBox();
            this.radLabelHost = new Telerik.WinControls.UI.RadLabel();
            this.radPanelFingerprint = new Telerik.WinControls.UI.RadPanel();
            this.radButtonNo = new Telerik.WinControls.UI.RadButton();
            this.radButtonYes = new Telerik.WinControls.UI.RadButton();
            this.radLabelFingerprintVerify = new Telerik.WinControls.UI.RadLabel();
            this.pictureBoxWarning = new System.Windows.Forms.PictureBox();
            this.picDelete = new System.Windows.Forms.PictureBox();
            this.picWrite = new System.Windows.Forms.PictureBox();
            this.picRead = new System.Windows.Forms.PictureBox();
            this.picLocation = new System.Windows.Forms.PictureBox();
            this.picUsername = new System.Windows.Forms.PictureBox();
            this.picHost = new System.Windows.Forms.PictureBox();
            this.radLabelInfo = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelFingerprintValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelFingerprint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelInfo)).BeginInit();
            this.radPanelInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelWrite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelRead)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelPermissions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonAction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelUsername)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxHost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxUsername)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelHost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelFingerprint)).BeginInit();
            this.radPanelFingerprint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonYes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelFingerprintVerify)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWrite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRead)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUsername)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // radLabelFingerprintValue
            // 
            this.radLabelFingerprintValue.Location = new System.Drawing.Point(178, 38);
            this.radLabelFingerprintValue.Name = "radLabelFingerprintValue";
            this.radLabelFingerprintValue.Size = new System.Drawing.Size(19, 18);
            this.radLabelFingerprintValue.TabIndex = 44;
            this.radLabelFingerprintValue.Text = "{0}";
            // 
            // radLabelFingerprint
            // 
            this.radLabelFingerprint.Location = new System.Drawing.Point(109, 38);
            this.radLabelFingerprint.Name = "radLabelFingerprint";
            this.radLabelFingerprint.Size = new System.Drawing.Size(63, 18);
            this.radLabelFingerprint.TabIndex = 43;
            this.radLabelFingerprint.Text = "Fingerprint:";
            // 
            // radPanelInfo
            // 
            this.radPanelInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radPanelInfo.Controls.Add(this.radLabelInfo);
            this.radPanelInfo.Location = new System.Drawing.Point(14, 210);
            this.radPanelInfo.MaximumSize = new System.Drawing.Size(2560, 200);
            this.radPanelInfo.Name = "radPanelInfo";
            this.radPanelInfo.RootElement.MaxSize = new System.Drawing.Size(2560, 200);
            this.radPanelInfo.Size = new System.Drawing.Size(358, 78);
            this.radPanelInfo.TabIndex = 42;
            // 
            // radLabelDelete
            // 
            this.radLabelDelete.Location = new System.Drawing.Point(109, 186);
            this.radLabelDelete.Name = "radLabelDelete";
            this.radLabelDelete.Size = new System.Drawing.Size(38, 18);
            this.radLabelDelete.TabIndex = 35;
            this.radLabelDelete.Text = "Delete";
            // 
            // radLabelWrite
            // 
            this.radLabelWrite.Location = new System.Drawing.Point(109, 162);
            this.radLabelWrite.Name = "radLabelWrite";
            this.radLabelWrite.Size = new System.Drawing.Size(33, 18);
            this.radLabelWrite.TabIndex = 34;
            this.radLabelWrite.Text = "Write";
            // 
            // radLabelRead
            // 
            this.radLabelRead.Location = new System.Drawing.Point(109, 138);
            this.radLabelRead.Name = "radLabelRead";
            this.radLabelRead.Size = new System.Drawing.Size(31, 18);
            this.radLabelRead.TabIndex = 33;
            this.radLabelRead.Text = "Read";
            // 
            // radLabelPermissions
            // 
            this.radLabelPermissions.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabelPermissions.Location = new System.Drawing.Point(79, 114);
            this.radLabelPermissions.Name = "radLabelPermissions";
            this.radLabelPermissions.Size = new System.Drawing.Size(72, 18);
            this.radLabelPermissions.TabIndex = 32;
            this.radLabelPermissions.Text = "Permissions:";
            // 
            // radLabelLocation
            // 
            this.radLabelLocation.Location = new System.Drawing.Point(22, 89);
            this.radLabelLocation.Name = "radLabelLocation";
            this.radLabelLocation.Size = new System.Drawing.Size(51, 18);
            this.radLabelLocation.TabIndex = 31;
            this.radLabelLocation.Text = "Location:";
            // 
            // radTextBoxLocation
            // 
            this.radTextBoxLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radTextBoxLocation.Location = new System.Drawing.Point(109, 88);
            this.radTextBoxLocation.Name = "radTextBoxLocation";
            this.radTextBoxLocation.NullText = "<Root>";
            this.radTextBoxLocation.ReadOnly = true;
            this.radTextBoxLocation.Size = new System.Drawing.Size(249, 20);
            this.radTextBoxLocation.TabIndex = 30;
            // 
            // radButtonAction
            // 
            this.radButtonAction.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.radButtonAction.Location = new System.Drawing.Point(138, 303);
            this.radButtonAction.Name = "radButtonAction";
            this.radButtonAction.Size = new System.Drawing.Size(110, 24);
            this.radButtonAction.TabIndex = 25;
            this.radButtonAction.Text = "Cancel";
            this.radButtonAction.Click += new System.EventHandler(this.radButtonAction_Click);
            // 
            // radLabelUsername
            // 
            this.radLabelUsername.Location = new System.Drawing.Point(14, 63);
            this.radLabelUsername.Name = "radLabelUsername";
            this.radLabelUsername.Size = new System.Drawing.Size(59, 18);
            this.radLabelUsername.TabIndex = 29;
            this.radLabelUsername.Text = "Username:";
            // 
            // radTextBoxHost
            // 
            this.radTextBoxHost.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radTextBoxHost.Location = new System.Drawing.Point(109, 12);
            this.radTextBoxHost.Name = "radTextBoxHost";
            this.radTextBoxHost.ReadOnly = true;
            this.radTextBoxHost.Size = new System.Drawing.Size(249, 20);
            this.radTextBoxHost.TabIndex = 26;
            // 
            // radTextBoxUsername
            // 
            this.radTextBoxUsername.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radTextBoxUsername.Location = new System.Drawing.Point(109, 62);
            this.radTextBoxUsername.Name = "radTextBoxUsername";
            this.radTextBoxUsername.ReadOnly = true;
            this.radTextBoxUsername.Size = new System.Drawing.Size(249, 20);
            this.radTextBoxUsername.TabIndex = 28;
            // 
            // radLabelHost
            // 
            this.radLabelHost.Location = new System.Drawing.Point(41, 13);
            this.radLabelHost.Name = "radLabelHost";
            this.radLabelHost.Size = new System.Drawing.Size(32, 18);
            this.radLabelHost.TabIndex = 27;
            this.radLabelHost.Text = "Host:";
            // 
            // radPanelFingerprint
            // 
            this.radPanelFingerprint.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radPanelFingerprint.Controls.Add(this.radButtonNo);
            this.radPanelFingerprint.Controls.Add(this.radButtonYes);
            this.radPanelFingerprint.Controls.Add(this.pictureBoxWarning);
            this.radPanelFingerprint.Controls.Add(this.radLabelFingerprintVerify);
            this.radPanelFingerprint.Location = new System.Drawing.Point(12, 41);
            this.radPanelFingerprint.Name = "radPanelFingerprint";
            this.radPanelFingerprint.Size = new System.Drawing.Size(362, 296);
            this.radPanelFingerprint.TabIndex = 45;
            this.radPanelFingerprint.Visible = false;
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radPanelFingerprint.GetChildAt(0).GetChildAt(0))).BackColor2 = System.Drawing.Color.White;
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radPanelFingerprint.GetChildAt(0).GetChildAt(0))).BackColor3 = System.Drawing.Color.White;
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radPanelFingerprint.GetChildAt(0).GetChildAt(0))).BackColor4 = System.Drawing.Color.White;
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radPanelFingerprint.GetChildAt(0).GetChildAt(0))).BackColor = System.Drawing.Color.White;
            // 
            // radButtonNo
            // 
            this.radButtonNo.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.radButtonNo.Location = new System.Drawing.Point(186, 194);
            this.radButtonNo.Name = "radButtonNo";
            this.radButtonNo.Size = new System.Drawing.Size(83, 24);
            this.radButtonNo.TabIndex = 3;
            this.radButtonNo.Text = "No";
            this.radButtonNo.Click += new System.EventHandler(this.radButtonNo_Click);
            // 
            // radButtonYes
            // 
            this.radButtonYes.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.radButtonYes.Location = new System.Drawing.Point(93, 194);
            this.radButtonYes.Name = "radButtonYes";
            this.radButtonYes.Size = new System.Drawing.Size(83, 24);
            this.radButtonYes.TabIndex = 2;
            this.radButtonYes.Text = "Yes";
            this.radButtonYes.Click += new System.EventHandler(this.radButtonYes_Click);
            // 
            // radLabelFingerprintVerify
            // 
            this.radLabelFingerprintVerify.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radLabelFingerprintVerify.AutoSize = false;
            this.radLabelFingerprintVerify.BackColor = System.Drawing.Color.Transparent;
            this.radLabelFingerprintVerify.Location = new System.Drawing.Point(65, 7);
            this.radLabelFingerprintVerify.Name = "radLabelFingerprintVerify";
            this.radLabelFingerprintVerify.Size = new System.Drawing.Size(281, 157);
            this.radLabelFingerprintVerify.TabIndex = 0;
            this.radLabelFingerprintVerify.Text = "{0}";
            // 
            // pictureBoxWarning
            // 
            this.pictureBoxWarning.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxWarning.Image = global::SelneNor.Win.TransferAutomation.Properties.Resources.Warning;
            this.pictureBoxWarning.Location = new System.Drawing.Point(8, 7);
            this.pictureBoxWarning.Name = "pictureBoxWarning";
            this.pictureBoxWarning.Size = new System.Drawing.Size(40, 40);
            this.pictureBoxWarning.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxWarning.TabIndex = 1;
            this.pictureBoxWarning.TabStop = false;
            // 
            // picDelete
            // 
            this.picDelete.Cursor = System.Windows.Forms.Cursors.Default;
            this.picDelete.Location = new System.Drawing.Point(79, 186);
            this.picDelete.Name = "picDelete";
            this.picDelete.Size = new System.Drawing.Size(18, 18);
            this.picDelete.TabIndex = 41;
            this.picDelete.TabStop = false;
            this.picDelete.Click += new System.EventHandler(this.pictureBoxImage_Click);
            // 
            // picWrite
            // 
            this.picWrite.Cursor = System.Windows.Forms.Cursors.Default;
            this.picWrite.Location = new System.Drawing.Point(79, 162);
            this.picWrite.Name = "picWrite";
            this.picWrite.Size = new System.Drawing.Size(18, 18);
            this.picWrite.TabIndex = 40;
            this.picWrite.TabStop = false;
            this.picWrite.Click += new System.EventHandler(this.pictureBoxImage_Click);
            // 
            // picRead
            // 
            this.picRead.Cursor = System.Windows.Forms.Cursors.Default;
            this.picRead.Location = new System.Drawing.Point(79, 138);
            this.picRead.Name = "picRead";
            this.picRead.Size = new System.Drawing.Size(18, 18);
            this.picRead.TabIndex = 39;
            this.picRead.TabStop = false;
            this.picRead.Click += new System.EventHandler(this.pictureBoxImage_Click);
            // 
            // picLocation
            // 
            this.picLocation.Cursor = System.Windows.Forms.Cursors.Default;
            this.picLocation.Location = new System.Drawing.Point(79, 89);
            this.picLocation.Name = "picLocation";
            this.picLocation.Size = new System.Drawing.Size(18, 18);
            this.picLocation.TabIndex = 38;
            this.picLocation.TabStop = false;
            this.picLocation.Click += new System.EventHandler(this.pictureBoxImage_Click);
            // 
            // picUsername
            // 
            this.picUsername.Cursor = System.Windows.Forms.Cursors.Default;
            this.picUsername.Location = new System.Drawing.Point(79, 63);
            this.picUsername.Name = "picUsername";
            this.picUsername.Size = new System.Drawing.Size(18, 18);
            this.picUsername.TabIndex = 37;
            this.picUsername.TabStop = false;
            this.picUsername.Click += new System.EventHandler(this.pictureBoxImage_Click);
            // 
            // picHost
            // 
            this.picHost.Cursor = System.Windows.Forms.Cursors.Default;
            this.picHost.Location = new System.Drawing.Point(79, 13);
            this.picHost.Name = "picHost";
            this.picHost.Size = new System.Drawing.Size(18, 18);
            this.picHost.TabIndex = 36;
            this.picHost.TabStop = false;
            this.picHost.Click += new System.EventHandler(this.pictureBoxImage_Click);
            // 
            // radLabelInfo
            // 
            this.radLabelInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radLabelInfo.AutoSize = false;
            this.radLabelInfo.Location = new System.Drawing.Point(3, 3);
            this.radLabelInfo.Name = "radLabelInfo";
            this.radLabelInfo.Size = new System.Drawing.Size(352, 72);
            this.radLabelInfo.TabIndex = 0;
            this.radLabelInfo.Text = "Initializing...";
            this.radLabelInfo.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ConnectionTester
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.radPanelFingerprint);
            this.Controls.Add(this.radLabelFingerprintValue);
            this.Controls.Add(this.radLabelFingerprint);
            this.Controls.Add(this.radPanelInfo);
            this.Controls.Add(this.picDelete);
            this.Controls.Add(this.picWrite);
            this.Controls.Add(this.picRead);
            this.Controls.Add(this.picLocation);
            this.Controls.Add(this.picUsername);
            this.Controls.Add(this.picHost);
            this.Controls.Add(this.radLabelDelete);
            this.Controls.Add(this.radLabelWrite);
            this.Controls.Add(this.radLabelRead);
            this.Controls.Add(this.radLabelPermissions);
            this.Controls.Add(this.radLabelLocation);
            this.Controls.Add(this.radTextBoxLocation);
            this.Controls.Add(this.radButtonAction);
            this.Controls.Add(this.radLabelUsername);
            this.Controls.Add(this.radTextBoxHost);
            this.Controls.Add(this.radTextBoxUsername);
            this.Controls.Add(this.radLabelHost);
            this.Name = "ConnectionTester";
            this.Size = new System.Drawing.Size(386, 348);
            ((System.ComponentModel.ISupportInitialize)(this.radLabelFingerprintValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelFingerprint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelInfo)).EndInit();
            this.radPanelInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radLabelDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelWrite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelRead)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelPermissions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonAction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelUsername)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxHost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxUsername)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelHost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelFingerprint)).EndInit();
            this.radPanelFingerprint.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radButtonNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonYes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelFingerprintVerify)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWrite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRead)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUsername)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelInfo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.WinControls.UI.RadLabel radLabelFingerprintValue;
        private Telerik.WinControls.UI.RadLabel radLabelFingerprint;
        private Telerik.WinControls.UI.RadPanel radPanelInfo;
        private System.Windows.Forms.PictureBox picDelete;
        private System.Windows.Forms.PictureBox picWrite;
        private System.Windows.Forms.PictureBox picRead;
        private System.Windows.Forms.PictureBox picLocation;
        private System.Windows.Forms.PictureBox picUsername;
        private System.Windows.Forms.PictureBox picHost;
        private Telerik.WinControls.UI.RadLabel radLabelDelete;
        private Telerik.WinControls.UI.RadLabel radLabelWrite;
        private Telerik.WinControls.UI.RadLabel radLabelRead;
        private Telerik.WinControls.UI.RadLabel radLabelPermissions;
        private Telerik.WinControls.UI.RadLabel radLabelLocation;
        private Telerik.WinControls.UI.RadTextBox radTextBoxLocation;
        private Telerik.WinControls.UI.RadButton radButtonAction;
        private Telerik.WinControls.UI.RadLabel radLabelUsername;
        private Telerik.WinControls.UI.RadTextBox radTextBoxHost;
        private Telerik.WinControls.UI.RadTextBox radTextBoxUsername;
        private Telerik.WinControls.UI.RadLabel radLabelHost;
        private Telerik.WinControls.UI.RadPanel radPanelFingerprint;
        private Telerik.WinControls.UI.RadButton radButtonNo;
        private Telerik.WinControls.UI.RadButton radButtonYes;
        private System.Windows.Forms.PictureBox pictureBoxWarning;
        private Telerik.WinControls.UI.RadLabel radLabelFingerprintVerify;
        private Telerik.WinControls.UI.RadLabel radLabelInfo;
    }
}
