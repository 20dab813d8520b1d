namespace SelneNor.Win.TransferAutomation.Controls
{
    partial class wizardComplete
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.radLabelJob = new Telerik.WinControls.UI.RadLabel();
            this.radTextBoxJob = new Telerik.WinControls.UI.RadTextBox();
            this.radLabelJobWarning = new Telerik.WinControls.UI.RadLabel();
            this.radLabelJobDescription = new Telerik.WinControls.UI.RadLabel();
            this.radLabelPathWarning = new Telerik.WinControls.UI.RadLabel();
            this.radLabelSave = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelJob)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxJob)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelJobWarning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelJobDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelPathWarning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelSave)).BeginInit();
            this.SuspendLayout();
            // 
            // radLabelJob
            // 
            this.radLabelJob.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabelJob.Location = new System.Drawing.Point(36, 29);
            this.radLabelJob.Name = "radLabelJob";
            this.radLabelJob.Size = new System.Drawing.Size(224, 24);
            this.radLabelJob.TabIndex = 2;
            this.radLabelJob.Text = "What should the job be called?";
            // 
            // radTextBoxJob
            // 
            this.radTextBoxJob.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.radTextBoxJob.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radTextBoxJob.Location = new System.Drawing.Point(36, 59);
            this.radTextBoxJob.Name = "radTextBoxJob";
            this.radTextBoxJob.Size = new System.Drawing.Size(389, 23);
            this.radTextBoxJob.TabIndex = 0;
            this.radTextBoxJob.TextChanged += new System.EventHandler(this.radTextBoxJob_TextChanged);
            // 
            // radLabelJobWarning
            // 
            this.radLabelJobWarning.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.radLabelJobWarning.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabelJobWarning.ForeColor = System.Drawing.Color.Red;
            this.radLabelJobWarning.Location = new System.Drawing.Point(36, 88);
            this.radLabelJobWarning.Name = "radLabelJobWarning";
            this.radLabelJobWarning.Size = new System.Drawing.Size(150, 19);
            this.radLabelJobWarning.TabIndex = 3;
            this.radLabelJobWarning.Text = "Job name is required.";
            this.radLabelJobWarning.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radLabelJobWarning.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radLabelJobWarning.Visible = false;
            // 
            // radLabelJobDescription
            // 
            this.radLabelJobDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.radLabelJobDescription.AutoSize = false;
            this.radLabelJobDescription.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabelJobDescription.Location = new System.Drawing.Point(36, 120);
            this.radLabelJobDescription.Name = "radLabelJobDescription";
            this.radLabelJobDescription.Size = new System.Drawing.Size(551, 140);
            this.radLabelJobDescription.TabIndex = 4;
            this.radLabelJobDescription.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            // 
            // radLabelPathWarning
            // 
            this.radLabelPathWarning.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.radLabelPathWarning.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.radLabelPathWarning.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabelPathWarning.ForeColor = System.Drawing.Color.Red;
            this.radLabelPathWarning.Location = new System.Drawing.Point(36, 268);
            this.radLabelPathWarning.Name = "radLabelPathWarning";
            this.radLabelPathWarning.Size = new System.Drawing.Size(330, 19);
            this.radLabelPathWarning.TabIndex = 5;
            this.radLabelPathWarning.Text = "Source and destination cannot be exactly the same place.";
            this.radLabelPathWarning.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radLabelPathWarning.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radLabelPathWarning.Visible = false;
            // 
            // radLabelSave
            // 
            this.radLabelSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.radLabelSave.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabelSave.Location = new System.Drawing.Point(36, 300);
            this.radLabelSave.Name = "radLabelSave";
            this.radLabelSave.Size = new System.Drawing.Size(420, 21);
            this.radLabelSave.TabIndex = 6;
            this.radLabelSave.Text = "Click Finish to save the job and any new user accounts.";
            // 
            // wizardComplete
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.radLabelSave);
            this.Controls.Add(this.radLabelPathWarning);
            this.Controls.Add(this.radLabelJobDescription);
            this.Controls.Add(this.radLabelJobWarning);
            this.Controls.Add(this.radTextBoxJob);
            this.Controls.Add(this.radLabelJob);
            this.DoubleBuffered = true;
            this.Name = "wizardComplete";
            this.Size = new System.Drawing.Size(623, 348);
            ((System.ComponentModel.ISupportInitialize)(this.radLabelJob)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxJob)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelJobWarning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelJobDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelPathWarning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelSave)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
