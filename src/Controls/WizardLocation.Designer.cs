namespace SelneNor.Win.TransferAutomation.Controls
{
    partial class WizardLocation
    {
        #region Variables

        private System.ComponentModel.IContainer components = null;
        private WizardDescription wizardDescriptionMain;
        private Telerik.WinControls.UI.RadTextBox radTextBoxLocation;
        private Telerik.WinControls.UI.RadLabel radLabelLocation;
        private Telerik.WinControls.UI.RadTextBox radTextBoxHostName;
        private Telerik.WinControls.UI.RadLabel radLabelHostName;
        private Telerik.WinControls.UI.RadRadioButton radRadioButtonWin;
        private Telerik.WinControls.UI.RadRadioButton radRadioButtonSftp;
        private Telerik.WinControls.UI.RadRadioButton radRadioButtonFtp;
        private Telerik.WinControls.UI.RadLabel radLabelSelection;
        private Telerik.WinControls.UI.RadLabel radLabelPort;
        private Telerik.WinControls.UI.RadSpinEditor radSpinEditorPort;
        private Telerik.WinControls.UI.RadLabel radLabelHostWarning;
        private Telerik.WinControls.UI.RadLabel radLabelLocationWarning;
        #endregion

        #region Methods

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
            this.radTextBoxLocation = new Telerik.WinControls.UI.RadTextBox();
            this.radLabelLocation = new Telerik.WinControls.UI.RadLabel();
            this.radTextBoxHostName = new Telerik.WinControls.UI.RadTextBox();
            this.radLabelHostName = new Telerik.WinControls.UI.RadLabel();
            this.radRadioButtonWin = new Telerik.WinControls.UI.RadRadioButton();
            this.radRadioButtonSftp = new Telerik.WinControls.UI.RadRadioButton();
            this.radRadioButtonFtp = new Telerik.WinControls.UI.RadRadioButton();
            this.radLabelSelection = new Telerik.WinControls.UI.RadLabel();
            this.radSpinEditorPort = new Telerik.WinControls.UI.RadSpinEditor();
            this.radLabelPort = new Telerik.WinControls.UI.RadLabel();
            this.radLabelHostWarning = new Telerik.WinControls.UI.RadLabel();
            this.radLabelLocationWarning = new Telerik.WinControls.UI.RadLabel();
            this.wizardDescriptionMain = new WizardDescription();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxHostName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelHostName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioButtonWin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioButtonSftp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioButtonFtp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelSelection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinEditorPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelHostWarning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelLocationWarning)).BeginInit();
            this.SuspendLayout();
            // 
            // radTextBoxLocation
            // 
            this.radTextBoxLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.radTextBoxLocation.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radTextBoxLocation.Location = new System.Drawing.Point(36, 268);
            this.radTextBoxLocation.Name = "radTextBoxLocation";
            this.radTextBoxLocation.Size = new System.Drawing.Size(389, 23);
            this.radTextBoxLocation.TabIndex = 6;
            this.radTextBoxLocation.TextChanged += new System.EventHandler(this.radTextBoxLocation_TextChanged);
            this.radTextBoxLocation.Enter += new System.EventHandler(this.radTextBoxLocation_Enter);
            // 
            // radLabelLocation
            // 
            this.radLabelLocation.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabelLocation.Location = new System.Drawing.Point(36, 238);
            this.radLabelLocation.Name = "radLabelLocation";
            this.radLabelLocation.Size = new System.Drawing.Size(203, 24);
            this.radLabelLocation.TabIndex = 15;
            this.radLabelLocation.Text = "What is the path to the files?";
            // 
            // radTextBoxHostName
            // 
            this.radTextBoxHostName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.radTextBoxHostName.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radTextBoxHostName.Location = new System.Drawing.Point(36, 185);
            this.radTextBoxHostName.Name = "radTextBoxHostName";
            this.radTextBoxHostName.Size = new System.Drawing.Size(389, 23);
            this.radTextBoxHostName.TabIndex = 4;
            this.radTextBoxHostName.TextChanged += new System.EventHandler(this.radTextBoxHostName_TextChanged);
            this.radTextBoxHostName.Enter += new System.EventHandler(this.radTextBoxHostName_Enter);
            // 
            // radLabelHostName
            // 
            this.radLabelHostName.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabelHostName.Location = new System.Drawing.Point(36, 155);
            this.radLabelHostName.Name = "radLabelHostName";
            this.radLabelHostName.Size = new System.Drawing.Size(172, 24);
            this.radLabelHostName.TabIndex = 13;
            this.radLabelHostName.Text = "What is the host name? ";
            // 
            // radRadioButtonWin
            // 
            this.radRadioButtonWin.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radRadioButtonWin.Location = new System.Drawing.Point(73, 113);
            this.radRadioButtonWin.Name = "radRadioButtonWin";
            this.radRadioButtonWin.Size = new System.Drawing.Size(44, 21);
            this.radRadioButtonWin.TabIndex = 3;
            this.radRadioButtonWin.Text = "Win";
            this.radRadioButtonWin.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radRadioButtonWin_ToggleStateChanged);
            // 
            // radRadioButtonSftp
            // 
            this.radRadioButtonSftp.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radRadioButtonSftp.Location = new System.Drawing.Point(73, 86);
            this.radRadioButtonSftp.Name = "radRadioButtonSftp";
            this.radRadioButtonSftp.Size = new System.Drawing.Size(45, 21);
            this.radRadioButtonSftp.TabIndex = 2;
            this.radRadioButtonSftp.Text = "Sftp";
            this.radRadioButtonSftp.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radRadioButtonSftp_ToggleStateChanged);
            // 
            // radRadioButtonFtp
            // 
            this.radRadioButtonFtp.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radRadioButtonFtp.Location = new System.Drawing.Point(73, 59);
            this.radRadioButtonFtp.Name = "radRadioButtonFtp";
            this.radRadioButtonFtp.Size = new System.Drawing.Size(40, 21);
            this.radRadioButtonFtp.TabIndex = 1;
            this.radRadioButtonFtp.Text = "Ftp";
            this.radRadioButtonFtp.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radRadioButtonFtp_ToggleStateChanged);
            // 
            // radLabelSelection
            // 
            this.radLabelSelection.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabelSelection.Location = new System.Drawing.Point(36, 29);
            this.radLabelSelection.Name = "radLabelSelection";
            this.radLabelSelection.Size = new System.Drawing.Size(271, 24);
            this.radLabelSelection.TabIndex = 9;
            this.radLabelSelection.Text = "Where are the files to transfer located?";
            // 
            // radSpinEditorPort
            // 
            this.radSpinEditorPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radSpinEditorPort.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radSpinEditorPort.Location = new System.Drawing.Point(446, 185);
            this.radSpinEditorPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.radSpinEditorPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.radSpinEditorPort.Name = "radSpinEditorPort";
            this.radSpinEditorPort.Size = new System.Drawing.Size(65, 23);
            this.radSpinEditorPort.TabIndex = 5;
            this.radSpinEditorPort.TabStop = false;
            this.radSpinEditorPort.Value = new decimal(new int[] {
            21,
            0,
            0,
            0});
            this.radSpinEditorPort.Enter += new System.EventHandler(this.radSpinEditorPort_Enter);
            // 
            // radLabelPort
            // 
            this.radLabelPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radLabelPort.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabelPort.Location = new System.Drawing.Point(446, 155);
            this.radLabelPort.Name = "radLabelPort";
            this.radLabelPort.Size = new System.Drawing.Size(39, 24);
            this.radLabelPort.TabIndex = 18;
            this.radLabelPort.Text = "Port:";
            // 
            // radLabelHostWarning
            // 
            this.radLabelHostWarning.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.radLabelHostWarning.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabelHostWarning.ForeColor = System.Drawing.Color.Red;
            this.radLabelHostWarning.Location = new System.Drawing.Point(36, 213);
            this.radLabelHostWarning.Name = "radLabelHostWarning";
            this.radLabelHostWarning.Size = new System.Drawing.Size(166, 19);
            this.radLabelHostWarning.TabIndex = 19;
            this.radLabelHostWarning.Text = "Host name is a required field.";
            this.radLabelHostWarning.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radLabelHostWarning.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radLabelHostWarning.Visible = false;
            // 
            // radLabelLocationWarning
            // 
            this.radLabelLocationWarning.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.radLabelLocationWarning.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabelLocationWarning.ForeColor = System.Drawing.Color.Red;
            this.radLabelLocationWarning.Location = new System.Drawing.Point(36, 297);
            this.radLabelLocationWarning.Name = "radLabelLocationWarning";
            this.radLabelLocationWarning.Size = new System.Drawing.Size(178, 19);
            this.radLabelLocationWarning.TabIndex = 20;
            this.radLabelLocationWarning.Text = "Path location is a required field.";
            this.radLabelLocationWarning.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radLabelLocationWarning.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radLabelLocationWarning.Visible = false;
            // 
            // wizardDescriptionMain
            // 
            this.wizardDescriptionMain.Dock = System.Windows.Forms.DockStyle.Right;
            this.wizardDescriptionMain.Location = new System.Drawing.Point(544, 0);
            this.wizardDescriptionMain.Name = "wizardDescriptionMain";
            this.wizardDescriptionMain.Size = new System.Drawing.Size(229, 348);
            this.wizardDescriptionMain.TabIndex = 0;
            // 
            // WizardLocation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.radLabelLocationWarning);
            this.Controls.Add(this.radLabelHostWarning);
            this.Controls.Add(this.radLabelPort);
            this.Controls.Add(this.radSpinEditorPort);
            this.Controls.Add(this.radTextBoxLocation);
            this.Controls.Add(this.radLabelLocation);
            this.Controls.Add(this.radTextBoxHostName);
            this.Controls.Add(this.radLabelHostName);
            this.Controls.Add(this.radRadioButtonWin);
            this.Controls.Add(this.radRadioButtonSftp);
            this.Controls.Add(this.radRadioButtonFtp);
            this.Controls.Add(this.radLabelSelection);
            this.Controls.Add(this.wizardDescriptionMain);
            this.DoubleBuffered = true;
            this.Name = "WizardLocation";
            this.Size = new System.Drawing.Size(773, 348);
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxHostName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelHostName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioButtonWin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioButtonSftp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioButtonFtp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelSelection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinEditorPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelHostWarning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelLocationWarning)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
