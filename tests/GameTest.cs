/*
 * A shared xUnit base for the game tests. Each test starts a real MainForm against an empty
 * settings folder, drives it through private fields and handlers by reflection, and supplies the
 * dice from a queue of faces. A UI-thread timer catches each modal dialog, records its name and
 * text, lets the test act on it, then closes it so that ShowDialog returns. Parallel runs are
 * switched off because the game keeps its settings and players in static fields, and the settings
 * folder is chosen through a process-wide environment variable.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Yatzy;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Yatzy.Tests
{
    // Rolls the faces a test asks for; the tumbling frames take any value.
    public class FixedRandom : Random
    {
        public Queue<int> Faces = new Queue<int>();

        public override int Next(int minValue, int maxValue)
        {
            // Random.Next excludes its upper bound, so a call with 7 is a die roll of 1 to 6 and
            // takes the next queued face. An empty queue throws, so a test must queue one face for
            // each unheld die.
            return (maxValue == 7) ? Faces.Dequeue() : minValue;
        }
    }

    // A MainForm started as Main starts it, with its settings in a folder of its own;
    // every modal dialog it opens is recorded, handed to OnDialog, then closed.
    public abstract class GameTest : IDisposable
    {
        protected MainForm Game;
        protected List<string> Dialogs = new List<string>();
        protected Action<Form> OnDialog = dialog => { };
        private Timer dialogTimer = new Timer();

        private string settingsFolder = Path.Combine(Path.GetTempPath(), "yatzy-test-" + Guid.NewGuid());

        protected GameTest()
        {
            // This is set before Start so that the settings the form loads and saves are kept
            // under this test's folder.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", settingsFolder);
            Game = Start();
            dialogTimer.Interval = 100;
            dialogTimer.Tick += (sender, e) =>
            {
                // A Windows Forms timer ticks on the UI thread, and it keeps ticking inside a
                // dialog's modal loop. The forms are copied into a list first because Close
                // changes OpenForms while it is being walked.
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(form => form.Modal).ToList())
                {
                    Dialogs.Add(dialog.Name + ": " + Text(dialog));
                    OnDialog(dialog);
                    dialog.Close();
                }
            };
            dialogTimer.Start();
        }

        protected static MainForm Start()
        {
            MainForm game = new MainForm();
            game.Show();
            return game;
        }

        public void Dispose()
        {
            dialogTimer.Dispose();
            Game.Dispose();
            Directory.Delete(settingsFolder, true);
        }

        protected static T Get<T>(object owner, string name)
        {
            return (T) owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        protected T Get<T>(string name)
        {
            return Get<T>(Game, name);
        }

        protected object Call(string name, params object[] args)
        {
            return typeof(MainForm).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Game, args);
        }

        protected static string Text(Control control)
        {
            // Joins the control's own text with its children's text in Controls order, then adds
            // the ListView rows. For example, YatzyForm yields "Yatzy Yatzy! OK", and a players
            // list with empty Text starts with a space, as in " Player 1 0".
            string text = control.Text;
            foreach (Control child in control.Controls)
            {
                text += " " + Text(child);
            }
            if (control is ListView)
            {
                foreach (ListViewItem item in ((ListView) control).Items)
                {
                    text += " " + string.Join(" ", item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(subItem => subItem.Text));
                }
            }
            return text;
        }

        protected void Menu(string menuItem)
        {
            Get<MenuItem>(menuItem).PerformClick();
        }

        // the Roll Dice button, the unheld dice landing on the faces given
        protected void Roll(params int[] faces)
        {
            FixedRandom random = new FixedRandom();
            faces.ToList().ForEach(random.Faces.Enqueue);
            // The random source is swapped just before the click, so only this roll uses the
            // queued faces.
            typeof(MainForm).GetField("myRandom", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Game, random);
            Get<Button>("rollButton").PerformClick();
        }

        protected void Score(string box)
        {
            // Calls the handler directly with a single left click at 0,0, as if the box on the
            // card were clicked.
            Call("TextBoxMouseDownHandler", Get<TextBox>(box), new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        }

        protected string Dice()
        {
            return string.Join(",", Enumerable.Range(1, 5).Select(die => Get<CheckBox>("die" + die + "CheckBox").Tag));
        }
    }
}
