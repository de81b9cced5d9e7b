/*
 * A small modal dialog that shows a large "Yatzy!" label and an OK button. OK is both the accept
 * and the cancel button, and the form has no logic beyond its layout.
 */
namespace Yatzy
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class YatzyForm : Form
    {
        private Container components = null;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Label yatzyLabel;

        public YatzyForm()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.okButton = new System.Windows.Forms.Button();
            this.yatzyLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.okButton.BackColor = SystemColors.Control;
            this.okButton.Cursor = Cursors.Default;
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.FlatStyle = FlatStyle.System;
            this.okButton.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.okButton.ForeColor = SystemColors.ControlText;
            this.okButton.Location = new Point(63, 64);
            this.okButton.Name = "okButton";
            this.okButton.RightToLeft = RightToLeft.No;
            this.okButton.Size = new Size(65, 25);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "OK";
            this.yatzyLabel.Font = new Font("Arial", 20f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.yatzyLabel.Location = new Point(8, 8);
            this.yatzyLabel.Name = "yatzyLabel";
            this.yatzyLabel.Size = new Size(183, 48);
            this.yatzyLabel.TabIndex = 1;
            this.yatzyLabel.Text = "Yatzy!";
            this.yatzyLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.AcceptButton = this.okButton;
            this.AutoScaleBaseSize = new Size(5, 13);
            this.CancelButton = this.okButton;
            this.ClientSize = new Size(199, 99);
            this.Controls.Add(this.yatzyLabel);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "YatzyForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Yatzy";
            this.ResumeLayout(false);
        }
    }
}
