namespace SelneNor.Win.TransferAutomation.Controls
{
    partial class WizardConnectionTest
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.radGroupBoxSource = new Telerik.WinControls.UI.RadGroupBox();
            this.radGroupBoxDestination = new Telerik.WinControls.UI.RadGroupBox();
            this.radSplitContainer1 = new Telerik.WinControls.UI.RadSplitContainer();
            this.splitPanel1 = new Telerik.WinControls.UI.SplitPanel();
            this.splitPanel2 = new Telerik.WinControls.UI.SplitPanel();
            this.connectionTesterSource = new SelneNor.Win.TransferAutomation.Controls.ConnectionTester();
            this.connectionTesterDestination = new SelneNor.Win.TransferAutomation.Controls.ConnectionTester();
            this.radPanelSource = new Telerik.WinControls.UI.RadPanel();
            this.radPanelDestination = new Telerik.WinControls.UI.RadPanel();
            this.radTextBoxSourcePath = new Telerik.WinControls.UI.RadTextBox();
            this.radLabelSourcePath = new Telerik.WinControls.UI.RadLabel();
            this.radLabelSourceWarning = new Telerik.WinControls.UI.RadLabel();
            this.radLabelDestinationWarning = new Telerik.WinControls.UI.RadLabel();
            this.radLabelDestinationPath = new Telerik.WinControls.UI.RadLabel();
            this.radTextBoxDestination = new Telerik.WinControls.UI.RadTextBox();
            this.radPanelNotification = new Telerik.WinControls.UI.RadPanel();
            this.radLabelNotification = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxSource)).BeginInit();
            this.radGroupBoxSource.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxDestination)).BeginInit();
            this.radGroupBoxDestination.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer1)).BeginInit();
            this.radSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).BeginInit();
            this.splitPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).BeginInit();
            this.splitPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelSource)).BeginInit();
            this.radPanelSource.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelDestination)).BeginInit();
            this.radPanelDestination.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxSourcePath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelSourcePath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelSourceWarning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelDestinationWarning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelDestinationPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxDestination)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelNotification)).BeginInit();
            this.radPanelNotification.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelNotification)).BeginInit();
            this.SuspendLayout();
            // 
            // radGroupBoxSource
            // 
            this.radGroupBoxSource.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBoxSource.Controls.Add(this.radPanelSource);
            this.radGroupBoxSource.Controls.Add(this.connectionTesterSource);
            this.radGroupBoxSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radGroupBoxSource.HeaderText = "Source Connection Test";
            this.radGroupBoxSource.Location = new System.Drawing.Point(0, 0);
            this.radGroupBoxSource.Name = "radGroupBoxSource";
            this.radGroupBoxSource.Size = new System.Drawing.Size(384, 348);
            this.radGroupBoxSource.TabIndex = 0;
            this.radGroupBoxSource.Text = "Source Connection Test";
            // 
            // radGroupBoxDestination
            // 
            this.radGroupBoxDestination.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBoxDestination.Controls.Add(this.radPanelDestination);
            this.radGroupBoxDestination.Controls.Add(this.connectionTesterDestination);
            this.radGroupBoxDestination.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radGroupBoxDestination.HeaderText = "Destination Connection Test";
            this.radGroupBoxDestination.Location = new System.Drawing.Point(0, 0);
            this.radGroupBoxDestination.Name = "radGroupBoxDestination";
            this.radGroupBoxDestination.Size = new System.Drawing.Size(385, 348);
            this.radGroupBoxDestination.TabIndex = 1;
            this.radGroupBoxDestination.Text = "Destination Connection Test";
            // 
            // radSplitContainer1
            // 
            this.radSplitContainer1.Controls.Add(this.splitPanel1);
            this.radSplitContainer1.Controls.Add(this.splitPanel2);
            this.radSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radSplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.radSplitContainer1.Name = "radSplitContainer1";
            // 
            // 
            // 
            this.radSplitContainer1.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.radSplitContainer1.Size = new System.Drawing.Size(773, 348);
            this.radSplitContainer1.TabIndex = 2;
            this.radSplitContainer1.TabStop = false;
            this.radSplitContainer1.Text = "radSplitContainer1";
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radSplitContainer1.GetChildAt(0).GetChildAt(0))).BackColor = System.Drawing.Color.Transparent;
            // 
            // splitPanel1
            // 
            this.splitPanel1.Controls.Add(this.radGroupBoxSource);
            this.splitPanel1.Location = new System.Drawing.Point(0, 0);
            this.splitPanel1.Name = "splitPanel1";
            // 
            // 
            // 
            this.splitPanel1.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.splitPanel1.Size = new System.Drawing.Size(384, 348);
            this.splitPanel1.TabIndex = 0;
            this.splitPanel1.TabStop = false;
            this.splitPanel1.Text = "splitPanel1";
            // 
            // splitPanel2
            // 
            this.splitPanel2.Controls.Add(this.radGroupBoxDestination);
            this.splitPanel2.Location = new System.Drawing.Point(388, 0);
            this.splitPanel2.Name = "splitPanel2";
            // 
            // 
            // 
            this.splitPanel2.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.splitPanel2.Size = new System.Drawing.Size(385, 348);
            this.splitPanel2.TabIndex = 1;
            this.splitPanel2.TabStop = false;
            this.splitPanel2.Text = "splitPanel2";
            // 
            // connectionTesterSource
            // 
            this.connectionTesterSource.AllowClose = false;
            this.connectionTesterSource.BackColor = System.Drawing.Color.Transparent;
            this.connectionTesterSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.connectionTesterSource.Location = new System.Drawing.Point(2, 18);
            this.connectionTesterSource.Name = "connectionTesterSource";
            this.connectionTesterSource.Size = new System.Drawing.Size(380, 328);
            this.connectionTesterSource.TabIndex = 0;
            // 
            // connectionTesterDestination
            // 
            this.connectionTesterDestination.AllowClose = false;
            this.connectionTesterDestination.BackColor = System.Drawing.Color.Transparent;
            this.connectionTesterDestination.Dock = System.Windows.Forms.DockStyle.Fill;
            this.connectionTesterDestination.Location = new System.Drawing.Point(2, 18);
            this.connectionTesterDestination.Name = "connectionTesterDestination";
            this.connectionTesterDestination.Size = new System.Drawing.Size(381, 328);
            this.connectionTesterDestination.TabIndex = 0;
            // 
            // radPanelSource
            // 
            this.radPanelSource.Controls.Add(this.radLabelSourceWarning);
            this.radPanelSource.Controls.Add(this.radLabelSourcePath);
            this.radPanelSource.Controls.Add(this.radTextBoxSourcePath);
            this.radPanelSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radPanelSource.Location = new System.Drawing.Point(2, 18);
            this.radPanelSource.Name = "radPanelSource";
            this.radPanelSource.Size = new System.Drawing.Size(380, 328);
            this.radPanelSource.TabIndex = 1;
            // 
            // radPanelDestination
            // 
            this.radPanelDestination.Controls.Add(this.radLabelDestinationWarning);
            this.radPanelDestination.Controls.Add(this.radLabelDestinationPath);
            this.radPanelDestination.Controls.Add(this.radTextBoxDestination);
            this.radPanelDestination.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radPanelDestination.Location = new System.Drawing.Point(2, 18);
            this.radPanelDestination.Name = "radPanelDestination";
            this.radPanelDestination.Size = new System.Drawing.Size(381, 328);
            this.radPanelDestination.TabIndex = 1;
            // 
            // radTextBoxSourcePath
            // 
            this.radTextBoxSourcePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radTextBoxSourcePath.Location = new System.Drawing.Point(20, 59);
            this.radTextBoxSourcePath.Name = "radTextBoxSourcePath";
            this.radTextBoxSourcePath.ReadOnly = true;
            this.radTextBoxSourcePath.Size = new System.Drawing.Size(334, 20);
            this.radTextBoxSourcePath.TabIndex = 0;
            // 
            // radLabelSourcePath
            // 
            this.radLabelSourcePath.Location = new System.Drawing.Point(20, 35);
            this.radLabelSourcePath.Name = "radLabelSourcePath";
            this.radLabelSourcePath.Size = new System.Drawing.Size(31, 18);
            this.radLabelSourcePath.TabIndex = 1;
            this.radLabelSourcePath.Text = "Path:";
            // 
            // radLabelSourceWarning
            // 
            this.radLabelSourceWarning.Location = new System.Drawing.Point(20, 85);
            this.radLabelSourceWarning.Name = "radLabelSourceWarning";
            this.radLabelSourceWarning.Size = new System.Drawing.Size(69, 18);
            this.radLabelSourceWarning.TabIndex = 21;
            this.radLabelSourceWarning.Text = "Path verified";
            this.radLabelSourceWarning.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radLabelSourceWarning.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // radLabelDestinationWarning
            // 
            this.radLabelDestinationWarning.Location = new System.Drawing.Point(20, 85);
            this.radLabelDestinationWarning.Name = "radLabelDestinationWarning";
            this.radLabelDestinationWarning.Size = new System.Drawing.Size(69, 18);
            this.radLabelDestinationWarning.TabIndex = 24;
            this.radLabelDestinationWarning.Text = "Path verified";
            this.radLabelDestinationWarning.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radLabelDestinationWarning.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // radLabelDestinationPath
            // 
            this.radLabelDestinationPath.Location = new System.Drawing.Point(20, 35);
            this.radLabelDestinationPath.Name = "radLabelDestinationPath";
            this.radLabelDestinationPath.Size = new System.Drawing.Size(31, 18);
            this.radLabelDestinationPath.TabIndex = 23;
            this.radLabelDestinationPath.Text = "Path:";
            // 
            // radTextBoxDestination
            // 
            this.radTextBoxDestination.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radTextBoxDestination.Location = new System.Drawing.Point(20, 59);
            this.radTextBoxDestination.Name = "radTextBoxDestination";
            this.radTextBoxDestination.ReadOnly = true;
            this.radTextBoxDestination.Size = new System.Drawing.Size(334, 20);
            this.radTextBoxDestination.TabIndex = 22;
            // 
            // radPanelNotification
            // 
            this.radPanelNotification.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.radPanelNotification.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.radPanelNotification.Controls.Add(this.radLabelNotification);
            this.radPanelNotification.Location = new System.Drawing.Point(210, 124);
            this.radPanelNotification.Name = "radPanelNotification";
            this.radPanelNotification.Size = new System.Drawing.Size(353, 100);
            this.radPanelNotification.TabIndex = 3;
            this.radPanelNotification.Visible = false;
            // 
            // radLabelNotification
            // 
            this.radLabelNotification.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radLabelNotification.AutoSize = false;
            this.radLabelNotification.Location = new System.Drawing.Point(3, 3);
            this.radLabelNotification.Name = "radLabelNotification";
            this.radLabelNotification.Size = new System.Drawing.Size(347, 94);
            this.radLabelNotification.TabIndex = 0;
            this.radLabelNotification.Text = "{0}";
            this.radLabelNotification.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radLabelNotification.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radLabelNotification.Click += new System.EventHandler(this.radLabelNotification_Click);
            // 
            // WizardConnectionTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.radPanelNotification);
            this.Controls.Add(this.radSplitContainer1);
            this.DoubleBuffered = true;
            this.Name = "WizardConnectionTest";
            this.Size = new System.Drawing.Size(773, 348);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxSource)).EndInit();
            this.radGroupBoxSource.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBoxDestination)).EndInit();
            this.radGroupBoxDestination.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer1)).EndInit();
            this.radSplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).EndInit();
            this.splitPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).EndInit();
            this.splitPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radPanelSource)).EndInit();
            this.radPanelSource.ResumeLayout(false);
            this.radPanelSource.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelDestination)).EndInit();
            this.radPanelDestination.ResumeLayout(false);
            this.radPanelDestination.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxSourcePath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelSourcePath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelSourceWarning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelDestinationWarning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelDestinationPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxDestination)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelNotification)).EndInit();
            this.radPanelNotification.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radLabelNotification)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Telerik.WinControls.UI.RadGroupBox radGroupBoxSource;
        private Telerik.WinControls.UI.RadGroupBox radGroupBoxDestination;
        private Telerik.WinControls.UI.RadSplitContainer radSplitContainer1;
        private Telerik.WinControls.UI.SplitPanel splitPanel1;
        private Telerik.WinControls.UI.SplitPanel splitPanel2;
        private ConnectionTester connectionTesterSource;
        private ConnectionTester connectionTesterDestination;
        private Telerik.WinControls.UI.RadPanel radPanelSource;
        private Telerik.WinControls.UI.RadLabel radLabelSourcePath;
        private Telerik.WinControls.UI.RadTextBox radTextBoxSourcePath;
        private Telerik.WinControls.UI.RadPanel radPanelDestination;
        private Telerik.WinControls.UI.RadLabel radLabelSourceWarning;
        private Telerik.WinControls.UI.RadLabel radLabelDestinationWarning;
        private Telerik.WinControls.UI.RadLabel radLabelDestinationPath;
        private Telerik.WinControls.UI.RadTextBox radTextBoxDestination;
        private Telerik.WinControls.UI.RadPanel radPanelNotification;
        private Telerik.WinControls.UI.RadLabel radLabelNotification;
    }
}
