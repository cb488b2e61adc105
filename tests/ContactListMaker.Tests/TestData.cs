using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Xunit;

// The end-to-end tests answer every message box on the display, so no other test may show one
// meanwhile.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ContactListMaker.Tests
{
    /// <summary>
    /// Files the tests write for themselves and reads of the databases the program writes.
    /// </summary>
    static class TestData
    {
        public static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static string WriteImage(string pDir, string pName, int pWidth, int pHeight)
        {
            string path = Path.Combine(pDir, pName);
            using (Bitmap bmp = new Bitmap(pWidth, pHeight))
            {
                bmp.Save(path, ImageFormat.Png);
            }
            return path;
        }

        /// <summary>Each row's columns joined by "|".</summary>
        public static List<string> Query(string pDb, string pSql)
        {
            List<string> rows = new List<string>();
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + pDb + ";Version=3"))
            {
                conn.Open();
                SQLiteCommand cmd = conn.CreateCommand();
                cmd.CommandText = pSql;
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        string[] cols = new string[reader.FieldCount];
                        for (int i = 0; i < cols.Length; i++) { cols[i] = reader[i].ToString(); }
                        rows.Add(string.Join("|", cols));
                    }
                }
            }
            return rows;
        }
    }
}
