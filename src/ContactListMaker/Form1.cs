/*
 * Builds a new SQLite contact database from a pipe-delimited text export, without user input. When
 * the form is first shown it hides its button, calls LoadData and closes itself. LoadData takes
 * the input and output paths from the command line, removes any old output and calls ImportData.
 * ImportData creates the schema and a version row, then reads three kinds of header lines and
 * turns every later line into one row of Contacts, matching columns by name against fieldName.
 * Once all records are in, it writes Settings rows describing the columns and decimal places, and
 * ReadBlobFile turns picture paths into image bytes, shrinking large images through ImageFn.
 */
using System;

using System.Windows.Forms;
using System.IO;

using System.Data.SQLite;
using ImageFunction;
using CommandLine.Utility;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;


namespace ContactListMaker
{
    public partial class Form1 : Form
    {

        #region variable declaration
        string[] fieldName = new string[ConstGrp.CONTLISTMAXFIELD];
        string VersionNo = ConstGrp.VersionNo;
        string AppsType = ConstGrp.AppsType;

        #endregion

        public Form1()
        {
            InitializeComponent();
            // init var
            InitVarClass lInit = new InitVarClass();
            lInit.InitVar(fieldName);
            GetSetting();
        }

        /// <summary>
        /// Replaces the output database with a fresh one and loads the export into it through
        /// ImportData.
        /// </summary>
        private void LoadData()   // The text file change to DATAVIEW data file
        {
            // Used only when the program gets no arguments at all.
            string fileToImport = @".\contact.txt";
            string[] args = System.Environment.GetCommandLineArgs();
            Arguments objArg = new Arguments(args);

            string fileToCreate = @".\Contacts.cdb";

            int recordUpdated = 0;

            RecordAdded = 0;

            // GetCommandLineArgs puts the executable path at index 0, so a length above 1 means at
            // least one real argument. From then on the input path comes only from -file: with no
            // -file it is null, File.Exists(null) returns false, and the message below is shown.
            if (args.Length > 1)
            {
                fileToImport = objArg["file"];
                fileToCreate = objArg["sqlite"];

                // Only the output path falls back to its default; the input path does not.
                if (fileToCreate == null) { fileToCreate = @".\Contacts.cdb"; }


            }

            if (File.Exists(fileToImport) == false)
            {
                MessageBox.Show("Import data file not exists. " + fileToImport);
                return;
            }

            // Each run starts from an empty database file rather than adding to an old one.
            if (File.Exists(fileToCreate)) { File.Delete(fileToCreate); }

            // pSync is false, so a line that repeats a stored ID fails against the unique ID
            // index, shows a message and is left out of the count. A -del value of exactly "Y"
            // removes the export after a successful import.
            if (ImportData(fileToImport, fileToCreate, objArg["del"], fieldName, AppsType, VersionNo, progressBar1, false, ref RecordAdded, ref recordUpdated))
            {
                MessageBox.Show("Contact record created=" + RecordAdded.ToString());
            }
        }

