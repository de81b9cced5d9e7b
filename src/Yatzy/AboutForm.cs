/*
 * A fixed-size modal dialog that, once loaded, shows the running assembly's name and version above
 * one OK button. OK is both the accept and the cancel button, so Enter, Escape or a click all
 * close the dialog with DialogResult.OK.
 */
namespace Yatzy
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;

    public class AboutForm : Form
    {
        private Container components = null;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.Label versionLabel;

        public AboutForm()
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
            this.nameLabel = new System.Windows.Forms.Label();
            this.versionLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.okButton.BackColor = SystemColors.Control;
            this.okButton.Cursor = Cursors.Default;
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.FlatStyle = FlatStyle.System;
            this.okButton.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.okButton.ForeColor = SystemColors.ControlText;
            this.okButton.Location = new Point(95, 72);
            this.okButton.Name = "okButton";
            this.okButton.RightToLeft = RightToLeft.No;
            this.okButton.Size = new Size(65, 25);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "OK";
            this.nameLabel.Font = new Font("Arial", 8f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.nameLabel.Location = new Point(8, 16);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new Size(247, 17);
            this.nameLabel.TabIndex = 1;
            this.nameLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.versionLabel.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.versionLabel.Location = new Point(8, 40);
            this.versionLabel.Name = "versionLabel";
            this.versionLabel.Size = new Size(247, 17);
            this.versionLabel.TabIndex = 2;
            this.versionLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.AcceptButton = this.okButton;
            this.AutoScaleBaseSize = new Size(5, 13);
            this.CancelButton = this.okButton;
            this.ClientSize = new Size(263, 107);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.versionLabel);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About Yatzy";
            this.Load += new EventHandler(this.AboutForm_Load);
            this.ResumeLayout(false);
        }

        private void AboutForm_Load(object sender, EventArgs e)
        {
            AssemblyName assemblyName = Assembly.GetExecutingAssembly().GetName();
            this.nameLabel.Text = assemblyName.Name;
            this.versionLabel.Text = "Version " + assemblyName.Version.ToString();
        }
    }
}
