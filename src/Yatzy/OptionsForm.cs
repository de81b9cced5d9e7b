/*
 * An options dialog for the owning MainForm that edits the player count, four player names and
 * whether sounds play. On load it copies MainForm.AppSettings and MainForm.PlayerArray into the
 * controls, then clears its two change flags. Any edit sets the players or sounds flag and enables
 * Apply. Apply writes back only the flagged groups, and OK runs Apply first when it is enabled.
 * Writing players back calls StartNewGame on the owner, so the Owner must be a MainForm or the
 * cast throws.
 */
namespace Yatzy
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class OptionsForm : Form
    {
        private Container components = null;
        private System.Windows.Forms.Button applyButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button defaultButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Label playersLabel;
        private System.Windows.Forms.Label namesLabel;
        private System.Windows.Forms.Label player0Label;
        private System.Windows.Forms.Label player1Label;
        private System.Windows.Forms.Label player2Label;
        private System.Windows.Forms.Label player3Label;
        private System.Windows.Forms.NumericUpDown playersNumericUpDown;
        private System.Windows.Forms.TabControl optionsTabControl;
        private System.Windows.Forms.TabPage playersTabPage;
        private System.Windows.Forms.TextBox player0TextBox;
        private System.Windows.Forms.TextBox player1TextBox;
        private System.Windows.Forms.TextBox player2TextBox;
        private System.Windows.Forms.TextBox player3TextBox;
        private System.Windows.Forms.TabPage soundsTabPage;
        private System.Windows.Forms.Panel soundsPanel;
        private System.Windows.Forms.RadioButton soundsOffRadioButton;
        private System.Windows.Forms.RadioButton soundsOnRadioButton;
        private ArrayList excludedArrayList = new ArrayList();
        /// <summary>
        /// Set by count or name edits and cleared by ChangePlayers or Load; soundsChanged does the
        /// same for the radio buttons.
        /// </summary>
        private bool playersChanged;
        private bool soundsChanged;

        public OptionsForm()
        {
            this.InitializeComponent();
        }

        private void applyButton_Click(object sender, EventArgs e)
        {
            if (this.playersChanged)
            {
                this.ChangePlayers();
            }
            if (this.soundsChanged)
            {
                this.ChangeSounds();
            }
            this.applyButton.Enabled = false;
        }

        private void ChangePlayers()
        {
            // The cast from decimal cannot overflow because the up-down box is limited to 1–4.
            MainForm.AppSettings.playerCount = (int) this.playersNumericUpDown.Value;
            // All four names are stored even when fewer players are chosen, so names in disabled
            // boxes are kept.
            MainForm.PlayerArray[0].name = this.player0TextBox.Text;
            MainForm.PlayerArray[1].name = this.player1TextBox.Text;
            MainForm.PlayerArray[2].name = this.player2TextBox.Text;
            MainForm.PlayerArray[3].name = this.player3TextBox.Text;
            ((MainForm) this.Owner).StartNewGame();
            this.playersChanged = false;
        }

        private void ChangeSounds()
        {
            ((MainForm) this.Owner).SetSounds(this.soundsOnRadioButton.Checked);
            this.soundsChanged = false;
        }

        /// <summary>
        /// Resets only the controls on the selected tab and applies them at once, with no Apply
        /// step. Assigning the values raises the change handlers, which set the flag; the Change
        /// method then clears it again.
        /// </summary>
        private void defaultButton_Click(object sender, EventArgs e)
        {
            switch (this.optionsTabControl.SelectedTab.Name)
            {
                case "playersTabPage":
                    this.playersNumericUpDown.Value = 1M;
                    this.player0TextBox.Text = "Player 1";
                    this.player1TextBox.Text = "Player 2";
                    this.player2TextBox.Text = "Player 3";
                    this.player3TextBox.Text = "Player 4";
                    this.ChangePlayers();
                    break;

                case "soundsTabPage":
                    this.soundsOnRadioButton.Checked = true;
                    this.ChangeSounds();
                    break;
            }
            // Apply stays enabled only if the other tab still has unapplied edits. For example,
            // after editing sounds and then resetting players, soundsChanged is still true, so
            // Apply stays on.
            this.applyButton.Enabled = this.playersChanged || this.soundsChanged;
        }


        /// <summary>
        /// Releases the designer container when there is one, then lets the base form dispose its
        /// controls.
        /// </summary>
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
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.defaultButton = new System.Windows.Forms.Button();
            this.applyButton = new System.Windows.Forms.Button();
            this.optionsTabControl = new System.Windows.Forms.TabControl();
            this.playersTabPage = new System.Windows.Forms.TabPage();
            this.playersNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.playersLabel = new System.Windows.Forms.Label();
            this.namesLabel = new System.Windows.Forms.Label();
            this.player3Label = new System.Windows.Forms.Label();
            this.player2Label = new System.Windows.Forms.Label();
            this.player1Label = new System.Windows.Forms.Label();
            this.player0Label = new System.Windows.Forms.Label();
            this.player3TextBox = new System.Windows.Forms.TextBox();
            this.player2TextBox = new System.Windows.Forms.TextBox();
            this.player0TextBox = new System.Windows.Forms.TextBox();
            this.player1TextBox = new System.Windows.Forms.TextBox();
            this.soundsTabPage = new System.Windows.Forms.TabPage();
            this.soundsPanel = new System.Windows.Forms.Panel();
            this.soundsOffRadioButton = new System.Windows.Forms.RadioButton();
            this.soundsOnRadioButton = new System.Windows.Forms.RadioButton();
            this.optionsTabControl.SuspendLayout();
            this.playersTabPage.SuspendLayout();
            this.playersNumericUpDown.BeginInit();
            this.soundsTabPage.SuspendLayout();
            this.soundsPanel.SuspendLayout();
            this.SuspendLayout();
            this.cancelButton.BackColor = SystemColors.Control;
            this.cancelButton.Cursor = Cursors.Default;
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.FlatStyle = FlatStyle.System;
            this.cancelButton.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cancelButton.ForeColor = SystemColors.ControlText;
            this.cancelButton.Location = new Point(80, 199);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.RightToLeft = RightToLeft.No;
            this.cancelButton.Size = new Size(65, 25);
            this.cancelButton.TabIndex = 20;
            this.cancelButton.Text = "Cancel";
            this.okButton.BackColor = SystemColors.Control;
            this.okButton.Cursor = Cursors.Default;
            this.okButton.FlatStyle = FlatStyle.System;
            this.okButton.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.okButton.ForeColor = SystemColors.ControlText;
            this.okButton.Location = new Point(8, 199);
            this.okButton.Name = "okButton";
            this.okButton.RightToLeft = RightToLeft.No;
            this.okButton.Size = new Size(65, 25);
            this.okButton.TabIndex = 19;
            this.okButton.Text = "OK";
            this.okButton.Click += new EventHandler(this.okButton_Click);
            this.defaultButton.BackColor = SystemColors.Control;
            this.defaultButton.Cursor = Cursors.Default;
            this.defaultButton.FlatStyle = FlatStyle.System;
            this.defaultButton.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.defaultButton.ForeColor = SystemColors.ControlText;
            this.defaultButton.Location = new Point(224, 199);
            this.defaultButton.Name = "defaultButton";
            this.defaultButton.RightToLeft = RightToLeft.No;
            this.defaultButton.Size = new Size(65, 25);
            this.defaultButton.TabIndex = 22;
            this.defaultButton.Text = "&Default";
            this.defaultButton.Click += new EventHandler(this.defaultButton_Click);
            this.applyButton.BackColor = SystemColors.Control;
            this.applyButton.Cursor = Cursors.Default;
            this.applyButton.Enabled = false;
            this.applyButton.FlatStyle = FlatStyle.System;
            this.applyButton.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.applyButton.ForeColor = SystemColors.ControlText;
            this.applyButton.Location = new Point(152, 199);
            this.applyButton.Name = "applyButton";
            this.applyButton.RightToLeft = RightToLeft.No;
            this.applyButton.Size = new Size(65, 25);
            this.applyButton.TabIndex = 21;
            this.applyButton.Text = "&Apply";
            this.applyButton.Click += new EventHandler(this.applyButton_Click);
            this.optionsTabControl.Controls.Add(this.playersTabPage);
            this.optionsTabControl.Controls.Add(this.soundsTabPage);
            this.optionsTabControl.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.optionsTabControl.ItemSize = new Size(42, 18);
            this.optionsTabControl.Location = new Point(8, 9);
            this.optionsTabControl.Name = "optionsTabControl";
            this.optionsTabControl.SelectedIndex = 0;
            this.optionsTabControl.Size = new Size(280, 185);
            this.optionsTabControl.TabIndex = 23;
            this.playersTabPage.Controls.Add(this.playersNumericUpDown);
            this.playersTabPage.Controls.Add(this.playersLabel);
            this.playersTabPage.Controls.Add(this.namesLabel);
            this.playersTabPage.Controls.Add(this.player3Label);
            this.playersTabPage.Controls.Add(this.player2Label);
            this.playersTabPage.Controls.Add(this.player1Label);
            this.playersTabPage.Controls.Add(this.player0Label);
            this.playersTabPage.Controls.Add(this.player3TextBox);
            this.playersTabPage.Controls.Add(this.player2TextBox);
            this.playersTabPage.Controls.Add(this.player0TextBox);
            this.playersTabPage.Controls.Add(this.player1TextBox);
            this.playersTabPage.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.playersTabPage.Location = new Point(4, 22);
            this.playersTabPage.Name = "playersTabPage";
            this.playersTabPage.Size = new Size(272, 159);
            this.playersTabPage.TabIndex = 1;
            this.playersTabPage.Text = "Players";
            this.playersNumericUpDown.Location = new Point(112, 8);
            this.playersNumericUpDown.Maximum = 4M;
            this.playersNumericUpDown.Minimum = 1M;
            this.playersNumericUpDown.Name = "playersNumericUpDown";
            this.playersNumericUpDown.Size = new Size(30, 20);
            this.playersNumericUpDown.TabIndex = 25;
            this.playersNumericUpDown.TextAlign = HorizontalAlignment.Center;
            this.playersNumericUpDown.Value = 1M;
            this.playersNumericUpDown.ValueChanged += new EventHandler(this.playersNumericUpDown_ValueChanged);
            this.playersLabel.BackColor = SystemColors.Control;
            this.playersLabel.Cursor = Cursors.Default;
            this.playersLabel.FlatStyle = FlatStyle.System;
            this.playersLabel.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.playersLabel.ForeColor = SystemColors.ControlText;
            this.playersLabel.Location = new Point(8, 8);
            this.playersLabel.Name = "playersLabel";
            this.playersLabel.RightToLeft = RightToLeft.No;
            this.playersLabel.Size = new Size(104, 17);
            this.playersLabel.TabIndex = 19;
            this.playersLabel.Text = "Number of Players:";
            this.namesLabel.BackColor = SystemColors.Control;
            this.namesLabel.Cursor = Cursors.Default;
            this.namesLabel.FlatStyle = FlatStyle.System;
            this.namesLabel.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.namesLabel.ForeColor = SystemColors.ControlText;
            this.namesLabel.Location = new Point(32, 32);
            this.namesLabel.Name = "namesLabel";
            this.namesLabel.RightToLeft = RightToLeft.No;
            this.namesLabel.Size = new Size(77, 17);
            this.namesLabel.TabIndex = 20;
            this.namesLabel.Text = "Player Names:";
            this.player3Label.BackColor = SystemColors.Control;
            this.player3Label.Cursor = Cursors.Default;
            this.player3Label.FlatStyle = FlatStyle.System;
            this.player3Label.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.player3Label.ForeColor = SystemColors.ControlText;
            this.player3Label.Location = new Point(16, 128);
            this.player3Label.Name = "player3Label";
            this.player3Label.RightToLeft = RightToLeft.No;
            this.player3Label.Size = new Size(12, 20);
            this.player3Label.TabIndex = 21;
            this.player3Label.Text = "4.";
            this.player2Label.BackColor = SystemColors.Control;
            this.player2Label.Cursor = Cursors.Default;
            this.player2Label.FlatStyle = FlatStyle.System;
            this.player2Label.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.player2Label.ForeColor = SystemColors.ControlText;
            this.player2Label.Location = new Point(16, 104);
            this.player2Label.Name = "player2Label";
            this.player2Label.RightToLeft = RightToLeft.No;
            this.player2Label.Size = new Size(12, 20);
            this.player2Label.TabIndex = 22;
            this.player2Label.Text = "3.";
            this.player1Label.BackColor = SystemColors.Control;
            this.player1Label.Cursor = Cursors.Default;
            this.player1Label.FlatStyle = FlatStyle.System;
            this.player1Label.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.player1Label.ForeColor = SystemColors.ControlText;
            this.player1Label.Location = new Point(16, 79);
            this.player1Label.Name = "player1Label";
            this.player1Label.RightToLeft = RightToLeft.No;
            this.player1Label.Size = new Size(12, 20);
            this.player1Label.TabIndex = 23;
            this.player1Label.Text = "2.";
            this.player0Label.BackColor = SystemColors.Control;
            this.player0Label.Cursor = Cursors.Default;
            this.player0Label.FlatStyle = FlatStyle.System;
            this.player0Label.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.player0Label.ForeColor = SystemColors.ControlText;
            this.player0Label.Location = new Point(16, 59);
            this.player0Label.Name = "player0Label";
            this.player0Label.RightToLeft = RightToLeft.No;
            this.player0Label.Size = new Size(12, 17);
            this.player0Label.TabIndex = 24;
            this.player0Label.Text = "1.";
            this.player3TextBox.AcceptsReturn = true;
            this.player3TextBox.AutoSize = false;
            this.player3TextBox.BackColor = SystemColors.Window;
            this.player3TextBox.Cursor = Cursors.IBeam;
            this.player3TextBox.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.player3TextBox.ForeColor = SystemColors.WindowText;
            this.player3TextBox.Location = new Point(32, 128);
            this.player3TextBox.MaxLength = 25;
            this.player3TextBox.Name = "player3TextBox";
            this.player3TextBox.RightToLeft = RightToLeft.No;
            this.player3TextBox.Size = new Size(193, 20);
            this.player3TextBox.TabIndex = 8;
            this.player3TextBox.Text = "";
            this.player3TextBox.TextChanged += new EventHandler(this.TextBoxTextChangedHandler);
            this.player2TextBox.AcceptsReturn = true;
            this.player2TextBox.AutoSize = false;
            this.player2TextBox.BackColor = SystemColors.Window;
            this.player2TextBox.Cursor = Cursors.IBeam;
            this.player2TextBox.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.player2TextBox.ForeColor = SystemColors.WindowText;
            this.player2TextBox.Location = new Point(32, 104);
            this.player2TextBox.MaxLength = 25;
            this.player2TextBox.Name = "player2TextBox";
            this.player2TextBox.RightToLeft = RightToLeft.No;
            this.player2TextBox.Size = new Size(193, 20);
            this.player2TextBox.TabIndex = 7;
            this.player2TextBox.Text = "";
            this.player2TextBox.TextChanged += new EventHandler(this.TextBoxTextChangedHandler);
            this.player0TextBox.AcceptsReturn = true;
            this.player0TextBox.AutoSize = false;
            this.player0TextBox.BackColor = SystemColors.Window;
            this.player0TextBox.Cursor = Cursors.IBeam;
            this.player0TextBox.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.player0TextBox.ForeColor = SystemColors.WindowText;
            this.player0TextBox.Location = new Point(32, 56);
            this.player0TextBox.MaxLength = 25;
            this.player0TextBox.Name = "player0TextBox";
            this.player0TextBox.RightToLeft = RightToLeft.No;
            this.player0TextBox.Size = new Size(193, 20);
            this.player0TextBox.TabIndex = 5;
            this.player0TextBox.Text = "";
            this.player0TextBox.TextChanged += new EventHandler(this.TextBoxTextChangedHandler);
            this.player1TextBox.AcceptsReturn = true;
            this.player1TextBox.AutoSize = false;
            this.player1TextBox.BackColor = SystemColors.Window;
            this.player1TextBox.Cursor = Cursors.IBeam;
            this.player1TextBox.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.player1TextBox.ForeColor = SystemColors.WindowText;
            this.player1TextBox.Location = new Point(32, 80);
            this.player1TextBox.MaxLength = 25;
            this.player1TextBox.Name = "player1TextBox";
            this.player1TextBox.RightToLeft = RightToLeft.No;
            this.player1TextBox.Size = new Size(193, 19);
            this.player1TextBox.TabIndex = 6;
            this.player1TextBox.Text = "";
            this.player1TextBox.TextChanged += new EventHandler(this.TextBoxTextChangedHandler);
            this.soundsTabPage.Controls.Add(this.soundsPanel);
            this.soundsTabPage.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.soundsTabPage.Location = new Point(4, 22);
            this.soundsTabPage.Name = "soundsTabPage";
            this.soundsTabPage.Size = new Size(272, 159);
            this.soundsTabPage.TabIndex = 3;
            this.soundsTabPage.Text = "Sounds";
            this.soundsTabPage.Visible = false;
            this.soundsPanel.BackColor = SystemColors.Control;
            this.soundsPanel.Controls.Add(this.soundsOffRadioButton);
            this.soundsPanel.Controls.Add(this.soundsOnRadioButton);
            this.soundsPanel.Cursor = Cursors.Default;
            this.soundsPanel.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.soundsPanel.ForeColor = SystemColors.ControlText;
            this.soundsPanel.Location = new Point(5, 0);
            this.soundsPanel.Name = "soundsPanel";
            this.soundsPanel.RightToLeft = RightToLeft.No;
            this.soundsPanel.Size = new Size(51, 56);
            this.soundsPanel.TabIndex = 27;
            this.soundsOffRadioButton.BackColor = SystemColors.Control;
            this.soundsOffRadioButton.Cursor = Cursors.Default;
            this.soundsOffRadioButton.FlatStyle = FlatStyle.System;
            this.soundsOffRadioButton.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.soundsOffRadioButton.ForeColor = SystemColors.ControlText;
            this.soundsOffRadioButton.Location = new Point(5, 30);
            this.soundsOffRadioButton.Name = "soundsOffRadioButton";
            this.soundsOffRadioButton.RightToLeft = RightToLeft.No;
            this.soundsOffRadioButton.Size = new Size(43, 21);
            this.soundsOffRadioButton.TabIndex = 13;
            this.soundsOffRadioButton.TabStop = true;
            this.soundsOffRadioButton.Text = "Off";
            this.soundsOffRadioButton.CheckedChanged += new EventHandler(this.RadioButtonCheckedChangedHandler);
            this.soundsOnRadioButton.BackColor = SystemColors.Control;
            this.soundsOnRadioButton.Cursor = Cursors.Default;
            this.soundsOnRadioButton.FlatStyle = FlatStyle.System;
            this.soundsOnRadioButton.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.soundsOnRadioButton.ForeColor = SystemColors.ControlText;
            this.soundsOnRadioButton.Location = new Point(5, 10);
            this.soundsOnRadioButton.Name = "soundsOnRadioButton";
            this.soundsOnRadioButton.RightToLeft = RightToLeft.No;
            this.soundsOnRadioButton.Size = new Size(43, 21);
            this.soundsOnRadioButton.TabIndex = 12;
            this.soundsOnRadioButton.TabStop = true;
            this.soundsOnRadioButton.Text = "On";
            this.soundsOnRadioButton.CheckedChanged += new EventHandler(this.RadioButtonCheckedChangedHandler);
            this.AcceptButton = this.okButton;
            this.AutoScaleBaseSize = new Size(5, 13);
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(296, 233);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.defaultButton);
            this.Controls.Add(this.applyButton);
            this.Controls.Add(this.optionsTabControl);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Options";
            this.Load += new EventHandler(this.OptionsForm_Load);
            this.optionsTabControl.ResumeLayout(false);
            this.playersTabPage.ResumeLayout(false);
            this.playersNumericUpDown.EndInit();
            this.soundsTabPage.ResumeLayout(false);
            this.soundsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void InitPlayers()
        {
            // An int converts to decimal implicitly. A count outside 1–4 makes the Value setter
            // throw ArgumentOutOfRangeException. This assignment and the text assignments below
            // raise the change handlers.
            this.playersNumericUpDown.Value = MainForm.AppSettings.playerCount;
            // Same enabling rule as playersNumericUpDown_ValueChanged: box n is enabled when the
            // count is at least n+1. Box 0 is therefore always enabled.
            this.player0TextBox.Enabled = this.playersNumericUpDown.Value >= 1M;
            this.player1TextBox.Enabled = this.playersNumericUpDown.Value >= 2M;
            this.player2TextBox.Enabled = this.playersNumericUpDown.Value >= 3M;
            this.player3TextBox.Enabled = this.playersNumericUpDown.Value >= 4M;
            this.player0TextBox.Text = MainForm.PlayerArray[0].name;
            this.player1TextBox.Text = MainForm.PlayerArray[1].name;
            this.player2TextBox.Text = MainForm.PlayerArray[2].name;
            this.player3TextBox.Text = MainForm.PlayerArray[3].name;
        }

        private void InitSounds()
        {
            // Both radio buttons are set explicitly, so exactly one is checked even before any
            // event runs.
            this.soundsOnRadioButton.Checked = MainForm.AppSettings.playSounds;
            this.soundsOffRadioButton.Checked = !MainForm.AppSettings.playSounds;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Pending edits are committed through the Apply handler. Cancel has
            // DialogResult.Cancel and closes without applying anything.
            if (this.applyButton.Enabled)
            {
                this.applyButton.PerformClick();
            }
            this.Close();
        }

        private void OptionsForm_Load(object sender, EventArgs e)
        {
            this.InitPlayers();
            this.InitSounds();
            // The Init calls above fired the change handlers, so the flags and Apply are reset
            // here to show nothing has been edited yet.
            this.playersChanged = false;
            this.soundsChanged = false;
            this.applyButton.Enabled = false;
        }

        private void playersNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            this.player0TextBox.Enabled = this.playersNumericUpDown.Value >= 1M;
            this.player1TextBox.Enabled = this.playersNumericUpDown.Value >= 2M;
            this.player2TextBox.Enabled = this.playersNumericUpDown.Value >= 3M;
            this.player3TextBox.Enabled = this.playersNumericUpDown.Value >= 4M;
            this.playersChanged = true;
            this.applyButton.Enabled = true;
        }

        /// <summary>
        /// Both radio buttons share this handler; one switch raises it twice, which only sets the
        /// same flag twice.
        /// </summary>
        private void RadioButtonCheckedChangedHandler(object sender, EventArgs e)
        {
            this.soundsChanged = true;
            this.applyButton.Enabled = true;
        }

        private void TextBoxTextChangedHandler(object sender, EventArgs e)
        {
            this.playersChanged = true;
            this.applyButton.Enabled = true;
        }

        /// <summary>
        /// defaultButton_Click picks what to reset from this control's SelectedTab.Name, so page
        /// names must stay "playersTabPage" and "soundsTabPage".
        /// </summary>
        public TabControl OptionsTabControl
        {
            get
            {
                return this.optionsTabControl;
            }
        }

        public TabPage PlayersTabPage
        {
            get
            {
                return this.playersTabPage;
            }
        }

        public TabPage SoundsTabPage
        {
            get
            {
                return this.soundsTabPage;
            }
        }
    }
}