        /// <summary>
        /// Creates the database at pFileToCreate and loads the export into it. Line 1 holds field
        /// names, line 2 display names, and an optional line 3 with #FMTDECIMAL holds decimal
        /// settings; later lines are records. With pSync a record whose ID is already stored
        /// replaces that contact and counts in pRecordUpdated; without it that record fails its
        /// insert. Returns false when an error, already shown, ended the import.
        /// </summary>
        internal static bool ImportData(string pFileToImport, string pFileToCreate, string pIsDelFile, string[] pFieldName, string pAppsType, string pVersionNo, ProgressBar pProgressBar, bool pSync, ref int pRecordAdded, ref int pRecordUpdated)
        {
            // Whole-line arrays: they are replaced by the result of Split rather than filled cell
            // by cell, so these sizes do not limit how many cells a line may have.
            string[] rowInfo = new string[ConstGrp.CONTLISTMAXFIELD];
            string[] hdrInfo = new string[ConstGrp.CONTLISTMAXFIELD];
            string[] colDisplayName = new string[ConstGrp.CONTLISTMAXFIELD];

            // Left as ten nulls when the file has no #FMTDECIMAL line before the end. Cell 0 holds
            // the marker text and is skipped by CreateSettingDecimalPlace.
            string[] decInfo = new string[10];

            string tmp;

            byte[] picContent;

            int cntHdr = 0;


            bool isMatch;

            bool isUpdate;

            string dataValueTxt = "";

            // Values can't contain a raw pipe; the export writes one as "+##+", which is turned
            // back into "|" below.
            char[] delimitChars = {'|'};

            SQLiteConnection.CreateFile(pFileToCreate);

            SQLiteConnection myConn = new SQLiteConnection();

            myConn.ConnectionString = "Data Source=" + pFileToCreate + ";Version=3";

            StreamReader r = null;

           
            

            try
            {
                myConn.Open();
                CreateDatabase(myConn);
                CreateVersion(myConn, pAppsType, pVersionNo);

                SQLiteCommand sqlcmd = myConn.CreateCommand();
                r = new StreamReader(pFileToImport);

                // First pass only counts lines, so Maximum equals the total line count, header
                // lines included. PerformStep then moves the bar once per record line.
                pProgressBar.Maximum = 0;

                while ((tmp = r.ReadLine()) != null)
                {
                    pProgressBar.Maximum = pProgressBar.Maximum + 1;

                } // End while ((tmp...

                r.Close();

                // Reopened so the second pass reads from the first line again.
                r = new StreamReader(pFileToImport);




                pRecordAdded = 0;
                pRecordUpdated = 0;

                sqlcmd.CommandText = "INSERT INTO contacts (ID, Name, CompanyName, Prefix, JobTitle,Informal, Department, ManagerName , AssistantName ,AssignTo,Type, Category, Source, SalesArea , LastName ,FirstName, OfficeLocation , Suffix ,BusinessAddress1 , BusinessAddress2,BusinessAddress3 , BusinessAddress4 , BusinessAddress5 , BusinessCity, BusinessState , BusinessPostCode, BusinessCountry , Phone1, Phone1Ext ,Phone2, Phone2Ext, Phone3, Phone3Ext, Phone4,Phone4Ext, Phone5, Phone5Ext, Phone6, Phone6Ext, Phone7, Phone7Ext, Phone8, Phone8Ext, Fax1,Fax2, Email1, Email2, Email3, Email4,Email5, BusinessWeb, PersonalWeb, Gender , MaritalStatus,Birthday , Anniversary, SpouseName , HomeAddress1, HomeAddress2, HomeAddress3, HomeCity , HomePostCode, HomeState , HomeCountry, Children1, Children2, Children3 , Children4, Children5,Children6, DateAdded , DateUpdated, TimeAdded,TimeUpdated, AddedBy,UpdatedBy, Notes, PictureBlob,User01, User02, User03, User04, User05, User06,User07, User08, User09, User10, User11, User12,User13, User14, User15, User16, User17, User18,User19, User20, User21, User22, User23, User24,User25, User26, User27, User28, User29, User30,User31, User32, User33, User34, User35, User36,User37, User38, User39, User40, Number01, Number02,Number03, Number04, Number05, Number06, Number07, Number08,Number09, Number10, Date01, Date02, Date03, Date04,Date05, Flag01, Flag02, Flag03, Flag04, Flag05,Flag06, Flag07, Flag08, Flag09, Flag10, Flag11,Flag12, Flag13, Flag14, Flag15, Flag16, Flag17,Flag18, Flag19, Flag20,CategoryCode,  SourceCode, TypeCode, Oid, Tran_no , Com_oid) VALUES (@ID, @Name, @CompanyName, @Prefix, @JobTitle,@Informal, @Department, @ManagerName , @AssistantName ,@AssignTo,@Type, @Category, @Source, @SalesArea , @LastName ,@FirstName, @OfficeLocation , @Suffix ,@BusinessAddress1 , @BusinessAddress2,@BusinessAddress3 , @BusinessAddress4 , @BusinessAddress5 , @BusinessCity, @BusinessState , @BusinessPostCode, @BusinessCountry , @Phone1, @Phone1Ext ,@Phone2, @Phone2Ext, @Phone3, @Phone3Ext, @Phone4,@Phone4Ext, @Phone5, @Phone5Ext, @Phone6, @Phone6Ext, @Phone7, @Phone7Ext, @Phone8, @Phone8Ext, @Fax1,@Fax2, @Email1, @Email2, @Email3, @Email4,@Email5, @BusinessWeb, @PersonalWeb, @Gender , @MaritalStatus,@Birthday , @Anniversary, @SpouseName , @HomeAddress1, @HomeAddress2, @HomeAddress3, @HomeCity , @HomePostCode, @HomeState , @HomeCountry, @Children1, @Children2, @Children3 , @Children4, @Children5,@Children6, @DateAdded , @DateUpdated, @TimeAdded,@TimeUpdated, @AddedBy,@UpdatedBy, @Notes, @PictureBlob,@User01, @User02, @User03, @User04, @User05, @User06,@User07, @User08, @User09, @User10, @User11, @User12,@User13, @User14, @User15, @User16, @User17, @User18,@User19, @User20, @User21, @User22, @User23, @User24,@User25, @User26, @User27, @User28, @User29, @User30,@User31, @User32, @User33, @User34, @User35, @User36,@User37, @User38, @User39, @User40, @Number01, @Number02,@Number03, @Number04, @Number05, @Number06, @Number07, @Number08,@Number09, @Number10, @Date01, @Date02, @Date03, @Date04,@Date05, @Flag01, @Flag02, @Flag03, @Flag04, @Flag05,@Flag06, @Flag07, @Flag08, @Flag09, @Flag10, @Flag11,@Flag12, @Flag13, @Flag14, @Flag15, @Flag16, @Flag17,@Flag18, @Flag19, @Flag20,@CategoryCode,  @SourceCode, @TypeCode, @Oid, @Tran_no , @Com_oid)";
                // Kept so the INSERT text can be put back after the sync DELETE borrows the
                // command, and after a failed command is replaced.
                string insertSQL = sqlcmd.CommandText;

                while ((tmp = r.ReadLine()) != null)
                {

                    if (cntHdr == 0)
                    {
                        hdrInfo = tmp.Split(delimitChars);
                        cntHdr++;
                        continue;
                    }
                    else if (cntHdr == 1)
                    {
                        colDisplayName = tmp.Split(delimitChars);
                        cntHdr++;
                        continue;
                    }
                    else if (cntHdr == 2 && cntHdr <= 4) // The field decimal no should be '#FMTDECIMAL' and decimal value
                    {

                        // The marker may appear anywhere in the third line.
                        int pos = tmp.IndexOf(@"#FMTDECIMAL");

                        if (pos >= 0)
                        {
                            decInfo = tmp.Split(delimitChars);
                            cntHdr++;
                            continue;
                        }
                        else
                        {
                            // A third line without the marker is a record. decInfo is blanked so
                            // no decimal setting is written, and the line falls through to be
                            // imported like any other record.
                            for (int k = 0; k < decInfo.Length; k++) { decInfo[k] = ""; }
                        }
                    }


                    cntHdr++;

                    pProgressBar.PerformStep();

                    // Every tenth line, pending window messages are handled so the progress bar
                    // repaints during a long import.
                    if (cntHdr % 10 == 0) { Application.DoEvents(); }

                    rowInfo = tmp.Split(delimitChars);

                    // Walks the known fields in fieldName order and stops at the first blank name.
                    // For each one it looks for a header cell with the same name, ignoring case,
                    // and binds the row's cell at that position to "@" plus the field name. For
                    // example, header "Name|ID" and row "Smith|42" give @Name = "Smith" and @ID =
                    // "42".
                    for (int i = 0; i < pFieldName.Length; i++)
                    {
                        isMatch = false;
                        if (pFieldName[i].Trim() == "" || pFieldName[i] == null)
                        {
                            break;
                        }
                        for (int j = 0; j < hdrInfo.Length; j++)
                        {
                            // The scan stops at a blank header cell or where the row has fewer
                            // cells than the header position. A short row therefore leaves its
                            // later fields unmatched, and they are bound to "".
                            if (hdrInfo[j].Trim() == "" || hdrInfo[j] == null || j >= rowInfo.Length)
                            {
                                break;
                            }

                            if (hdrInfo[j].ToUpper().Trim() == pFieldName[i].ToUpper())
                            {

                                if (hdrInfo[j].Trim().ToUpper() == pFieldName[77].ToUpper())
                                {
                                    // The picture column holds a file path; a missing file stores
                                    // a one-byte empty blob instead of null, and so does a file that
                                    // is not an image, after a message.
                                    try
                                    {
                                        // ReadBlobFile returns null when the path does not exist,
                                        // and throws when the file is not a readable image.
                                        picContent = ReadBlobFile(rowInfo[j]);
                                    }
                                    catch (Exception err)
                                    {
                                        MessageBox.Show("Picture file error. " + rowInfo[0] + System.Environment.NewLine + rowInfo[j] + System.Environment.NewLine + err.Message);
                                        picContent = null;
                                    }

                                    if (picContent == null)
                                    {
                                        sqlcmd.Parameters.AddWithValue("@PictureBlob", new byte[1]);
                                    }
                                    else
                                    {
                                        sqlcmd.Parameters.AddWithValue("@PictureBlob", picContent);
                                    }
                              }
                                else if (hdrInfo[j].Trim().ToUpper() == pFieldName[76].ToUpper())
                                {  // NOTES
                                    // Notes keep their line breaks as "+--+" in the export. For
                                    // example, "Call back+--+Ext+##+12" becomes "Call back", a new
                                    // line, then "Ext|12".
                                    dataValueTxt = rowInfo[j].Replace("+--+", System.Environment.NewLine);
                                    dataValueTxt = dataValueTxt.Replace("+##+", "|");
                                    sqlcmd.Parameters.AddWithValue("@" + pFieldName[i].Trim(), dataValueTxt);
                                }
                                else
                                {
                                   dataValueTxt = rowInfo[j].Replace("+##+", "|");
                                   sqlcmd.Parameters.AddWithValue("@" + pFieldName[i].Trim(), dataValueTxt);
                                }

                                isMatch = true;
                                break;
                            }
                        }
                        // A field that has no header column is still bound. Every named parameter
                        // in the INSERT then has a value: "" for text, so the NOT NULL Name column
                        // is satisfied, and a one-byte blob for the picture.
                        if (isMatch == false)
                        {
                                if (pFieldName[i].Trim().ToUpper() == pFieldName[77].ToUpper())
                                {
                                    sqlcmd.Parameters.AddWithValue("@PictureBlob", new byte[1]);
                                }
                                else
                                {
                                    sqlcmd.Parameters.AddWithValue("@" + pFieldName[i].Trim(), "");
                                }
                        }
                    }


                    // A failing row shows a message and the import moves on with a new command,
                    // as the failed one cannot run again. A one-column row shows a blank name.
                    try
                    {
                        // In a synchronisation the later line of a stored ID replaces that contact.
                        isUpdate = false;
                        if (pSync)
                        {
                            sqlcmd.CommandText = "DELETE FROM contacts WHERE ID = @ID";
                            // Uses the @ID value already bound for this row. A delete count above
                            // 0 means the ID was stored before, so the new insert counts as an
                            // update and not an addition.
                            isUpdate = sqlcmd.ExecuteNonQuery() > 0;
                            sqlcmd.CommandText = insertSQL;
                        }

                        sqlcmd.ExecuteNonQuery();
                        if (isUpdate) { pRecordUpdated++; } else { pRecordAdded++; }

                    }
                    catch (Exception err)
                    {
                        // The name shown is cell 1 of the row, not necessarily the Name column.
                        MessageBox.Show("Insert contact record error. " + rowInfo[0] + System.Environment.NewLine + (rowInfo.Length > 1 ? rowInfo[1] : "") + System.Environment.NewLine + err.Message);
                        sqlcmd.Dispose();
                        sqlcmd = myConn.CreateCommand();
                        sqlcmd.CommandText = insertSQL;

                    }


                } // End while ((tmp...

                // Runs only after every record line, from the header lines; an exception here ends
                // the import through the outer catch.
                CreateSetting(myConn, hdrInfo, colDisplayName, pFieldName);
                CreateSettingDecimalPlace(myConn, decInfo);

              

                r.Close();
                myConn.Close();

                // The export is removed only after the database is complete, and only when the
                // flag is exactly "Y".
                if (pIsDelFile == "Y" && File.Exists(pFileToImport))
                {
                    File.Delete(pFileToImport);
                }

            }
            catch (Exception e)
            {
                // Any failure outside the per-row insert catch, such as opening, schema creation,
                // reading the file or writing settings, shows its message and makes the method
                // return false. The finally block then closes the reader and the connection.
                MessageBox.Show(e.Message);
                return false;
            }
            finally
            {
                if (r != null) { r.Close(); }
                myConn.Close();
            }

            return true;



        }

