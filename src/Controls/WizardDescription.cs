/*
 * Shows a "Description" group box that fills the control, holding a label anchored on all sides so
 * it resizes with the control, and lets callers set the label's text.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Telerik.WinControls.UI;

namespace SelneNor.Win.TransferAutomation.Controls
{
    public class WizardDescription : UserControl
    {

        #region Designer Variables

        private IContainer components = null;
        private RadGroupBox radGroupBoxDescription;
        private RadLabel radLabelDescription;

        #endregion
   
        #region Constructor

        public WizardDescription()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Methods
        //  displays text for group description
        public void DisplayText(string text)
        {
            // Replaces any earlier description.
            radLabelDescription.Text = text;
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so only the base disposal runs here.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Layout stays suspended while properties are set, so it runs once with the final sizes.
        /// </summary>
        private void InitializeComponent()
        {
            this.radGroupBoxDescription = new RadGroupBox();
            this.radLabelDescription = new RadLabel();
            ((ISupportInitialize)(this.radGroupBoxDescription)).BeginInit();
            this.radGroupBoxDescription.SuspendLayout();
            ((ISupportInitialize)(this.radLabelDescription)).BeginInit();
            this.SuspendLayout();
            // 
            // radGroupBoxDescription
            // 
            this.radGroupBoxDescription.AccessibleRole = AccessibleRole.Grouping;
            this.radGroupBoxDescription.Controls.Add(this.radLabelDescription);
            this.radGroupBoxDescription.Dock = DockStyle.Fill;
            this.radGroupBoxDescription.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.radGroupBoxDescription.HeaderText = "Description";
            this.radGroupBoxDescription.Location = new Point(0, 0);
            this.radGroupBoxDescription.Name = "radGroupBoxDescription";
            this.radGroupBoxDescription.Size = new Size(229, 348);
            this.radGroupBoxDescription.TabIndex = 5;
            this.radGroupBoxDescription.Text = "Description";
            // 
            // radLabelDescription
            // 
            this.radLabelDescription.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.radLabelDescription.AutoSize = false;
            this.radLabelDescription.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.radLabelDescription.Location = new Point(19, 29);
            this.radLabelDescription.Name = "radLabelDescription";
            this.radLabelDescription.Size = new Size(189, 303);
            this.radLabelDescription.TabIndex = 0;
            // 
            // WizardDescription
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.radGroupBoxDescription);
            this.DoubleBuffered = true;
            this.Name = "WizardDescription";
            this.Size = new Size(229, 348);
            ((ISupportInitialize)(this.radGroupBoxDescription)).EndInit();
            this.radGroupBoxDescription.ResumeLayout(false);
            ((ISupportInitialize)(this.radLabelDescription)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
