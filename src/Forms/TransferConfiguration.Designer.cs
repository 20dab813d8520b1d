namespace SelneNor.Win.TransferAutomation.Forms
{
    partial class TransferConfiguration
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
            this.applicationConfiguration1 = new SelneNor.Win.UI.UserControls.ApplicationConfiguration();
            this.SuspendLayout();
            // 
            // applicationConfiguration1
            // 
            this.applicationConfiguration1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.applicationConfiguration1.Location = new System.Drawing.Point(0, 0);
            this.applicationConfiguration1.Name = "applicationConfiguration1";
            this.applicationConfiguration1.Size = new System.Drawing.Size(1024, 568);
            this.applicationConfiguration1.TabIndex = 0;
            // 
            // TransferConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.applicationConfiguration1);
            this.Name = "TransferConfiguration";
            this.Size = new System.Drawing.Size(1024, 568);
            this.ResumeLayout(false);

        }

        #endregion

        private SelneNor.Win.UI.UserControls.ApplicationConfiguration applicationConfiguration1;
    }
}
