/*
 * Calls Form1's static ReadBlobFile and ImportData directly, without showing the form. Import
 * writes the given lines to an export file and fills the field-name array through InitVarClass. It
 * then imports into a new database with a fresh ProgressBar, and returns the database path
 * together with the added and updated counts.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ContactListMaker.Tests
{
    public class Form1Tests
    {
        [Fact]
        public void ReadBlobFileShrinksOnlyTooLargeImagesAndGivesNullForNoFile()
        {
            string dir = TestData.NewFolder();
            string large = TestData.WriteImage(dir, "large.png", 480, 560);
            string fitting = TestData.WriteImage(dir, "fitting.png", 240, 280);

            byte[] shrunk = Form1.ReadBlobFile(large);
            // The 480x560 picture comes back as a JPEG (FF D8), scaled to 210x245. The 240x280
            // picture is returned byte for byte, and a missing file gives null.
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, new[] { shrunk[0], shrunk[1] });
            Assert.Equal(new Size(210, 245), new Bitmap(new MemoryStream(shrunk)).Size);

            Assert.Equal(File.ReadAllBytes(fitting), Form1.ReadBlobFile(fitting));
            Assert.Null(Form1.ReadBlobFile(Path.Combine(dir, "none.png")));
        }

        [Fact]
        public void SettingsOrderHidesNotesPictureAndKeysInAnyCase()
        {
            int added, updated;
            string db = Import(false, out added, out updated, "ID|notes|Extra|PICTURE|Name|Tran_no|Oid|Com_oid", "Id|Memo|More|Photo|Full Name|Tran|O|C", "C1|n|x||Ann|1|o|c");

            // Notes, Picture, Tran_no, Oid and Com_oid get order 0 whatever their case, and the
            // other fields count 1, 2, 3 in file order.
            Assert.Equal(new[] { "ID|Id|1", "notes|Memo|0", "Extra|More|2", "PICTURE|Photo|0", "Name|Full Name|3", "Tran_no|Tran|0", "Oid|O|0", "Com_oid|C|0" },
                TestData.Query(db, "SELECT SetValue, ColDisplayName, ColOrder FROM Settings WHERE SetType = '101' ORDER BY rowid"));
            // With no #FMTDECIMAL line, no type-104 row is written.
            Assert.Empty(TestData.Query(db, "SELECT * FROM Settings WHERE SetType = '104'"));
        }

        [Fact]
        public void SyncCountsARepeatedIdAsUpdated()
        {
            int added, updated;
            string db = Import(true, out added, out updated, "ID|Name", "Id|Name", "C1|Ann", "C2|Bob", "C1|Ann Lee", "C3|Cy", "C1|Ann Lee-Smith");

            // The last C1 line wins, and its row ends up after C3 in rowid order.
            Assert.Equal(new[] { "C2|Bob", "C3|Cy", "C1|Ann Lee-Smith" }, TestData.Query(db, "SELECT ID, Name FROM Contacts ORDER BY rowid"));
            Assert.Equal(3, added);
            // Three distinct IDs are counted as added, and the two repeats of C1 as updated.
            Assert.Equal(2, updated);
        }

        static string Import(bool pSync, out int pAdded, out int pUpdated, params string[] pLines)
        {
            string dir = TestData.NewFolder();
            string export = Path.Combine(dir, "contact.txt");
            string db = Path.Combine(dir, "out.cdb");
            string[] fieldName = new string[ConstGrp.CONTLISTMAXFIELD];
            new InitVarClass().InitVar(fieldName);
            File.WriteAllLines(export, pLines);

            pAdded = 0;
            pUpdated = 0;
            Assert.True(Form1.ImportData(export, db, "", fieldName, ConstGrp.AppsType, ConstGrp.VersionNo, new ProgressBar(), pSync, ref pAdded, ref pUpdated));
            return db;
        }
    }
}
