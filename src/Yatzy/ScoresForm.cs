/*
 * A modal dialog that lists high scores. On load it reads the DataView exposed by its owning
 * MainForm and adds one list row for each entry in the view, with name, date and score columns, in
 * the view's order. OK is both the accept and the cancel button.
 */
namespace Yatzy
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class ScoresForm : Form
    {
        private Container components = null;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.ListView scoresListView;
        private System.Windows.Forms.ColumnHeader nameColumnHeader;
        private System.Windows.Forms.ColumnHeader dateColumnHeader;
        private System.Windows.Forms.ColumnHeader scoreColumnHeader;

        public ScoresForm()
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
            this.scoresListView = new System.Windows.Forms.ListView();
            this.nameColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.dateColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.scoreColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            this.okButton.BackColor = SystemColors.Control;
            this.okButton.Cursor = Cursors.Default;
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.FlatStyle = FlatStyle.System;
            this.okButton.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.okButton.ForeColor = SystemColors.ControlText;
            this.okButton.Location = new Point(116, 199);
            this.okButton.Name = "okButton";
            this.okButton.RightToLeft = RightToLeft.No;
            this.okButton.Size = new Size(65, 25);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "OK";
            this.scoresListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.nameColumnHeader, this.dateColumnHeader, this.scoreColumnHeader });
            this.scoresListView.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.scoresListView.FullRowSelect = true;
            this.scoresListView.Location = new Point(8, 9);
            this.scoresListView.MultiSelect = false;
            this.scoresListView.Name = "scoresListView";
            this.scoresListView.Size = new Size(280, 185);
            this.scoresListView.TabIndex = 1;
            this.scoresListView.View = View.Details;
            this.nameColumnHeader.Text = "Name";
            this.nameColumnHeader.Width = 130;
            this.dateColumnHeader.Text = "Date";
            this.dateColumnHeader.Width = 80;
            this.scoreColumnHeader.Text = "Score";
            this.scoreColumnHeader.TextAlign = HorizontalAlignment.Right;
            this.scoreColumnHeader.Width = 60;
            this.AcceptButton = this.okButton;
            this.AutoScaleBaseSize = new Size(5, 13);
            this.CancelButton = this.okButton;
            this.ClientSize = new Size(296, 233);
            this.Controls.Add(this.scoresListView);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScoresForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "High Scores";
            this.Load += new EventHandler(this.ScoresForm_Load);
            this.ResumeLayout(false);
        }

        private void ScoresForm_Load(object sender, EventArgs e)
        {
            // The cast needs the dialog to be shown with a MainForm as its Owner; a null or
            // different owner makes the load throw.
            DataView scoresDataView = ((MainForm) this.Owner).ScoresDataView;

            for (int score = 0; score < scoresDataView.Count; score++)
            {
                ListViewItem item = this.scoresListView.Items.Add(scoresDataView[score]["name"].ToString());
                item.SubItems.Add(scoresDataView[score]["date"].ToString());
                // The score column must hold boxed ints for this unboxing cast. "#,##0" groups
                // thousands with the current culture's separator, so 1000 shows as 1,000 and 0
                // shows as 0.
                item.SubItems.Add(((int) scoresDataView[score]["score"]).ToString("#,##0"));
            }
        }
    }
}
