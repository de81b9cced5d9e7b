/*
 * Each test drives one MainForm through menus, buttons and private handlers, then checks the
 * visible result: status text, score boxes, the players list and the recorded dialogs. Tests that
 * change the static settings or players call StartNewGame to apply them. The last test exits,
 * clears the static state and starts a second form to check what was saved.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Yatzy.Tests
{
    public class MainFormTests : GameTest
    {
        [Fact]
        public void StartShowsTheGameReadyToRoll()
        {
            Assert.True(Game.Visible);
            Assert.Equal("Roll the dice.", Get<StatusBarPanel>("infoStatusBarPanel").Text);
            Assert.Equal("Rolls Remaining: 3", Get<StatusBarPanel>("rollsStatusBarPanel").Text);
            // The toolbar image list must load all 11 images, and the dice must have images before
            // the first roll.
            Assert.Equal(11, Get<ImageList>("toolBarImageList").Images.Count);
            Assert.NotNull(Get<CheckBox>("die5CheckBox").Image);
            Assert.Equal("Player 1", Get<ListView>("playersListView").Items.Cast<ListViewItem>().Single().Text);
        }

        [Fact]
        public void NewGameClearsTheScoreCard()
        {
            Roll(2, 2, 2, 3, 4);
            Score("twosTextBox");
            Menu("gameNewMenuItem");
            // After a new game the scored box is empty and the total shows 0, not blank.
            Assert.Equal("", Get<TextBox>("twosTextBox").Text);
            Assert.Equal("0", Get<TextBox>("gameTotalTextBox").Text);
            Assert.Equal("Roll Dice", Get<Button>("rollButton").Text);
        }

        [Fact]
        public void ThreeRollsATurn()
        {
            // These are real random dice, so the test checks only that each face is between 1 and
            // 6.
            Get<Button>("rollButton").PerformClick();
            Assert.Equal("Rolls Remaining: 2", Get<StatusBarPanel>("rollsStatusBarPanel").Text);
            Assert.All(Dice().Split(','), face => Assert.InRange(int.Parse(face), 1, 6));
            Get<Button>("rollButton").PerformClick();
            Get<Button>("rollButton").PerformClick();
            // After the third roll the button is disabled and a category must be chosen.
            Assert.Equal("Select score category.", Get<StatusBarPanel>("infoStatusBarPanel").Text);
            Assert.False(Get<Button>("rollButton").Enabled);
        }

        [Fact]
        public void HeldDieKeepsItsValue()
        {
            Roll(1, 2, 3, 4, 5);
            CheckBox die = Get<CheckBox>("die1CheckBox");
            Call("DieCheckBox_Click", die, EventArgs.Empty);
            // Only four faces are queued because a held die is not rerolled; a fifth draw would
            // empty the queue and throw.
            Roll(6, 6, 6, 6);
            Assert.Equal("1,6,6,6,6", Dice());
            // A second click releases the die and restores its normal background.
            Call("DieCheckBox_Click", die, EventArgs.Empty);
            Assert.Equal(SystemColors.Control, die.BackColor);
        }

        [Fact]
        public void ScoringFillsTheBoxAndTheTotals()
        {
            Roll(3, 3, 3, 5, 5);
            // 3,3,3,5,5 is a full house worth 25, which flows into the section 2 total, the game
            // total and the player's row in the list.
            Score("fullHouseTextBox");
            Assert.Equal("25", Get<TextBox>("fullHouseTextBox").Text);
            Assert.Equal("25", Get<TextBox>("section2TextBox").Text);
            Assert.Equal("25", Get<TextBox>("gameTotalTextBox").Text);
            Assert.Equal("25", Get<ListView>("playersListView").Items[0].SubItems[1].Text);
            Assert.Equal("Next Player", Get<Button>("rollButton").Text);
        }

        [Fact]
        public void NextPlayerShowsTheirCard()
        {
            // AppSettings is static; the new count of players is applied by StartNewGame.
            MainForm.AppSettings.playerCount = 2;
            Game.StartNewGame();
            Roll(6, 6, 6, 1, 2);
            Score("sixesTextBox");
            // Once the box is scored the button reads Next Player. Clicking it moves to index 1,
            // shows that player's empty card and highlights their row.
            Get<Button>("rollButton").PerformClick();
            Assert.Equal(1, Get<int>("playerArrayIndex"));
            Assert.Equal("", Get<TextBox>("sixesTextBox").Text);
            Assert.Equal(SystemColors.Highlight, Get<ListView>("playersListView").Items[1].BackColor);
        }

        [Fact]
        public void UndoEmptiesTheBoxAndResumesTheTurn()
        {
            Roll(4, 4, 4, 4, 1);
            Score("foursTextBox");
            // Undo clears the fours score of 16 and goes back to the same turn with its remaining
            // rolls.
            Menu("editUndoMenuItem");
            Assert.Equal("", Get<TextBox>("foursTextBox").Text);
            Assert.Equal("0", Get<TextBox>("gameTotalTextBox").Text);
            Assert.Equal("Hold dice then roll again, or select a score category.", Get<StatusBarPanel>("infoStatusBarPanel").Text);
            // The same dice now score four of a kind: 4+4+4+4+1 = 17.
            Score("fourOfAKindTextBox");
            Assert.Equal("17", Get<TextBox>("fourOfAKindTextBox").Text);
        }

        [Fact]
        public void UndoAfterNextPlayerTakesBackTheLastPlayersScore()
        {
            MainForm.AppSettings.playerCount = 2;
            Game.StartNewGame();
            Roll(5, 5, 5, 1, 2);
            Score("fivesTextBox");
            Get<Button>("rollButton").PerformClick();
            Menu("editUndoMenuItem");
            // Undo goes back to player 1, resets fivesScore to -1 (unfilled) and sets their row to
            // 0. It also disables Undo, so only one step can be undone.
            Assert.Equal(0, Get<int>("playerArrayIndex"));
            Assert.Equal(-1, MainForm.PlayerArray[0].fivesScore);
            Assert.Equal("0", Get<ListView>("playersListView").Items[0].SubItems[1].Text);
            Assert.False(Get<MenuItem>("editUndoMenuItem").Enabled);
            // Player 1 can score the box again: three fives make 15.
            Score("fivesTextBox");
            Assert.Equal("15", Get<TextBox>("fivesTextBox").Text);
        }

        [Fact]
        public void FiveOfAKindOpensTheYatzyDialog()
        {
            // Five equal faces open the Yatzy dialog on the roll itself, before any box is scored.
            Roll(2, 2, 2, 2, 2);
            Assert.StartsWith("YatzyForm: Yatzy Yatzy! OK", Dialogs.Single());
        }

        [Fact]
        public void LastBoxEndsTheGameAndEntersTheHighScores()
        {
            string[] boxes = { "onesTextBox", "twosTextBox", "threesTextBox", "foursTextBox", "fivesTextBox", "sixesTextBox", "threeOfAKindTextBox", "fourOfAKindTextBox", "fullHouseTextBox", "smallStraightTextBox", "largeStraightTextBox", "yatzyTextBox", "chanceTextBox" };
            MainForm.AppSettings.playerCount = 2;
            MainForm.PlayerArray[1].name = "Bob";
            Game.StartNewGame();
            // Two players fill all 13 boxes, 26 turns in all, each turn with 1,2,3,4,6.
            foreach (string box in boxes)
            {
                for (int player = 0; player < 2; player++)
                {
                    // On the first turn this click is a real roll. After that it is Next Player,
                    // which passes the turn before the fixed roll.
                    Get<Button>("rollButton").PerformClick();
                    Roll(1, 2, 3, 4, 6);
                    Score(box);
                }
            }
            Assert.Equal("Game Over.", Get<StatusBarPanel>("infoStatusBarPanel").Text);
            Assert.Equal("New Game", Get<Button>("rollButton").Text);
            // Both final scores enter the empty high-score table, and the scores dialog opened at
            // game end lists both names.
            Assert.Equal(2, Game.ScoresDataView.Count);
            Assert.Contains("Player 1", Dialogs.Single(dialog => dialog.StartsWith("ScoresForm")));
            Assert.Contains("Bob", Dialogs.Single(dialog => dialog.StartsWith("ScoresForm")));
            // The button now reads New Game, and clicking it restarts play.
            Get<Button>("rollButton").PerformClick();
            Assert.Equal("Roll Dice", Get<Button>("rollButton").Text);
        }

        [Fact]
        public void HighScoresListsTheTableInItsOrder()
        {
            // Rows are added in column order (date, name, score, then a last field), with the
            // lower score added first.
            Game.ScoresDataView.Table.Rows.Add("1/1/2026", "Ann", 150, "F");
            Game.ScoresDataView.Table.Rows.Add("1/2/2026", "Bob", 250, "F");
            Menu("gameScoresMenuItem");
            // Bob's 250 is listed before Ann's 150, so the view sorts by score, highest first.
            // Scores under 1,000 print without a separator.
            Assert.Contains("Bob 1/2/2026 250 Ann 1/1/2026 150", Dialogs.Single());
        }

        [Fact]
        public void PlayersApplyAndDefaultStartANewGame()
        {
            string applied = null;
            // OnDialog runs inside the timer tick while the Players dialog is still modal, so the
            // effect of Apply on the main list can be read before the dialog closes.
            OnDialog = dialog =>
            {
                Get<NumericUpDown>(dialog, "playersNumericUpDown").Value = 2;
                Get<TextBox>(dialog, "player1TextBox").Text = "Bob";
                Get<Button>(dialog, "applyButton").PerformClick();
                applied = Text(Get<ListView>("playersListView"));
                // Default then restores one player with the default name, and this holds after the
                // dialog closes without OK.
                Get<Button>(dialog, "defaultButton").PerformClick();
            };
            Menu("optionsPlayersMenuItem");
            Assert.Equal(" Player 1 0 Bob 0", applied);
            Assert.Equal(" Player 1 0", Text(Get<ListView>("playersListView")));
            OnDialog = dialog =>
            {
                Get<NumericUpDown>(dialog, "playersNumericUpDown").Value = 2;
                Get<TabControl>(dialog, "optionsTabControl").SelectedIndex = 1;
                // OK applies the count of 2 even with the second tab selected, and the new player
                // gets a default name.
                Get<Button>(dialog, "okButton").PerformClick();
            };
            Menu("optionsPlayersMenuItem");
            Assert.Equal(" Player 1 0 Player 2 0", Text(Get<ListView>("playersListView")));
        }

        [Fact]
        public void SoundsToggleAndPlay()
        {
            // Sounds start on, so the first toggle turns them off; the menu check mark and the
            // toolbar button follow the setting.
            Menu("optionsSoundsMenuItem");
            Assert.False(MainForm.AppSettings.playSounds);
            Assert.False(Get<MenuItem>("optionsSoundsMenuItem").Checked);
            Assert.False(Get<ToolBarButton>("soundsToolBarButton").Pushed);
            Menu("optionsSoundsMenuItem");
            Assert.True(Get<ToolBarButton>("soundsToolBarButton").Pushed);
            foreach (string sound in new[] { "Roll.wav", "Hold.wav", "Unhold.wav" })
            {
                byte[] header = new byte[12];
                // Each sound is a resource embedded under Yatzy.Sound. Its first 12 bytes must be
                // a RIFF header with the WAVE form type at offset 8.
                new ResourceManager("Yatzy.Sound", typeof(MainForm).Assembly).GetStream(sound).Read(header, 0, 12);
                Assert.Equal("RIFF WAVE", Encoding.ASCII.GetString(header, 0, 4) + " " + Encoding.ASCII.GetString(header, 8, 4));
                // Sounds are back on at this point, and each one is played using the form's window
                // handle.
                Sound.PlaySound("Yatzy.Sound", sound, Game.Handle);
            }
        }

        [Fact]
        public void ViewHidesAndShowsTheBars()
        {
            // Both bars start visible, and each menu click flips one bar and its check mark.
            Menu("viewToolbarMenuItem");
            Menu("viewStatusBarMenuItem");
            Assert.False(Get<ToolBar>("mainToolBar").Visible);
            Assert.False(Get<StatusBar>("mainStatusBar").Visible);
            Assert.False(Get<MenuItem>("viewToolbarMenuItem").Checked);
            Menu("viewToolbarMenuItem");
            Menu("viewStatusBarMenuItem");
            Assert.True(Get<ToolBar>("mainToolBar").Visible);
            Assert.True(Get<StatusBar>("mainStatusBar").Visible);
        }

        [Fact]
        public void HelpFileHoldsBothPagesAndTheLicenseKeyword()
        {
            // The contents table must reference both HTML pages, and the index must carry the
            // License keyword.
            string contents = Extract("extracttoc");
            Assert.Contains("value=\"HowToPlay.html\"", contents);
            Assert.Contains("value=\"License.html\"", contents);
            Assert.Contains("value=\"License\"", Extract("extractindex"));
        }

        // the contents or the index of the Yatzy.chm built beside Yatzy.exe, read by chmls (fp-utils)
        private static string Extract(string command)
        {
            // CodeBase is a file URI, so it is turned into a local path to find the help file
            // beside the assembly.
            string helpFile = Path.Combine(Path.GetDirectoryName(new Uri(typeof(MainForm).Assembly.CodeBase).LocalPath), "Yatzy.chm");
            string output = Path.GetTempFileName();
            // The tool writes its listing to a temp file, which is read only after the process has
            // exited.
            Process.Start(new ProcessStartInfo("chmls", command + " " + helpFile + " " + output) { UseShellExecute = false }).WaitForExit();
            return File.ReadAllText(output);
        }

        [Fact]
        public void AboutShowsNameAndVersion()
        {
            Menu("helpAboutMenuItem");
            // The text comes from the assembly name and version, so changing the assembly version
            // changes what this check expects.
            Assert.StartsWith("AboutForm: About Yatzy Yatzy Version 1.0.0.0 OK", Dialogs.Single());
        }

        [Fact]
        public void ExitSavesSettingsAndScoresForTheNextStart()
        {
            MainForm.AppSettings.playerCount = 3;
            MainForm.PlayerArray[2].name = "Cleo";
            Menu("optionsSoundsMenuItem");
            Game.ScoresDataView.Table.Rows.Add("1/1/2026", "Ann", 150, "F");
            // Exit saves the settings, the player names and the scores table before closing.
            Menu("gameExitMenuItem");
            // The static state is cleared before the second Start, so the values that follow must
            // come back from the files saved in this test's folder, not from memory.
            MainForm.AppSettings = new MainForm.AppSettingsStruct();
            MainForm.PlayerArray = new MainForm.PlayerStruct[4];
            Game = Start();
            Assert.Equal(3, MainForm.AppSettings.playerCount);
            Assert.False(MainForm.AppSettings.playSounds);
            Assert.Equal("Cleo", Get<ListView>("playersListView").Items[2].Text);
            Assert.Equal("Ann", Game.ScoresDataView[0]["name"]);
        }
    }
}
