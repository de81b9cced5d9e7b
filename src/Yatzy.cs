/*
 * Runs a Windows Forms Yatzy game for up to four players on one form, with dice shown as
 * button-style check boxes and thirteen clickable score boxes per player. A string state machine
 * in gameState drives the game: rollButton_Click advances it, SetGameState sets the flags canHold,
 * canScore and canUndo and then refreshes dice, cursors and status text, and
 * TextBoxMouseDownHandler passes a clicked open category to CalcScore. Scores live in the static
 * PlayerArray, where -1 marks an unscored category, and CalcScore and CalcTotals write there and
 * copy the results into the text boxes and the player list. After the last category of the last
 * player, HighScoreAchieved merges results into the scores DataView, which MainForm_Load loads and
 * MainForm_Closing saves through Settings.
 */
namespace Yatzy
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Data;
    using System.Reflection;
    using System.Resources;
    using System.Threading;
    using System.Windows.Forms;

    public partial class MainForm : System.Windows.Forms.Form
    {
		/// <summary>
		/// Maximum number of rows HighScoreAchieved keeps in the high-score view; rows sorted below
		/// this count are deleted.
		/// </summary>
		public const int NUM_SCORES = 10;
		/// <summary>
		/// Application options shared through the static AppSettings field; playerCount bounds
		/// every per-player loop and the end-of-game test, and playSounds gates each
		/// Sound.PlaySound call.
		/// </summary>
		public struct AppSettingsStruct
		{
			public int playerCount;
			public bool playSounds;
		}
		/// <summary>
		/// Scorecard for one player. Each category field holds -1 while unscored and its points
		/// once scored, while the total fields hold 0 until CalcTotals fills them. Because this is
		/// a struct kept in an array, the code writes through PlayerArray[index].field so the array
		/// element itself changes rather than a copy.
		/// </summary>
		public struct PlayerStruct
		{
			public int bonusScore;
			public int chanceScore;
			public int fivesScore;
			public int fourOfAKindScore;
			public int foursScore;
			public int fullHouseScore;
			public int gameScore;
			public int largeStraightScore;
			public int onesScore;
			public int section1Score;
			public int section2Score;
			public int sixesScore;
			public int smallStraightScore;
			public int threeOfAKindScore;
			public int threesScore;
			public int totalScore;
			public int twosScore;
			public int yatzyScore;
			/// <summary>
			/// Count of plays scored while all five dice showed the same face, in any category;
			/// CalcTotals turns each count above one into a 100-point bonus once the Yatzy box
			/// holds 50.
			/// </summary>
			public int yatzyNum;
            public string name;
		}
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MainMenu mainMenu;
        private System.Windows.Forms.MenuItem gameMenuItem;
        private System.Windows.Forms.MenuItem gameNewMenuItem;
        private System.Windows.Forms.MenuItem gameScoresMenuItem;
        private System.Windows.Forms.MenuItem gameExitMenuItem;
        private System.Windows.Forms.MenuItem editMenuItem;
        private System.Windows.Forms.MenuItem editUndoMenuItem;
        private System.Windows.Forms.MenuItem optionsMenuItem;
        private System.Windows.Forms.MenuItem optionsPlayersMenuItem;
        private System.Windows.Forms.MenuItem optionsSoundsMenuItem;
        private System.Windows.Forms.MenuItem viewMenuItem;
        private System.Windows.Forms.MenuItem viewToolbarMenuItem;
        private System.Windows.Forms.MenuItem viewStatusBarMenuItem;
        private System.Windows.Forms.MenuItem helpMenuItem;
        private System.Windows.Forms.MenuItem helpContentsMenuItem;
        private System.Windows.Forms.MenuItem helpIndexMenuItem;
        private System.Windows.Forms.MenuItem helpLicenseMenuItem;
        private System.Windows.Forms.MenuItem helpAboutMenuItem;
        private System.Windows.Forms.ToolBar mainToolBar;
        private System.Windows.Forms.ToolBarButton newToolBarButton;
        private System.Windows.Forms.ImageList toolBarImageList;
        private System.Windows.Forms.ToolBarButton scoresToolBarButton;
        private System.Windows.Forms.ToolBarButton seperator1ToolBarButton;
        private System.Windows.Forms.ToolBarButton undoToolBarButton;
        private System.Windows.Forms.ToolBarButton playersToolBarButton;
        private System.Windows.Forms.ToolBarButton soundsToolBarButton;
        private System.Windows.Forms.MenuItem gameSeperatorMenuItem;
        private System.Windows.Forms.MenuItem helpSeperatorMenuItem;
        private System.Windows.Forms.ToolBarButton aboutToolBarButton;
        private System.Windows.Forms.ToolBarButton exitToolBarButton;
        private System.Windows.Forms.ToolBarButton seperator3ToolBarButton;
        private System.Windows.Forms.ToolBarButton seperator2ToolBarButton;
        private System.Windows.Forms.StatusBar mainStatusBar;
        private System.Windows.Forms.StatusBarPanel infoStatusBarPanel;
        private System.Windows.Forms.StatusBarPanel rollsStatusBarPanel;
        private System.Windows.Forms.GroupBox playersGroupBox;
        private System.Windows.Forms.GroupBox scoreGroupBox;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.CheckBox die1CheckBox;
        private System.Windows.Forms.CheckBox die2CheckBox;
        private System.Windows.Forms.CheckBox die3CheckBox;
        private System.Windows.Forms.CheckBox die4CheckBox;
        private System.Windows.Forms.CheckBox die5CheckBox;
        private System.Windows.Forms.Button rollButton;
        private System.Windows.Forms.ListView playersListView;
        private System.Windows.Forms.ColumnHeader nameColumnHeader;
        private System.Windows.Forms.ColumnHeader scoreColumnHeader;
        private System.Windows.Forms.Label dividerLabel;
        private System.Windows.Forms.TextBox gameTotalTextBox;
        private System.Windows.Forms.Label gameTotalLabel;
        private System.Windows.Forms.Label section2Label;
        private System.Windows.Forms.TextBox section2TextBox;
        private System.Windows.Forms.Label section1Label;
        private System.Windows.Forms.TextBox section1TextBox;
        private System.Windows.Forms.Label bonusLabel;
        private System.Windows.Forms.TextBox bonusTextBox;
        private System.Windows.Forms.Label totalLabel;
        private System.Windows.Forms.TextBox totalTextBox;
        private System.Windows.Forms.Label onesLabel;
        private System.Windows.Forms.TextBox onesTextBox;
        private System.Windows.Forms.Label threesLabel;
        private System.Windows.Forms.Label twosLabel;
        private System.Windows.Forms.TextBox twosTextBox;
        private System.Windows.Forms.TextBox threesTextBox;
        private System.Windows.Forms.Label foursLabel;
        private System.Windows.Forms.TextBox foursTextBox;
        private System.Windows.Forms.Label fivesLabel;
        private System.Windows.Forms.TextBox fivesTextBox;
        private System.Windows.Forms.Label sixesLabel;
        private System.Windows.Forms.TextBox sixesTextBox;
        private System.Windows.Forms.Label threeOfAKindLabel;
        private System.Windows.Forms.TextBox threeOfAKindTextBox;
        private System.Windows.Forms.Label fourOfAKindLabel;
        private System.Windows.Forms.TextBox fourOfAKindTextBox;
        private System.Windows.Forms.Label fullHouseLabel;
        private System.Windows.Forms.TextBox fullHouseTextBox;
        private System.Windows.Forms.TextBox smallStraightTextBox;
        private System.Windows.Forms.Label smallStraightLabel;
        private System.Windows.Forms.Label largeStraightLabel;
        private System.Windows.Forms.TextBox largeStraightTextBox;
        private System.Windows.Forms.Label yatzyLabel;
        private System.Windows.Forms.TextBox yatzyTextBox;
        private System.Windows.Forms.Label chanceLabel;
        private System.Windows.Forms.TextBox chanceTextBox;
        private System.Windows.Forms.MenuItem helpSearchMenuItem;
		/// <summary>
		/// True while dice may be held, which is after the first and second roll of a turn.
		/// </summary>
		private bool canHold;
		/// <summary>
		/// True while an open category may be clicked, which is after any of the three rolls of a
		/// turn; IsYatzy also tests it first.
		/// </summary>
		private bool canScore;
		/// <summary>
		/// Enables the undo menu item and toolbar button; true after a score is entered (Continue)
		/// and through Roll 0 until the next player's first roll.
		/// </summary>
		private bool canUndo;
		/// <summary>
		/// Current state name: Continue, Game Over, Roll 0, Roll 1, Roll 2 or Roll 3. SetGameState
		/// turns a New Game request into Roll 0, so New Game is never stored here.
		/// </summary>
		private string gameState;
		private string helpFile;
		/// <summary>
		/// Loads die face images by name from the Yatzy.Image resources; set in MainForm_Load.
		/// </summary>
		private ResourceManager imageResourceManager;
		private Assembly myAssembly;
		/// <summary>
		/// Supplies both the animation frames and the final faces in RollDie.
		/// </summary>
		private Random myRandom;
        /// <summary>
        /// Static, so it belongs to the type rather than to one form instance.
        /// </summary>
        public static AppSettingsStruct AppSettings;
		/// <summary>
		/// Index of the player whose turn it is, used for both PlayerArray and
		/// playersListView.Items, which LoadPlayers keeps in the same order.
		/// </summary>
		private int playerArrayIndex;
        /// <summary>
        /// Fixed at four slots. InitScores resets all four, and the loops that run to
        /// AppSettings.playerCount index into it, so playerCount must stay at four or below.
        /// </summary>
        public static PlayerStruct[] PlayerArray = new PlayerStruct[4];
		/// <summary>
		/// Shown in the status bar only; the roll sequence itself is driven by gameState.
		/// </summary>
		private int rollsRemaining;
        /// <summary>
        /// High-score table. Its Table needs date, name, score and score_new columns, because
        /// HighScoreAchieved writes and sorts on them.
        /// </summary>
        private DataView scoresDataView;
		/// <summary>
		/// Number of categories scored by all players this game; the game ends when it reaches
		/// playerCount times 13. UndoScore decrements it.
		/// </summary>
		private int totalPlays;
		/// <summary>
		/// Snapshot taken by SetGameState each time it enters Continue, right after a score: the
		/// state before scoring (Roll 1, Roll 2 or Roll 3), the scoring player's index and whether
		/// the dice were a Yatzy. UndoScore restores all three.
		/// </summary>
		private string undoGameState;
		private bool undoIsYatzy;
		private int undoPlayerArrayIndex;
		private int undoScore;
		/// <summary>
		/// The score box CalcScore filled last; UndoScore finds the category to reopen by its Name.
		/// </summary>
		private System.Windows.Forms.TextBox undoScoreTextBox;

        public string HelpFile { get { return helpFile; } }
        public ToolBar MainToolbar { get { return mainToolBar; } }
        public DataView ScoresDataView { get { return scoresDataView; } set { scoresDataView = value; } }
		/// <summary>
		/// Whether all five dice currently show one face; rollButton_Click recomputes it after
		/// every click, and CalcScore reads it to count Yatzys.
		/// </summary>
		private bool isYatzy = false;

        public MainForm()
        {
			this.InitializeComponent();
            // Help file expected beside the executable; every Help menu action opens this path.
            helpFile = Application.StartupPath + "\\Yatzy.chm";
		}
	
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#region Windows Form Designer generated code
		/// <summary>
		/// Builds every control and wires the shared handlers: owner-drawn menu items use
		/// MenuItemDrawHandler and MenuItemMeasureHandler, every score and total box uses
		/// TextBoxMouseDownHandler, and all five dice use DieCheckBox_Click. The toolbar image
		/// indexes set here match the ones MenuItemDrawHandler picks by menu text.
		/// </summary>
		private void InitializeComponent() 
		{
			this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainForm));
            this.mainMenu = new System.Windows.Forms.MainMenu();
            this.gameMenuItem = new System.Windows.Forms.MenuItem();
            this.gameNewMenuItem = new System.Windows.Forms.MenuItem();
            this.gameScoresMenuItem = new System.Windows.Forms.MenuItem();
            this.gameSeperatorMenuItem = new System.Windows.Forms.MenuItem();
            this.gameExitMenuItem = new System.Windows.Forms.MenuItem();
            this.editMenuItem = new System.Windows.Forms.MenuItem();
            this.editUndoMenuItem = new System.Windows.Forms.MenuItem();
            this.optionsMenuItem = new System.Windows.Forms.MenuItem();
            this.optionsPlayersMenuItem = new System.Windows.Forms.MenuItem();
            this.optionsSoundsMenuItem = new System.Windows.Forms.MenuItem();
            this.viewMenuItem = new System.Windows.Forms.MenuItem();
            this.viewToolbarMenuItem = new System.Windows.Forms.MenuItem();
            this.viewStatusBarMenuItem = new System.Windows.Forms.MenuItem();
            this.helpMenuItem = new System.Windows.Forms.MenuItem();
            this.helpContentsMenuItem = new System.Windows.Forms.MenuItem();
            this.helpIndexMenuItem = new System.Windows.Forms.MenuItem();
            this.helpSearchMenuItem = new System.Windows.Forms.MenuItem();
            this.helpSeperatorMenuItem = new System.Windows.Forms.MenuItem();
            this.helpLicenseMenuItem = new System.Windows.Forms.MenuItem();
            this.helpAboutMenuItem = new System.Windows.Forms.MenuItem();
            this.mainToolBar = new System.Windows.Forms.ToolBar();
            this.newToolBarButton = new System.Windows.Forms.ToolBarButton();
            this.scoresToolBarButton = new System.Windows.Forms.ToolBarButton();
            this.seperator1ToolBarButton = new System.Windows.Forms.ToolBarButton();
            this.undoToolBarButton = new System.Windows.Forms.ToolBarButton();
            this.seperator2ToolBarButton = new System.Windows.Forms.ToolBarButton();
            this.playersToolBarButton = new System.Windows.Forms.ToolBarButton();
            this.soundsToolBarButton = new System.Windows.Forms.ToolBarButton();
            this.seperator3ToolBarButton = new System.Windows.Forms.ToolBarButton();
            this.aboutToolBarButton = new System.Windows.Forms.ToolBarButton();
            this.exitToolBarButton = new System.Windows.Forms.ToolBarButton();
            this.toolBarImageList = new System.Windows.Forms.ImageList(this.components);
            this.mainStatusBar = new System.Windows.Forms.StatusBar();
            this.infoStatusBarPanel = new System.Windows.Forms.StatusBarPanel();
            this.rollsStatusBarPanel = new System.Windows.Forms.StatusBarPanel();
            this.playersGroupBox = new System.Windows.Forms.GroupBox();
            this.playersListView = new System.Windows.Forms.ListView();
            this.nameColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.scoreColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.scoreGroupBox = new System.Windows.Forms.GroupBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.gameTotalTextBox = new System.Windows.Forms.TextBox();
            this.gameTotalLabel = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.section2TextBox = new System.Windows.Forms.TextBox();
            this.section2Label = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.chanceTextBox = new System.Windows.Forms.TextBox();
            this.yatzyTextBox = new System.Windows.Forms.TextBox();
            this.largeStraightTextBox = new System.Windows.Forms.TextBox();
            this.smallStraightTextBox = new System.Windows.Forms.TextBox();
            this.fullHouseTextBox = new System.Windows.Forms.TextBox();
            this.fourOfAKindTextBox = new System.Windows.Forms.TextBox();
            this.threeOfAKindTextBox = new System.Windows.Forms.TextBox();
            this.chanceLabel = new System.Windows.Forms.Label();
            this.yatzyLabel = new System.Windows.Forms.Label();
            this.largeStraightLabel = new System.Windows.Forms.Label();
            this.smallStraightLabel = new System.Windows.Forms.Label();
            this.fullHouseLabel = new System.Windows.Forms.Label();
            this.fourOfAKindLabel = new System.Windows.Forms.Label();
            this.threeOfAKindLabel = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.section1TextBox = new System.Windows.Forms.TextBox();
            this.section1Label = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.totalTextBox = new System.Windows.Forms.TextBox();
            this.bonusTextBox = new System.Windows.Forms.TextBox();
            this.bonusLabel = new System.Windows.Forms.Label();
            this.totalLabel = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.sixesTextBox = new System.Windows.Forms.TextBox();
            this.fivesTextBox = new System.Windows.Forms.TextBox();
            this.foursTextBox = new System.Windows.Forms.TextBox();
            this.threesTextBox = new System.Windows.Forms.TextBox();
            this.twosTextBox = new System.Windows.Forms.TextBox();
            this.onesTextBox = new System.Windows.Forms.TextBox();
            this.sixesLabel = new System.Windows.Forms.Label();
            this.fivesLabel = new System.Windows.Forms.Label();
            this.foursLabel = new System.Windows.Forms.Label();
            this.threesLabel = new System.Windows.Forms.Label();
            this.twosLabel = new System.Windows.Forms.Label();
            this.onesLabel = new System.Windows.Forms.Label();
            this.rollButton = new System.Windows.Forms.Button();
            this.die1CheckBox = new System.Windows.Forms.CheckBox();
            this.die2CheckBox = new System.Windows.Forms.CheckBox();
            this.die3CheckBox = new System.Windows.Forms.CheckBox();
            this.die4CheckBox = new System.Windows.Forms.CheckBox();
            this.die5CheckBox = new System.Windows.Forms.CheckBox();
            this.dividerLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.infoStatusBarPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rollsStatusBarPanel)).BeginInit();
            this.playersGroupBox.SuspendLayout();
            this.scoreGroupBox.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.gameMenuItem,
            this.editMenuItem,
            this.optionsMenuItem,
            this.viewMenuItem,
            this.helpMenuItem});
            // 
            // gameMenuItem
            // 
            this.gameMenuItem.Index = 0;
            this.gameMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.gameNewMenuItem,
            this.gameScoresMenuItem,
            this.gameSeperatorMenuItem,
            this.gameExitMenuItem});
            this.gameMenuItem.Text = "&Game";
            // 
            // gameNewMenuItem
            // 
            this.gameNewMenuItem.Index = 0;
            this.gameNewMenuItem.OwnerDraw = true;
            this.gameNewMenuItem.Shortcut = System.Windows.Forms.Shortcut.F2;
            this.gameNewMenuItem.Text = "&New";
            this.gameNewMenuItem.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItemDrawHandler);
            this.gameNewMenuItem.Click += new System.EventHandler(this.MainMenuItemHandler);
            this.gameNewMenuItem.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItemMeasureHandler);
            // 
            // gameScoresMenuItem
            // 
            this.gameScoresMenuItem.Index = 1;
            this.gameScoresMenuItem.OwnerDraw = true;
            this.gameScoresMenuItem.Text = "&High Scores...";
            this.gameScoresMenuItem.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItemDrawHandler);
            this.gameScoresMenuItem.Click += new System.EventHandler(this.MainMenuItemHandler);
            this.gameScoresMenuItem.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItemMeasureHandler);
            // 
            // gameSeperatorMenuItem
            // 
            this.gameSeperatorMenuItem.Index = 2;
            this.gameSeperatorMenuItem.Text = "-";
            // 
            // gameExitMenuItem
            // 
            this.gameExitMenuItem.Index = 3;
            this.gameExitMenuItem.OwnerDraw = true;
            this.gameExitMenuItem.Text = "E&xit";
            this.gameExitMenuItem.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItemDrawHandler);
            this.gameExitMenuItem.Click += new System.EventHandler(this.MainMenuItemHandler);
            this.gameExitMenuItem.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItemMeasureHandler);
            // 
            // editMenuItem
            // 
            this.editMenuItem.Index = 1;
            this.editMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.editUndoMenuItem});
            this.editMenuItem.Text = "&Edit";
            // 
            // editUndoMenuItem
            // 
            this.editUndoMenuItem.Index = 0;
            this.editUndoMenuItem.OwnerDraw = true;
            this.editUndoMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlZ;
            this.editUndoMenuItem.Text = "&Undo Last Score";
            this.editUndoMenuItem.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItemDrawHandler);
            this.editUndoMenuItem.Click += new System.EventHandler(this.MainMenuItemHandler);
            this.editUndoMenuItem.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItemMeasureHandler);
            // 
            // optionsMenuItem
            // 
            this.optionsMenuItem.Index = 2;
            this.optionsMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.optionsPlayersMenuItem,
            this.optionsSoundsMenuItem});
            this.optionsMenuItem.Text = "&Options";
            // 
            // optionsPlayersMenuItem
            // 
            this.optionsPlayersMenuItem.Index = 0;
            this.optionsPlayersMenuItem.OwnerDraw = true;
            this.optionsPlayersMenuItem.Text = "&Players...";
            this.optionsPlayersMenuItem.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItemDrawHandler);
            this.optionsPlayersMenuItem.Click += new System.EventHandler(this.MainMenuItemHandler);
            this.optionsPlayersMenuItem.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItemMeasureHandler);
            // 
            // optionsSoundsMenuItem
            // 
            this.optionsSoundsMenuItem.Index = 1;
            this.optionsSoundsMenuItem.Text = "&Sounds";
            this.optionsSoundsMenuItem.Click += new System.EventHandler(this.MainMenuItemHandler);
            // 
            // viewMenuItem
            // 
            this.viewMenuItem.Index = 3;
            this.viewMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.viewToolbarMenuItem,
            this.viewStatusBarMenuItem});
            this.viewMenuItem.Text = "&View";
            // 
            // viewToolbarMenuItem
            // 
            this.viewToolbarMenuItem.Checked = true;
            this.viewToolbarMenuItem.Index = 0;
            this.viewToolbarMenuItem.Text = "&Toolbar";
            this.viewToolbarMenuItem.Click += new System.EventHandler(this.MainMenuItemHandler);
            // 
            // viewStatusBarMenuItem
            // 
            this.viewStatusBarMenuItem.Checked = true;
            this.viewStatusBarMenuItem.Index = 1;
            this.viewStatusBarMenuItem.Text = "&Status Bar";
            this.viewStatusBarMenuItem.Click += new System.EventHandler(this.MainMenuItemHandler);
            // 
            // helpMenuItem
            // 
            this.helpMenuItem.Index = 4;
            this.helpMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.helpContentsMenuItem,
            this.helpIndexMenuItem,
            this.helpSearchMenuItem,
            this.helpSeperatorMenuItem,
            this.helpLicenseMenuItem,
            this.helpAboutMenuItem});
            this.helpMenuItem.Text = "&Help";
            // 
            // helpContentsMenuItem
            // 
            this.helpContentsMenuItem.Index = 0;
            this.helpContentsMenuItem.OwnerDraw = true;
            this.helpContentsMenuItem.Shortcut = System.Windows.Forms.Shortcut.F1;
            this.helpContentsMenuItem.Text = "&Contents...";
            this.helpContentsMenuItem.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItemDrawHandler);
            this.helpContentsMenuItem.Click += new System.EventHandler(this.MainMenuItemHandler);
            this.helpContentsMenuItem.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItemMeasureHandler);
            // 
            // helpIndexMenuItem
            // 
            this.helpIndexMenuItem.Index = 1;
            this.helpIndexMenuItem.OwnerDraw = true;
            this.helpIndexMenuItem.Text = "&Index...";
            this.helpIndexMenuItem.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItemDrawHandler);
            this.helpIndexMenuItem.Click += new System.EventHandler(this.MainMenuItemHandler);
            this.helpIndexMenuItem.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItemMeasureHandler);
            // 
            // helpSearchMenuItem
            // 
            this.helpSearchMenuItem.Index = 2;
            this.helpSearchMenuItem.OwnerDraw = true;
            this.helpSearchMenuItem.Text = "&Search...";
            this.helpSearchMenuItem.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItemDrawHandler);
            this.helpSearchMenuItem.Click += new System.EventHandler(this.MainMenuItemHandler);
            this.helpSearchMenuItem.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItemMeasureHandler);
            // 
            // helpSeperatorMenuItem
            // 
            this.helpSeperatorMenuItem.Index = 3;
            this.helpSeperatorMenuItem.Text = "-";
            // 
            // helpLicenseMenuItem
            // 
            this.helpLicenseMenuItem.Index = 4;
            this.helpLicenseMenuItem.OwnerDraw = true;
            this.helpLicenseMenuItem.Text = "&License Agreement...";
            this.helpLicenseMenuItem.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItemDrawHandler);
            this.helpLicenseMenuItem.Click += new System.EventHandler(this.MainMenuItemHandler);
            this.helpLicenseMenuItem.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItemMeasureHandler);
            // 
            // helpAboutMenuItem
            // 
            this.helpAboutMenuItem.Index = 5;
            this.helpAboutMenuItem.OwnerDraw = true;
            this.helpAboutMenuItem.Text = "&About Yatzy...";
            this.helpAboutMenuItem.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItemDrawHandler);
            this.helpAboutMenuItem.Click += new System.EventHandler(this.MainMenuItemHandler);
            this.helpAboutMenuItem.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItemMeasureHandler);
            // 
            // mainToolBar
            // 
            this.mainToolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.mainToolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.newToolBarButton,
            this.scoresToolBarButton,
            this.seperator1ToolBarButton,
            this.undoToolBarButton,
            this.seperator2ToolBarButton,
            this.playersToolBarButton,
            this.soundsToolBarButton,
            this.seperator3ToolBarButton,
            this.aboutToolBarButton,
            this.exitToolBarButton});
            this.mainToolBar.ButtonSize = new System.Drawing.Size(16, 16);
            this.mainToolBar.DropDownArrows = true;
            this.mainToolBar.ImageList = this.toolBarImageList;
            this.mainToolBar.Location = new System.Drawing.Point(0, 0);
            this.mainToolBar.Name = "mainToolBar";
            this.mainToolBar.ShowToolTips = true;
            this.mainToolBar.Size = new System.Drawing.Size(504, 28);
            this.mainToolBar.TabIndex = 0;
            this.mainToolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.mainToolBar_ButtonClick);
            // 
            // newToolBarButton
            // 
            this.newToolBarButton.ImageIndex = 0;
            this.newToolBarButton.ToolTipText = "New Game";
            // 
            // scoresToolBarButton
            // 
            this.scoresToolBarButton.ImageIndex = 1;
            this.scoresToolBarButton.ToolTipText = "High Scores";
            // 
            // seperator1ToolBarButton
            // 
            this.seperator1ToolBarButton.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // undoToolBarButton
            // 
            this.undoToolBarButton.ImageIndex = 3;
            this.undoToolBarButton.ToolTipText = "Undo Last Score";
            // 
            // seperator2ToolBarButton
            // 
            this.seperator2ToolBarButton.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // playersToolBarButton
            // 
            this.playersToolBarButton.ImageIndex = 4;
            this.playersToolBarButton.ToolTipText = "Change Players";
            // 
            // soundsToolBarButton
            // 
            this.soundsToolBarButton.ImageIndex = 5;
            this.soundsToolBarButton.ToolTipText = "Toggle Sounds";
            // 
            // seperator3ToolBarButton
            // 
            this.seperator3ToolBarButton.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // aboutToolBarButton
            // 
            this.aboutToolBarButton.ImageIndex = 10;
            this.aboutToolBarButton.ToolTipText = "About Yatzy";
            // 
            // exitToolBarButton
            // 
            this.exitToolBarButton.ImageIndex = 2;
            this.exitToolBarButton.ToolTipText = "Exit Game";
            // 
            // toolBarImageList
            // 
            this.toolBarImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.toolBarImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.toolBarImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("toolBarImageList.ImageStream")));
            this.toolBarImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // mainStatusBar
            // 
            this.mainStatusBar.Location = new System.Drawing.Point(0, 381);
            this.mainStatusBar.Name = "mainStatusBar";
            this.mainStatusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.infoStatusBarPanel,
            this.rollsStatusBarPanel});
            this.mainStatusBar.ShowPanels = true;
            this.mainStatusBar.Size = new System.Drawing.Size(504, 22);
            this.mainStatusBar.TabIndex = 0;
            // 
            // infoStatusBarPanel
            // 
            this.infoStatusBarPanel.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            this.infoStatusBarPanel.Text = "Throw the dice.";
            this.infoStatusBarPanel.Width = 373;
            // 
            // rollsStatusBarPanel
            // 
            this.rollsStatusBarPanel.Text = "Rolls Remaining: 3";
            this.rollsStatusBarPanel.Width = 115;
            // 
            // playersGroupBox
            // 
            this.playersGroupBox.BackColor = System.Drawing.SystemColors.Control;
            this.playersGroupBox.Controls.Add(this.playersListView);
            this.playersGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.playersGroupBox.Location = new System.Drawing.Point(8, 36);
            this.playersGroupBox.Name = "playersGroupBox";
            this.playersGroupBox.Size = new System.Drawing.Size(200, 264);
            this.playersGroupBox.TabIndex = 0;
            this.playersGroupBox.TabStop = false;
            this.playersGroupBox.Text = "Players";
            // 
            // playersListView
            // 
            this.playersListView.BackColor = System.Drawing.SystemColors.Control;
            this.playersListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.playersListView.CausesValidation = false;
            this.playersListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.nameColumnHeader,
            this.scoreColumnHeader});
            this.playersListView.FullRowSelect = true;
            this.playersListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.playersListView.LabelWrap = false;
            this.playersListView.Location = new System.Drawing.Point(8, 16);
            this.playersListView.MultiSelect = false;
            this.playersListView.Name = "playersListView";
            this.playersListView.Scrollable = false;
            this.playersListView.Size = new System.Drawing.Size(184, 240);
            this.playersListView.TabIndex = 0;
            this.playersListView.TabStop = false;
            this.playersListView.View = System.Windows.Forms.View.Details;
            this.playersListView.Enter += new System.EventHandler(this.playersListView_Enter);
            // 
            // nameColumnHeader
            // 
            this.nameColumnHeader.Width = 130;
            // 
            // scoreColumnHeader
            // 
            this.scoreColumnHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // scoreGroupBox
            // 
            this.scoreGroupBox.Controls.Add(this.panel6);
            this.scoreGroupBox.Controls.Add(this.panel5);
            this.scoreGroupBox.Controls.Add(this.panel4);
            this.scoreGroupBox.Controls.Add(this.panel3);
            this.scoreGroupBox.Controls.Add(this.panel2);
            this.scoreGroupBox.Controls.Add(this.panel1);
            this.scoreGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.scoreGroupBox.Location = new System.Drawing.Point(216, 36);
            this.scoreGroupBox.Name = "scoreGroupBox";
            this.scoreGroupBox.Size = new System.Drawing.Size(280, 264);
            this.scoreGroupBox.TabIndex = 0;
            this.scoreGroupBox.TabStop = false;
            this.scoreGroupBox.Text = "Score";
            // 
            // panel6
            // 
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel6.Controls.Add(this.gameTotalTextBox);
            this.panel6.Controls.Add(this.gameTotalLabel);
            this.panel6.Location = new System.Drawing.Point(136, 222);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(136, 32);
            this.panel6.TabIndex = 0;
            // 
            // gameTotalTextBox
            // 
            this.gameTotalTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.gameTotalTextBox.Location = new System.Drawing.Point(96, 4);
            this.gameTotalTextBox.Name = "gameTotalTextBox";
            this.gameTotalTextBox.Size = new System.Drawing.Size(32, 20);
            this.gameTotalTextBox.TabIndex = 0;
            this.gameTotalTextBox.TabStop = false;
            this.gameTotalTextBox.Text = "";
            this.gameTotalTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.gameTotalTextBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBoxMouseDownHandler);
            // 
            // gameTotalLabel
            // 
            this.gameTotalLabel.Location = new System.Drawing.Point(8, 8);
            this.gameTotalLabel.Name = "gameTotalLabel";
            this.gameTotalLabel.Size = new System.Drawing.Size(84, 16);
            this.gameTotalLabel.TabIndex = 0;
            this.gameTotalLabel.Text = "Game Total";
            this.gameTotalLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel5
            // 
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.section2TextBox);
            this.panel5.Controls.Add(this.section2Label);
            this.panel5.Location = new System.Drawing.Point(136, 191);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(136, 32);
            this.panel5.TabIndex = 0;
            // 
            // section2TextBox
            // 
            this.section2TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.section2TextBox.Location = new System.Drawing.Point(96, 4);
            this.section2TextBox.Name = "section2TextBox";
            this.section2TextBox.Size = new System.Drawing.Size(32, 20);
            this.section2TextBox.TabIndex = 0;
            this.section2TextBox.TabStop = false;
            this.section2TextBox.Text = "";
            this.section2TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.section2TextBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBoxMouseDownHandler);
            // 
            // section2Label
            // 
            this.section2Label.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.section2Label.Location = new System.Drawing.Point(8, 7);
            this.section2Label.Name = "section2Label";
            this.section2Label.Size = new System.Drawing.Size(84, 16);
            this.section2Label.TabIndex = 0;
            this.section2Label.Text = "Section Total";
            this.section2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.chanceTextBox);
            this.panel4.Controls.Add(this.yatzyTextBox);
            this.panel4.Controls.Add(this.largeStraightTextBox);
            this.panel4.Controls.Add(this.smallStraightTextBox);
            this.panel4.Controls.Add(this.fullHouseTextBox);
            this.panel4.Controls.Add(this.fourOfAKindTextBox);
            this.panel4.Controls.Add(this.threeOfAKindTextBox);
            this.panel4.Controls.Add(this.chanceLabel);
            this.panel4.Controls.Add(this.yatzyLabel);
            this.panel4.Controls.Add(this.largeStraightLabel);
            this.panel4.Controls.Add(this.smallStraightLabel);
            this.panel4.Controls.Add(this.fullHouseLabel);
            this.panel4.Controls.Add(this.fourOfAKindLabel);
            this.panel4.Controls.Add(this.threeOfAKindLabel);
            this.panel4.Location = new System.Drawing.Point(136, 16);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(136, 176);
            this.panel4.TabIndex = 0;
            // 
            // chanceTextBox
            // 
            this.chanceTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.chanceTextBox.Location = new System.Drawing.Point(96, 148);
            this.chanceTextBox.Name = "chanceTextBox";
            this.chanceTextBox.Size = new System.Drawing.Size(32, 20);
            this.chanceTextBox.TabIndex = 0;
            this.chanceTextBox.TabStop = false;
            this.chanceTextBox.Text = "";
            this.chanceTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chanceTextBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBoxMouseDownHandler);
            // 
            // yatzyTextBox
            // 
            this.yatzyTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.yatzyTextBox.Location = new System.Drawing.Point(96, 124);
            this.yatzyTextBox.Name = "yatzyTextBox";
            this.yatzyTextBox.Size = new System.Drawing.Size(32, 20);
            this.yatzyTextBox.TabIndex = 0;
            this.yatzyTextBox.TabStop = false;
            this.yatzyTextBox.Text = "";
            this.yatzyTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.yatzyTextBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBoxMouseDownHandler);
            // 
            // largeStraightTextBox
            // 
            this.largeStraightTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.largeStraightTextBox.Location = new System.Drawing.Point(96, 100);
            this.largeStraightTextBox.Name = "largeStraightTextBox";
            this.largeStraightTextBox.Size = new System.Drawing.Size(32, 20);
            this.largeStraightTextBox.TabIndex = 0;
            this.largeStraightTextBox.TabStop = false;
            this.largeStraightTextBox.Text = "";
            this.largeStraightTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.largeStraightTextBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBoxMouseDownHandler);
            // 
            // smallStraightTextBox
            // 
            this.smallStraightTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.smallStraightTextBox.Location = new System.Drawing.Point(96, 76);
            this.smallStraightTextBox.Name = "smallStraightTextBox";
            this.smallStraightTextBox.Size = new System.Drawing.Size(32, 20);
            this.smallStraightTextBox.TabIndex = 0;
            this.smallStraightTextBox.TabStop = false;
            this.smallStraightTextBox.Text = "";
            this.smallStraightTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.smallStraightTextBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBoxMouseDownHandler);
            // 
            // fullHouseTextBox
            // 
            this.fullHouseTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.fullHouseTextBox.Location = new System.Drawing.Point(96, 52);
            this.fullHouseTextBox.Name = "fullHouseTextBox";
            this.fullHouseTextBox.Size = new System.Drawing.Size(32, 20);
            this.fullHouseTextBox.TabIndex = 0;
            this.fullHouseTextBox.TabStop = false;
            this.fullHouseTextBox.Text = "";
            this.fullHouseTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.fullHouseTextBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBoxMouseDownHandler);
            // 
            // fourOfAKindTextBox
            // 
            this.fourOfAKindTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.fourOfAKindTextBox.Location = new System.Drawing.Point(96, 28);
            this.fourOfAKindTextBox.Name = "fourOfAKindTextBox";
            this.fourOfAKindTextBox.Size = new System.Drawing.Size(32, 20);
            this.fourOfAKindTextBox.TabIndex = 0;
            this.fourOfAKindTextBox.TabStop = false;
            this.fourOfAKindTextBox.Text = "";
            this.fourOfAKindTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.fourOfAKindTextBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBoxMouseDownHandler);
            // 
            // threeOfAKindTextBox
            // 
            this.threeOfAKindTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.threeOfAKindTextBox.Location = new System.Drawing.Point(96, 4);
            this.threeOfAKindTextBox.Name = "threeOfAKindTextBox";
            this.threeOfAKindTextBox.Size = new System.Drawing.Size(32, 20);
            this.threeOfAKindTextBox.TabIndex = 0;
            this.threeOfAKindTextBox.TabStop = false;
            this.threeOfAKindTextBox.Text = "";
            this.threeOfAKindTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.threeOfAKindTextBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBoxMouseDownHandler);
            // 
            // chanceLabel
            // 
            this.chanceLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chanceLabel.Location = new System.Drawing.Point(8, 152);
            this.chanceLabel.Name = "chanceLabel";
            this.chanceLabel.Size = new System.Drawing.Size(84, 16);
            this.chanceLabel.TabIndex = 0;
            this.chanceLabel.Text = "Chance";
            this.chanceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // yatzyLabel
            // 
            this.yatzyLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.yatzyLabel.Location = new System.Drawing.Point(8, 128);
            this.yatzyLabel.Name = "yatzyLabel";
            this.yatzyLabel.Size = new System.Drawing.Size(84, 16);
            this.yatzyLabel.TabIndex = 0;
            this.yatzyLabel.Text = "Yatzy";
            this.yatzyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // largeStraightLabel
            // 
            this.largeStraightLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.largeStraightLabel.Location = new System.Drawing.Point(8, 104);
            this.largeStraightLabel.Name = "largeStraightLabel";
            this.largeStraightLabel.Size = new System.Drawing.Size(84, 16);
            this.largeStraightLabel.TabIndex = 0;
            this.largeStraightLabel.Text = "Large Straight";
            this.largeStraightLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // smallStraightLabel
            // 
            this.smallStraightLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.smallStraightLabel.Location = new System.Drawing.Point(8, 79);
            this.smallStraightLabel.Name = "smallStraightLabel";
            this.smallStraightLabel.Size = new System.Drawing.Size(84, 16);
            this.smallStraightLabel.TabIndex = 0;
            this.smallStraightLabel.Text = "Small Straight";
            this.smallStraightLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fullHouseLabel
            // 
            this.fullHouseLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.fullHouseLabel.Location = new System.Drawing.Point(8, 56);
            this.fullHouseLabel.Name = "fullHouseLabel";
            this.fullHouseLabel.Size = new System.Drawing.Size(84, 16);
            this.fullHouseLabel.TabIndex = 0;
            this.fullHouseLabel.Text = "Full House";
            this.fullHouseLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fourOfAKindLabel
            // 
            this.fourOfAKindLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.fourOfAKindLabel.Location = new System.Drawing.Point(8, 32);
            this.fourOfAKindLabel.Name = "fourOfAKindLabel";
            this.fourOfAKindLabel.Size = new System.Drawing.Size(84, 16);
            this.fourOfAKindLabel.TabIndex = 0;
            this.fourOfAKindLabel.Text = "Four of a Kind";
            this.fourOfAKindLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // threeOfAKindLabel
            // 
            this.threeOfAKindLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.threeOfAKindLabel.Location = new System.Drawing.Point(8, 8);
            this.threeOfAKindLabel.Name = "threeOfAKindLabel";
            this.threeOfAKindLabel.Size = new System.Drawing.Size(84, 16);
            this.threeOfAKindLabel.TabIndex = 0;
            this.threeOfAKindLabel.Text = "Three of a Kind";
            this.threeOfAKindLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.section1TextBox);
            this.panel3.Controls.Add(this.section1Label);
            this.panel3.Location = new System.Drawing.Point(8, 222);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(120, 32);
            this.panel3.TabIndex = 0;
            // 
            // section1TextBox
            // 
            this.section1TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.section1TextBox.Location = new System.Drawing.Point(80, 4);
            this.section1TextBox.Name = "section1TextBox";
            this.section1TextBox.Size = new System.Drawing.Size(32, 20);
            this.section1TextBox.TabIndex = 0;
            this.section1TextBox.TabStop = false;
            this.section1TextBox.Text = "";
            this.section1TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.section1TextBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBoxMouseDownHandler);
            // 
            // section1Label
            // 
            this.section1Label.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.section1Label.Location = new System.Drawing.Point(4, 8);
            this.section1Label.Name = "section1Label";
            this.section1Label.Size = new System.Drawing.Size(72, 16);
            this.section1Label.TabIndex = 0;
            this.section1Label.Text = "Section Total";
            this.section1Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.totalTextBox);
            this.panel2.Controls.Add(this.bonusTextBox);
            this.panel2.Controls.Add(this.bonusLabel);
            this.panel2.Controls.Add(this.totalLabel);
            this.panel2.Location = new System.Drawing.Point(8, 167);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(120, 56);
            this.panel2.TabIndex = 0;
            // 
            // totalTextBox
            // 
            this.totalTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.totalTextBox.Location = new System.Drawing.Point(80, 4);
            this.totalTextBox.Name = "totalTextBox";
            this.totalTextBox.Size = new System.Drawing.Size(32, 20);
            this.totalTextBox.TabIndex = 0;
            this.totalTextBox.TabStop = false;
            this.totalTextBox.Text = "";
            this.totalTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.totalTextBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBoxMouseDownHandler);
            // 
            // bonusTextBox
            // 
            this.bonusTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.bonusTextBox.Location = new System.Drawing.Point(80, 28);
            this.bonusTextBox.Name = "bonusTextBox";
            this.bonusTextBox.Size = new System.Drawing.Size(32, 20);
            this.bonusTextBox.TabIndex = 0;
            this.bonusTextBox.TabStop = false;
            this.bonusTextBox.Text = "";
            this.bonusTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.bonusTextBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBoxMouseDownHandler);
            // 
            // bonusLabel
            // 
            this.bonusLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.bonusLabel.Location = new System.Drawing.Point(4, 32);
            this.bonusLabel.Name = "bonusLabel";
            this.bonusLabel.Size = new System.Drawing.Size(72, 16);
            this.bonusLabel.TabIndex = 0;
            this.bonusLabel.Text = "Bonus";
            this.bonusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // totalLabel
            // 
            this.totalLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.totalLabel.Location = new System.Drawing.Point(4, 8);
            this.totalLabel.Name = "totalLabel";
            this.totalLabel.Size = new System.Drawing.Size(72, 16);
            this.totalLabel.TabIndex = 0;
            this.totalLabel.Text = "Total";
            this.totalLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.sixesTextBox);
            this.panel1.Controls.Add(this.fivesTextBox);
            this.panel1.Controls.Add(this.foursTextBox);
            this.panel1.Controls.Add(this.threesTextBox);
            this.panel1.Controls.Add(this.twosTextBox);
            this.panel1.Controls.Add(this.onesTextBox);
            this.panel1.Controls.Add(this.sixesLabel);
            this.panel1.Controls.Add(this.fivesLabel);
            this.panel1.Controls.Add(this.foursLabel);
            this.panel1.Controls.Add(this.threesLabel);
            this.panel1.Controls.Add(this.twosLabel);
            this.panel1.Controls.Add(this.onesLabel);
            this.panel1.Location = new System.Drawing.Point(8, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(120, 152);
            this.panel1.TabIndex = 0;
            // 
            // sixesTextBox
            // 
            this.sixesTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.sixesTextBox.Location = new System.Drawing.Point(80, 124);
            this.sixesTextBox.Name = "sixesTextBox";
            this.sixesTextBox.Size = new System.Drawing.Size(32, 20);
            this.sixesTextBox.TabIndex = 0;
            this.sixesTextBox.TabStop = false;
            this.sixesTextBox.Text = "";
            this.sixesTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.sixesTextBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBoxMouseDownHandler);
            // 
            // fivesTextBox
            // 
            this.fivesTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.fivesTextBox.Location = new System.Drawing.Point(80, 100);
            this.fivesTextBox.Name = "fivesTextBox";
            this.fivesTextBox.Size = new System.Drawing.Size(32, 20);
            this.fivesTextBox.TabIndex = 0;
            this.fivesTextBox.TabStop = false;
            this.fivesTextBox.Text = "";
            this.fivesTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.fivesTextBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBoxMouseDownHandler);
            // 
            // foursTextBox
            // 
            this.foursTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.foursTextBox.Location = new System.Drawing.Point(80, 76);
            this.foursTextBox.Name = "foursTextBox";
            this.foursTextBox.Size = new System.Drawing.Size(32, 20);
            this.foursTextBox.TabIndex = 0;
            this.foursTextBox.TabStop = false;
            this.foursTextBox.Text = "";
            this.foursTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.foursTextBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBoxMouseDownHandler);
            // 
            // threesTextBox
            // 
            this.threesTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.threesTextBox.Location = new System.Drawing.Point(80, 52);
            this.threesTextBox.Name = "threesTextBox";
            this.threesTextBox.Size = new System.Drawing.Size(32, 20);
            this.threesTextBox.TabIndex = 0;
            this.threesTextBox.TabStop = false;
            this.threesTextBox.Text = "";
            this.threesTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.threesTextBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBoxMouseDownHandler);
            // 
            // twosTextBox
            // 
            this.twosTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.twosTextBox.Location = new System.Drawing.Point(80, 28);
            this.twosTextBox.Name = "twosTextBox";
            this.twosTextBox.Size = new System.Drawing.Size(32, 20);
            this.twosTextBox.TabIndex = 0;
            this.twosTextBox.TabStop = false;
            this.twosTextBox.Text = "";
            this.twosTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.twosTextBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBoxMouseDownHandler);
            // 
            // onesTextBox
            // 
            this.onesTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.onesTextBox.Location = new System.Drawing.Point(80, 4);
            this.onesTextBox.Name = "onesTextBox";
            this.onesTextBox.Size = new System.Drawing.Size(32, 20);
            this.onesTextBox.TabIndex = 0;
            this.onesTextBox.TabStop = false;
            this.onesTextBox.Text = "";
            this.onesTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.onesTextBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBoxMouseDownHandler);
            // 
            // sixesLabel
            // 
            this.sixesLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.sixesLabel.Location = new System.Drawing.Point(4, 128);
            this.sixesLabel.Name = "sixesLabel";
            this.sixesLabel.Size = new System.Drawing.Size(72, 16);
            this.sixesLabel.TabIndex = 0;
            this.sixesLabel.Text = "Sixes";
            this.sixesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fivesLabel
            // 
            this.fivesLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.fivesLabel.Location = new System.Drawing.Point(4, 104);
            this.fivesLabel.Name = "fivesLabel";
            this.fivesLabel.Size = new System.Drawing.Size(72, 16);
            this.fivesLabel.TabIndex = 0;
            this.fivesLabel.Text = "Fives";
            this.fivesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // foursLabel
            // 
            this.foursLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.foursLabel.Location = new System.Drawing.Point(4, 80);
            this.foursLabel.Name = "foursLabel";
            this.foursLabel.Size = new System.Drawing.Size(72, 16);
            this.foursLabel.TabIndex = 0;
            this.foursLabel.Text = "Fours";
            this.foursLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // threesLabel
            // 
            this.threesLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.threesLabel.Location = new System.Drawing.Point(4, 56);
            this.threesLabel.Name = "threesLabel";
            this.threesLabel.Size = new System.Drawing.Size(72, 16);
            this.threesLabel.TabIndex = 0;
            this.threesLabel.Text = "Threes";
            this.threesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // twosLabel
            // 
            this.twosLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.twosLabel.Location = new System.Drawing.Point(4, 32);
            this.twosLabel.Name = "twosLabel";
            this.twosLabel.Size = new System.Drawing.Size(72, 16);
            this.twosLabel.TabIndex = 0;
            this.twosLabel.Text = "Twos";
            this.twosLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // onesLabel
            // 
            this.onesLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.onesLabel.Location = new System.Drawing.Point(4, 8);
            this.onesLabel.Name = "onesLabel";
            this.onesLabel.Size = new System.Drawing.Size(72, 16);
            this.onesLabel.TabIndex = 0;
            this.onesLabel.Text = "Ones";
            this.onesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rollButton
            // 
            this.rollButton.BackColor = System.Drawing.SystemColors.Control;
            this.rollButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rollButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.rollButton.Location = new System.Drawing.Point(420, 308);
            this.rollButton.Name = "rollButton";
            this.rollButton.Size = new System.Drawing.Size(64, 64);
            this.rollButton.TabIndex = 0;
            this.rollButton.Text = "Roll Dice";
            this.rollButton.Click += new System.EventHandler(this.rollButton_Click);
            // 
            // die1CheckBox
            // 
            this.die1CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.die1CheckBox.BackColor = System.Drawing.SystemColors.Control;
            this.die1CheckBox.Image = ((System.Drawing.Image)(resources.GetObject("die1CheckBox.Image")));
            this.die1CheckBox.Location = new System.Drawing.Point(16, 308);
            this.die1CheckBox.Name = "die1CheckBox";
            this.die1CheckBox.Size = new System.Drawing.Size(64, 64);
            this.die1CheckBox.TabIndex = 0;
            this.die1CheckBox.TabStop = false;
            this.die1CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.die1CheckBox.Click += new System.EventHandler(this.DieCheckBox_Click);
            // 
            // die2CheckBox
            // 
            this.die2CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.die2CheckBox.BackColor = System.Drawing.SystemColors.Control;
            this.die2CheckBox.Image = ((System.Drawing.Image)(resources.GetObject("die2CheckBox.Image")));
            this.die2CheckBox.Location = new System.Drawing.Point(96, 308);
            this.die2CheckBox.Name = "die2CheckBox";
            this.die2CheckBox.Size = new System.Drawing.Size(64, 64);
            this.die2CheckBox.TabIndex = 0;
            this.die2CheckBox.TabStop = false;
            this.die2CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.die2CheckBox.Click += new System.EventHandler(this.DieCheckBox_Click);
            // 
            // die3CheckBox
            // 
            this.die3CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.die3CheckBox.BackColor = System.Drawing.SystemColors.Control;
            this.die3CheckBox.Image = ((System.Drawing.Image)(resources.GetObject("die3CheckBox.Image")));
            this.die3CheckBox.Location = new System.Drawing.Point(176, 308);
            this.die3CheckBox.Name = "die3CheckBox";
            this.die3CheckBox.Size = new System.Drawing.Size(64, 64);
            this.die3CheckBox.TabIndex = 0;
            this.die3CheckBox.TabStop = false;
            this.die3CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.die3CheckBox.Click += new System.EventHandler(this.DieCheckBox_Click);
            // 
            // die4CheckBox
            // 
            this.die4CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.die4CheckBox.BackColor = System.Drawing.SystemColors.Control;
            this.die4CheckBox.Image = ((System.Drawing.Image)(resources.GetObject("die4CheckBox.Image")));
            this.die4CheckBox.Location = new System.Drawing.Point(256, 308);
            this.die4CheckBox.Name = "die4CheckBox";
            this.die4CheckBox.Size = new System.Drawing.Size(64, 64);
            this.die4CheckBox.TabIndex = 0;
            this.die4CheckBox.TabStop = false;
            this.die4CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.die4CheckBox.Click += new System.EventHandler(this.DieCheckBox_Click);
            // 
            // die5CheckBox
            // 
            this.die5CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.die5CheckBox.BackColor = System.Drawing.SystemColors.Control;
            this.die5CheckBox.Image = ((System.Drawing.Image)(resources.GetObject("die5CheckBox.Image")));
            this.die5CheckBox.Location = new System.Drawing.Point(336, 308);
            this.die5CheckBox.Name = "die5CheckBox";
            this.die5CheckBox.Size = new System.Drawing.Size(64, 64);
            this.die5CheckBox.TabIndex = 0;
            this.die5CheckBox.TabStop = false;
            this.die5CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.die5CheckBox.Click += new System.EventHandler(this.DieCheckBox_Click);
            // 
            // dividerLabel
            // 
            this.dividerLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dividerLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.dividerLabel.Location = new System.Drawing.Point(-1, 26);
            this.dividerLabel.Name = "dividerLabel";
            this.dividerLabel.Size = new System.Drawing.Size(510, 1);
            this.dividerLabel.TabIndex = 0;
            // 
            // MainForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(504, 403);
            this.Controls.Add(this.dividerLabel);
            this.Controls.Add(this.die5CheckBox);
            this.Controls.Add(this.die4CheckBox);
            this.Controls.Add(this.die3CheckBox);
            this.Controls.Add(this.die2CheckBox);
            this.Controls.Add(this.die1CheckBox);
            this.Controls.Add(this.rollButton);
            this.Controls.Add(this.scoreGroupBox);
            this.Controls.Add(this.playersGroupBox);
            this.Controls.Add(this.mainStatusBar);
            this.Controls.Add(this.mainToolBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Menu = this.mainMenu;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Yatzy";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.MainForm_Closing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.infoStatusBarPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rollsStatusBarPanel)).EndInit();
            this.playersGroupBox.ResumeLayout(false);
            this.scoreGroupBox.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.EnableVisualStyles();
			Application.DoEvents();
			// Subscribed before Run so unhandled exceptions on the UI thread reach
			// ApplicationThreadException instead of the default error dialog.
			Application.ThreadException += new ThreadExceptionEventHandler(ApplicationThreadException);
			Application.Run(new MainForm());
		}

		/// <summary>
		/// Abort exits the application, while Retry and Ignore both return and let the message loop
		/// continue. If showing the dialog throws, a second message is tried, and the finally block
		/// exits the application either way.
		/// </summary>
		public static void ApplicationThreadException(object sender, ThreadExceptionEventArgs e)
		{
			try
			{
				// Resets any wait cursor left by the failing code so the dialog is usable.
				Cursor.Current = Cursors.Default;
				DialogResult result = MessageBox.Show("Error: " + e.Exception.Message, "Application Error", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Error);
				if (result == DialogResult.Abort)
				{
					Application.Exit();
				}
			}
			catch
			{
				try
				{
					MessageBox.Show("Fatal Error", "The application will be terminated.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				}
				finally
				{
					Application.Exit();
				}
			}
		}
		
		/// <summary>
		/// Scores the category behind the clicked box from the current dice, stores the result in
		/// PlayerArray, then moves the game to Continue or Game Over. Faces come from each die's
		/// Tag, which RollDie sets to a string from 1 to 6.
		/// </summary>
		private void CalcScore(TextBox scoreTextBox)
		{
			// Indexed by face 1 to 6; slot 0 stays 0.
			int[] faceCount = new int[7];
			int diceTotal = 0;
			int mostOfAKind = 0;
			int straight = 0;
			int longestStraight = 0;
			int score = 0;

			// count the faces of the dice
			foreach (CheckBox dieCheckBox in new CheckBox[] {die1CheckBox, die2CheckBox, die3CheckBox, die4CheckBox, die5CheckBox})
			{
				int face = int.Parse(dieCheckBox.Tag.ToString());

				faceCount[face]++;
				diceTotal += face;
			}

			// One pass finds the largest group and the longest run of consecutive faces present.
			// Example: dice 2,3,4,5,5 give counts 0,1,1,1,2,0 for faces 1 to 6, so mostOfAKind is
			// 2 and the run over faces 2 to 5 gives longestStraight 4.
			for (int face = 1; face <= 6; face++)
			{
				mostOfAKind = Math.Max(mostOfAKind, faceCount[face]);
				// A missing face resets the run, so 1,2,4,5,6 yields 3, not 5.
				straight = (faceCount[face] > 0) ? straight + 1 : 0;
				longestStraight = Math.Max(longestStraight, straight);
			}

			// score the category
			switch (scoreTextBox.Name)
			{
				// Each case writes the points into the player's field and into score in one
				// assignment. Upper categories score count times face, so three fives give 15.
				case "onesTextBox":
					score = PlayerArray[playerArrayIndex].onesScore = faceCount[1] * 1;
					break;
				case "twosTextBox":
					score = PlayerArray[playerArrayIndex].twosScore = faceCount[2] * 2;
					break;
				case "threesTextBox":
					score = PlayerArray[playerArrayIndex].threesScore = faceCount[3] * 3;
					break;
				case "foursTextBox":
					score = PlayerArray[playerArrayIndex].foursScore = faceCount[4] * 4;
					break;
				case "fivesTextBox":
					score = PlayerArray[playerArrayIndex].fivesScore = faceCount[5] * 5;
					break;
				case "sixesTextBox":
					score = PlayerArray[playerArrayIndex].sixesScore = faceCount[6] * 6;
					break;
				case "threeOfAKindTextBox":
					// Three and four of a kind score the sum of all five dice: 4,4,4,2,6 gives 20
					// for three of a kind and 0 for four of a kind.
					score = PlayerArray[playerArrayIndex].threeOfAKindScore = (mostOfAKind >= 3) ? diceTotal : 0;
					break;
				case "fourOfAKindTextBox":
					score = PlayerArray[playerArrayIndex].fourOfAKindScore = (mostOfAKind >= 4) ? diceTotal : 0;
					break;
				case "fullHouseTextBox":
					// Needs exactly three of one face plus some face with count two, so five of a
					// kind fails here because mostOfAKind is then 5. faceCount[0] is always 0, so
					// the search cannot match that slot.
					score = PlayerArray[playerArrayIndex].fullHouseScore = (mostOfAKind == 3 && Array.IndexOf(faceCount, 2) != -1) ? 25 : 0;
					break;
				case "smallStraightTextBox":
					// Four consecutive faces give 30 here and five give 40 for the large straight;
					// 2,3,4,5,5 scores 30 here and 0 as a large straight.
					score = PlayerArray[playerArrayIndex].smallStraightScore = (longestStraight >= 4) ? 30 : 0;
					break;
				case "largeStraightTextBox":
					score = PlayerArray[playerArrayIndex].largeStraightScore = (longestStraight == 5) ? 40 : 0;
					break;
				case "yatzyTextBox":
					score = PlayerArray[playerArrayIndex].yatzyScore = (mostOfAKind == 5) ? 50 : 0;
					break;
				case "chanceTextBox":
					score = PlayerArray[playerArrayIndex].chanceScore = diceTotal;
					break;
				// The total boxes share this handler, but their names match no case, so nothing is
				// scored or counted for them.
				default:
					return;
			}

			ShowScore(scoreTextBox, score);
			// Records the box for UndoScore before the totals and state change.
			undoScoreTextBox = scoreTextBox;
			undoScore = score;
			totalPlays++;

			// A Yatzy roll adds to yatzyNum whichever category it was scored in, including a
			// 0-point one.
			if (isYatzy)
			{
				PlayerArray[playerArrayIndex].yatzyNum++;
			}

			this.CalcTotals();

			// Thirteen categories per player, so with 2 players the 26th score ends the game.
			if (totalPlays == AppSettings.playerCount * 13)
			{
				SetGameState("Game Over");

				// Opens the high-score dialog through the same menu item the user would click, but
				// only when a new result made the table.
				if (HighScoreAchieved())
				{
					gameScoresMenuItem.PerformClick();
				}
			}
			else
			{
				SetGameState("Continue");
			}
		}
		
		/// <summary>
		/// Recomputes every total for the current player from PlayerArray, skipping categories
		/// still at -1, and writes each total to its box and to the player's list row.
		/// </summary>
		private void CalcTotals()
		{
			int total = 0;

			// calcuate total
			if (PlayerArray[playerArrayIndex].onesScore != -1)
			{
				total += PlayerArray[playerArrayIndex].onesScore;
			}

			if (PlayerArray[playerArrayIndex].twosScore != -1)
			{
				total += PlayerArray[playerArrayIndex].twosScore;
			}

			if (PlayerArray[playerArrayIndex].threesScore != -1)
			{
				total += PlayerArray[playerArrayIndex].threesScore;
			}

			if (PlayerArray[playerArrayIndex].foursScore != -1)
			{
				total += PlayerArray[playerArrayIndex].foursScore;
			}

			if (PlayerArray[playerArrayIndex].fivesScore != -1)
			{
				total += PlayerArray[playerArrayIndex].fivesScore;
			}

			if (PlayerArray[playerArrayIndex].sixesScore != -1)
			{
				total += PlayerArray[playerArrayIndex].sixesScore;
			}

			PlayerArray[playerArrayIndex].totalScore = total;

			totalTextBox.Text = total.ToString();

			// calcuate bonus
			total = 0;

			// Upper bonus: 63 or more in ones to sixes earns 35; three of each face sum to exactly
			// 63.
			if (PlayerArray[playerArrayIndex].totalScore >= 63)
			{
				total = 35;
			}

			// The extra Yatzy bonus applies only once the Yatzy box itself holds 50: a yatzyNum of
			// 3 with a scored Yatzy adds 200, while a zeroed Yatzy box earns nothing.
			if (PlayerArray[playerArrayIndex].yatzyScore == 50 && PlayerArray[playerArrayIndex].yatzyNum > 1)
			{
				total += (PlayerArray[playerArrayIndex].yatzyNum - 1) * 100;
			}
			
			PlayerArray[playerArrayIndex].bonusScore = total;

			bonusTextBox.Text = total.ToString();

			// calculate section1 score
			total = PlayerArray[playerArrayIndex].totalScore + PlayerArray[playerArrayIndex].bonusScore;

			PlayerArray[playerArrayIndex].section1Score = total;

			section1TextBox.Text = total.ToString();

			// calcualte section 2 total
			total = 0;

			if (PlayerArray[playerArrayIndex].threeOfAKindScore != -1)
			{
				total += PlayerArray[playerArrayIndex].threeOfAKindScore;
			}

			if (PlayerArray[playerArrayIndex].fourOfAKindScore != -1)
			{
				total += PlayerArray[playerArrayIndex].fourOfAKindScore;
			}

			if (PlayerArray[playerArrayIndex].fullHouseScore != -1)
			{
				total += PlayerArray[playerArrayIndex].fullHouseScore;
			}

			if (PlayerArray[playerArrayIndex].smallStraightScore != -1)
			{
				total += PlayerArray[playerArrayIndex].smallStraightScore;
			}

			if (PlayerArray[playerArrayIndex].largeStraightScore != -1)
			{
				total += PlayerArray[playerArrayIndex].largeStraightScore;
			}

			if (PlayerArray[playerArrayIndex].yatzyScore != -1)
			{
				total += PlayerArray[playerArrayIndex].yatzyScore;
			}

			if (PlayerArray[playerArrayIndex].chanceScore != -1)
			{
				total += PlayerArray[playerArrayIndex].chanceScore;
			}

			PlayerArray[playerArrayIndex].section2Score = total;

			section2TextBox.Text = total.ToString();

			// calculate game total
			total = PlayerArray[playerArrayIndex].section1Score + PlayerArray[playerArrayIndex].section2Score;

			PlayerArray[playerArrayIndex].gameScore = total;

			gameTotalTextBox.Text = total.ToString();

			// update player listview item
			playersListView.Items[playerArrayIndex].SubItems[1].Text = total.ToString("#,##0");
		}
		
		/// <summary>
		/// Toggles a die's hold. A held die is marked only by the ControlDark back colour, which
		/// RollDie checks to skip it; clicks are ignored outside Roll 1 and Roll 2.
		/// </summary>
		private void DieCheckBox_Click(object sender, System.EventArgs e)
		{
			if (!canHold)
			{
				return;
			}

			CheckBox dieCheckBox = (CheckBox)sender;

			if (dieCheckBox.BackColor == SystemColors.ControlDark)
			{
				dieCheckBox.BackColor = SystemColors.Control;

				if (AppSettings.playSounds)
				{
					Sound.PlaySound("Yatzy.Sound", "Unhold.wav", this.Handle);
				}
			}
			else
			{
				dieCheckBox.BackColor = SystemColors.ControlDark;

				if (AppSettings.playSounds)
				{
					Sound.PlaySound("Yatzy.Sound", "Hold.wav", this.Handle);
				}
			}
		}

		/// <summary>
		/// Same hold toggle for a PictureBox die, using a Fixed3D border instead of a colour as the
		/// held marker.
		/// </summary>
		private void DiePictureBox_Click(object sender, System.EventArgs e)
		{
			if (!canHold)
			{
				return;
			}

			PictureBox diePictureBox = (PictureBox)sender;

			if (diePictureBox.BorderStyle == BorderStyle.None)
			{
				diePictureBox.BorderStyle = BorderStyle.Fixed3D;

				if (AppSettings.playSounds)
				{
					Sound.PlaySound("Yatzy.Sound", "Hold.wav", this.Handle);
				}
			}
			else
			{
				diePictureBox.BorderStyle = BorderStyle.None;

				if (AppSettings.playSounds)
				{
					Sound.PlaySound("Yatzy.Sound", "Unhold.wav", this.Handle);
				}
			}
		}

		/// <summary>
		/// Merges this game's results into the high-score view and reports whether any of them
		/// survived trimming to NUM_SCORES rows.
		/// </summary>
		private bool HighScoreAchieved()
		{
			bool scoreAchieved;
			int player;

			// add scores to dataview
			for (player = 0; player < AppSettings.playerCount; player++)
			{
				// Players ending on 0 are not entered.
				if (PlayerArray[player].gameScore > 0)
				{
					DataRow scoreRow;

					scoreRow = scoresDataView.Table.NewRow();

					scoreRow["date"]  = DateTime.Now.ToShortDateString();
					scoreRow["name"]  = PlayerArray[player].name;
					scoreRow["score"] = PlayerArray[player].gameScore;
					// T flags the rows from this game so they can still be found after sorting and
					// trimming.
					scoreRow["score_new"] = "T";

					scoresDataView.Table.Rows.Add(scoreRow);
				}
			}

			// sort table and delete rows in excess of NUM_SCORES
			scoresDataView.Sort = "score desc, date, score_new";

			// With the view sorted by score descending, the last rows hold the lowest scores;
			// among equal scores and dates F sorts before T, so new entries are dropped before
			// older ones.
			while (scoresDataView.Count > NUM_SCORES)
			{
				scoresDataView.Delete(scoresDataView.Count - 1);
			}

			// determine if new high-score was achieved
			scoresDataView.Sort = "score_new";
			
			// Find searches on the view's current sort key, which is why the sort switches to
			// score_new first; -1 means no T row remains.
			scoreAchieved = (scoresDataView.Find("T") == -1) ? false : true;

			// reset dataview
			for (player = 0; player < scoresDataView.Count; player++)
			{
				// Clears the flags so the next game's check sees only its own rows, then the sort
				// below restores the display order.
				scoresDataView[player]["score_new"] = "F";
			}

			scoresDataView.Sort = "score desc, date, score_new";
			
			return scoreAchieved;
		}
		
		/// <summary>
		/// Resets all four scorecards, not only playerCount of them: categories go to -1 (open),
		/// and totals, bonus and yatzyNum go to 0. Names are kept.
		/// </summary>
		private void InitScores()
		{
			int player;

			for (player = 0; player < 4; player++)
			{
				PlayerArray[player].bonusScore = 0;
				PlayerArray[player].chanceScore = -1;
				PlayerArray[player].fivesScore = -1;
				PlayerArray[player].fourOfAKindScore = -1;
				PlayerArray[player].foursScore = -1;
				PlayerArray[player].fullHouseScore = -1;
				PlayerArray[player].gameScore = 0;
				PlayerArray[player].largeStraightScore = -1;
				PlayerArray[player].onesScore = -1;
				PlayerArray[player].section1Score = 0;
				PlayerArray[player].section2Score = 0;
				PlayerArray[player].sixesScore = -1;
				PlayerArray[player].smallStraightScore = -1;
				PlayerArray[player].threeOfAKindScore = -1;
				PlayerArray[player].threesScore = -1;
				PlayerArray[player].totalScore = 0;
				PlayerArray[player].twosScore = -1;
				PlayerArray[player].yatzyScore = -1;
				PlayerArray[player].yatzyNum = 0;
			}
		}

		/// <summary>
		/// True when all five tags match. canScore is tested first, so the tags are not read before
		/// the first roll of a turn, when they may still be unset.
		/// </summary>
		private bool IsYatzy()
		{
			bool result = false;

			if (canScore && die1CheckBox.Tag.ToString() == die2CheckBox.Tag.ToString() && 
				die2CheckBox.Tag.ToString() == die3CheckBox.Tag.ToString() && 
				die3CheckBox.Tag.ToString() == die4CheckBox.Tag.ToString() && 
				die4CheckBox.Tag.ToString() == die5CheckBox.Tag.ToString())
			{
				result = true;
			}

			return result;
		}
		
		/// <summary>
		/// Rebuilds the player list from PlayerArray in index order, with sorting turned off so
		/// item i stays player i, and highlights the current player.
		/// </summary>
		private void LoadPlayers()
		{
			int player;

			// clear current list
			playersListView.Sorting = SortOrder.None;
			playersListView.Items.Clear();

			// add players to list
			for (player = 0; player < AppSettings.playerCount; player++)
			{
				playersListView.Items.Add(PlayerArray[player].name);
				playersListView.Items[player].SubItems.Add(PlayerArray[player].gameScore.ToString("#,##0"));
			}

			// Focus enters the list, and its Enter handler passes focus on to the roll button.
			playersListView.Focus();
			playersListView.Items[playerArrayIndex].BackColor = SystemColors.Highlight;
			playersListView.Items[playerArrayIndex].ForeColor = SystemColors.HighlightText;
		}

		/// <summary>
		/// Persists settings and the high-score view through Settings before the view is disposed.
		/// </summary>
		private void MainForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			Settings.SaveAppSettings();
			Settings.SaveScores(scoresDataView);

			scoresDataView.Dispose();
		}
		
		/// <summary>
		/// Settings load before StartNewGame, which reads AppSettings.playerCount and player names
		/// through LoadPlayers.
		/// </summary>
		private void MainForm_Load(object sender, System.EventArgs e)
		{
			Settings.GetAppSettings();
			
			scoresDataView = Settings.GetScores();
			myAssembly = Assembly.GetExecutingAssembly();
			imageResourceManager = new ResourceManager("Yatzy.Image", myAssembly);
			// The cast keeps only the low 32 bits of the tick count as the seed.
			myRandom = new Random((int)DateTime.Now.Ticks);

			this.StartNewGame();
			this.SetSounds(AppSettings.playSounds);
		}
		
		/// <summary>
		/// Dispatches every menu click by comparing sender with each item; toolbar clicks reach
		/// here too through PerformClick.
		/// </summary>
		private void MainMenuItemHandler(object sender, System.EventArgs e)
		{
			if (sender == gameNewMenuItem)
			{
				StartNewGame();
			}
			else if (sender == gameScoresMenuItem)
			{
				Form scoresForm = new ScoresForm();
				scoresForm.ShowDialog(this);
				scoresForm.Dispose();
			}
			else if (sender == gameExitMenuItem)
			{
				this.Close();
			}
			else if (sender == editUndoMenuItem)
			{
				UndoScore();
			}
			else if (sender == optionsPlayersMenuItem)
			{
				OptionsForm optionsForm = new OptionsForm();
				optionsForm.OptionsTabControl.SelectedTab = optionsForm.PlayersTabPage;
				optionsForm.ShowDialog(this);
				optionsForm.Dispose();
			}
			else if (sender == optionsSoundsMenuItem)
			{
				SetSounds(!AppSettings.playSounds);
			}
			else if (sender == viewToolbarMenuItem)
			{
				// The check mark and the visibility are flipped separately; they start in step
				// because the item begins checked and the bar begins visible.
				viewToolbarMenuItem.Checked = !viewToolbarMenuItem.Checked;
				mainToolBar.Visible = !mainToolBar.Visible;
			}
			else if (sender == viewStatusBarMenuItem)
			{
				viewStatusBarMenuItem.Checked = !viewStatusBarMenuItem.Checked;
				mainStatusBar.Visible = !mainStatusBar.Visible ;
			}
			else if (sender == helpContentsMenuItem)
			{
				System.Windows.Forms.Help.ShowHelp(this, helpFile);
			}
			else if (sender == helpIndexMenuItem)
			{
				System.Windows.Forms.Help.ShowHelpIndex(this, helpFile);
			}
			else if (sender == helpSearchMenuItem)
			{
				// Find opens the help viewer's search page; the License item below jumps to that
				// keyword in the index.
				System.Windows.Forms.Help.ShowHelp(this, helpFile, HelpNavigator.Find, "");
			}
			else if (sender == helpLicenseMenuItem)
			{
				System.Windows.Forms.Help.ShowHelp(this, helpFile, HelpNavigator.KeywordIndex, "License");
			}
			else if (sender == helpAboutMenuItem)
			{
				Form aboutForm = new AboutForm();
				aboutForm.ShowDialog(this);
				aboutForm.Dispose();
			}
		}

		/// <summary>
		/// Each toolbar button calls PerformClick on its menu counterpart, so both paths share
		/// MainMenuItemHandler.
		/// </summary>
		private void mainToolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			if (e.Button == newToolBarButton)
			{
				gameNewMenuItem.PerformClick();
			}
			else if (e.Button == scoresToolBarButton)
			{
				gameScoresMenuItem.PerformClick();
			}
			else if (e.Button == undoToolBarButton)
			{
				editUndoMenuItem.PerformClick();
			}
			else if (e.Button == playersToolBarButton)
			{
				optionsPlayersMenuItem.PerformClick();
			}
			else if (e.Button == soundsToolBarButton)
			{
				optionsSoundsMenuItem.PerformClick();
			}
			else if (e.Button == aboutToolBarButton)
			{
				helpAboutMenuItem.PerformClick();
			}
			else if (e.Button == exitToolBarButton)
			{
				gameExitMenuItem.PerformClick();
			}
		}

		/// <summary>
		/// Owner-draws a menu item: the icon comes from toolBarImageList, the text is offset by the
		/// icon width, and the shortcut is right-aligned. Text colour becomes highlight text when
		/// the item is selected and grey when it is disabled.
		/// </summary>
		private void MenuItemDrawHandler(object sender, DrawItemEventArgs e)
		{
			MenuItem item = (MenuItem)sender;
			int imageIndex = 0;
			SolidBrush brush;
			StringFormat stringFormat = new StringFormat();
			
			// determine image index for menu item
			switch (item.Text)
			{
				// These indexes match the toolbar images; index 5 belongs to the sounds button,
				// whose menu item is not owner-drawn.
				case "&New":
					imageIndex = 0;
					break;
				case "&High Scores...":
					imageIndex = 1;
					break;
				case "E&xit":
					imageIndex = 2;
					break;
				case "&Undo Last Score":
					imageIndex = 3;
					break;
				case "&Players...":
					imageIndex = 4;
					break;
				case "&Contents...":
					imageIndex = 6;
					break;
				case "&Index...":
					imageIndex = 7;
					break;
				case "&Search...":
					imageIndex = 8;
					break;
				case "&License Agreement...":
					imageIndex = 9;
					break;
				case "&About Yatzy...":
					imageIndex = 10;
					break;
				default:
					// -1 means no icon is drawn.
					imageIndex = -1;
					break;
			}

			// initialize solid brush
			brush = new SolidBrush(SystemColors.MenuText);

			// draw background
			e.DrawBackground();

			if (item.Enabled)
			{
				if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
				{
					brush.Color = SystemColors.HighlightText;
				}
			}
			else
			{
				brush.Color = SystemColors.GrayText;
			}

			// draw image
			if (imageIndex > -1)
			{
				toolBarImageList.Draw(e.Graphics, e.Bounds.Left, e.Bounds.Top + 1, imageIndex);
			}

			// set string format
			stringFormat.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
			
			// draw text
			e.Graphics.DrawString(item.Text, SystemInformation.MenuFont, brush, e.Bounds.X + toolBarImageList.ImageSize.Width, e.Bounds.Top + 1, stringFormat);

			// draw short cut
			if (item.ShowShortcut)
			{
				if (item.Shortcut != Shortcut.None)
				{
					string shortcutText;
					
					// Turns the Shortcut name into display text by inserting + before each capital
					// after the first character, so CtrlZ becomes Ctrl+Z while F1 and F2 stay
					// unchanged.
					shortcutText = item.Shortcut.ToString();
					
					for (int i = 1; i < item.Shortcut.ToString().Length; i++)
					{
						if (char.IsUpper(item.Shortcut.ToString(), i))
						{
							shortcutText = shortcutText.Insert(i, "+");
						}
					}
					
					e.Graphics.MeasureString(shortcutText, SystemInformation.MenuFont);
					// Right-aligns the shortcut by subtracting the width of the text plus two X
					// characters of padding from the item's right edge.
					e.Graphics.DrawString(shortcutText, SystemInformation.MenuFont, brush, (e.Bounds.Right - (int)e.Graphics.MeasureString(shortcutText + "XX", SystemInformation.MenuFont).Width), e.Bounds.Top + 1, stringFormat);
				}
			}

			// The brush and format are created on each draw call and released here.
			brush.Dispose();
			stringFormat.Dispose();
		}

		/// <summary>
		/// Gives every item in a menu the same width, taken from that menu's longest caption plus
		/// padding (one X for Game and seven for Edit, leaving room for the shortcut); the height
		/// is the text height plus 4.
		/// </summary>
		private void MenuItemMeasureHandler(object sender, MeasureItemEventArgs e)
		{
			MenuItem item = (MenuItem)sender;
			MenuItem parentMenuItem = (MenuItem)item.Parent;
			int itemWidth = 0;

			switch (parentMenuItem.Text)
			{
				case "&Game":
					itemWidth = (int)e.Graphics.MeasureString(gameScoresMenuItem.Text, SystemInformation.MenuFont).Width + (int)e.Graphics.MeasureString("X", SystemInformation.MenuFont).Width;
					break;
				case "&Edit":
					itemWidth = (int)e.Graphics.MeasureString(editUndoMenuItem.Text, SystemInformation.MenuFont).Width + (int)e.Graphics.MeasureString("XXXXXXX", SystemInformation.MenuFont).Width;
					break;
				case "&Options":
					itemWidth = (int)e.Graphics.MeasureString(optionsPlayersMenuItem.Text, SystemInformation.MenuFont).Width;
					break;
				case "&Help":
					itemWidth = (int)e.Graphics.MeasureString(helpLicenseMenuItem.Text, SystemInformation.MenuFont).Width;
					break;
				default:
					itemWidth = 100;
					break;
			}

			e.ItemHeight = (int)e.Graphics.MeasureString(item.Text, SystemInformation.MenuFont).Height + 4;
			e.ItemWidth = itemWidth;
		}
		
		/// <summary>
		/// Keeps the list from holding focus by passing it on to the roll button.
		/// </summary>
		private void playersListView_Enter(object sender, System.EventArgs e)
		{
			rollButton.Focus();
		}
		
		/// <summary>
		/// Advances the turn. From Roll 0 the state is set before rolling, so SetDiceState clears
		/// old holds first. From Roll 1 and Roll 2 the roll comes first, so held dice stay put, and
		/// the state change that follows keeps holds into Roll 2 but clears them on Roll 3.
		/// </summary>
		private void rollButton_Click(object sender, System.EventArgs e)
		{
			switch (gameState)
			{
				case "Continue":
					SetGameState("Roll 0");
					break;
				case "Game Over":
					// In Game Over the button is labelled New Game.
					StartNewGame();
					break;
				case "Roll 0":
					SetGameState("Roll 1");
					RollDice();
					break;
				case "Roll 1":
					RollDice();
					SetGameState("Roll 2");
					break;
				case "Roll 2":
					RollDice();
					SetGameState("Roll 3");
					break;
			}

			// Recomputed after every click; it can be true only after a roll in this turn, because
			// IsYatzy requires canScore.
			isYatzy = IsYatzy();

			if (isYatzy)
			{
				Form yatzyForm = new YatzyForm();
				yatzyForm.ShowDialog(this);
			}
		}
		
		/// <summary>
		/// Animates and then settles the dice; unheld dice change, while held ones keep their face
		/// and tag.
		/// </summary>
		private void RollDice()
		{
			if (AppSettings.playSounds)
			{
				Sound.PlaySound("Yatzy.Sound", "Roll.wav", this.Handle);
			}

			// simulate dice rolling
			for (int i = 0; i <= 10; i++)
			{
				// Eleven frames (i from 0 to 10) at 50 ms each block the UI thread for about 550
				// ms; RollDie's Refresh repaints every frame, because no messages are processed in
				// the meantime.
				RollDie(die1CheckBox, true);
				RollDie(die2CheckBox, true);
				RollDie(die3CheckBox, true);
				RollDie(die4CheckBox, true);
				RollDie(die5CheckBox, true);

				Thread.Sleep(50);
			}

			// stop dice rolling
			RollDie(die1CheckBox, false);
			RollDie(die2CheckBox, false);
			RollDie(die3CheckBox, false);
			RollDie(die4CheckBox, false);
			RollDie(die5CheckBox, false);
		}
		
		/// <summary>
		/// Leaves a held die untouched. While rolling it shows a random frame from Die 1.png to Die
		/// 8.png; on stop it picks a face from 1 to 6, stores it as a string in Tag for CalcScore
		/// and IsYatzy, and shows the matching image.
		/// </summary>
		private void RollDie(CheckBox dieCheckBox, bool isRolling)
		{
			if (dieCheckBox.BackColor != SystemColors.ControlDark)
			{
				if (isRolling)
				{
					dieCheckBox.Image = (Image)imageResourceManager.GetObject("Die " + myRandom.Next(1, 9).ToString() + ".png");
				}
				else
				{
					dieCheckBox.Tag = myRandom.Next(1, 7).ToString();
					dieCheckBox.Image = (Image)imageResourceManager.GetObject("Die " + dieCheckBox.Tag + ".png");
				}
				
				dieCheckBox.Refresh();
			}
		}
		
		/// <summary>
		/// Sets dice appearance for a state. Every state except Roll 2 clears holds, the states
		/// that do not allow holding also uncheck and disable the dice, and canHold, already set by
		/// SetGameState, re-enables them.
		/// </summary>
		private void SetDiceState(string gameState)
		{
			if (gameState != "Roll 2")
			{
				die1CheckBox.BackColor = SystemColors.Control;
				die2CheckBox.BackColor = SystemColors.Control;
				die3CheckBox.BackColor = SystemColors.Control;
				die4CheckBox.BackColor = SystemColors.Control;
				die5CheckBox.BackColor = SystemColors.Control;
			}

			if (gameState == "Continue" || gameState == "Game Over" || gameState == "New Game" || gameState == "Roll 0" || gameState == "Roll 3")
			{
				die1CheckBox.Checked = false;
				die2CheckBox.Checked = false;
				die3CheckBox.Checked = false;
				die4CheckBox.Checked = false;
				die5CheckBox.Checked = false;

				die1CheckBox.Enabled = false;
				die2CheckBox.Enabled = false;
				die3CheckBox.Enabled = false;
				die4CheckBox.Enabled = false;
				die5CheckBox.Enabled = false;
			}
			
			if (canHold)
			{
				die1CheckBox.Enabled = true;
				die2CheckBox.Enabled = true;
				die3CheckBox.Enabled = true;
				die4CheckBox.Enabled = true;
				die5CheckBox.Enabled = true;
			}
		}
		
		/// <summary>
		/// Central state switch. Each case sets canHold, canScore, canUndo and rollsRemaining and
		/// stores gameState, then calls SetDiceState, SetPointers and SetStatusBarText, which read
		/// those values, so the assignments must come before the calls. The undo controls are
		/// synced to canUndo at the end.
		/// </summary>
		private void SetGameState(string newState)
		{
			// Entering Continue means a score was just entered, so the pre-score state is saved
			// for UndoScore before gameState is overwritten.
			if (newState == "Continue")
			{
				undoGameState = gameState;
				undoPlayerArrayIndex = playerArrayIndex;
				undoIsYatzy = isYatzy;
			}

			switch (newState)
			{
				case "Continue":
					canHold = false;
					canScore = false;
					canUndo = true;
					rollsRemaining = 0;
					gameState = "Continue";

					SetDiceState("Continue");
					SetPointers();
					SetStatusBarText();

					rollButton.Text = "Next Player";
					rollButton.Enabled = true;
					break;
				case "Game Over":
					canHold = false;
					canScore = false;
					canUndo = false;
					rollsRemaining = 0;
					gameState = "Game Over";

					SetDiceState("Game Over");
					SetPointers();
					SetStatusBarText();

					rollButton.Text = "New Game";
					rollButton.Enabled = true;
					break;
				// A new game starts directly in Roll 0 without calling SwitchPlayers, so player 0,
				// set by StartNewGame, rolls first.
				case "New Game":
					canHold = false;
					canScore = false;
					canUndo = false;
					rollsRemaining = 3;
					gameState = "Roll 0";

					SetDiceState("New Game");
					SetPointers();
					SetStatusBarText();

					rollButton.Text = "Roll Dice";
					rollButton.Enabled = true;
					break;
				case "Roll 0":
					canHold = false;
					canScore = false;
					canUndo = true;
					rollsRemaining = 3;
					gameState = "Roll 0";

					SetDiceState("Roll 0");
					SetPointers();
					SetStatusBarText();

					rollButton.Text = "Roll Dice";
					rollButton.Enabled = true;

					// Runs after the board refresh; it moves the turn on and redraws the scorecard
					// for the new player.
					SwitchPlayers();
					break;
				case "Roll 1":
					canHold = true;
					canScore = true;
					canUndo = false;
					rollsRemaining = 2;
					gameState = "Roll 1";

					SetDiceState("Roll 1");
					SetPointers();
					SetStatusBarText();

					rollButton.Text = "Roll Dice";
					rollButton.Enabled = true;
					break;
				case "Roll 2":
					canHold = true;
					canScore = true;
					canUndo = false;
					rollsRemaining = 1;
					gameState = "Roll 2";

					SetDiceState("Roll 2");
					SetPointers();
					SetStatusBarText();

					rollButton.Text = "Roll Dice";
					rollButton.Enabled = true;
					break;
				case "Roll 3":
					canHold = false;
					canScore = true;
					canUndo = false;
					rollsRemaining = 0;
					gameState = "Roll 3";

					SetDiceState("Roll 3");
					SetPointers();
					SetStatusBarText();

					rollButton.Text = "Roll Dice";
					// No rolls are left, so the only way forward is clicking a score box.
					rollButton.Enabled = false;
					break;
				default:
					break;
			}

			editUndoMenuItem.Enabled = canUndo;
			undoToolBarButton.Enabled = canUndo;
		}
		
		/// <summary>
		/// A pencil cursor marks an open category (-1) while scoring is allowed; otherwise the
		/// cursor is an arrow. The pencil is loaded from the Pencil.cur resource stored alongside
		/// MainForm.
		/// </summary>
		private void SetPointer(TextBox scoreTextBox, int score)
		{
			if (canScore && score == -1)
			{
				scoreTextBox.Cursor = new Cursor(this.GetType(), "Pencil.cur");
			}
			else
			{
				scoreTextBox.Cursor = Cursors.Arrow;
			}
		}
		
		private void SetPointers()
		{
			SetPointer(onesTextBox, PlayerArray[playerArrayIndex].onesScore);
			SetPointer(twosTextBox, PlayerArray[playerArrayIndex].twosScore);
			SetPointer(threesTextBox, PlayerArray[playerArrayIndex].threesScore);
			SetPointer(foursTextBox, PlayerArray[playerArrayIndex].foursScore);
			SetPointer(fivesTextBox, PlayerArray[playerArrayIndex].fivesScore);
			SetPointer(sixesTextBox, PlayerArray[playerArrayIndex].sixesScore);
			
			SetPointer(threeOfAKindTextBox, PlayerArray[playerArrayIndex].threeOfAKindScore);
			SetPointer(fourOfAKindTextBox, PlayerArray[playerArrayIndex].fourOfAKindScore);
			SetPointer(fullHouseTextBox, PlayerArray[playerArrayIndex].fullHouseScore);
			SetPointer(smallStraightTextBox, PlayerArray[playerArrayIndex].smallStraightScore);
			SetPointer(largeStraightTextBox, PlayerArray[playerArrayIndex].largeStraightScore);
			SetPointer(yatzyTextBox, PlayerArray[playerArrayIndex].yatzyScore);
			SetPointer(chanceTextBox, PlayerArray[playerArrayIndex].chanceScore);

			if (canHold)
			{
				die1CheckBox.Cursor = new Cursor(this.GetType(), "Hand.cur");
				die2CheckBox.Cursor = new Cursor(this.GetType(), "Hand.cur");
				die3CheckBox.Cursor = new Cursor(this.GetType(), "Hand.cur");
				die4CheckBox.Cursor = new Cursor(this.GetType(), "Hand.cur");
				die5CheckBox.Cursor = new Cursor(this.GetType(), "Hand.cur");
			}
			else
			{
				die1CheckBox.Cursor = Cursors.Arrow;
				die2CheckBox.Cursor = Cursors.Arrow;
				die3CheckBox.Cursor = Cursors.Arrow;
				die4CheckBox.Cursor = Cursors.Arrow;
				die5CheckBox.Cursor = Cursors.Arrow;
			}
		}
		
		public void SetSounds(bool playSounds)
		{
			AppSettings.playSounds = playSounds;
			optionsSoundsMenuItem.Checked = playSounds;
			soundsToolBarButton.Pushed = playSounds;
		}
		
		/// <summary>
		/// Builds the status text from gameState, so callers must set gameState first; Game Over
		/// blanks the rolls panel.
		/// </summary>
		private void SetStatusBarText()
		{
			string infoText = "";
			string rollsText = "";

			switch (gameState)
			{
				case "Continue":
					infoText = "Press 'Next Player', or press 'Undo' button to undo last score.";
					rollsText = "Rolls Remaining: " + rollsRemaining.ToString();
					break;
				case "Game Over":
					infoText = "Game Over.";
					rollsText = "";
					break;
				case "New Game":
				case "Roll 0":
					infoText = "Roll the dice.";
					rollsText = "Rolls Remaining: " + rollsRemaining.ToString();
					break;
				case "Roll 1":
				case "Roll 2":
					infoText = "Hold dice then roll again, or select a score category.";
					rollsText = "Rolls Remaining: " + rollsRemaining.ToString();
					break;
				case "Roll 3":
					infoText = "Select score category.";
					rollsText = "Rolls Remaining: " + rollsRemaining.ToString();
					break;
				default:
					break;
			}

			infoStatusBarPanel.Text = infoText;
			rollsStatusBarPanel.Text = rollsText;
		}
		
		/// <summary>
		/// -1 shows as an empty, window-coloured box, which TextBoxMouseDownHandler treats as open;
		/// any other value is shown on the control colour.
		/// </summary>
		private void ShowScore(TextBox scoreTextBox, int score)
		{
			if (score != -1)
			{
				scoreTextBox.Text = score.ToString();
				scoreTextBox.BackColor = SystemColors.Control;
			}
			else
			{
				scoreTextBox.Text = "";
				scoreTextBox.BackColor = SystemColors.Window;
			}
			
			scoreTextBox.Cursor = Cursors.Arrow;
		}
		
		/// <summary>
		/// Redraws the whole card for playerArrayIndex; totals hold 0 rather than -1, so they
		/// always show a number.
		/// </summary>
		private void ShowScores()
		{
			ShowScore(onesTextBox,          PlayerArray[playerArrayIndex].onesScore);
			ShowScore(twosTextBox,          PlayerArray[playerArrayIndex].twosScore);
			ShowScore(threesTextBox,        PlayerArray[playerArrayIndex].threesScore);
			ShowScore(foursTextBox,         PlayerArray[playerArrayIndex].foursScore);
			ShowScore(fivesTextBox,         PlayerArray[playerArrayIndex].fivesScore);
			ShowScore(sixesTextBox,         PlayerArray[playerArrayIndex].sixesScore);
			ShowScore(totalTextBox,         PlayerArray[playerArrayIndex].totalScore);
			ShowScore(bonusTextBox,         PlayerArray[playerArrayIndex].bonusScore);
			ShowScore(section1TextBox,      PlayerArray[playerArrayIndex].section1Score);
			ShowScore(threeOfAKindTextBox,  PlayerArray[playerArrayIndex].threeOfAKindScore);
			ShowScore(fourOfAKindTextBox,   PlayerArray[playerArrayIndex].fourOfAKindScore);
			ShowScore(fullHouseTextBox,     PlayerArray[playerArrayIndex].fullHouseScore);
			ShowScore(smallStraightTextBox, PlayerArray[playerArrayIndex].smallStraightScore);
			ShowScore(largeStraightTextBox, PlayerArray[playerArrayIndex].largeStraightScore);
			ShowScore(yatzyTextBox,         PlayerArray[playerArrayIndex].yatzyScore);
			ShowScore(chanceTextBox,        PlayerArray[playerArrayIndex].chanceScore);
			ShowScore(section2TextBox,      PlayerArray[playerArrayIndex].section2Score);
			ShowScore(gameTotalTextBox,     PlayerArray[playerArrayIndex].gameScore);
		}
		
		/// <summary>
		/// Resets the turn index and play count before the calls below, because each of those calls
		/// reads playerArrayIndex.
		/// </summary>
		public void StartNewGame()
		{
			playerArrayIndex = 0;
			totalPlays = 0;

			this.InitScores();
			this.ShowScores();
			this.LoadPlayers();

			SetGameState("New Game");
		}

		/// <summary>
		/// Rotates the turn, so with 3 players index 2 wraps to 0. With one player nothing changes
		/// and the card is not redrawn.
		/// </summary>
		private void SwitchPlayers()
		{
			if (AppSettings.playerCount > 1)
			{
				playersListView.Items[playerArrayIndex].BackColor = playersListView.BackColor;
				playersListView.Items[playerArrayIndex].ForeColor = playersListView.ForeColor;

				if (playerArrayIndex < AppSettings.playerCount - 1)
				{
					playerArrayIndex++;
				}
				else
				{
					playerArrayIndex = 0;
				}

				playersListView.Focus();
				playersListView.Items[playerArrayIndex].BackColor = SystemColors.Highlight;
				playersListView.Items[playerArrayIndex].ForeColor = SystemColors.HighlightText;
				ShowScores();
			}
		}
		
		/// <summary>
		/// Scores a clicked box only if it is empty and scoring is allowed; moving focus to the
		/// roll button first keeps the text box from taking focus.
		/// </summary>
		private void TextBoxMouseDownHandler(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			rollButton.Focus();
			
			if (((TextBox)sender).Text == "" && canScore)
			{
				CalcScore((TextBox)sender);
			}
		}
		
		/// <summary>
		/// Reverts the last score: restores the scoring player and isYatzy, reopens the category at
		/// -1, corrects yatzyNum and totalPlays, and returns to the state saved before scoring so
		/// the player can roll or score again.
		/// </summary>
		private void UndoScore()
		{
			playerArrayIndex = undoPlayerArrayIndex;
			isYatzy = undoIsYatzy;
			// ShowScores and LoadPlayers run before the category is reset, so the box still shows
			// the old score; the lines after the switch clear it by hand.
			this.ShowScores();
			this.LoadPlayers();

			switch (undoScoreTextBox.Name)
			{
				case "onesTextBox":
					PlayerArray[playerArrayIndex].onesScore = -1;
					break;
				case "twosTextBox":
					PlayerArray[playerArrayIndex].twosScore = -1;
					break;
				case "threesTextBox":
					PlayerArray[playerArrayIndex].threesScore = -1;
					break;
				case "foursTextBox":
					PlayerArray[playerArrayIndex].foursScore = -1;
					break;
				case "fivesTextBox":
					PlayerArray[playerArrayIndex].fivesScore = -1;
					break;
				case "sixesTextBox":
					PlayerArray[playerArrayIndex].sixesScore = -1;
					break;
				case "threeOfAKindTextBox":
					PlayerArray[playerArrayIndex].threeOfAKindScore = -1;
					break;
				case "fourOfAKindTextBox":
					PlayerArray[playerArrayIndex].fourOfAKindScore = -1;
					break;
				case "fullHouseTextBox":
					PlayerArray[playerArrayIndex].fullHouseScore = -1;
					break;
				case "smallStraightTextBox":
					PlayerArray[playerArrayIndex].smallStraightScore = -1;
					break;
				case "largeStraightTextBox":
					PlayerArray[playerArrayIndex].largeStraightScore = -1;
					break;
				case "yatzyTextBox":
					PlayerArray[playerArrayIndex].yatzyScore = -1;
					break;
				case "chanceTextBox":
					PlayerArray[playerArrayIndex].chanceScore = -1;
					break;
				default:
					break;
			}

			undoScoreTextBox.Text = "";
			undoScoreTextBox.BackColor = SystemColors.Window;
			undoScoreTextBox.Cursor = new Cursor(this.GetType(), "Pencil.cur");
			
			// Reverses the increment CalcScore made when the undone play was a Yatzy.
			if (isYatzy && PlayerArray[playerArrayIndex].yatzyNum > 0)
			{
				PlayerArray[playerArrayIndex].yatzyNum--;
			}
			
			this.CalcTotals();
			totalPlays--;
			// undoGameState is Roll 1, Roll 2 or Roll 3, so the rolls remaining and hold rules are
			// set again for that roll.
			SetGameState(undoGameState);
		}
	}
}
