/*
 * Starts the built ContactListMaker.exe under mono in a fresh folder and drives it through
 * xdotool. Run polls for visible windows, clicks a named button until an OK box appears, and then
 * clicks and counts OK boxes until the process exits. Each test checks that count, and then reads
 * the SQLite file the program wrote through TestData.Query.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace ContactListMaker.Tests
{
    /// <summary>
    /// The built program as users start it: Mono on the test run's X display, its windows
    /// clicked and its message boxes answered with xdotool.
    /// </summary>
    public class EndToEndTests
    {
        [Fact]
        public void GenerationBuildsTheContactDatabase()
        {
            string dir = TestData.NewFolder();
            string photo = TestData.WriteImage(dir, "photo.png", 480, 560);
            // The first line holds field names, the second display names and the third a decimal
            // format; data rows follow. The second C1 row repeats an ID, C2's picture file does
            // not exist, and C3's picture is a text file.
            File.WriteAllLines(Path.Combine(dir, "contact.txt"), new[] {
                "ID|Name|CompanyName|Notes|Picture|Phone1",
                "Contact ID|Full Name|Company|Memo|Photo|Phone",
                "#FMTDECIMAL|2|0",
                "C1|Ann Lee|Acme+##+Co|one+--+two+##+three|" + photo + "|555-1",
                "C2|Bob Ray|Beta||" + Path.Combine(dir, "none.png") + "|555-2",
                "C1|Ann Again|Gamma",
                "C3|Cy Dee|Delta||contact.txt|555-3" });

            // The repeated ID's insert error, C3's picture error, then "Contact record created=3".
            Assert.Equal(3, Run(dir, null, "-file", "contact.txt", "-sqlite", "out.cdb", "-del", "Y"));

            string db = Path.Combine(dir, "out.cdb");
            // In the stored text, "+##+" became "|" and "+--+" became a line break. C1's picture
            // begins with the JPEG marker FF D8, while C2's and C3's blobs hold a single zero
            // byte. C1 keeps its first line.
            Assert.Equal(new[] { "C1|Ann Lee|Acme|Co|one" + Environment.NewLine + "two|three|555-1||FFD8", "C2|Bob Ray|Beta||555-2||00", "C3|Cy Dee|Delta||555-3||00" },
                TestData.Query(db, "SELECT ID, Name, CompanyName, Notes, Phone1, JobTitle, hex(substr(PictureBlob, 1, 2)) FROM Contacts ORDER BY ID"));
            // Each field gets a type-101 row holding its display name and a width of -1. Notes and
            // Picture get order 0, and the remaining fields are numbered 1 to 4 in file order. The
            // #FMTDECIMAL line became the type-104 row "2,0".
            Assert.Equal(new[] { "101|ID|Contact ID|1|-1", "101|Name|Full Name|2|-1", "101|CompanyName|Company|3|-1", "101|Notes|Memo|0|-1", "101|Picture|Photo|0|-1", "101|Phone1|Phone|4|-1", "104|2,0|||" },
                TestData.Query(db, "SELECT SetType, SetValue, ColDisplayName, ColOrder, ColWidth FROM Settings ORDER BY rowid"));
            Assert.Equal(new[] { "100|1.07" }, TestData.Query(db, "SELECT appsType, versionNo FROM sysversion"));
            // "-del Y" removes the export file once the import ends.
            Assert.False(File.Exists(Path.Combine(dir, "contact.txt")));
        }

        [Fact]
        public void StartChecksEndTheProgramAfterOneMessage()
        {
            string dir = TestData.NewFolder();
            File.WriteAllText(Path.Combine(dir, "contact.txt"), "ID|Name\nId|Name\nC1|Ann\n");

            // Each start shows one message and creates no database: no switches, a missing export
            // file with and without -sync, and no -sqlite.
            Assert.Equal(1, Run(dir, null));
            Assert.Equal(1, Run(dir, null, "-file", "nothere.txt", "-sqlite", "out.cdb"));
            Assert.Equal(1, Run(dir, null, "-sync", "1", "-file", "nothere.txt", "-sqlite", "out.cdb"));
            Assert.Equal(1, Run(dir, null, "-file", "contact.txt"));
            Assert.Equal(new[] { "contact.txt" }, Array.ConvertAll(Directory.GetFiles(dir), Path.GetFileName));
        }

        [Fact]
        public void SyncKeepsTheLaterLineOfARepeatedId()
        {
            string dir = TestData.NewFolder();
            File.WriteAllLines(Path.Combine(dir, "contact.txt"), new[] {
                "ID|Name|Phone1", "Contact ID|Full Name|Phone", "C1|Ann Lee|555-1", "C2|Bob Ray|555-2", "C1|Ann Lee-Smith|555-9" });

            // With -sync the program waits for its Start button, so Run clicks it before answering
            // the single OK box.
            Assert.Equal(1, Run(dir, "Start", "-sync", "1", "-file", "contact.txt", "-sqlite", "out.cdb"));

            Assert.Equal(new[] { "C1|Ann Lee-Smith|555-9", "C2|Bob Ray|555-2" },
                TestData.Query(Path.Combine(dir, "out.cdb"), "SELECT ID, Name, Phone1 FROM Contacts ORDER BY ID"));
        }

        /// <summary>
        /// Runs the program in pDir, clicks the button named pButton once it shows, answers every
        /// message box and returns how many there were.
        /// </summary>
        static int Run(string pDir, string pButton, params string[] pArgs)
        {
            // The arguments are joined with spaces and not quoted, so no argument here can contain
            // a space.
            Process program = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ContactListMaker.exe") + "\" " + string.Join(" ", pArgs))
                { WorkingDirectory = pDir, UseShellExecute = false });
            HashSet<string> boxes = new HashSet<string>();
            DateTime end = DateTime.Now.AddSeconds(60);

            // Polls every 700 ms. After 60 seconds the process is killed and the test fails.
            while (!program.WaitForExit(700))
            {
                if (DateTime.Now > end) { program.Kill(); Assert.Fail("The program did not end."); }

                // The anchored pattern matches only a window whose whole title is the button text,
                // or "OK" once pButton is null.
                foreach (string window in XdoTool("search --onlyvisible --name ^" + (pButton ?? "OK") + "$"))
                {
                    // A HashSet is used because the same box can still show on a later poll; it is
                    // then counted once.
                    if (pButton == null) { boxes.Add(window); }
                    XdoTool("mousemove --window " + window + " 5 5 click 1");
                }
                // Once an OK box shows, the button has done its job, and later polls answer boxes
                // instead.
                if (pButton != null && XdoTool("search --onlyvisible --name ^OK$").Length > 0) { pButton = null; }
            }
            return boxes.Count;
        }

        static string[] XdoTool(string pArgs)
        {
            // Standard error is redirected so that xdotool's messages stay out of the test output.
            // Output is read to the end before WaitForExit, so a full pipe cannot stall the child.
            Process xdotool = Process.Start(new ProcessStartInfo("xdotool", pArgs) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            string output = xdotool.StandardOutput.ReadToEnd();
            xdotool.WaitForExit();
            return output.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