        private void BtnStart_Click(object sender, EventArgs e)
        {
            // The button is hidden in Form1_Shown, so this path runs only if the button becomes
            // visible again.
            LoadData();
            this.Close();
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
            BtnStart.Visible = false;

            // Lets the form paint before LoadData blocks the UI thread.
            Application.DoEvents();

            LoadData();

            // Closing the only form ends Application.Run, so the program exits after one import.
            this.Close();
        }

        /// <summary>
        /// Returns null for a missing file, the file's own bytes for an image no larger than
        /// 240×280, and JPEG bytes of a shrunken copy otherwise. Bitmap throws for data that is not
        /// an image, and ImportData's caller catches that.
        /// </summary>
        public static byte[] ReadBlobFile(string filePath)
        {
            byte[] data = null;

            if (File.Exists(filePath))
            {
                FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read);//Initializes a stream

                try
                {
                    data = new byte[fileStream.Length];
                    fileStream.Read(data, 0, (int)fileStream.Length);//Load file

                    ImageFn ImgFunction = new ImageFn();

                    MemoryStream ms = new MemoryStream(data);
                    Bitmap myBitmap = new Bitmap(ms);


                    // Larger images are fitted into 240×245 with their aspect ratio kept. For
                    // example, 480×600 scales by the smaller ratio, 245/600, to 196×245, and
                    // 300×200 scales by 240/300 to 240×160. Images within the limit keep their
                    // original format.
                    if (myBitmap.Width > 240 || myBitmap.Height > 280)
                    {
                        Bitmap bmpOriginal = myBitmap;
                        myBitmap = (Bitmap)ImgFunction.Resize(bmpOriginal, new System.Drawing.Size(240, 245));
                        bmpOriginal.Dispose();

                        MemoryStream msUpdated = new MemoryStream();
                        myBitmap.Save(msUpdated,ImageFormat.Jpeg);

                        data = msUpdated.ToArray();

                        ms.Close();
                        msUpdated.Close();
                    }

                    myBitmap.Dispose();
                }
                finally
                {
                    fileStream.Close();
                }
            }

