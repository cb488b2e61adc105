/*
 * Entry point: checks the command line and then runs either the import form or the sync form.
 * -file must name an existing file and -sqlite must be given, and -sync=1 chooses FrmSync over
 * Form1.
 */
using System;
using System.Windows.Forms;
using ImageFunction;
using System.IO;
using System.Drawing.Imaging;
using System.Data.SQLite;
using CommandLine.Utility;


namespace ContactListMaker
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Arguments Commands = new Arguments(args);

            int CallType = 0;
            string Caption = "generation";

            // Main's args, unlike GetCommandLineArgs, does not include the executable path, so 0
            // means no arguments were given at all.
            if (args.Length == 0)
            {
                System.Windows.Forms.MessageBox.Show("Invalid program command line parameter. Missing data file parameter.");
                return;
            }

            // Only the exact value "1" selects synchronisation.
            if (Commands["sync"] == "1")
            {
                CallType = 1;
                Caption = "syncronization";
            }

            if (File.Exists(Commands["file"]) == false)
            {
                System.Windows.Forms.MessageBox.Show("No data file found. Contact list " + Caption.Trim() + " not completed." + ' ' + Commands["file"]);
                return;
            }
            else if (Commands["sqlite"] == "" || Commands["sqlite"] == null)
            {
                System.Windows.Forms.MessageBox.Show("No output file define. Contact list " + Caption.Trim() + " not completed.");
                return;
            }

            if (CallType == 0)
            {
                Application.Run(new Form1());
            }
            else
            {
                Application.Run(new FrmSync());
            }

        }
    }
}
