/*
 * Checks the scoring rules by playing fixed dice into single boxes and reading the box and total
 * text. It also covers the upper bonus, the bonus for extra Yatzys together with undo, and the
 * ten-row limit on high scores.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Yatzy.Tests
{
    public class RulesTests : GameTest
    {
        private void Play(string box, params int[] faces)
        {
            // After a box is scored, gameState is Continue and the click starts the next turn. On
            // the first turn the dice are rolled straight away.
            if (Get<string>("gameState") == "Continue")
            {
                Get<Button>("rollButton").PerformClick();
            }
            Roll(faces);
            Score(box);
        }

        /// <summary>
        /// Each row gives a box, five faces and the expected text. Number boxes add up the matching
        /// faces (4,4,1,4,4 gives 16), while three of a kind, four of a kind and chance add up all
        /// five dice (2,5,2,2,6 gives 17). The pattern boxes score a fixed 25, 30, 40 or 50, and a
        /// failed pattern scores 0, so five 2s are not a full house here.
        /// </summary>
        [Theory]
        [InlineData("onesTextBox", "1,1,2,3,4", "2")]
        [InlineData("onesTextBox", "2,3,4,5,6", "0")]
        [InlineData("twosTextBox", "2,2,2,1,5", "6")]
        [InlineData("threesTextBox", "3,1,1,1,2", "3")]
        [InlineData("foursTextBox", "4,4,1,4,4", "16")]
        [InlineData("fivesTextBox", "5,5,1,2,3", "10")]
        [InlineData("sixesTextBox", "6,6,6,1,1", "18")]
        [InlineData("threeOfAKindTextBox", "2,5,2,2,6", "17")]
        [InlineData("threeOfAKindTextBox", "2,2,5,5,6", "0")]
        [InlineData("fourOfAKindTextBox", "3,3,6,3,3", "18")]
        [InlineData("fourOfAKindTextBox", "3,3,3,6,6", "0")]
        [InlineData("fullHouseTextBox", "2,3,2,3,3", "25")]
        [InlineData("fullHouseTextBox", "1,2,2,3,3", "0")]
        [InlineData("fullHouseTextBox", "2,2,2,2,2", "0")]
        [InlineData("smallStraightTextBox", "6,3,1,4,2", "30")]
        [InlineData("smallStraightTextBox", "3,4,5,6,6", "30")]
        [InlineData("smallStraightTextBox", "1,2,3,5,6", "0")]
        [InlineData("largeStraightTextBox", "5,4,3,2,6", "40")]
        [InlineData("largeStraightTextBox", "1,2,3,4,6", "0")]
        [InlineData("yatzyTextBox", "6,6,6,6,6", "50")]
        [InlineData("yatzyTextBox", "6,6,6,6,5", "0")]
        [InlineData("chanceTextBox", "1,2,3,4,6", "16")]
        public void EachCategoryScoresItsRule(string box, string dice, string score)
        {
            Play(box, dice.Split(',').Select(int.Parse).ToArray());
            Assert.Equal(score, Get<TextBox>(box).Text);
        }

        [Fact]
        public void UpperBonusForATotalOf63OrMore()
        {
            Play("onesTextBox", 1, 1, 1, 2, 3);
            Play("twosTextBox", 2, 2, 2, 1, 3);
            Play("threesTextBox", 3, 3, 3, 1, 2);
            Play("foursTextBox", 4, 4, 4, 1, 2);
            Play("fivesTextBox", 5, 5, 5, 1, 2);
            Play("sixesTextBox", 6, 6, 6, 1, 2);
            // Three of each face make 3+6+9+12+15+18 = 63, which earns the 35 bonus, so section 1
            // is 98.
            Assert.Equal("63", Get<TextBox>("totalTextBox").Text);
            Assert.Equal("35", Get<TextBox>("bonusTextBox").Text);
            Assert.Equal("98", Get<TextBox>("section1TextBox").Text);
            // Undo reopens the sixes turn. Rescoring with two sixes gives 12, which drops the
            // total to 57 and the bonus to 0.
            Menu("editUndoMenuItem");
            Roll(6, 6, 1, 1, 1);
            Score("sixesTextBox");
            Assert.Equal("57", Get<TextBox>("totalTextBox").Text);
            Assert.Equal("0", Get<TextBox>("bonusTextBox").Text);
        }

        [Fact]
        public void EachYatzyAfterTheFirstEarns100()
        {
            // The first Yatzy scores 50 with no bonus. Each of these rolls also opens the Yatzy
            // dialog, which the base class closes.
            Play("yatzyTextBox", 5, 5, 5, 5, 5);
            Assert.Equal("0", Get<TextBox>("bonusTextBox").Text);
            // A second Yatzy scored as chance gives 10 plus the 100 bonus, so the game total is 50
            // + 10 + 100 = 160.
            Play("chanceTextBox", 2, 2, 2, 2, 2);
            Assert.Equal("100", Get<TextBox>("bonusTextBox").Text);
            Assert.Equal("160", Get<TextBox>("gameTotalTextBox").Text);
            // Undo removes the bonus and brings the Yatzy count back to 1.
            Menu("editUndoMenuItem");
            Assert.Equal("0", Get<TextBox>("bonusTextBox").Text);
            Assert.Equal(1, MainForm.PlayerArray[0].yatzyNum);
            Play("chanceTextBox", 2, 2, 2, 2, 2);
            Get<Button>("rollButton").PerformClick();
            // An undo after the turn has been passed on also takes the extra Yatzy back, and the
            // count stays at 1.
            Menu("editUndoMenuItem");
            Assert.Equal(1, MainForm.PlayerArray[0].yatzyNum);
        }

        [Fact]
        public void HighScoresKeepTheTenBest()
        {
            // Ten rows of 300 fill the table.
            for (int row = 0; row < 10; row++)
            {
                Game.ScoresDataView.Table.Rows.Add("1/1/2026", "Ann", 300, "F");
            }
            MainForm.PlayerArray[0].gameScore = 100;
            // 100 does not beat the lowest score of 300. 1000 does, so it goes first and one 300
            // row drops out, leaving ten rows.
            Assert.False((bool) Call("HighScoreAchieved"));
            MainForm.PlayerArray[0].gameScore = 1000;
            Assert.True((bool) Call("HighScoreAchieved"));
            Assert.Equal(10, Game.ScoresDataView.Count);
            Assert.Equal(1000, Game.ScoresDataView[0]["score"]);
            Assert.Equal(9, Game.ScoresDataView.Cast<System.Data.DataRowView>().Count(row => (int) row["score"] == 300));
        }
    }
}