            return data;
        }


        private static void CreateDatabase(SQLiteConnection pConn)
        {

            // Six statements run in this order: each index needs its table to exist first.
            string[] cmdSQLStatement = new string[6];

            // create Setting table


            cmdSQLStatement[0] = "CREATE TABLE Settings (SetType TEXT  NULL,SetValue TEXT  NULL,SetFlag TEXT  NULL, ColDisplayName text null,ColOrder NUMERIC null, ColWidth NUMERIC null);";
            cmdSQLStatement[1] = "CREATE TABLE Contacts (ID TEXT  NOT NULL,Name TEXT  NOT NULL,  CompanyName TEXT  NULL,Prefix TEXT  NULL,    JobTitle TEXT  NULL,Informal TEXT  NULL,  Department TEXT  NULL,ManagerName TEXT NULL,    AssistantName TEXT  NULL,AssignTo TEXT NULL,   Type TEXT  NULL,Category TEXT  NULL,  Source TEXT  NULL,SalesArea TEXT  NULL, LastName TEXT  NULL,FirstName TEXT  NULL, OfficeLocation TEXT NULL,Suffix TEXT  NULL,    BusinessAddress1 TEXT NULL,BusinessAddress2 TEXT  NULL, BusinessAddress3 TEXT  NULL,BusinessAddress4 TEXT  NULL,BusinessAddress5 TEXT  NULL, BusinessCity TEXT NULL,BusinessState TEXT  NULL, BusinessPostCode TEXT NULL,BusinessCountry TEXT  NULL, Phone1 TEXT NULL,Phone1Ext TEXT  NULL,   Phone2 TEXT NULL,Phone2Ext TEXT  NULL,   Phone3 TEXT NULL,Phone3Ext TEXT  NULL,   Phone4 TEXT NULL,Phone4Ext TEXT  NULL,   Phone5 TEXT NULL,Phone5Ext TEXT  NULL,   Phone6 TEXT NULL,Phone6Ext TEXT  NULL,   Phone7 TEXT NULL,Phone7Ext TEXT  NULL,   Phone8 TEXT NULL,Phone8Ext TEXT  NULL,   Fax1 TEXT NULL,Fax2 TEXT  NULL,        Email1 TEXT NULL,Email2 TEXT  NULL,      Email3 TEXT NULL,Email4 TEXT  NULL,      Email5 TEXT NULL,BusinessWeb TEXT  NULL, PersonalWeb TEXT NULL,Gender TEXT  NULL, MaritalStatus TEXT NULL,Birthday TEXT  NULL, Anniversary TEXT NULL,SpouseName TEXT  NULL, HomeAddress1 TEXT NULL,HomeAddress2 TEXT  NULL, HomeAddress3 TEXT NULL,HomeCity TEXT  NULL, HomePostCode TEXT NULL,HomeState TEXT  NULL, HomeCountry TEXT NULL,Children1 TEXT  NULL, Children2 TEXT NULL,Children3 TEXT  NULL, Children4 TEXT NULL,Children5 TEXT  NULL, Children6 TEXT NULL,DateAdded TEXT  NULL,DateUpdated TEXT  NULL, TimeAdded TEXT NULL,TimeUpdated TEXT  NULL, AddedBy TEXT NULL,UpdatedBy TEXT  NULL, Notes TEXT NULL,PictureBlob BLOB  NULL,User01 text null, User02 text null, User03 text null,User04 text null, User05 text null, User06 text null,User07 text null, User08 text null, User09 text null,User10 text null, User11 text null, User12 text null,User13 text null, User14 text null, User15 text null,User16 text null, User17 text null, User18 text null,User19 text null, User20 text null, User21 text null,User22 text null, User23 text null, User24 text null,User25 text null, User26 text null, User27 text null,User28 text null, User29 text null, User30 text null,User31 text null, User32 text null, User33 text null,User34 text null, User35 text null, User36 text null,User37 text null, User38 text null, User39 text null,User40 text null, Number01 numeric null, Number02 numeric null,Number03 numeric null, Number04 numeric null, Number05 numeric null,Number06 numeric null, Number07 numeric null, Number08 numeric null,Number09 numeric null, Number10 numeric null, Date01 text null,Date02 text null, Date03 text null, Date04 text null,Date05 text null, Flag01 text null, Flag02 text null,Flag03 text null, Flag04 text null, Flag05 text null,Flag06 text null, Flag07 text null, Flag08 text null,Flag09 text null, Flag10 text null, Flag11 text null,Flag12 text null, Flag13 text null, Flag14 text null,Flag15 text null, Flag16 text null, Flag17 text null,Flag18 text null, Flag19 text null, Flag20 text null,CategoryCode TEXT  NULL, SourceCode TEXT  NULL, TypeCode TEXT  NULL,Oid text null, Tran_no numeric null, Com_oid text null);";
            cmdSQLStatement[2] = "CREATE TABLE sysversion (appsType TEXT  NULL,versionNo TEXT  NULL);";

            // A header line that repeats a field name breaks this index when CreateSetting inserts
            // the second copy, and that ends ImportData with false.
            cmdSQLStatement[3] = "CREATE UNIQUE INDEX IDX_SETTINGS_SetType ON Settings(SetType  ASC,SetValue  ASC);";
            // The unique ID index is what makes a repeated ID fail its insert when pSync is off.
            cmdSQLStatement[4] = "CREATE UNIQUE INDEX IDX_CONTACTS_ID ON contacts(ID  ASC);";
            cmdSQLStatement[5] = "CREATE UNIQUE INDEX IDX_VERSION_NO ON sysversion(versionNo  ASC);";
          

            SQLiteCommand sqlcmd = pConn.CreateCommand();

            foreach (string cmd in cmdSQLStatement)
            {
                sqlcmd.CommandText = cmd;
                sqlcmd.ExecuteNonQuery();

            }

        }

