/*
 * A form that rebuilds the contact database from an export file when Start is pressed, then
 * closes. The constructor fills fieldName through InitVarClass before any click, so LoadData
 * always passes a prepared name array to Form1.ImportData. LoadData takes both file paths from the
 * command line, and ImportData reports its counts back through the two fields passed by reference.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Data.SQLite;

namespace ContactListMaker
{
    public class FrmSync : System.Windows.Forms.Form
    {
        /// <summary>
        /// Filled by reference from Form1.ImportData and shown in the summary message.
        /// </summary>
        private int RecordAdded;
        private int RecordUpdated;

        private System.ComponentModel.IContainer components;
        private ProgressBar progressBar1;
        private Button BtnStart;
        private Label labelContactFile;
        private TextBox textBoxContactFile;
        /// <summary>
        /// InitVar writes names into slots 0 to 158 and blanks the rest.
        /// </summary>
        private string[] fieldName = new string[ConstGrp.CONTLISTMAXFIELD];
        private string VersionNo = ConstGrp.VersionNo;
        private string AppsType = ConstGrp.AppsType;

        public FrmSync()
        {
            InitializeComponent();

            InitVarClass InitVar = new InitVarClass();
            InitVar.InitVar(fieldName);
            // This only shows the sqlite argument; LoadData reads the command line again rather
            // than this box.
            textBoxContactFile.Text = new CommandLine.Utility.Arguments(Environment.GetCommandLineArgs())["sqlite"];
        }  
        /// <summary>
        /// Resolves the import and database paths, deletes any existing database and builds it
        /// again from the export through Form1.ImportData; a later line of an ID replaces that
        /// contact. When the import file is missing it returns before the delete, so the old
        /// database is kept.
        /// </summary>
        private void LoadData()
        {
            String importFile = ".\\contact.txt";

            string[] arguments = Environment.GetCommandLineArgs();
            CommandLine.Utility.Arguments argx = new CommandLine.Utility.Arguments(arguments);
            String dbFileName = ".\\Contacts.cdb";

            RecordAdded = 0;

            // Element 0 of GetCommandLineArgs is the program itself, so this holds once any
            // argument is passed; the import path then comes from file, and the database path
            // comes from sqlite or falls back to the default.
            if (arguments.Length > 1)
            {
                importFile = argx["file"];
                dbFileName = argx["sqlite"];
                if (dbFileName == null)
                {
                    dbFileName = ".\\Contacts.cdb";
                }
            }

            if (!File.Exists(importFile))
            {
                MessageBox.Show("Import data file not exists. " + importFile);
                return;
            }

            if (File.Exists(dbFileName))
            {
                File.Delete(dbFileName);
            }

            // ImportData also gets the del argument, the field names, the progress bar and true;
            // the summary appears only when it returns true.
            if (Form1.ImportData(importFile, dbFileName, argx["del"], fieldName, AppsType, VersionNo, progressBar1, true, ref RecordAdded, ref RecordUpdated))
            {
                MessageBox.Show("Contact record created=" + RecordAdded.ToString() + ", updated=" + RecordUpdated.ToString());
            }
        }

        private void BtnStart_Click(object sender, EventArgs e)
        {
            LoadData();
            // The form closes after every run, including when the import file was missing.
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This lays out the path box, the label, the progress bar with step 1 and the Start
        /// button; only the button is given a handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.progressBar1 = new ProgressBar();
            this.BtnStart = new Button();
            this.labelContactFile = new Label();
            this.textBoxContactFile = new TextBox();
            this.SuspendLayout();

            progressBar1.Location = new Point(34, 69);
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new Size(347, 23);
            progressBar1.Step = 1;
            progressBar1.TabIndex = 2;

            BtnStart.Location = new Point(34, 131);
            BtnStart.Name = "BtnStart";
            BtnStart.Size = new Size(75, 23);
            BtnStart.TabIndex = 3;
            BtnStart.Text = "Start";
            BtnStart.UseVisualStyleBackColor = true;
            BtnStart.Click += new EventHandler(BtnStart_Click);

            // 
            // labelContactFile
            // 
            this.labelContactFile.AutoSize = true;
            this.labelContactFile.Location = new Point(2, 19);
            this.labelContactFile.Name = "labelContactFile";
            this.labelContactFile.Size = new Size(63, 13);
            this.labelContactFile.TabIndex = 4;
            this.labelContactFile.Text = "Contact file:";
            // 
            // textBoxContactFile
            // 
            this.textBoxContactFile.Location = new Point(70, 18);
            this.textBoxContactFile.Name = "textBoxContactFile";
            this.textBoxContactFile.Size = new Size(410, 20);
            this.textBoxContactFile.TabIndex = 5;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(551, 190);
            Controls.Add(this.textBoxContactFile);
            Controls.Add(this.labelContactFile);
            Controls.Add(BtnStart);
            Controls.Add(progressBar1);
            Name = "FrmSync";
            Text = "Synchronization";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
