namespace SelneNor.Win.TransferAutomation.Forms
{
  partial class ConnectionTest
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

    #region Windows Form Designer generated code
    private void InitializeComponent()
    {
      this.connectionTesterMain = new SelneNor.Win.TransferAutomation.Controls.ConnectionTester();
      ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
      this.SuspendLayout();
      // 
      // connectionTesterMain
      // 
      this.connectionTesterMain.AllowClose = false;
      this.connectionTesterMain.BackColor = System.Drawing.Color.Transparent;
      this.connectionTesterMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.connectionTesterMain.Location = new System.Drawing.Point(0, 0);
      this.connectionTesterMain.Name = "connectionTesterMain";
      this.connectionTesterMain.Size = new System.Drawing.Size(471, 324);
      this.connectionTesterMain.TabIndex = 0;
      // 
      // ConnectionTest
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(471, 324);
      this.ControlBox = false;
      this.Controls.Add(this.connectionTesterMain);
      this.MinimumSize = new System.Drawing.Size(387, 320);
      this.Name = "ConnectionTest";
      this.RootElement.ApplyShapeToControl = true;
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.Text = "Connection Test";
      this.ThemeName = "ControlDefault";
      this.Shown += new System.EventHandler(this.ConnectionTest_Shown);
      ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
      this.ResumeLayout(false);
    }
    #endregion

    private SelneNor.Win.TransferAutomation.Controls.ConnectionTester connectionTesterMain;
  }
}