        /// <summary>
        /// Writes the single sysversion row for this database.
        /// </summary>
        private static void CreateVersion(SQLiteConnection pConn, string pAppsType, string pVersionNo)
        {

            SQLiteCommand sqlcmd = pConn.CreateCommand();

            sqlcmd.CommandText = "INSERT INTO sysversion (appstype, versionno) VALUES (@appstype, @versionno)";

            sqlcmd.Parameters.AddWithValue("@appstype", pAppsType);
            sqlcmd.Parameters.AddWithValue("@versionno", pVersionNo);

            sqlcmd.ExecuteNonQuery();

        }

        private static void CreateSetting(SQLiteConnection pConn, string[] phdrInfo, string[] pcolDisplayName, string[] pFieldName)
        {
            bool isFound;
            int colOrder;

            SQLiteCommand sqlcmd = pConn.CreateCommand();

            sqlcmd.CommandText = "INSERT INTO settings(settype, setValue,setFlag, ColDisplayName, ColOrder, ColWidth) VALUES (@setType, @setValue, @setFlag, @ColDisplayName, @ColOrder, @ColWidth)";

            colOrder = 1;

            for (int i = 0; i < phdrInfo.Length; i++)
            {
                if (phdrInfo[i].Trim() == "") { break; }
                if (phdrInfo[i] == null) { return; }

                sqlcmd.Parameters.AddWithValue("@setType", "101");
                sqlcmd.Parameters.AddWithValue("@setValue", phdrInfo[i].Trim());
                sqlcmd.Parameters.AddWithValue("@setFlag", "1");

                sqlcmd.Parameters.AddWithValue("@ColDisplayName", pcolDisplayName[i].Trim());

                isFound = false;



                 for (int j = 0; j <pFieldName.Length; j++)
                    {
                        if (pFieldName[j].Trim() == "" || pFieldName[j] == null)
                        {
                            break;
                        }

                        if (phdrInfo[i].ToUpper().Trim() == pFieldName[j].ToUpper() && SkipField(j) != 0) 
                        {
                            isFound = true;
                            break;
                        
                        }
                    }


                    // Columns that are known fields in the SkipField list get ColOrder 0, while
                    // all others are numbered 1, 2, 3 in header order. For example, with header
                    // "ID|Notes|Name", where Notes is field 76, the orders are 1, 0 and 2.
                    if (isFound)
                    {
                        sqlcmd.Parameters.AddWithValue("@ColOrder", "0");
                    }
                    else
                    {
                        sqlcmd.Parameters.AddWithValue("@ColOrder", colOrder);
                        colOrder++;
                    }
                
                sqlcmd.Parameters.AddWithValue("@ColWidth", -1);


                sqlcmd.ExecuteNonQuery();

            }

        }

