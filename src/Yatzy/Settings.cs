/*
 * Stores the app settings and the high-score table as XML files in a "Yatzy" folder under the
 * user's application-data directory. Settings move between that file and static state on MainForm
 * (AppSettings and PlayerArray) through a one-row DataTable. Any value the file lacks is filled
 * from the column defaults. Scores come back as a sorted DataView that callers edit and pass to
 * SaveScores, which writes the underlying table.
 */
namespace Yatzy
{
    using System;
    using System.Data;
    using System.IO;

    public class Settings
    {
        private static string GetPath(string fileName)
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Yatzy");
            // CreateDirectory returns without error when the folder already exists, so each path
            // lookup makes sure the folder is there before any read or write.
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, fileName);
        }

        private static DataTable ReadTable(DataTable table, string fileName)
        {
            string path = GetPath(fileName);
            // With no file yet, the table keeps only its schema and has no rows.
            if (File.Exists(path))
            {
                table.ReadXml(path);
            }
            return table;
        }

        private static DataTable CreateSettingsTable()
        {
            DataTable table = new DataTable("settings");
            table.Columns.Add("playerCount", typeof(int)).DefaultValue = 1;
            table.Columns.Add("playSounds", typeof(bool)).DefaultValue = true;
            for (int player = 0; player < 4; player++)
            {
                table.Columns.Add("player" + player, typeof(string)).DefaultValue = "Player " + (player + 1);
            }
            return table;
        }

        public static void GetAppSettings()
        {
            DataTable table = ReadTable(CreateSettingsTable(), "Settings.xml");
            // Without a saved row, NewRow yields the column defaults: playerCount 1, playSounds
            // true, names "Player 1" through "Player 4".
            DataRow row = (table.Rows.Count > 0) ? table.Rows[0] : table.NewRow();
            MainForm.AppSettings.playerCount = (int) row["playerCount"];
            MainForm.AppSettings.playSounds = (bool) row["playSounds"];
            for (int player = 0; player < 4; player++)
            {
                // PlayerArray must already hold four elements here.
                MainForm.PlayerArray[player].name = (string) row["player" + player];
            }
        }

        public static void SaveAppSettings()
        {
            DataTable table = CreateSettingsTable();
            DataRow row = table.NewRow();
            row["playerCount"] = MainForm.AppSettings.playerCount;
            row["playSounds"] = MainForm.AppSettings.playSounds;
            for (int player = 0; player < 4; player++)
            {
                row["player" + player] = MainForm.PlayerArray[player].name;
            }
            table.Rows.Add(row);
            // Replaces the whole file with this single row.
            table.WriteXml(GetPath("Settings.xml"));
        }

        public static DataView GetScores()
        {
            DataTable table = new DataTable("scores");
            table.Columns.Add("date", typeof(string));
            table.Columns.Add("name", typeof(string));
            table.Columns.Add("score", typeof(int));
            table.Columns.Add("score_new", typeof(string));
            DataView scoresDataView = new DataView(ReadTable(table, "Scores.xml"));
            // Highest score first, with ties ordered by date and then by score_new.
            scoresDataView.Sort = "score desc, date, score_new";
            return scoresDataView;
        }

        public static void SaveScores(DataView scoresDataView)
        {
            // Writes the table behind the view, so rows are saved in table order rather than in
            // the view's sorted order.
            scoresDataView.Table.WriteXml(GetPath("Scores.xml"));
        }
    }
}