        private static void CreateSettingDecimalPlace(SQLiteConnection pConn, string[] pDec)
        {
            string decField = "";


            SQLiteCommand sqlcmd = pConn.CreateCommand();

            sqlcmd.CommandText = "INSERT INTO settings(settype, setValue,setFlag) VALUES (@setType, @setValue, @setFlag)";


            // Starts at 1 to skip the marker cell, and stops at the first blank or unset value.
            for (int i = 1; i < pDec.Length; i++)
            {
                if (pDec[i] == null || pDec[i].Trim() == "") { break; }

                // Joins the decimal cells with commas: "#FMTDECIMAL|2|0|4" gives "2,0,4".
                if (decField.Trim() == "") { decField = pDec[i]; } else { decField = decField.Trim() + "," + pDec[i]; }

            }

            // With no decimal line, or with only the marker, no type "104" row is written.
            if (decField.Trim() != "")
            {
                sqlcmd.Parameters.AddWithValue("@setType", "104");
                sqlcmd.Parameters.AddWithValue("@setValue", decField);
                sqlcmd.Parameters.AddWithValue("@setFlag", "");

                sqlcmd.ExecuteNonQuery();

            }

        }

        private void GetSetting()
        {
            string[] args = System.Environment.GetCommandLineArgs();
            Arguments objArg = new Arguments(args);

            string setting;

            setting = objArg["setting"];

        }

        /// <summary>
        /// Returns 1 for field positions 76, 77, 156, 157 and 158 and 0 for all others.
        /// CreateSetting gives the columns for these positions order 0.
        /// </summary>
        public static int SkipField(int pFieldNo)
        {

            // Fields that are not displayed in the Contact List setting

            if (pFieldNo == 76 || pFieldNo == 77 || pFieldNo == 156 || pFieldNo == 157 || pFieldNo == 158)
            {
                return 1;
            }

            return 0;

        }

    }


}
