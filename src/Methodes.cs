/*
 * Drives a multi-channel SMS desktop client by acting on the MainForm passed to each method.
 * Initialize loads the user folder, trace log, tag-length-value configuration, language texts,
 * menus, folder tree and stored tables, then builds the grids. The message tables are
 * two-dimensional string arrays on the form. The Backup methods save them whole as length-prefixed
 * records of 'ÿ'-terminated fields, and LoadObjects reads them back. Send and receive methods stop
 * the receive timer, connect through Communication in server mode 1 (one shared socket) or 2 (one
 * per channel), clear sent outbox rows, save, rebuild the grid and restart the timer.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.ComponentModel;

namespace SMSCenter
{
    /// <summary>
    /// Holds no message data of its own; nearly every method reads and writes fields on the
    /// MainForm it is given, so the form is the single store for settings, tables, menus and grid
    /// state, and several methods can be chained on the same instance.
    /// </summary>
    class Methodes
    {
        /// <summary>
        /// Supplies the little-endian conversions between integers and short strings that the
        /// configuration and table file formats are built on. LoadObjects creates its own local
        /// Library instead of using this field.
        /// </summary>
        Library Lib = new Library();

        /// <summary>
        /// Runs the startup sequence, and its order matters. CheckUserPath sets UserDataPath before
        /// any file is touched. InitTrace must precede the first AddToTrace, because AddToTrace
        /// writes only to an existing Trace.txt. The configuration supplies Main.Language before
        /// the language file is read. The language texts must exist before menu, tree and grid
        /// captions are built from LanguageFile entries.
        /// </summary>
        public void Initialize(MainForm Main)
        {
        CheckUserPath(Main); //> Check if User Data folder exists
        // Creating or trimming Trace.txt here is what lets the following AddToTrace calls write
        // anything; on a first run the file does not exist until this call.
        InitTrace(Main);
        AddToTrace(Main, "***** Start Program *****"); 
        // Fills the settings from SMS_Center.ini. When the file is missing it writes one from the
        // form's current field values instead, so AddConfigToTrace on the next line logs those
        // values.
        LoadConfiguration(Main);
        AddConfigToTrace(Main);
        AddToTrace(Main, "Load Configuration: OK");
        // Main.Language, read by the configuration step just above, is the 1-based column taken
        // from each line of Language.txt.
        LoadLanguageFile(Main.Language, Main);
        AddToTrace(Main, "Load LanguageFile: OK");
        // Menu visibility and captions depend on the channel flags and channel names loaded from
        // the configuration.
        InitMenuBar(Main);
        AddToTrace(Main, "Init Menubar: OK");
        // The tree must exist before the grids are built, because LoadDataGridView writes count
        // suffixes into TreeView1.Nodes[1] and Nodes[2] and selects nodes by their caption.
        LoadTreeView(Main);
        AddToTrace(Main, "Load Treeview: OK");
        // Fills the form's message and contact tables from their files; a table whose file is
        // missing keeps whatever it held before.
        LoadObjects(Main);
        AddToTrace(Main, "Init Trace: OK");
        if (Main.AutomaticReceive > 0) //> Start AutomaticReceive--Timer
        {
            // AutomaticReceive counts minutes and the timer interval is in milliseconds, so 5
            // becomes 5 × 60 × 1000 = 300000. A value of 0 or less does not start the timer here.
            Main.TimerReceive.Interval = Main.AutomaticReceive * 60 * 1000;
            Main.TimerReceive.Start();
        }
        // Building the outbox view first writes the pending count into the outbox tree node. The
        // received view built next is the one left on screen, because the last LoadDataGridView
        // call sets CurrentDataGridView and the grid contents.
        LoadDataGridView(3, Main);
        LoadDataGridView(2, Main);
        }
        /// <summary>
        /// Makes sure a fixed two-level subfolder under UserApplicationPath exists and stores that
        /// path in UserDataPath, the base of every data, configuration and trace file this class
        /// uses. Directory.CreateDirectory also creates the intermediate folder, so one call covers
        /// both levels.
        /// </summary>
        private void CheckUserPath(MainForm Main)
        {
            if (!Directory.Exists(Main.UserApplicationPath + "\\WelviTo GmbH\\SMS Center"))
            {
                Directory.CreateDirectory(Main.UserApplicationPath+ "\\WelviTo GmbH\\SMS Center");
            }
            Main.UserDataPath = Main.UserApplicationPath + "\\WelviTo GmbH\\SMS Center";
        }
        /// <summary>
        /// Keeps Trace.txt bounded at startup. A file of more than 500 lines is rewritten as a
        /// fresh three-line header followed by its last 500 lines. A file of 500 lines or fewer is
        /// left as it is. A missing file is created with the header alone, and since AddToTrace
        /// appends only to an existing file, this is what switches trace logging on for a new user
        /// folder.
        /// </summary>
        public void InitTrace(MainForm Main)
        {
            // Three header slots plus the 500 kept lines, so the copy below fills indexes 3 to 502
            // exactly.
            string[] Trace = new string[500 + 3];
            if (File.Exists(Main.UserDataPath + "\\Trace.txt"))
            {
                string[] Read = File.ReadAllLines(Main.UserDataPath + "\\Trace.txt", Encoding.Default);
                if (Read.Length > 500)
                {
                    // Plus is the index of the first line to keep. With 620 lines, Plus = 120, and
                    // the loop copies Read[120] through Read[619] into Trace[3] through
                    // Trace[502], which is 500 lines.
                    int Plus = Read.Length - 500;
                    int b = 3;
                    while (Plus < Read.Length)
                    {
                        Trace[b] = Read[Plus];
                        Plus = Plus + 1;
                        b = b + 1;
                    }
                    // The header goes into slots 0 to 2, which the copy never writes because b
                    // starts at 3.
                    Trace[0] = "SMS Center Trace";
                    Trace[1] = "----------------";
                    Trace[2] = "";
                    // A whole-file rewrite with Encoding.Default, the same encoding AddToTrace
                    // appends with, so old and new lines share one encoding.
                    File.WriteAllLines(Main.UserDataPath + "\\Trace.txt", Trace, Encoding.Default);
                }
            }
            else
            {
                // Opening in append mode on a file that does not exist creates it, so these three
                // lines become the start of a new trace.
                StreamWriter stream = new StreamWriter(Main.UserDataPath + "\\Trace.txt", true, Encoding.Default);
                stream.WriteLine("SMS Center Trace"); 
                stream.WriteLine("----------------");
                stream.WriteLine("");
                stream.Close();
            }
        }
        /// <summary>
        /// Reads six table files into the form's string tables. Each file is a run of records: a
        /// 4-character little-endian length, then that many characters holding the row's fields,
        /// each ended by 'ÿ', as the Backup methods write them. A table's row count is its Length
        /// divided by its column count, e.g. 500 / 5 = 100 rows. The split loops expect one record
        /// per row. A dash cleanup on three time columns runs last.
        /// </summary>
        public void LoadObjects(MainForm Main)
        {
            Library Lib = new Library();
            string[] a;
            string FileContent;
            int Length;
            uint RecordLength;
            Int32 z;
            Int32 z2;
            //---------------------------
            //>Load SendObject
            if (File.Exists(Main.UserDataPath + "\\SendObjects.txt"))
            {
                // One slot per table row; records are collected here first and split into fields
                // afterwards.
                a = new string[Main.SendObjects.Length / 5];
                // Decoded with Encoding.Default, the encoding the Backup methods write with, so
                // the character offsets here line up with the lengths they stored.
                FileContent = Encoding.Default.GetString(File.ReadAllBytes(Main.UserDataPath + "\\SendObjects.txt"));
                z = 0;
                z2 = 0;
                // z walks the file in characters. Each step reads a 4-character length, takes that
                // many characters as one record and jumps to the next prefix. Two records "abcÿ"
                // and "dÿ" are stored as prefix, abcÿ, prefix, dÿ, so z goes 0, 8, 14.
                while (z < FileContent.Length)
                {
                    RecordLength = Lib.LittleEndianStringToLongWord(FileContent.Substring(z, 4));
                    a[z2] = FileContent.Substring(z + 4, Convert.ToInt32(RecordLength));
                    z = z + Convert.ToInt32(RecordLength) + 4;
                    z2 = z2 + 1;
                }
                // Each record is split on 'ÿ' into five columns. IndexOf runs on the remainder
                // Substring(z), so its value is an offset from z, and z then moves one past the
                // separator. For "Hiÿ2ÿ123ÿSCÿtimeÿ", the first separator is at 2, giving "Hi" and
                // z = 3. The next offset is 1, giving "2" and z = 5. "123", "SC" and "time"
                // follow. A row saved from nulls is stored as "ÿÿÿÿÿ" and returns five empty
                // strings.
                for (int  b = 0;  b< Main.SendObjects.Length / 5;  b ++)
                {
                    z = 0;
                    Length = a[b].IndexOf('ÿ');
                    Main.SendObjects[b, 0] = a[b].Substring(0, Length);
                    z = Length + 1;
                    Length = a[b].Substring(z).IndexOf('ÿ');
                    Main.SendObjects[b, 1] = a[b].Substring(z, Length);
                    z = z + Length + 1;
                    Length = a[b].Substring(z).IndexOf('ÿ');
                    Main.SendObjects[b, 2] = a[b].Substring(z, Length);
                    z = z + Length + 1;
                    Length = a[b].Substring(z).IndexOf('ÿ');
                    Main.SendObjects[b, 3] = a[b].Substring(z, Length);
                    z = z + Length + 1;
                    Length = a[b].Substring(z).IndexOf('ÿ');
                    Main.SendObjects[b, 4] = a[b].Substring(z, Length);
                }
                // Logged only when the file existed; a missing file leaves SendObjects untouched
                // and writes no trace line.
                AddToTrace(Main, "Load Send Objects: OK");
            }
            //---------------------------
            //>Load ReadObject
            string[] a2;
            string FileContent2;
            int Length2;
            uint RecordLength2;
            Int32 x;
            Int32 x2;

            if (File.Exists(Main.UserDataPath + "\\ReceivedObjects.txt"))
            {
                // Received rows have four fields, time, sender, text and channel number, in the
                // order FillInReceivedObjects stores them.
                a2 = new string[Main.ReceivedObjects.Length / 4];
                FileContent2 = Encoding.Default.GetString(File.ReadAllBytes(Main.UserDataPath + "\\ReceivedObjects.txt"));
                x = 0; 
                x2 = 0;
                while (x < FileContent2.Length)
                {
                    RecordLength2 = Lib.LittleEndianStringToLongWord(FileContent2.Substring(x, 4));
                    a2[x2] = FileContent2.Substring(x + 4, Convert.ToInt32(RecordLength2));
                    x = x + Convert.ToInt32(RecordLength2) + 4;
                    x2 = x2 + 1;
                }
                // Same split as for SendObjects, stopping after the fourth separator. x is reused
                // as the in-record offset once the file walk is done.
                for (int cz = 0; cz < Main.ReceivedObjects.Length / 4; cz ++)
                {
                    x = 0;
                    Length2 = a2[cz].IndexOf('ÿ');
                    Main.ReceivedObjects[cz, 0] = a2[cz].Substring(0, Length2);
                    x = Length2 + 1;
                    Length2 = a2[cz].Substring(x).IndexOf('ÿ');
                    Main.ReceivedObjects[cz, 1] = a2[cz].Substring(x, Length2);
                    x = x + Length2 + 1;
                    Length2 = a2[cz].Substring(x).IndexOf('ÿ');
                    Main.ReceivedObjects[cz, 2] = a2[cz].Substring(x, Length2);
                    x = x + Length2 + 1;
                    Length2 = a2[cz].Substring(x).IndexOf('ÿ');
                    Main.ReceivedObjects[cz, 3] = a2[cz].Substring(x, Length2);
                }
                AddToTrace(Main, "Load Received Objects: OK");
            }
            //---------------------------
            //>Load Outbox
            string[] a3;
            string FileContent3;
            int Length3;
            uint RecordLength3;
            Int32 y;
            Int32 y2;

            if (File.Exists(Main.UserDataPath + "\\Outbox.txt"))
            {
                a3 = new string[Main.SendObjects.Length / 4];
                FileContent3 = Encoding.Default.GetString(File.ReadAllBytes(Main.UserDataPath + "\\Outbox.txt"));
                y = 0;
                y2 = 0;
                while (y < FileContent3.Length)
                {
                    RecordLength3 = Lib.LittleEndianStringToLongWord(FileContent3.Substring(y, 4));
                    a3[y2] = FileContent3.Substring(y + 4, Convert.ToInt32(RecordLength3));
                    y = y + Convert.ToInt32(RecordLength3) + 4;
                    y2 = y2 + 1;
                }
                // Outbox fields are text, channel number, recipient and service center, the order
                // FillInOutbox and the send loops use.
                for (int b3 = 0; b3 < Main.Outbox.Length / 4; b3 ++)
                {
                    y = 0;
                    Length3 = a3[b3].IndexOf('ÿ');
                    Main.Outbox[b3, 0] = a3[b3].Substring(0, Length3);
                    y = Length3 + 1;
                    Length3 = a3[b3].Substring(y).IndexOf('ÿ');
                    Main.Outbox[b3, 1] = a3[b3].Substring(y, Length3);
                    y = y + Length3 + 1;
                    Length3 = a3[b3].Substring(y).IndexOf('ÿ');
                    Main.Outbox[b3, 2] = a3[b3].Substring(y, Length3);
                    y = y + Length3 + 1;
                    Length3 = a3[b3].Substring(y).IndexOf('ÿ');
                    Main.Outbox[b3, 3] = a3[b3].Substring(y, Length3);
                }
                AddToTrace(Main, "Load Outbox: OK");
            }
            //---------------------------
            //>Load Trash
            string[] a4;
            string FileContent4;
            int Length4;
            uint RecordLength4;
            Int32 w;
            Int32 w2;

            if (File.Exists(Main.UserDataPath + "\\TrashObjects.txt"))
            {
                // Trash rows carry six fields. The last is the OldFolder number stored by
                // FillInTrashObjects, which the trash view turns into a direction label when it is
                // "1" or "2".
                a4 = new string[Main.TrashObjects.Length / 6];
                FileContent4 = Encoding.Default.GetString(File.ReadAllBytes(Main.UserDataPath + "\\TrashObjects.txt"));
                w = 0;
                w2 = 0;
                while (w < FileContent4.Length)
                {
                    RecordLength4 = Lib.LittleEndianStringToLongWord(FileContent4.Substring(w, 4));
                    a4[w2] = FileContent4.Substring(w + 4, Convert.ToInt32(RecordLength4));
                    w = w + Convert.ToInt32(RecordLength4) + 4;
                    w2 = w2 + 1;
                }
                for (int c = 0; c < Main.TrashObjects.Length / 6; c ++)
                {
                    w = 0;
                    Length4 = a4[c].IndexOf('ÿ');
                    Main.TrashObjects[c, 0] = a4[c].Substring(0, Length4);
                    w = Length4 + 1;
                    Length4 = a4[c].Substring(w).IndexOf('ÿ');
                    Main.TrashObjects[c, 1] = a4[c].Substring(w, Length4);
                    w = w + Length4 + 1;
                    Length4 = a4[c].Substring(w).IndexOf('ÿ');
                    Main.TrashObjects[c, 2] = a4[c].Substring(w, Length4);
                    w = w + Length4 + 1;
                    Length4 = a4[c].Substring(w).IndexOf('ÿ');
                    Main.TrashObjects[c, 3] = a4[c].Substring(w, Length4);
                    w = w + Length4 + 1;
                    Length4 = a4[c].Substring(w).IndexOf('ÿ');
                    Main.TrashObjects[c, 4] = a4[c].Substring(w, Length4);
                    w = w + Length4 + 1;
                    Length4 = a4[c].Substring(w).IndexOf('ÿ');
                    Main.TrashObjects[c, 5] = a4[c].Substring(w, Length4);
                }
                AddToTrace(Main, "Load Trash: OK");
            }
            //---------------------------
            //>Load Drafts
            string[] a5;
            string FileContent5;
            int Length5;
            uint RecordLength5;
            Int32 u;
            Int32 u2;

            if (File.Exists(Main.UserDataPath + "\\Drafts.txt"))
            {
                // Drafts and contacts have two fields each: recipient and text for drafts, name
                // and number for contacts.
                a5 = new string[Main.Drafts.Length / 2];
                FileContent5 = Encoding.Default.GetString(File.ReadAllBytes(Main.UserDataPath + "\\Drafts.txt"));
                u = 0;
                u2 = 0;
                while (u < FileContent5.Length)
                {
                    RecordLength5 = Lib.LittleEndianStringToLongWord(FileContent5.Substring(u, 4));
                    a5[u2] = FileContent5.Substring(u + 4, Convert.ToInt32(RecordLength5));
                    u = u + Convert.ToInt32(RecordLength5) + 4;
                    u2 = u2 + 1;
                }
                for (int d = 0; d < Main.Drafts.Length / 2; d ++)
                {
                    u = 0;
                    Length5 = a5[d].IndexOf('ÿ');
                    Main.Drafts[d, 0] = a5[d].Substring(0, Length5);
                    u = Length5 + 1;
                    Length5 = a5[d].Substring(u).IndexOf('ÿ');
                    Main.Drafts[d, 1] = a5[d].Substring(u, Length5);
                }
                AddToTrace(Main, "Load Drafts: OK");
            }
            //---------------------------
            //>Load Contacts
            string[] a6;
            string FileContent6;
            int Length6;
            uint RecordLength6;
            Int32 v;
            Int32 v2;

            if (File.Exists(Main.UserDataPath + "\\Contacts.txt"))
            {
                a6 = new string[Main.Contacts.Length / 2];
                FileContent6 = Encoding.Default.GetString(File.ReadAllBytes(Main.UserDataPath + "\\Contacts.txt"));
                v = 0;
                v2 = 0;
                while (v < FileContent6.Length)
                {
                    RecordLength6 = Lib.LittleEndianStringToLongWord(FileContent6.Substring(v, 4));
                    a6[v2] = FileContent6.Substring(v + 4, Convert.ToInt32(RecordLength6));
                    v = v + Convert.ToInt32(RecordLength6) + 4;
                    v2 = v2 + 1;
                }
                for (int e = 0; e < Main.Contacts.Length / 2; e ++)
                {
                    v = 0;
                    Length6 = a6[e].IndexOf('ÿ');
                    Main.Contacts[e, 0] = a6[e].Substring(0, Length6);
                    v = Length6 + 1;
                    Length6 = a6[e].Substring(v).IndexOf('ÿ');
                    Main.Contacts[e, 1] = a6[e].Substring(v, Length6);
                }
                AddToTrace(Main, "Load Contacts: OK");
            }
            //---------------------------
            //>Remove "-"
            int DashPosition;
            // The dash cleanup touches the three time columns that LoadDataGridView later hands to
            // Convert.ToDateTime: trash column 4, received column 0 and sent column 4. A null time
            // is first turned into "", so after loading these columns hold no nulls, even for
            // tables whose file was missing.
            for (int i = 0; i < Main.TrashObjects.Length / 6; i ++)
            {
                if (Main.TrashObjects[i, 4] == null)
                {
                    Main.TrashObjects[i, 4] = "";
                }
                // Only the first dash is handled, and only when it is not the first character. The
                // cut keeps the text up to DashPosition - 1 and resumes after the dash, so both
                // the dash and the character before it go: "12-34" has DashPosition 2 and becomes
                // "1" + "34" = "134".
                if ((DashPosition = Main.TrashObjects[i, 4].IndexOf("-")) > 0)
                {
                    Main.TrashObjects[i, 4] = Main.TrashObjects[i, 4].Substring(0, DashPosition - 1) + Main.TrashObjects[i, 4].Substring(DashPosition + 1);
                }
            }
            // Received rows keep their time in column 0, so the same rule applies there. A
            // received row left with "" time is treated as empty by the received view, which turns
            // "" into null before testing.
            for (int i = 0; i < Main.ReceivedObjects.Length / 4; i ++)
            {
                if (Main.ReceivedObjects[i, 0] == null)
                {
                    Main.ReceivedObjects[i, 0] = "";
                }
                if ((DashPosition = Main.ReceivedObjects[i, 0].IndexOf("-")) > 0)
                {
                    Main.ReceivedObjects[i, 0] = Main.ReceivedObjects[i, 0].Substring(0, DashPosition - 1) + Main.ReceivedObjects[i, 0].Substring(DashPosition + 1);
                }
            }
            for (int i = 0; i < Main.SendObjects.Length / 5; i ++)
            {
                if (Main.SendObjects[i, 4] == null)
                {
                    Main.SendObjects[i, 4] = "";
                }
                if ((DashPosition = Main.SendObjects[i, 4].IndexOf("-")) > 0)
                {
                    Main.SendObjects[i, 4] = Main.SendObjects[i, 4].Substring(0, DashPosition - 1) + Main.SendObjects[i, 4].Substring(DashPosition + 1);
                }
            }
        }
        public void LoadLanguageFile(Int32 Column, MainForm Main)
        {
            string[] t;
            Int32 z;
            Int32 v = 7;
            Int32 Length = 10;
            if (File.Exists(Main.ProgramPath + "\\Language.txt"))
            {
                t = File.ReadAllLines(Main.ProgramPath + "\\Language.txt", Encoding.Default);
            }
            else
            {
                // With no file, every entry becomes "-/-", so captions show a placeholder rather
                // than null. The method then returns before AvailableLanguages is touched.
                MessageBox.Show("No language file detected!\r\nPlease contact your local dealer!\r\n\r\nKeine Sprachdatei gefunden!\r\nBitte setzen Sie sich mit Ihrem Händler in Verbindung!", "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Error);
                AddToTrace(Main, "No Languagefile detected");
                for (int a = 0; a < Main.LanguageFile.Length; a ++)
                {
                    Main.LanguageFile[a] = "-/-";
                }
                return;
            }
            // v is where the current column starts and z its length up to the next ';'. For
            // "000020;Send;Senden;", characters 4 and 5 give a maximum of 20. The first column
            // starts at 7 with z = 4, so Column 1 yields "Send". For Column 2 the inner loop moves
            // v to 7 + 4 + 1 = 12 and finds z = 6, which yields "Senden".
            for (Int32 a = 0; a < t.Length; a ++)
            {
                // Lines of 7 characters or fewer are skipped, and their LanguageFile slot keeps
                // its previous value.
                if (t[a].Length > v)
                {
                    Length = Convert.ToInt32(t[a].Substring(4, 2));
                    z = t[a].Substring(v).IndexOf(";");
                    for (Int32 b = 1; b < Column; b ++)
                    {
                        v = v + z + 1;
                        z = t[a].Substring(v).IndexOf(";");
                    }
                    // z is 0 for an empty column and -1 when no ';' follows; both give the "-/-"
                    // placeholder instead of a Substring with an unusable length.
                    if (z > 0)
                    {
                        Main.LanguageFile[a] = t[a].Substring(v, z);
                    }
                    else
                    {
                        Main.LanguageFile[a] = "-/-";
                    }
                    // The per-line maximum caps the caption; a 25-character text under a maximum
                    // of 20 keeps its first 20 characters.
                    if (Main.LanguageFile[a].Length > Length)
                    {
                        Main.LanguageFile[a] = Main.LanguageFile[a].Substring(0, Length);
                    }
                }
                // v was moved across columns for this line, so it goes back to the first column's
                // start before the next line.
                v = 7;
            }
            Length = Convert.ToInt32(t[0].Substring(4, 2));
            for (Int32 a = 0; a < 9; a ++)
            {
                z = t[0].Substring(v).IndexOf(";");
                if (z > 0)
                {
                    Main.AvailableLanguages[a] = t[0].Substring(v, z);
                }
                else
                {
                    Main.AvailableLanguages[a] = "-";
                }
                if (Main.AvailableLanguages[a].Length > Length)
                {
                    Main.AvailableLanguages[a] = Main.AvailableLanguages[a].Substring(0, Length);
                }
                v = v + z + 1;
            }
        }
        /// <summary>
        /// Parses SMS_Center.ini as a run of records, as SaveConfiguration writes them: a
        /// 2-character little-endian tag, a 4-character little-endian length, then that many
        /// characters of value. Records may come in any order, since each names its setting by tag.
        /// A tag not handled below ends the parse, and settings read before it keep their values.
        /// At the end AmountOfEnabledChannel is derived from the channel-enabled flags.
        /// </summary>
        public void LoadConfiguration(MainForm Main)
        {
            string Read;
            int Tag;
            uint EntryLength;
            int i;
            int z;
            int z2;
            int y;
            int y2;
            int x;

            int a = 0;
            // A missing file is replaced by one written from the form's current field values.
            // NoConfiguration makes that first save keep the default window position, and the
            // early return skips the parse.
            if (!File.Exists(Main.UserDataPath + "\\SMS_Center.ini"))
            {
                MessageBox.Show("Keine Konfiguration gefunden\r\nNo configuration found\r\n\r\nWerkseinstellungen werden geladen\r\nDefault settings are loaded", "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Error);
                AddToTrace(Main, "No Configuration found");
                Main.NoConfiguration = true;
                SaveConfiguration(Main);
                return;
            }
            Read = Encoding.Default.GetString(File.ReadAllBytes(Main.UserDataPath + "\\SMS_Center.ini"));

            // a is the offset of the next record, and each case moves it past the tag (2), the
            // length (4) and the value. A record with tag 252 and the 2-character value "49" at
            // offset 0 moves a to 2 + 4 + 2 = 8.
            while (a < Read.Length)
            {
                Tag = Lib.LittleEndianStringToWord(Read.Substring(a, 2));
                switch (Tag)
                {
                    // Tags 252, 254, 253 and 249 hold plain strings copied as stored. Tags 250,
                    // 248, 242, 240, 237 and 236 hold decimal text parsed with Convert.ToInt32.
                    // Tags 251, 238 and 235 are flags, where exactly "1" means true and anything
                    // else false.
                    case 252:
                        EntryLength = Lib.LittleEndianStringToLongWord(Read.Substring(a + 2, 4));
                        Main.CountryCode = Read.Substring(a + 2 + 4, Convert.ToInt32(EntryLength));
                        a = a + 2 + 4 + Convert.ToInt32(EntryLength);
                        break;
                    case 254:
                        EntryLength = Lib.LittleEndianStringToLongWord(Read.Substring(a + 2, 4));
                        Main.NationalPrefix = Read.Substring(a + 2 + 4, Convert.ToInt32(EntryLength));
                        a = a + 2 + 4 + Convert.ToInt32(EntryLength);
                        break;
                    case 253:
                        EntryLength = Lib.LittleEndianStringToLongWord(Read.Substring(a + 2, 4));
                        Main.InternationalPrefix = Read.Substring(a + 2 + 4, Convert.ToInt32(EntryLength));
                        a = a + 2 + 4 + Convert.ToInt32(EntryLength);
                        break;
                    case 251:
                        EntryLength = Lib.LittleEndianStringToLongWord(Read.Substring(a + 2, 4));
                        if (Read.Substring(a + 2 + 4, Convert.ToInt32(EntryLength)) == "1")
                        {
                            Main.ManuallySend = true;
                        }
                        else
                        {
                            Main.ManuallySend = false;
                        }
                        a = a + 2 + 4 + Convert.ToInt32(EntryLength);
                        break;
                    case 250:
                        EntryLength = Lib.LittleEndianStringToLongWord(Read.Substring(a + 2, 4));
                        Main.Language = Convert.ToInt32(Read.Substring(a + 2 + 4, Convert.ToInt32(EntryLength)));
                        a = a + 2 + 4 + Convert.ToInt32(EntryLength);
                        break;
                    case 249:
                        EntryLength = Lib.LittleEndianStringToLongWord(Read.Substring(a + 2, 4));
                        Main.AsIpAddress = Read.Substring(a + 2 + 4, Convert.ToInt32(EntryLength));
                        a = a + 2 + 4 + Convert.ToInt32(EntryLength);
                        break;
                    case 248:
                        EntryLength = Lib.LittleEndianStringToLongWord(Read.Substring(a + 2, 4));
                        Main.AsSmsServerMode = Convert.ToInt32(Read.Substring(a + 2 + 4, Convert.ToInt32(EntryLength)));
                        a = a + 2 + 4 + Convert.ToInt32(EntryLength);
                        break;
                    case 247:
                        EntryLength = Lib.LittleEndianStringToLongWord(Read.Substring(a + 2, 4));
                        // A flag string with one character per channel, where "1" sets the
                        // channel's flag and any other character clears it. EntryLength decides
                        // how many flags are read; SaveConfiguration writes 30, covering channels
                        // 1 to 30 as indexes 0 to 29.
                        for (i = 0; i < EntryLength; i ++)
                        {
                            if (Read.Substring(a + 2 + 4 + i, 1) == "1")
                            {
                                Main.ChannelReceive[i] = true;
                            }
                            else
                            {
                                Main.ChannelReceive[i] = false;
                            }
                        }
                        a = a + 2 + 4 + Convert.ToInt32(EntryLength);
                        break;
                    case 246:
                        EntryLength = Lib.LittleEndianStringToLongWord(Read.Substring(a + 2, 4));
                        z = 0;
                        z2 = 0;
                        // The port list is 30 entries, each ended by a NUL character. z is the
                        // offset inside the value and z2 the length of the current entry. "81",
                        // NUL, "82", NUL gives z2 = 2, port 81, z = 3, then z2 = 2, port 82, z =
                        // 6. The loop count is fixed at 30, and a is still moved by EntryLength
                        // afterwards.
                        for (i = 0; i < 30; i ++)
                        {
                            z2 = Read.Substring(a + 2 + 4 + z).IndexOf('\0');
                            Main.AsChannelIpPorts[i] = Convert.ToInt32(Read.Substring(a + 2 + 4 + z, z2));
                            z = z + z2 + 1;
                        }
                        a = a + 2 + 4 + Convert.ToInt32(EntryLength);
                        break;
                    case 245:
                        EntryLength = Lib.LittleEndianStringToLongWord(Read.Substring(a + 2, 4));
                        y = 0;
                        y2 = 0;
                        // Channel names use the same 30-entry NUL-terminated layout as the ports
                        // and are kept as strings. An empty name is stored as a bare NUL, where y2
                        // is 0, and comes back as "".
                        for (i = 0; i < 30; i ++)
                        {
                            y2 = Read.Substring(a + 2 + 4 + y).IndexOf('\0');
                            Main.ASChannelName[i] = Read.Substring(a + 2 + 4 + y, y2);
                            y = y + y2 + 1;
                        }
                        a = a + 2 + 4 + Convert.ToInt32(EntryLength);
                        break;
                    case 244:
                        EntryLength = Lib.LittleEndianStringToLongWord(Read.Substring(a + 2, 4));
                        // MaxSms is set to 1 whatever the stored value is; the length is still
                        // read, so a skips the record correctly.
                        Main.MaxSms = 1;
                        a = a + 2 + 4 + Convert.ToInt32(EntryLength);
                        break;
                    case 243:
                        EntryLength = Lib.LittleEndianStringToLongWord(Read.Substring(a + 2, 4));
                        for (i = 0; i < EntryLength; i ++)
                        {
                            if (Read.Substring(a + 2 + 4 + i, 1) == "1")
                            {
                                Main.AsChannelEnabled[i] = true;
                            }
                            else
                            {
                                Main.AsChannelEnabled[i] = false;
                            }
                        }
                        a = a + 2 + 4 + Convert.ToInt32(EntryLength);
                        break;
                    case 241:
                        EntryLength = Lib.LittleEndianStringToLongWord(Read.Substring(a + 2, 4));
                        for (i = 0; i < EntryLength; i ++)
                        {
                            if (Read.Substring(a + 2 + 4 + i, 1) == "1")
                            {
                                Main.ChannelSend[i] = true;
                            }
                            else
                            {
                                Main.ChannelSend[i] = false;
                            }
                        }
                        a = a + 2 + 4 + Convert.ToInt32(EntryLength);
                        break;
                    case 242:
                        EntryLength = Lib.LittleEndianStringToLongWord(Read.Substring(a + 2, 4));
                        Main.AutomaticReceive = Convert.ToInt32(Read.Substring(a + 2 + 4, Convert.ToInt32(EntryLength)));
                        a = a + 2 + 4 + Convert.ToInt32(EntryLength);
                        break;
                    case 240:
                        EntryLength = Lib.LittleEndianStringToLongWord(Read.Substring(a + 2, 4));
                        Main.LastChannel = Convert.ToInt32(Read.Substring(a + 2 + 4, Convert.ToInt32(EntryLength)));
                        a = a + 2 + 4 + Convert.ToInt32(EntryLength);
                        break;
                    case 238:
                        EntryLength = Lib.LittleEndianStringToLongWord(Read.Substring(a + 2, 4));
                        if (Read.Substring(a + 2 + 4, Convert.ToInt32(EntryLength)) == "1")
                        {
                            Main.MinimizeToSystemTray = true;
                        }
                        else
                        {
                            Main.MinimizeToSystemTray = false;
                        }
                        a = a + 2 + 4 + Convert.ToInt32(EntryLength);
                        break;
                    case 237:
                        EntryLength = Lib.LittleEndianStringToLongWord(Read.Substring(a + 2, 4));
                        Main.X_Position = Convert.ToInt32(Read.Substring(a + 2 + 4, Convert.ToInt32(EntryLength)));
                        a = a + 2 + 4 + Convert.ToInt32(EntryLength);
                        break;
                    case 236:
                        EntryLength = Lib.LittleEndianStringToLongWord(Read.Substring(a + 2, 4));
                        Main.Y_Position = Convert.ToInt32(Read.Substring(a + 2 + 4, Convert.ToInt32(EntryLength)));
                        a = a + 2 + 4 + Convert.ToInt32(EntryLength);
                        break;
                    case 235:
                        EntryLength = Lib.LittleEndianStringToLongWord(Read.Substring(a + 2, 4));
                        if (Read.Substring(a + 2 + 4, Convert.ToInt32(EntryLength)) == "1")
                        {
                            Main.PlayTone = true;
                        }
                        else
                        {
                            Main.PlayTone = false;
                        }
                        a = a + 2 + 4 + Convert.ToInt32(EntryLength);
                        break;
                    // Unknown tags are not skipped by their length. After the notice, a is set to
                    // the end of the content, so parsing stops there and settings already read
                    // keep their values.
                    default:
                        MessageBox.Show(Main.LanguageFile[75] + "\r\n\r\n" + Main.LanguageFile[76],
                            "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        AddToTrace(Main, "Load Configuration 'Case default' ");
                        a = Read.Length;
                        break;
                }
                

            }
            // AmountOfEnabledChannel becomes the highest enabled channel number, not a count:
            // flags set at indexes 0, 1 and 4 give 5. With no channel enabled it keeps its earlier
            // value. ConvertChannelNameToChannelNumber uses it as its search bound.
            for (x = 0; x < Main.AsChannelEnabled.Length; x ++)
            {
                if (Main.AsChannelEnabled[x])
                {
                    Main.AmountOfEnabledChannel = x + 1;
                }
            }
        }
        /// <summary>
        /// Writes every setting to SMS_Center.ini as tag, length and value records, replacing the
        /// file. Lengths count the characters of the value string, and the whole content is encoded
        /// with Encoding.Default, as LoadConfiguration decodes it. The record order differs from
        /// the reader's switch, which is harmless because each record carries its tag. Per-channel
        /// data is written for exactly 30 channels.
        /// </summary>
        public void SaveConfiguration(MainForm Main)
        {
            string IniContent="";
            string Value;
            string AsChannelEnabled = "";
            string AsChannelIpPort = "";
            string AsChannelName = "";
            string ChannelReceive = "";
            string ChannelSend = "";

            // When the window is minimized or maximized, X_Position and Y_Position are left as
            // they are, so the last normal-state values are the ones saved.
            if (Main.WindowState == FormWindowState.Normal)
            {
                // On the first save after a missing configuration, the default X/Y are kept
                // instead of the form's current location. Either way the flag ends up false, so
                // later saves take the live position.
                if (!Main.NoConfiguration)
                {
                    Main.X_Position = Main.Location.X;
                    Main.Y_Position = Main.Location.Y;
                }
                else
                {
                    Main.NoConfiguration = false;
                }
            }
            
            Value = Main.CountryCode;
            // Every record is built the same way: a 2-character tag, a 4-character length, then
            // the value. CountryCode "49" gives tag 252, length 2 and the two characters, 8
            // characters in all.
            IniContent = IniContent + Lib.WordToLittleEndianString(252) + Lib.LongWordToLittleEndianString(Value.Length) + Value;
            Value = Main.NationalPrefix;
            IniContent = IniContent + Lib.WordToLittleEndianString(254) + Lib.LongWordToLittleEndianString(Value.Length) + Value;
            Value = Main.InternationalPrefix;
            IniContent = IniContent + Lib.WordToLittleEndianString(253) + Lib.LongWordToLittleEndianString(Value.Length) + Value;
            Value = Convert.ToString(Main.Language);
            IniContent = IniContent + Lib.WordToLittleEndianString(250) + Lib.LongWordToLittleEndianString(Value.Length) + Value;
            Value = Main.AsIpAddress;
            IniContent = IniContent + Lib.WordToLittleEndianString(249) + Lib.LongWordToLittleEndianString(Value.Length) + Value;
            Value = Convert.ToString(Main.AsSmsServerMode);
            IniContent = IniContent + Lib.WordToLittleEndianString(248) + Lib.LongWordToLittleEndianString(Value.Length) + Value;
            Value = Convert.ToString(Main.AutomaticReceive);
            IniContent = IniContent + Lib.WordToLittleEndianString(242) + Lib.LongWordToLittleEndianString(Value.Length) + Value;
            // Flags are saved as "1" or "0"; LoadConfiguration treats only "1" as true.
            if (Main.ManuallySend)
            {
                Value = "1";
            }
            else
            {
                Value = "0";
            }
            IniContent = IniContent + Lib.WordToLittleEndianString(251) + Lib.LongWordToLittleEndianString(Value.Length) + Value;
            // MaxSms is saved under tag 244, though LoadConfiguration sets it to 1 on reading
            // whatever value is stored.
            Value = Convert.ToString(Main.MaxSms );
            IniContent = IniContent + Lib.WordToLittleEndianString(244) + Lib.LongWordToLittleEndianString(Value.Length) + Value;
            // One pass over the 30 channels builds five strings. Three are flag strings with one
            // character per channel. The ports and the names each end in a NUL, the layout the
            // fixed 30-step parse in LoadConfiguration expects.
            for (int a = 0; a < 30; a ++)
            {
                if (Main.AsChannelEnabled[a])
                {
                    AsChannelEnabled = AsChannelEnabled + "1";
                }
                else
                {
                    AsChannelEnabled = AsChannelEnabled + "0";
                }
                // The string on the left turns the integer port into text before the NUL is
                // appended; port 81 adds the characters 8, 1 and NUL.
                AsChannelIpPort = AsChannelIpPort + Main.AsChannelIpPorts[a] + '\0';
                AsChannelName = AsChannelName + Main.ASChannelName[a] + '\0';
                if (Main.ChannelReceive[a])
                {
                    ChannelReceive = ChannelReceive + "1";
                }
                else
                {
                    ChannelReceive = ChannelReceive + "0";
                }
                if (Main.ChannelSend[a])
                {
                    ChannelSend = ChannelSend + "1";
                }
                else
                {
                    ChannelSend = ChannelSend + "0";
                }
            }

            IniContent = IniContent + Lib.WordToLittleEndianString(243) + Lib.LongWordToLittleEndianString(AsChannelEnabled.Length) + AsChannelEnabled;
            IniContent = IniContent + Lib.WordToLittleEndianString(246) + Lib.LongWordToLittleEndianString(AsChannelIpPort.Length) + AsChannelIpPort;
            IniContent = IniContent + Lib.WordToLittleEndianString(245) + Lib.LongWordToLittleEndianString(AsChannelName.Length) + AsChannelName;
            IniContent = IniContent + Lib.WordToLittleEndianString(247) + Lib.LongWordToLittleEndianString(ChannelReceive.Length) + ChannelReceive;
            IniContent = IniContent + Lib.WordToLittleEndianString(241) + Lib.LongWordToLittleEndianString(ChannelSend.Length) + ChannelSend;

            Value = Convert.ToString(Main.LastChannel);
            IniContent = IniContent + Lib.WordToLittleEndianString(240) + Lib.LongWordToLittleEndianString(Value.Length) + Value;
            if (Main.MinimizeToSystemTray)
            {
                Value = "1";
            }
            else
            {
                Value = "0";
            }
            IniContent = IniContent + Lib.WordToLittleEndianString(238) + Lib.LongWordToLittleEndianString(Value.Length) + Value;
            Value = Convert.ToString(Main.X_Position);
            IniContent = IniContent + Lib.WordToLittleEndianString(237) + Lib.LongWordToLittleEndianString(Value.Length) + Value;
            Value = Convert.ToString(Main.Y_Position);
            IniContent = IniContent + Lib.WordToLittleEndianString(236) + Lib.LongWordToLittleEndianString(Value.Length) + Value;
            if (Main.PlayTone)
            {
                Value = "1";
            }
            else
            {
                Value = "0";
            }
            IniContent = IniContent + Lib.WordToLittleEndianString(235) + Lib.LongWordToLittleEndianString(Value.Length) + Value;
            // WriteAllBytes replaces the whole file, so a setting left out of this list disappears
            // from the file on the next save.
            byte[] a2 = Encoding.Default.GetBytes(IniContent);
            File.WriteAllBytes(Main.UserDataPath + "\\SMS_Center.ini", a2);
            AddToTrace(Main, "Save Configuration: OK");
        }
        /// <summary>
        /// Sets up the channel menus from the loaded configuration. Channel items follow
        /// AsChannelEnabled. The three group items follow the highest enabled channel. Send and
        /// receive items follow ChannelSend and ChannelReceive alone. The 30 channel captions come
        /// from ASChannelName. In each array, index x drives the menu item numbered x + 1.
        /// </summary>
        public void InitMenuBar(MainForm Main)
        {
            Int32 y = 0;
            for (int x = 0; x < Main.AsChannelEnabled.Length; x ++)
            {
                if (Main.AsChannelEnabled[x])
                {
                    // y keeps the highest enabled channel number because later indexes overwrite
                    // it; the group visibility below is chosen from it.
                    y = x + 1;
                    // Indexes above 29 match no case, so only the first 30 flags change any item.
                    switch (x)
                    {
                        case 0:
                            Main.ToolStripMenuItemChannel1.Visible = true;
                            break;
                        case 1:
                            Main.ToolStripMenuItemChannel2.Visible = true;
                            break;
                        case 2:
                            Main.ToolStripMenuItemChannel3.Visible = true;
                            break;
                        case 3:
                            Main.ToolStripMenuItemChannel4.Visible = true;
                            break;
                        case 4:
                            Main.ToolStripMenuItemChannel5.Visible = true;
                            break;
                        case 5:
                            Main.ToolStripMenuItemChannel6.Visible = true;
                            break;
                        case 6:
                            Main.ToolStripMenuItemChannel7.Visible = true;
                            break;
                        case 7:
                            Main.ToolStripMenuItemChannel8.Visible = true;
                            break;
                        case 8:
                            Main.ToolStripMenuItemChannel9.Visible = true;
                            break;
                        case 9:
                            Main.ToolStripMenuItemChannel10.Visible = true;
                            break;
                        case 10:
                            Main.ToolStripMenuItemChannel11.Visible = true;
                            break;
                        case 11:
                            Main.ToolStripMenuItemChannel12.Visible = true;
                            break;
                        case 12:
                            Main.ToolStripMenuItemChannel13.Visible = true;
                            break;
                        case 13:
                            Main.ToolStripMenuItemChannel14.Visible = true;
                            break;
                        case 14:
                            Main.ToolStripMenuItemChannel15.Visible = true;
                            break;
                        case 15:
                            Main.ToolStripMenuItemChannel16.Visible = true;
                            break;
                        case 16:
                            Main.ToolStripMenuItemChannel17.Visible = true;
                            break;
                        case 17:
                            Main.ToolStripMenuItemChannel18.Visible = true;
                            break;
                        case 18:
                            Main.ToolStripMenuItemChannel19.Visible = true;
                            break;
                        case 19:
                            Main.ToolStripMenuItemChannel20.Visible = true;
                            break;
                        case 20:
                            Main.ToolStripMenuItemChannel21.Visible = true;
                            break;
                        case 21:
                            Main.ToolStripMenuItemChannel22.Visible = true;
                            break;
                        case 22:
                            Main.ToolStripMenuItemChannel23.Visible = true;
                            break;
                        case 23:
                            Main.ToolStripMenuItemChannel24.Visible = true;
                            break;
                        case 24:
                            Main.ToolStripMenuItemChannel25.Visible = true;
                            break;
                        case 25:
                            Main.ToolStripMenuItemChannel26.Visible = true;
                            break;
                        case 26:
                            Main.ToolStripMenuItemChannel27.Visible = true;
                            break;
                        case 27:
                            Main.ToolStripMenuItemChannel28.Visible = true;
                            break;
                        case 28:
                            Main.ToolStripMenuItemChannel29.Visible = true;
                            break;
                        case 29:
                            Main.ToolStripMenuItemChannel30.Visible = true;
                            break;
                    }
                }
                else
                {
                    // Disabled channels are hidden explicitly, so a channel switched off since the
                    // last call loses its item.
                    switch (x)
                    {
                        case 0:
                            Main.ToolStripMenuItemChannel1.Visible = false;
                            break;
                        case 1:
                            Main.ToolStripMenuItemChannel2.Visible = false;
                            break;
                        case 2:
                            Main.ToolStripMenuItemChannel3.Visible = false;
                            break;
                        case 3:
                            Main.ToolStripMenuItemChannel4.Visible = false;
                            break;
                        case 4:
                            Main.ToolStripMenuItemChannel5.Visible = false;
                            break;
                        case 5:
                            Main.ToolStripMenuItemChannel6.Visible = false;
                            break;
                        case 6:
                            Main.ToolStripMenuItemChannel7.Visible = false;
                            break;
                        case 7:
                            Main.ToolStripMenuItemChannel8.Visible = false;
                            break;
                        case 8:
                            Main.ToolStripMenuItemChannel9.Visible = false;
                            break;
                        case 9:
                            Main.ToolStripMenuItemChannel10.Visible = false;
                            break;
                        case 10:
                            Main.ToolStripMenuItemChannel11.Visible = false;
                            break;
                        case 11:
                            Main.ToolStripMenuItemChannel12.Visible = false;
                            break;
                        case 12:
                            Main.ToolStripMenuItemChannel13.Visible = false;
                            break;
                        case 13:
                            Main.ToolStripMenuItemChannel14.Visible = false;
                            break;
                        case 14:
                            Main.ToolStripMenuItemChannel15.Visible = false;
                            break;
                        case 15:
                            Main.ToolStripMenuItemChannel16.Visible = false;
                            break;
                        case 16:
                            Main.ToolStripMenuItemChannel17.Visible = false;
                            break;
                        case 17:
                            Main.ToolStripMenuItemChannel18.Visible = false;
                            break;
                        case 18:
                            Main.ToolStripMenuItemChannel19.Visible = false;
                            break;
                        case 19:
                            Main.ToolStripMenuItemChannel20.Visible = false;
                            break;
                        case 20:
                            Main.ToolStripMenuItemChannel21.Visible = false;
                            break;
                        case 21:
                            Main.ToolStripMenuItemChannel22.Visible = false;
                            break;
                        case 22:
                            Main.ToolStripMenuItemChannel23.Visible = false;
                            break;
                        case 23:
                            Main.ToolStripMenuItemChannel24.Visible = false;
                            break;
                        case 24:
                            Main.ToolStripMenuItemChannel25.Visible = false;
                            break;
                        case 25:
                            Main.ToolStripMenuItemChannel26.Visible = false;
                            break;
                        case 26:
                            Main.ToolStripMenuItemChannel27.Visible = false;
                            break;
                        case 27:
                            Main.ToolStripMenuItemChannel28.Visible = false;
                            break;
                        case 28:
                            Main.ToolStripMenuItemChannel29.Visible = false;
                            break;
                        case 29:
                            Main.ToolStripMenuItemChannel30.Visible = false;
                            break;
                    }
                }
            }
            // Groups are picked by the highest channel: 1–10 shows group 1, 11–20 shows groups 1
            // and 2, and 21–30 shows all three. With no channel enabled none of these branches
            // runs and the groups keep their previous visibility.
            if (y > 0 && y < 11)
            {
                Main.ToolStripMenuItemSingleChannel1.Visible = true;
                Main.ToolStripMenuItemSingleChannel2.Visible = false;
                Main.ToolStripMenuItemSingleChannel3.Visible = false;
            }
            else if (y > 10 && y < 21)
            {
                Main.ToolStripMenuItemSingleChannel1.Visible = true;
                Main.ToolStripMenuItemSingleChannel2.Visible = true;
                Main.ToolStripMenuItemSingleChannel3.Visible = false;
            }
            else if (y > 20 && y < 31)
            {
                Main.ToolStripMenuItemSingleChannel1.Visible = true;
                Main.ToolStripMenuItemSingleChannel2.Visible = true;
                Main.ToolStripMenuItemSingleChannel3.Visible = true;
            }
            // Send items depend only on ChannelSend, not on AsChannelEnabled, so a send item can
            // be visible for a channel whose channel item is hidden.
            for (int x = 0; x < Main.ChannelSend.Length; x ++)
            {
                if (Main.ChannelSend[x])
                {
                    switch (x)
                    {
                        case 0:
                            Main.ToolStripMenuItemChannelSend1.Visible = true;
                            break;
                        case 1:
                            Main.ToolStripMenuItemChannelSend2.Visible = true;
                            break;
                        case 2:
                            Main.ToolStripMenuItemChannelSend3.Visible = true;
                            break;
                        case 3:
                            Main.ToolStripMenuItemChannelSend4.Visible = true;
                            break;
                        case 4:
                            Main.ToolStripMenuItemChannelSend5.Visible = true;
                            break;
                        case 5:
                            Main.ToolStripMenuItemChannelSend6.Visible = true;
                            break;
                        case 6:
                            Main.ToolStripMenuItemChannelSend7.Visible = true;
                            break;
                        case 7:
                            Main.ToolStripMenuItemChannelSend8.Visible = true;
                            break;
                        case 8:
                            Main.ToolStripMenuItemChannelSend9.Visible = true;
                            break;
                        case 9:
                            Main.ToolStripMenuItemChannelSend10.Visible = true;
                            break;
                        case 10:
                            Main.ToolStripMenuItemChannelSend11.Visible = true;
                            break;
                        case 11:
                            Main.ToolStripMenuItemChannelSend12.Visible = true;
                            break;
                        case 12:
                            Main.ToolStripMenuItemChannelSend13.Visible = true;
                            break;
                        case 13:
                            Main.ToolStripMenuItemChannelSend14.Visible = true;
                            break;
                        case 14:
                            Main.ToolStripMenuItemChannelSend15.Visible = true;
                            break;
                        case 15:
                            Main.ToolStripMenuItemChannelSend16.Visible = true;
                            break;
                        case 16:
                            Main.ToolStripMenuItemChannelSend17.Visible = true;
                            break;
                        case 17:
                            Main.ToolStripMenuItemChannelSend18.Visible = true;
                            break;
                        case 18:
                            Main.ToolStripMenuItemChannelSend19.Visible = true;
                            break;
                        case 19:
                            Main.ToolStripMenuItemChannelSend20.Visible = true;
                            break;
                        case 20:
                            Main.ToolStripMenuItemChannelSend21.Visible = true;
                            break;
                        case 21:
                            Main.ToolStripMenuItemChannelSend22.Visible = true;
                            break;
                        case 22:
                            Main.ToolStripMenuItemChannelSend23.Visible = true;
                            break;
                        case 23:
                            Main.ToolStripMenuItemChannelSend24.Visible = true;
                            break;
                        case 24:
                            Main.ToolStripMenuItemChannelSend25.Visible = true;
                            break;
                        case 25:
                            Main.ToolStripMenuItemChannelSend26.Visible = true;
                            break;
                        case 26:
                            Main.ToolStripMenuItemChannelSend27.Visible = true;
                            break;
                        case 27:
                            Main.ToolStripMenuItemChannelSend28.Visible = true;
                            break;
                        case 28:
                            Main.ToolStripMenuItemChannelSend29.Visible = true;
                            break;
                        case 29:
                            Main.ToolStripMenuItemChannelSend30.Visible = true;
                            break;
                    }
                }
                else
                {
                    switch (x)
                    {
                        case 0:
                            Main.ToolStripMenuItemChannelSend1.Visible = false;
                            break;
                        case 1:
                            Main.ToolStripMenuItemChannelSend2.Visible = false;
                            break;
                        case 2:
                            Main.ToolStripMenuItemChannelSend3.Visible = false;
                            break;
                        case 3:
                            Main.ToolStripMenuItemChannelSend4.Visible = false;
                            break;
                        case 4:
                            Main.ToolStripMenuItemChannelSend5.Visible = false;
                            break;
                        case 5:
                            Main.ToolStripMenuItemChannelSend6.Visible = false;
                            break;
                        case 6:
                            Main.ToolStripMenuItemChannelSend7.Visible = false;
                            break;
                        case 7:
                            Main.ToolStripMenuItemChannelSend8.Visible = false;
                            break;
                        case 8:
                            Main.ToolStripMenuItemChannelSend9.Visible = false;
                            break;
                        case 9:
                            Main.ToolStripMenuItemChannelSend10.Visible = false;
                            break;
                        case 10:
                            Main.ToolStripMenuItemChannelSend11.Visible = false;
                            break;
                        case 11:
                            Main.ToolStripMenuItemChannelSend12.Visible = false;
                            break;
                        case 12:
                            Main.ToolStripMenuItemChannelSend13.Visible = false;
                            break;
                        case 13:
                            Main.ToolStripMenuItemChannelSend14.Visible = false;
                            break;
                        case 14:
                            Main.ToolStripMenuItemChannelSend15.Visible = false;
                            break;
                        case 15:
                            Main.ToolStripMenuItemChannelSend16.Visible = false;
                            break;
                        case 16:
                            Main.ToolStripMenuItemChannelSend17.Visible = false;
                            break;
                        case 17:
                            Main.ToolStripMenuItemChannelSend18.Visible = false;
                            break;
                        case 18:
                            Main.ToolStripMenuItemChannelSend19.Visible = false;
                            break;
                        case 19:
                            Main.ToolStripMenuItemChannelSend20.Visible = false;
                            break;
                        case 20:
                            Main.ToolStripMenuItemChannelSend21.Visible = false;
                            break;
                        case 21:
                            Main.ToolStripMenuItemChannelSend22.Visible = false;
                            break;
                        case 22:
                            Main.ToolStripMenuItemChannelSend23.Visible = false;
                            break;
                        case 23:
                            Main.ToolStripMenuItemChannelSend24.Visible = false;
                            break;
                        case 24:
                            Main.ToolStripMenuItemChannelSend25.Visible = false;
                            break;
                        case 25:
                            Main.ToolStripMenuItemChannelSend26.Visible = false;
                            break;
                        case 26:
                            Main.ToolStripMenuItemChannelSend27.Visible = false;
                            break;
                        case 27:
                            Main.ToolStripMenuItemChannelSend28.Visible = false;
                            break;
                        case 28:
                            Main.ToolStripMenuItemChannelSend29.Visible = false;
                            break;
                        case 29:
                            Main.ToolStripMenuItemChannelSend30.Visible = false;
                            break;
                    }
                }
            }
            // Receive items follow ChannelReceive alone in the same way.
            for (int x = 0; x < Main.ChannelReceive.Length; x ++)
            {
                if (Main.ChannelReceive[x])
                {
                    switch (x)
                    {
                        case 0:
                            Main.ToolStripMenuItemChannelReceive1.Visible = true;
                            break;
                        case 1:
                            Main.ToolStripMenuItemChannelReceive2.Visible = true;
                            break;
                        case 2:
                            Main.ToolStripMenuItemChannelReceive3.Visible = true;
                            break;
                        case 3:
                            Main.ToolStripMenuItemChannelReceive4.Visible = true;
                            break;
                        case 4:
                            Main.ToolStripMenuItemChannelReceive5.Visible = true;
                            break;
                        case 5:
                            Main.ToolStripMenuItemChannelReceive6.Visible = true;
                            break;
                        case 6:
                            Main.ToolStripMenuItemChannelReceive7.Visible = true;
                            break;
                        case 7:
                            Main.ToolStripMenuItemChannelReceive8.Visible = true;
                            break;
                        case 8:
                            Main.ToolStripMenuItemChannelReceive9.Visible = true;
                            break;
                        case 9:
                            Main.ToolStripMenuItemChannelReceive10.Visible = true;
                            break;
                        case 10:
                            Main.ToolStripMenuItemChannelReceive11.Visible = true;
                            break;
                        case 11:
                            Main.ToolStripMenuItemChannelReceive12.Visible = true;
                            break;
                        case 12:
                            Main.ToolStripMenuItemChannelReceive13.Visible = true;
                            break;
                        case 13:
                            Main.ToolStripMenuItemChannelReceive14.Visible = true;
                            break;
                        case 14:
                            Main.ToolStripMenuItemChannelReceive15.Visible = true;
                            break;
                        case 15:
                            Main.ToolStripMenuItemChannelReceive16.Visible = true;
                            break;
                        case 16:
                            Main.ToolStripMenuItemChannelReceive17.Visible = true;
                            break;
                        case 17:
                            Main.ToolStripMenuItemChannelReceive18.Visible = true;
                            break;
                        case 18:
                            Main.ToolStripMenuItemChannelReceive19.Visible = true;
                            break;
                        case 19:
                            Main.ToolStripMenuItemChannelReceive20.Visible = true;
                            break;
                        case 20:
                            Main.ToolStripMenuItemChannelReceive21.Visible = true;
                            break;
                        case 21:
                            Main.ToolStripMenuItemChannelReceive22.Visible = true;
                            break;
                        case 22:
                            Main.ToolStripMenuItemChannelReceive23.Visible = true;
                            break;
                        case 23:
                            Main.ToolStripMenuItemChannelReceive24.Visible = true;
                            break;
                        case 24:
                            Main.ToolStripMenuItemChannelReceive25.Visible = true;
                            break;
                        case 25:
                            Main.ToolStripMenuItemChannelReceive26.Visible = true;
                            break;
                        case 26:
                            Main.ToolStripMenuItemChannelReceive27.Visible = true;
                            break;
                        case 27:
                            Main.ToolStripMenuItemChannelReceive28.Visible = true;
                            break;
                        case 28:
                            Main.ToolStripMenuItemChannelReceive29.Visible = true;
                            break;
                        case 29:
                            Main.ToolStripMenuItemChannelReceive30.Visible = true;
                            break;
                    }
                }
                else
                {
                    switch (x)
                    {
                        case 0:
                            Main.ToolStripMenuItemChannelReceive1.Visible = false;
                            break;
                        case 1:
                            Main.ToolStripMenuItemChannelReceive2.Visible = false;
                            break;
                        case 2:
                            Main.ToolStripMenuItemChannelReceive3.Visible = false;
                            break;
                        case 3:
                            Main.ToolStripMenuItemChannelReceive4.Visible = false;
                            break;
                        case 4:
                            Main.ToolStripMenuItemChannelReceive5.Visible = false;
                            break;
                        case 5:
                            Main.ToolStripMenuItemChannelReceive6.Visible = false;
                            break;
                        case 6:
                            Main.ToolStripMenuItemChannelReceive7.Visible = false;
                            break;
                        case 7:
                            Main.ToolStripMenuItemChannelReceive8.Visible = false;
                            break;
                        case 8:
                            Main.ToolStripMenuItemChannelReceive9.Visible = false;
                            break;
                        case 9:
                            Main.ToolStripMenuItemChannelReceive10.Visible = false;
                            break;
                        case 10:
                            Main.ToolStripMenuItemChannelReceive11.Visible = false;
                            break;
                        case 11:
                            Main.ToolStripMenuItemChannelReceive12.Visible = false;
                            break;
                        case 12:
                            Main.ToolStripMenuItemChannelReceive13.Visible = false;
                            break;
                        case 13:
                            Main.ToolStripMenuItemChannelReceive14.Visible = false;
                            break;
                        case 14:
                            Main.ToolStripMenuItemChannelReceive15.Visible = false;
                            break;
                        case 15:
                            Main.ToolStripMenuItemChannelReceive16.Visible = false;
                            break;
                        case 16:
                            Main.ToolStripMenuItemChannelReceive17.Visible = false;
                            break;
                        case 17:
                            Main.ToolStripMenuItemChannelReceive18.Visible = false;
                            break;
                        case 18:
                            Main.ToolStripMenuItemChannelReceive19.Visible = false;
                            break;
                        case 19:
                            Main.ToolStripMenuItemChannelReceive20.Visible = false;
                            break;
                        case 20:
                            Main.ToolStripMenuItemChannelReceive21.Visible = false;
                            break;
                        case 21:
                            Main.ToolStripMenuItemChannelReceive22.Visible = false;
                            break;
                        case 22:
                            Main.ToolStripMenuItemChannelReceive23.Visible = false;
                            break;
                        case 23:
                            Main.ToolStripMenuItemChannelReceive24.Visible = false;
                            break;
                        case 24:
                            Main.ToolStripMenuItemChannelReceive25.Visible = false;
                            break;
                        case 25:
                            Main.ToolStripMenuItemChannelReceive26.Visible = false;
                            break;
                        case 26:
                            Main.ToolStripMenuItemChannelReceive27.Visible = false;
                            break;
                        case 27:
                            Main.ToolStripMenuItemChannelReceive28.Visible = false;
                            break;
                        case 28:
                            Main.ToolStripMenuItemChannelReceive29.Visible = false;
                            break;
                        case 29:
                            Main.ToolStripMenuItemChannelReceive30.Visible = false;
                            break;
                    }
                }
            }
            // Captions are set for all 30 channel items, hidden ones included.
            Main.ToolStripMenuItemChannel1.Text = Main.ASChannelName[0];
            Main.ToolStripMenuItemChannel2.Text = Main.ASChannelName[1];
            Main.ToolStripMenuItemChannel3.Text = Main.ASChannelName[2];
            Main.ToolStripMenuItemChannel4.Text = Main.ASChannelName[3];
            Main.ToolStripMenuItemChannel5.Text = Main.ASChannelName[4];
            Main.ToolStripMenuItemChannel6.Text = Main.ASChannelName[5];
            Main.ToolStripMenuItemChannel7.Text = Main.ASChannelName[6];
            Main.ToolStripMenuItemChannel8.Text = Main.ASChannelName[7];
            Main.ToolStripMenuItemChannel9.Text = Main.ASChannelName[8];
            Main.ToolStripMenuItemChannel10.Text = Main.ASChannelName[9];
            Main.ToolStripMenuItemChannel11.Text = Main.ASChannelName[10];
            Main.ToolStripMenuItemChannel12.Text = Main.ASChannelName[11];
            Main.ToolStripMenuItemChannel13.Text = Main.ASChannelName[12];
            Main.ToolStripMenuItemChannel14.Text = Main.ASChannelName[13];
            Main.ToolStripMenuItemChannel15.Text = Main.ASChannelName[14];
            Main.ToolStripMenuItemChannel16.Text = Main.ASChannelName[15];
            Main.ToolStripMenuItemChannel17.Text = Main.ASChannelName[16];
            Main.ToolStripMenuItemChannel18.Text = Main.ASChannelName[17];
            Main.ToolStripMenuItemChannel19.Text = Main.ASChannelName[18];
            Main.ToolStripMenuItemChannel20.Text = Main.ASChannelName[19];
            Main.ToolStripMenuItemChannel21.Text = Main.ASChannelName[20];
            Main.ToolStripMenuItemChannel22.Text = Main.ASChannelName[21];
            Main.ToolStripMenuItemChannel23.Text = Main.ASChannelName[22];
            Main.ToolStripMenuItemChannel24.Text = Main.ASChannelName[23];
            Main.ToolStripMenuItemChannel25.Text = Main.ASChannelName[24];
            Main.ToolStripMenuItemChannel26.Text = Main.ASChannelName[25];
            Main.ToolStripMenuItemChannel27.Text = Main.ASChannelName[26];
            Main.ToolStripMenuItemChannel28.Text = Main.ASChannelName[27];
            Main.ToolStripMenuItemChannel29.Text = Main.ASChannelName[28];
            Main.ToolStripMenuItemChannel30.Text = Main.ASChannelName[29];
        }
        /// <summary>
        /// Rebuilds the six folder nodes, and their positions are fixed. Nodes[1] carries the
        /// received caption LanguageFile[3] and Nodes[2] the outbox caption LanguageFile[5]. The
        /// count code in LoadDataGridView, OutboxLabelMinusMinus, FillInReceivedObjects and
        /// FillInOutbox writes to those indexes directly, so reordering the Add calls would put
        /// counts on the wrong folders. Clearing the nodes also drops any "(n)" count suffix.
        /// </summary>
        public void LoadTreeView(MainForm Main)
        {
            Main.TreeView1.Nodes.Clear();
            Main.TreeView1.Nodes.Add(Main.LanguageFile[4]);
            Main.TreeView1.Nodes.Add(Main.LanguageFile[3]);
            Main.TreeView1.Nodes.Add(Main.LanguageFile[5]);
            Main.TreeView1.Nodes.Add(Main.LanguageFile[2]);
            Main.TreeView1.Nodes.Add(Main.LanguageFile[41]);
            Main.TreeView1.Nodes.Add(Main.LanguageFile[52]);
        }
        /// <summary>
        /// Rebuilds the shared DataGridView1 for one folder: 1 drafts, 2 received, 3 outbox, 4
        /// sent, 5 contacts, 7 trash. View 6 changes only the title, buttons and menus. Each grid
        /// gets a hidden last column holding the row's index in the form's table, which
        /// ShowSelectedDgvRowInTextbox reads to reach the full record. Only table rows holding data
        /// get grid rows, and the view is finally sorted by the column and direction stored in
        /// DgvSortMode for that folder.
        /// </summary>
        public void LoadDataGridView(Int32 var, MainForm Main)
        {
            // InitDataGridView stays true from here until just before the final ClearSelection,
            // bracketing the whole rebuild.
            Main.InitDataGridView = true;
            // The context menu is rebuilt for each view and is only filled when the grid ends up
            // with rows, so an empty folder gets an empty menu.
            Main.DataGridViewContextMenuStrip.Items.Clear();
            // Three separate separator objects, because the received and sent menus each place a
            // separator in three spots.
            System.Windows.Forms.ToolStripSeparator Seperate = new ToolStripSeparator();
            System.Windows.Forms.ToolStripSeparator Seperate2 = new ToolStripSeparator();
            System.Windows.Forms.ToolStripSeparator Seperate3 = new ToolStripSeparator();
            Int32 zaehler = 0;
            switch (var)
            {
                case 1:
                    AddToTrace(Main, "DGV Drafts");
                    Main.CurrentDataGridView = 1;
                    Main.Text = "SMS Center - " + Main.LanguageFile[4];
                    Main.DataGridView1.Columns.Clear();
                    Main.DataGridView1.AllowUserToResizeRows = false;
                    Main.DataGridView1.AllowUserToAddRows = false;
                    Main.DataGridView1.AllowUserToDeleteRows = false;
                    Main.DataGridView1.MultiSelect = false;
                    Main.DataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

                        Main.DataGridView1.Columns.Add("ColumnRecipiant", Main.LanguageFile[31]);
                        Main.DataGridView1.Columns[0].Width = 200;
                        Main.DataGridView1.Columns[0].ReadOnly = true;
                        
                        
                        Main.DataGridView1.Columns.Add("ColumnText", Main.LanguageFile[33]);
                        Main.DataGridView1.Columns[1].Width = 385;
                        Main.DataGridView1.Columns[1].ReadOnly = true;
                        
                        
                        Main.DataGridView1.Columns.Add("ColumnInvisibleCount", "");
                        Main.DataGridView1.Columns[2].Visible = false;
                        
                        

                        // Null fields become "" first, so the test and the display helpers below
                        // get strings. A draft is listed when either its recipient or its text is
                        // non-empty.
                        for (int a = 0; a < (Main.Drafts.Length / 2); a ++)
                        {
                            if (Main.Drafts[a, 0] == null)
                            {
                                Main.Drafts[a, 0] = "";
                            }
                            if (Main.Drafts[a, 1] == null)
                            {
                                Main.Drafts[a, 1] = "";
                            }
                            if (Main.Drafts[a, 0] != "" | Main.Drafts[a, 1] != "")
                            {
                                Main.DataGridView1.Rows.Add();
                                // After Rows.Add(), RowCount is the new row's position plus one,
                                // so Row - 1 addresses the row just added. With AllowUserToAddRows
                                // off there is no trailing placeholder row to skip.
                                Int32 Row = Main.DataGridView1.RowCount;
                                Main.DataGridView1.Rows[Row - 1].Cells[0].Value = ReplaceNumberToName(Main, Main.Drafts[a, 0]);
                                Main.DataGridView1.Rows[Row - 1].Cells[1].Value = ReplaceLineFeedToSpace(Main.Drafts[a, 1]);
                                // Column 2 keeps the Drafts index a, which differs from the grid
                                // row once empty drafts are skipped or the grid is sorted.
                                Main.DataGridView1.Rows[Row - 1].Cells[2].Value = (a);
                            }
                        }

                        Main.TextBoxMessageText.Text = "";
                        if (Main.DataGridView1.Rows.Count >0)
                        {
                        Main. DataGridViewContextMenuStrip.Items.Add(Main.LanguageFile[70]);
                        Main.DataGridViewContextMenuStrip.Items.Add(Main.LanguageFile[44]);
                        Main.DataGridViewContextMenuStrip.Items.Add(Main.LanguageFile[69]);
                        }
                        Main.DataGridView1.ClearSelection();
                        Main.ToolStripMenuItemPrintSms.Enabled = false;
                        Main.ToolStripMenuItemChangeContact.Enabled = false;
                        Main.ToolStripMenuItemDeleteContact.Enabled = false;
                        Main.ToolStripMenuItemReply.Enabled = false;
                        Main.ToolStripMenuItemDelete.Enabled = false;
                        Main.ToolStripMenuItemTransmit.Enabled = false;
                        Main.ToolStripMenuItemSms2Mail.Enabled = false;
                        Main.ButtonLeft.Visible = true;
                        Main.ButtonLeft.Text = Main.LanguageFile[70];
                        Main.ButtonMiddle.Visible = true;
                        Main.ButtonMiddle.Text = Main.LanguageFile[44];
                        Main.ButtonRight.Visible = true;
                        Main.ButtonRight.Text = Main.LanguageFile[69];
                        Main.TextBoxMessageText.Visible = true;
                        Main.ButtonLeftLeft.Visible = true ;
                        Main.ButtonLeftLeft.Text = Main.LanguageFile[14];
                        // StartsWith, not equality, so the node is still found when a " (n)" count
                        // has been appended to its caption.
                        for (int a = 0; a < Main.TreeView1.Nodes.Count; a ++)
                        {
                            if (Main.TreeView1.Nodes[a].Text.StartsWith(Main.LanguageFile[4]))
                            {
                                Main.TreeView1.SelectedNode = Main.TreeView1.Nodes[a];
                            }
                        }
                        break;
                case 2:
                        AddToTrace(Main, "DGV Received Objects");
                        zaehler = 0;
                        Main.CurrentDataGridView = 2;
                        Main.Text = "SMS Center - " + Main.LanguageFile[3];
                        Main.DataGridView1.Columns.Clear();
                        Main.DataGridView1.AllowUserToResizeRows = false;
                        Main.DataGridView1.AllowUserToAddRows = false;
                        Main.DataGridView1.AllowUserToDeleteRows = false;
                        Main.DataGridView1.MultiSelect = false;
                        Main.DataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

                        Main.DataGridView1.Columns.Add("ColumnTime", Main.LanguageFile[40]);
                        Main.DataGridView1.Columns[0].Width = 115;
                        Main.DataGridView1.Columns[0].ReadOnly = true;
                        Main.DataGridView1.Columns[0].DefaultCellStyle.Format = "dd.MM.yyyy HH:mm:ss";
                        
                        Main.DataGridView1.Columns.Add("ColumnSender", Main.LanguageFile[64]);
                        Main.DataGridView1.Columns[1].Width = 100;
                        Main.DataGridView1.Columns[1].ReadOnly = true;
                        
                        Main.DataGridView1.Columns.Add("ColumnText", Main.LanguageFile[33]);
                        Main.DataGridView1.Columns[2].Width = 270;
                        Main.DataGridView1.Columns[2].ReadOnly = true;
                        
                        Main.DataGridView1.Columns.Add("ColumnVia", Main.LanguageFile[32]);
                        Main.DataGridView1.Columns[3].Width = 100;
                        Main.DataGridView1.Columns[3].ReadOnly = true;
                        
                        Main.DataGridView1.Columns.Add("ColumnInvisibleCount", "");
                        Main.DataGridView1.Columns[4].Visible = false;
                        
                        
                        // "" in the time column is changed to null first so an empty row is
                        // skipped. LoadObjects leaves "" rather than null there.
                        for(int a=0; a < (Main.ReceivedObjects.Length / 4); a++)
	                    {
                            if (Main.ReceivedObjects[a, 0] == "")
                            {
                                Main.ReceivedObjects[a, 0] = null;
                            }
                            if (Main.ReceivedObjects[a, 0] != null)
                            {
		                        Main.DataGridView1.Rows.Add();
		                        Int32 Row = Main.DataGridView1.RowCount;
                                // The time is stored as text and parsed into a DateTime, so the
                                // column format above applies and sorting orders rows by time
                                // rather than by string.
                                Main.DataGridView1.Rows[Row - 1].Cells[0].Value = Convert.ToDateTime(Main.ReceivedObjects[a, 0]);
                                Main.DataGridView1.Rows[Row - 1].Cells[1].Value = ReplaceNumberToName(Main, Main.ReceivedObjects[a, 1]);
                                Main.DataGridView1.Rows[Row - 1].Cells[2].Value = ReplaceLineFeedToSpace(Main.ReceivedObjects[a, 2]);
                                // Column 3 of a received row is a channel number as text;
                                // ConvertChannelNumberToChannelName shows the configured name for
                                // 1 to 30 and "" otherwise.
                                Main.DataGridView1.Rows[Row - 1].Cells[3].Value = ConvertChannelNumberToChannelName(Main.ReceivedObjects[a, 3], Main);
                                Main.DataGridView1.Rows[Row - 1].Cells[4].Value = (a);
		                        zaehler = zaehler + 1;
	                        }
	                    }	

                        // The received node shows "(n)" with the number of listed messages; with
                        // none, its caption is left as it was.
                        if (zaehler > 0)
                        {
                        Main.TreeView1.Nodes[1].Text = Main.LanguageFile[3] + " (" + Convert.ToString(zaehler) + ")";
                        }

                        Main.TextBoxMessageText.Text = "";
                        if (Main.DataGridView1.Rows.Count >0)
                        {
                        Main. DataGridViewContextMenuStrip.Items.Add(Main.LanguageFile[15]);
                        Main.DataGridViewContextMenuStrip.Items.Add(Main.LanguageFile[16]);
                        Main.DataGridViewContextMenuStrip.Items.Add(Main.LanguageFile[17]);
                        Main.DataGridViewContextMenuStrip.Items.Add(Seperate);
                        Main.DataGridViewContextMenuStrip.Items.Add(Main.LanguageFile[137]);
                        Main.DataGridViewContextMenuStrip.Items.Add(Seperate2);
                        Main.DataGridViewContextMenuStrip.Items.Add(Main.LanguageFile[135]);
                        Main.DataGridViewContextMenuStrip.Items.Add(Seperate3);
                        Main.DataGridViewContextMenuStrip.Items.Add(Main.LanguageFile[43]);
                        }
                        Main.DataGridView1.ClearSelection();
                        Main.ToolStripMenuItemPrintSms.Enabled = true;
                        Main.ToolStripMenuItemChangeContact.Enabled = false;
                        Main.ToolStripMenuItemDeleteContact.Enabled = false;
                        Main.ToolStripMenuItemReply.Enabled = true;
                        Main.ToolStripMenuItemDelete.Enabled = true;
                        Main.ToolStripMenuItemTransmit.Enabled = true;
                        Main.ToolStripMenuItemSms2Mail.Enabled = true;
                        Main.ButtonLeft.Visible = true;
                        Main.ButtonLeft.Text = Main.LanguageFile[15];
                        Main.ButtonMiddle.Visible = true;
                        Main.ButtonMiddle.Text = Main.LanguageFile[16];
                        Main.ButtonRight.Visible = true;
                        Main.ButtonRight.Text = Main.LanguageFile[17];
                        Main.TextBoxMessageText.Visible = true;
                        Main.ButtonLeftLeft.Visible = false;
                        for (int a = 0; a < Main.TreeView1.Nodes.Count; a ++)
                        {
                            if (Main.TreeView1.Nodes[a].Text.StartsWith(Main.LanguageFile[3]))
                            {
                                Main.TreeView1.SelectedNode = Main.TreeView1.Nodes[a];
                            }
                        }
                        break;
                case 3:
                        AddToTrace(Main, "DGV Outbox");
                        zaehler = 0;
                        Main.CurrentDataGridView = 3;
                        Main.Text = "SMS Center - " + Main.LanguageFile[5];
                        Main.DataGridView1.Rows.Clear();
                        Main.DataGridView1.Columns.Clear();
                        Main.DataGridView1.AllowUserToResizeRows = false;
                        Main.DataGridView1.AllowUserToAddRows = false;
                        Main.DataGridView1.AllowUserToDeleteRows = false;
                        Main.DataGridView1.MultiSelect = false;
                        Main.DataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

                        
                        Main.DataGridView1.Columns.Add("ColumnRecipient", Main.LanguageFile[31]);
                        Main.DataGridView1.Columns[0].Width = 100;
                        Main.DataGridView1.Columns[0].ReadOnly = true;
                        
                        Main.DataGridView1.Columns.Add("ColumnText", Main.LanguageFile[33]);
                        Main.DataGridView1.Columns[1].Width = 385;
                        Main.DataGridView1.Columns[1].ReadOnly = true; 
                        
                        Main.DataGridView1.Columns.Add("ColumnVia", Main.LanguageFile[32]);
                        Main.DataGridView1.Columns[2].Width = 100;
                        Main.DataGridView1.Columns[2].ReadOnly = true;
                        
                        Main.DataGridView1.Columns.Add("ColumnInvisibleCount", "");
                        Main.DataGridView1.Columns[3].Visible = false;
                        
                        
                        // Outbox rows are listed when their text in column 0 is set. The grid
                        // shows the recipient from column 2 and the channel from column 1, an
                        // order different from the table's own.
                        for(int a=0; a < (Main.Outbox.Length / 4); a++)
	                    {
                            if (Main.Outbox[a, 0] == "")
                            {
                                Main.Outbox[a, 0] = null;
                            }
                            if (Main.Outbox[a, 0] != null)
                            {
		                        Main.DataGridView1.Rows.Add();
		                        Int32 Row = Main.DataGridView1.RowCount;
                                Main.DataGridView1.Rows[Row - 1].Cells[0].Value = ReplaceNumberToName(Main, Main.Outbox[a, 2]);
                                Main.DataGridView1.Rows[Row - 1].Cells[1].Value = ReplaceLineFeedToSpace(Main.Outbox[a, 0]);
                                Main.DataGridView1.Rows[Row - 1].Cells[2].Value = ConvertChannelNumberToChannelName(Main.Outbox[a, 1], Main);
                                Main.DataGridView1.Rows[Row - 1].Cells[3].Value = (a);
		                        zaehler = zaehler + 1;
	                        }
	                    }

                        // This count is the one Initialize sets up by building the outbox view
                        // first. OutboxLabelMinusMinus and FillInOutbox change it as rows are sent
                        // or queued.
                        if (zaehler > 0)
                        {
                        Main.TreeView1.Nodes[2].Text = Main.LanguageFile[5] + " (" + Convert.ToString(zaehler) + ")";
                        }
                        Main.TextBoxMessageText.Text = "";
                        if (Main.DataGridView1.Rows.Count >0)
                        {
                            Main.DataGridViewContextMenuStrip.Items.Add(Main.LanguageFile[17]);
                        }
                        Main.DataGridView1.ClearSelection();
                        Main.ToolStripMenuItemPrintSms.Enabled = false;
                        Main.ToolStripMenuItemChangeContact.Enabled = false;
                        Main.ToolStripMenuItemDeleteContact.Enabled = false;
                        Main.ToolStripMenuItemReply.Enabled = false;
                        Main.ToolStripMenuItemDelete.Enabled = true;
                        Main.ToolStripMenuItemTransmit.Enabled = false;
                        Main.ToolStripMenuItemSms2Mail.Enabled = false;
                        Main.ButtonLeft.Visible = false;
                        Main.ButtonMiddle.Visible = false;
                        Main.ButtonRight.Visible = true;
                        Main.ButtonRight.Text = Main.LanguageFile[17];
                        Main.TextBoxMessageText.Visible = true;
                        Main.ButtonLeftLeft.Visible = false;
                        for (int a = 0; a < Main.TreeView1.Nodes.Count; a ++)
                        {
                            if (Main.TreeView1.Nodes[a].Text.StartsWith(Main.LanguageFile[5]))
                            {
                                Main.TreeView1.SelectedNode = Main.TreeView1.Nodes[a];
                            }
                        }
                        break;
                case 4:
                        AddToTrace(Main, "DGV Send Objects");
                        Main.CurrentDataGridView = 4;
                        Main.Text = "SMS Center - " + Main.LanguageFile[2];
                        Main.DataGridView1.Rows.Clear();
                        Main.DataGridView1.Columns.Clear();
                        Main.DataGridView1.AllowUserToResizeRows = false;
                        Main.DataGridView1.AllowUserToAddRows = false;
                        Main.DataGridView1.AllowUserToDeleteRows = false;
                        Main.DataGridView1.MultiSelect = false;
                        Main.DataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

                        
                        Main.DataGridView1.Columns.Add("ColumnTime", Main.LanguageFile[50]);
                        Main.DataGridView1.Columns[0].Width = 115;
                        Main.DataGridView1.Columns[0].ReadOnly = true;
                        Main.DataGridView1.Columns[0].DefaultCellStyle.Format = "dd.MM.yyyy HH:mm:ss";
                        
                        Main.DataGridView1.Columns.Add("ColumnRecipiant", Main.LanguageFile[31]);
                        Main.DataGridView1.Columns[1].Width = 100;
                        Main.DataGridView1.Columns[1].ReadOnly = true;
                        
                        Main.DataGridView1.Columns.Add("ColumnText", Main.LanguageFile[33]);
                        Main.DataGridView1.Columns[2].Width = 270;
                        Main.DataGridView1.Columns[2].ReadOnly = true;
                        
                        Main.DataGridView1.Columns.Add("ColumnVia", Main.LanguageFile[32]);
                        Main.DataGridView1.Columns[3].Width = 100;
                        Main.DataGridView1.Columns[3].ReadOnly = true;
                        
                        Main.DataGridView1.Columns.Add("ColumnServiceCenter", Main.LanguageFile[51]);
                        Main.DataGridView1.Columns[4].Width = 100;
                        Main.DataGridView1.Columns[4].ReadOnly = true;
                        Main.DataGridView1.Columns[4].Visible = false;
                        
                        Main.DataGridView1.Columns.Add("ColumnInvisibleCount", "");
                        Main.DataGridView1.Columns[5].Visible = false;
                        
                        // Sent rows come from SendObjects as text 0, channel 1, number 2, service
                        // center 3 and time 4. Grid column 3 shows the channel value as stored,
                        // without the name lookup the received and outbox views use, and column 4
                        // keeps the service center hidden.
                        for(int a=0; a < (Main.SendObjects.Length / 5); a++)
	                    {
                            if (Main.SendObjects[a, 0] == "")
                            {
                                Main.SendObjects[a, 0] = null;
                            }
                            if (Main.SendObjects[a, 0] != null)
                            {
		                        Main.DataGridView1.Rows.Add();
		                        Int32 Row = Main.DataGridView1.RowCount;
                                Main.DataGridView1.Rows[Row - 1].Cells[0].Value = Convert.ToDateTime(Main.SendObjects[a, 4]);
                                Main.DataGridView1.Rows[Row - 1].Cells[1].Value = ReplaceNumberToName(Main,Main.SendObjects[a, 2]);
                                Main.DataGridView1.Rows[Row - 1].Cells[2].Value = ReplaceLineFeedToSpace(Main.SendObjects[a, 0]);
                                Main.DataGridView1.Rows[Row - 1].Cells[3].Value = Main.SendObjects[a, 1];
                                Main.DataGridView1.Rows[Row - 1].Cells[4].Value = (Main.SendObjects[a, 3]);
                                Main.DataGridView1.Rows[Row - 1].Cells[5].Value = (a);
	                        }
	                    }

                        Main.TextBoxMessageText.Text = "";
                        if (Main.DataGridView1.Rows.Count >0)
                        {
                            Main.DataGridViewContextMenuStrip.Items.Add(Main.LanguageFile[16]);
                            Main.DataGridViewContextMenuStrip.Items.Add(Main.LanguageFile[17]);
                            Main.DataGridViewContextMenuStrip.Items.Add(Seperate);
                            Main.DataGridViewContextMenuStrip.Items.Add(Main.LanguageFile[137]);
                            Main.DataGridViewContextMenuStrip.Items.Add(Seperate2);
                            Main.DataGridViewContextMenuStrip.Items.Add(Main.LanguageFile[135]);
                            Main.DataGridViewContextMenuStrip.Items.Add(Seperate3);
                            Main.DataGridViewContextMenuStrip.Items.Add(Main.LanguageFile[43]);
                        }
                        Main.DataGridView1.ClearSelection();
                        Main.ToolStripMenuItemPrintSms.Enabled = true;
                        Main.ToolStripMenuItemChangeContact.Enabled = false;
                        Main.ToolStripMenuItemDeleteContact.Enabled = false;
                        Main.ToolStripMenuItemReply.Enabled = false;
                        Main.ToolStripMenuItemDelete.Enabled = true;
                        Main.ToolStripMenuItemTransmit.Enabled = false;
                        Main.ToolStripMenuItemSms2Mail.Enabled = true;
                        Main.ButtonLeft.Visible = false;
                        Main.ButtonMiddle.Visible = true;
                        Main.ButtonMiddle.Text = Main.LanguageFile[16];
                        Main.ButtonRight.Visible = true;
                        Main.ButtonRight.Text = Main.LanguageFile[17];
                        Main.TextBoxMessageText.Visible = true;
                        Main.ButtonLeftLeft.Visible = false;
                        for (int a = 0; a < Main.TreeView1.Nodes.Count; a ++)
                        {
                            if (Main.TreeView1.Nodes[a].Text.StartsWith(Main.LanguageFile[2]))
                            {
                                Main.TreeView1.SelectedNode = Main.TreeView1.Nodes[a];
                            }
                        }
                        break;
                // Contacts show name and number exactly as stored, with no number normalization,
                // and the message text box is hidden for this view.
                case 5:
                        AddToTrace(Main, "DGV Contacts");
                        Main.CurrentDataGridView = 5;
                        Main.Text = "SMS Center - " + Main.LanguageFile[41];
                        Main.DataGridView1.Columns.Clear();
                        Main.DataGridView1.AllowUserToResizeRows = false;
                        Main.DataGridView1.AllowUserToAddRows = false;
                        Main.DataGridView1.AllowUserToDeleteRows = false;
                        Main.DataGridView1.MultiSelect = false;
                        Main.DataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

                        Main.DataGridView1.Columns.Add("ColumnName", Main.LanguageFile[28]);
                        Main.DataGridView1.Columns[0].Width = 292;
                        Main.DataGridView1.Columns[0].ReadOnly = true;
                        
                        Main.DataGridView1.Columns.Add("ColumnNumber", Main.LanguageFile[29]);
                        Main.DataGridView1.Columns[1].Width = 293;
                        Main.DataGridView1.Columns[1].ReadOnly = true;
                        
                        Main.DataGridView1.Columns.Add("ColumnInvisibleCount", "");
                        Main.DataGridView1.Columns[2].Visible = false;
                        
                        for(int a=0; a < (Main.Contacts.Length / 2); a++)
	                    {
                            if (Main.Contacts[a, 0] == "")
                            {
                                Main.Contacts[a, 0] = null;
                            }
                            if (Main.Contacts[a, 0] != null)
                            {
		                        Main.DataGridView1.Rows.Add();
		                        Int32 Row = Main.DataGridView1.RowCount;
                                Main.DataGridView1.Rows[Row - 1].Cells[0].Value = Main.Contacts[a, 0];
                                Main.DataGridView1.Rows[Row - 1].Cells[1].Value = Main.Contacts[a, 1];
                                Main.DataGridView1.Rows[Row - 1].Cells[2].Value = (a);
	                        }
	                    }

                        Main.TextBoxMessageText.Text = "";
                        if (Main.DataGridView1.Rows.Count >0)
                        {
                            Main.DataGridViewContextMenuStrip.Items.Add(Main.LanguageFile[26]);
                            Main.DataGridViewContextMenuStrip.Items.Add(Main.LanguageFile[27]);
                            Main.DataGridViewContextMenuStrip.Items.Add(Seperate);
                            Main.DataGridViewContextMenuStrip.Items.Add(Main.LanguageFile[138]);
                        }
                        Main.DataGridView1.ClearSelection();
                        Main.ToolStripMenuItemPrintSms.Enabled = false;
                        Main.ToolStripMenuItemChangeContact.Enabled = true;
                        Main.ToolStripMenuItemDeleteContact.Enabled = true;
                        Main.ToolStripMenuItemReply.Enabled = false;
                        Main.ToolStripMenuItemDelete.Enabled = false;
                        Main.ToolStripMenuItemTransmit.Enabled = false;
                        Main.ToolStripMenuItemSms2Mail.Enabled = false;
                        Main.ButtonLeft.Visible = true;
                        Main.ButtonLeft.Text = Main.LanguageFile[25];
                        Main.ButtonMiddle.Visible = true;
                        Main.ButtonMiddle.Text = Main.LanguageFile[26];
                        Main.ButtonRight.Visible = true;
                        Main.ButtonRight.Text = Main.LanguageFile[27];
                        Main.TextBoxMessageText.Visible = false;
                        Main.ButtonLeftLeft.Visible = false;
                        for (int a = 0; a < Main.TreeView1.Nodes.Count; a ++)
                        {
                            if (Main.TreeView1.Nodes[a].Text.StartsWith(Main.LanguageFile[41]))
                            {
                                Main.TreeView1.SelectedNode = Main.TreeView1.Nodes[a];
                            }
                        }
                        break;
                // View 6 leaves the grid's columns and rows as they were and updates only title,
                // menus, buttons and tree selection. The sort below then runs on whatever columns
                // remain from the previous view.
                case 6:
                        Main.CurrentDataGridView = 6;
                        Main.Text = "SMS Center - " + Main.LanguageFile[54];
                        Main.ToolStripMenuItemPrintSms.Enabled = false;
                        Main.ToolStripMenuItemChangeContact.Enabled = false;
                        Main.ToolStripMenuItemDeleteContact.Enabled = false;
                        Main.ToolStripMenuItemReply.Enabled = false;
                        Main.ToolStripMenuItemDelete.Enabled = false;
                        Main.ToolStripMenuItemTransmit.Enabled = false;
                        Main.ToolStripMenuItemSms2Mail.Enabled = false;
                        Main.ButtonLeft.Visible = false;
                        Main.ButtonMiddle.Visible = false;
                        Main.ButtonRight.Visible = false;
                        Main.TextBoxMessageText.Visible = false;
                        Main.ButtonLeftLeft.Visible = false;
                        for (int a = 0; a < Main.TreeView1.Nodes.Count; a ++)
                        {
                            if (Main.TreeView1.Nodes[a].Text.StartsWith(Main.LanguageFile[54]))
                            {
                                Main.TreeView1.SelectedNode = Main.TreeView1.Nodes[a];
                            }
                        }
                        break;
                // Trash rows are listed when their text in column 0 is set; the number comes from
                // column 2 and the time from column 4.
                case 7:
                        AddToTrace(Main, "DGV Trash");
                        Main.CurrentDataGridView = 7;
                        Main.Text = "SMS Center - " + Main.LanguageFile[52];
                        Main.DataGridView1.Rows.Clear();
                        Main.DataGridView1.Columns.Clear();
                        Main.DataGridView1.AllowUserToResizeRows = false;
                        Main.DataGridView1.AllowUserToAddRows = false;
                        Main.DataGridView1.AllowUserToDeleteRows = false;
                        Main.DataGridView1.MultiSelect = false;
                        Main.DataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

                        
                        Main.DataGridView1.Columns.Add("ColumnTime", Main.LanguageFile[55]);
                        Main.DataGridView1.Columns[0].Width = 115;
                        Main.DataGridView1.Columns[0].ReadOnly = true;
                        Main.DataGridView1.Columns[0].DefaultCellStyle.Format = "dd.MM.yyyy HH:mm:ss";
                        
                        Main.DataGridView1.Columns.Add("ColumnDirection", Main.LanguageFile[58]);
                        Main.DataGridView1.Columns[1].Width = 100;
                        Main.DataGridView1.Columns[1].ReadOnly = true;
                        
                        Main.DataGridView1.Columns.Add("ColumnNumber", Main.LanguageFile[29]);
                        Main.DataGridView1.Columns[2].Width = 100;
                        Main.DataGridView1.Columns[2].ReadOnly = true;
                        
                        Main.DataGridView1.Columns.Add("ColumnText", Main.LanguageFile[33]);
                        Main.DataGridView1.Columns[3].Width = 270;
                        Main.DataGridView1.Columns[3].ReadOnly = true;
                        
                        Main.DataGridView1.Columns.Add("ColumnInvisibleCount", "");
                        Main.DataGridView1.Columns[4].Visible = false;
                        
                        for(int a=0; a < (Main.TrashObjects.Length / 6); a++)
	                    {
                            if (Main.TrashObjects[a, 0] == "")
                            {
                                Main.TrashObjects[a, 0] = null;
                            }
                            if (Main.TrashObjects[a, 0] != null)
                            {
		                        Main.DataGridView1.Rows.Add();
		                        Int32 Row = Main.DataGridView1.RowCount;
                                Main.DataGridView1.Rows[Row - 1].Cells[0].Value = Convert.ToDateTime(Main.TrashObjects[a, 4]);
                                Main.DataGridView1.Rows[Row - 1].Cells[2].Value = ReplaceNumberToName(Main,Main.TrashObjects[a, 2]);
                                // Folder code "2" shows LanguageFile[50], the caption of the sent
                                // view's time column, and "1" shows LanguageFile[40], the received
                                // view's time caption. Any other value leaves the direction cell
                                // blank.
                                if (Main.TrashObjects[a, 5] == Convert.ToString(2))
                                {
                                    Main.DataGridView1.Rows[Row - 1].Cells[1].Value = Main.LanguageFile[50];
                                }
                                else if (Main.TrashObjects[a, 5] == Convert.ToString(1))
                                {
                                    Main.DataGridView1.Rows[Row - 1].Cells[1].Value = Main.LanguageFile[40];
                                }
                                else
                                {
                                    Main.DataGridView1.Rows[Row - 1].Cells[1].Value = "";
                                }
                                Main.DataGridView1.Rows[Row - 1].Cells[3].Value = ReplaceLineFeedToSpace(Main.TrashObjects[a, 0]);
                                Main.DataGridView1.Rows[Row - 1].Cells[4].Value = (a);
	                        }
	                    }

                        Main.TextBoxMessageText.Text = "";
                        if (Main.DataGridView1.Rows.Count >0)
                        {
                            Main.DataGridViewContextMenuStrip.Items.Add(Main.LanguageFile[56]);
                        }
                        Main.DataGridView1.ClearSelection();
                        Main.ToolStripMenuItemPrintSms.Enabled = false;
                        Main.ToolStripMenuItemChangeContact.Enabled = false;
                        Main.ToolStripMenuItemDeleteContact.Enabled = false;
                        Main.ToolStripMenuItemReply.Enabled = false;
                        Main.ToolStripMenuItemDelete.Enabled = false;
                        Main.ToolStripMenuItemTransmit.Enabled = false;
                        Main.ToolStripMenuItemSms2Mail.Enabled = false;
                        Main.ButtonLeft.Visible = false;
                        Main.ButtonMiddle.Visible = true;
                        Main.ButtonMiddle.Text = Main.LanguageFile[56];
                        Main.ButtonRight.Visible = true;
                        Main.ButtonRight.Text = Main.LanguageFile[53];
                        Main.TextBoxMessageText.Visible = true;
                        Main.ButtonLeftLeft.Visible = false;
                        for (int a = 0; a < Main.TreeView1.Nodes.Count; a ++)
                        {
                            if (Main.TreeView1.Nodes[a].Text.StartsWith(Main.LanguageFile[52]))
                            {
                                Main.TreeView1.SelectedNode = Main.TreeView1.Nodes[a];
                            }
                        }
                        break;
            }
            // DgvSortMode has one row per view at index var - 1. Its column 0 is the grid column
            // to sort by, and its column 1 the direction, where 1 means ascending and any other
            // value descending. For view 2 with the row {0, 2}, the received grid is sorted by
            // time, newest first.
            if (Main.DgvSortMode[var-1, 1] == 1)
            {
                Main.DataGridView1.Sort(Main.DataGridView1.Columns[Main.DgvSortMode[var-1, 0]], System.ComponentModel.ListSortDirection.Ascending);
            }
            else
            {
                Main.DataGridView1.Sort(Main.DataGridView1.Columns[Main.DgvSortMode[var-1, 0]], System.ComponentModel.ListSortDirection.Descending);
            }
            Main.InitDataGridView = false;
            Main.DataGridView1.ClearSelection();
        }
        /// <summary>
        /// Opens the compose dialog modally. Once it closes, the method rebuilds whichever view is
        /// current, so the grid reflects any change the dialog made.
        /// </summary>
        public void NewSms(MainForm Main)
        {
            AddToTrace(Main, "New SMS");
            NewSms A = new NewSms(Main);
            // A minimized main window gets a screen-centered dialog; otherwise the dialog is
            // centered on its parent.
            if (Main.WindowState == FormWindowState.Minimized)
            {
                A.StartPosition = FormStartPosition.CenterScreen; 
            }
            else
            {
                A.StartPosition = FormStartPosition.CenterParent; 
            }
            A.ShowDialog();
            LoadDataGridView(Main.CurrentDataGridView, Main);
        }
        /// <summary>
        /// Writes SendObjects to SendObjects.txt in the layout LoadObjects reads. Each row becomes
        /// its five fields, each followed by 'ÿ', prefixed by the row's length in characters as a
        /// 4-character little-endian string. Null fields concatenate as empty text, so an unused
        /// row is written as five bare separators and the file keeps one record per table row. The
        /// whole file is rewritten on each call.
        /// </summary>
        public void BackupSendObjects(MainForm Main)
        {
            string[] Line = new string[Main.SendObjects.Length / 5];
            string Write = "";
            for (int a = 0; a < Main.SendObjects.Length / 5; a ++)
            {
                Line[a] = Main.SendObjects[a, 0] + 'ÿ' + Main.SendObjects[a, 1] + 'ÿ' + Main.SendObjects[a, 2] + 'ÿ' + Main.SendObjects[a, 3] + 'ÿ' + Main.SendObjects[a, 4] + 'ÿ';
            }
            for (int a = 0; a < Main.SendObjects.Length / 5; a ++)
            {
                // The row "Hiÿ2ÿ123ÿSCÿtimeÿ" is 17 characters long, so it is written as the
                // 4-character form of 17 followed by those 17 characters.
                Write = Write + Lib.LongWordToLittleEndianString(Line[a].Length) + Line[a];
            }
            // Encoded with Encoding.Default, the encoding LoadObjects decodes with, so the stored
            // character counts match on reading.
            File.WriteAllBytes(Main.UserDataPath + "\\SendObjects.txt", Encoding.Default.GetBytes(Write));
            AddToTrace(Main, "Backup Send Objects: OK");
        }
        /// <summary>
        /// Same record layout as BackupSendObjects with six fields per row; the sixth is the folder
        /// code the trash view shows as a direction.
        /// </summary>
        public void BackupTrashObjects(MainForm Main)
        {
            string[] Line = new string[Main.TrashObjects.Length / 6];
            string Write = "";
            for (int a = 0; a < Main.TrashObjects.Length / 6; a ++)
            {
                Line[a] = Main.TrashObjects[a, 0] + 'ÿ' + Main.TrashObjects[a, 1] + 'ÿ' + Main.TrashObjects[a, 2] + 'ÿ' + Main.TrashObjects[a, 3] + 'ÿ' + Main.TrashObjects[a, 4] + 'ÿ' + Main.TrashObjects[a, 5] + 'ÿ';
            }
            for (int a = 0; a < Main.TrashObjects.Length / 6; a ++)
            {
                Write = Write + Lib.LongWordToLittleEndianString(Line[a].Length) + Line[a];
            }
            File.WriteAllBytes(Main.UserDataPath + "\\TrashObjects.txt", Encoding.Default.GetBytes(Write));
            AddToTrace(Main, "Backup Trash Objects: OK");
        }
        /// <summary>
        /// Same layout with four fields: time, sender, text and channel number.
        /// </summary>
        public void BackupReceivedObjects(MainForm Main)
        {
            string[] Line = new string[Main.ReceivedObjects.Length / 4];
            string Write = "";
            for (int a = 0; a < Main.ReceivedObjects.Length / 4; a ++)
            {
                Line[a] = Main.ReceivedObjects[a, 0] + 'ÿ' + Main.ReceivedObjects[a, 1] + 'ÿ' + Main.ReceivedObjects[a, 2]  + 'ÿ' + Main.ReceivedObjects[a, 3] + 'ÿ';
            }
            for (int a = 0; a < Main.ReceivedObjects.Length / 4; a ++)
            {
                Write = Write + Lib.LongWordToLittleEndianString(Line[a].Length) + Line[a];
            }
            File.WriteAllBytes(Main.UserDataPath + "\\ReceivedObjects.txt", Encoding.Default.GetBytes(Write));
            AddToTrace(Main, "Backup Received Objects: OK");
        }
        /// <summary>
        /// Same layout with four fields: text, channel, recipient and service center. The send
        /// methods call this after clearing sent rows, so those rows are saved as empty records.
        /// </summary>
        public void BackupOutbox(MainForm Main)
        {
            string[] Line = new string[Main.Outbox.Length / 4];
            string Write = "";
            for (int a = 0; a < Main.Outbox.Length / 4; a ++)
            {
                Line[a] = Main.Outbox[a, 0] + 'ÿ' + Main.Outbox[a, 1] + 'ÿ' + Main.Outbox[a, 2] + 'ÿ' + Main.Outbox[a, 3] + 'ÿ';
            }
            for (int a = 0; a < Main.Outbox.Length / 4; a ++)
            {
                Write = Write + Lib.LongWordToLittleEndianString(Line[a].Length) + Line[a];
            }
            File.WriteAllBytes(Main.UserDataPath + "\\Outbox.txt", Encoding.Default.GetBytes(Write));
            AddToTrace(Main, "Backup Outbox: OK");
        }
        /// <summary>
        /// Same layout with two fields, name and number, written to Contacts.txt.
        /// </summary>
        public void BackupContacts(MainForm Main)
        {
            string[] Line = new string[Main.Contacts.Length / 2];
            string Write = "";
            for (int a = 0; a < Main.Contacts.Length / 2; a ++)
            {
                Line[a] = Main.Contacts[a, 0] + 'ÿ' + Main.Contacts[a, 1] + 'ÿ';
            }
            for (int a = 0; a < Main.Contacts.Length / 2; a ++)
            {
                Write = Write + Lib.LongWordToLittleEndianString(Line[a].Length) + Line[a];
            }
            File.WriteAllBytes(Main.UserDataPath + "\\Contacts.txt", Encoding.Default.GetBytes(Write));
            AddToTrace(Main, "Backup Contacts: OK");
        }
        /// <summary>
        /// Same layout with two fields, recipient and text, written to Drafts.txt.
        /// </summary>
        public void BackupDrafts(MainForm Main)
        {
            string[] Line = new string[Main.Drafts.Length / 2];
            string Write = "";
            for (int a = 0; a < Main.Drafts.Length / 2; a ++)
            {
                Line[a] = Main.Drafts[a, 0] + 'ÿ' + Main.Drafts[a, 1] + 'ÿ';
            }
            for (int a = 0; a < Main.Drafts.Length / 2; a ++)
            {
                Write = Write + Lib.LongWordToLittleEndianString(Line[a].Length) + Line[a];
            }
            File.WriteAllBytes(Main.UserDataPath + "\\Drafts.txt", Encoding.Default.GetBytes(Write));
            AddToTrace(Main, "Backup Drafts: OK");
        }
        /// <summary>
        /// Opens the compose dialog in draft mode. UseAsDraft is set before the dialog is created
        /// and cleared only after the dialog has closed and the view has been rebuilt.
        /// </summary>
        public void NewDraft(MainForm Main)
        {
            AddToTrace(Main, "New Draft");
            Main.UseAsDraft = true;
            NewSms A = new NewSms(Main);
            A.ShowDialog();
            LoadDataGridView(Main.CurrentDataGridView, Main);
            Main.UseAsDraft = false;
        }
        /// <summary>
        /// Sets Main.Recipient from the given number before the compose dialog is created, so the
        /// dialog can pick it up from the form.
        /// </summary>
        public void NewReply(MainForm Main, string Number)
        {
            AddToTrace(Main, "New Reply");
            Main.Recipient = Number;
            NewSms A = new NewSms(Main);
            A.ShowDialog();
            LoadDataGridView(Main.CurrentDataGridView, Main);
        }
        /// <summary>
        /// Same pattern with Main.SmsText, handing an existing message text to the compose dialog.
        /// </summary>
        public void NewTransmit(MainForm Main, string Text)
        {
            AddToTrace(Main, "New Transmit");
            Main.SmsText = Text;
            NewSms A = new NewSms(Main);
            A.ShowDialog();
            LoadDataGridView(Main.CurrentDataGridView, Main);
        }
        /// <summary>
        /// Receives on every channel that is both enabled and receive-enabled, then sends the
        /// outbox rows of every channel that is enabled and send-enabled. The timer is stopped for
        /// the run and the button disabled meanwhile. The progress bar advances once per channel
        /// visited in each pass. In mode 1 one socket on the first port serves all channels; in
        /// mode 2 a socket is opened and closed per receive channel and per outbox row sent.
        /// </summary>
        public void AllSendAndReceive(MainForm Main)
        {
            // Cleared first, so the tone check at the end reflects only this run.
            Main.NewMessageReceived = false;
            AddToTrace(Main, "All Send and Receive");
            // Stopped for the whole run so the timer cannot fire during it; it is started again at
            // the end only when automatic receive is on.
            Main.TimerReceive.Stop();
            Main.ButtonAllSendAndReceive.Enabled = false;
            Main.ProgressBar1.Visible = true;
            // Lets the form repaint the disabled button and the newly shown progress bar before
            // the socket work starts.
            Application.DoEvents();
            Communication Comm = new Communication();
            string SmsCenterInformation = "";
            int SumOfChannels = 0;
            bool Gelesen = true;
            bool ok = false;
            // The progress maximum counts channel passes, not messages, so a channel enabled for
            // both receive and send counts twice. Three receive channels, one of which also sends,
            // give a maximum of 4.
            for (int i = 0; i < Main.AsChannelEnabled.Length; i++)
            {
                if (Main.AsChannelEnabled[i] && Main.ChannelReceive[i])
                {
                    SumOfChannels = SumOfChannels + 1;
                }
                if (Main.AsChannelEnabled[i] && Main.ChannelSend[i])
                {
                    SumOfChannels = SumOfChannels + 1;
                }
            }
            Main.ProgressBar1.Minimum = 0;
            Main.ProgressBar1.Maximum = SumOfChannels;
            Main.ProgressBar1.Value = 0;
            // In mode 1 a single connection on AsChannelIpPorts[0] serves every channel, and ok
            // carries its result into both loops below.
            if (Main.AsSmsServerMode == 1)
            {
                bool t;
                t = Comm.OpenSock(Main.AsIpAddress, Main.AsChannelIpPorts[0], Main, ref SmsCenterInformation);
                ok = t;
                if (t == false)
                {
                MessageBox.Show(SmsCenterInformation, "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            for (int i = 0; i < Main.AsChannelEnabled.Length; i++)
            {
                // Gelesen is reset for each channel so the receive loop runs again after the
                // previous channel was drained.
                Gelesen = true;
                if (Main.AsChannelEnabled[i] && Main.ChannelReceive[i])
                {
                    // In mode 2 each receive channel gets its own connection on its own port after
                    // a 500 ms pause, and ok then reflects this channel's open.
                    if (Main.AsSmsServerMode == 2)
                    {
                        System.Threading.Thread.Sleep(500);
                        bool t;
                        t = Comm.OpenSock(Main.AsIpAddress, Main.AsChannelIpPorts[i], Main, ref SmsCenterInformation);
                        ok = t;
                        if (t == false)
                        {
                            MessageBox.Show(SmsCenterInformation, "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    // ReceiveSms is called until it returns false, draining the channel one
                    // message at a time. With a server mode other than 1 or 2, no open is
                    // attempted and ok stays false, so the channel is skipped while the progress
                    // bar still advances.
                    if (ok)
                    {
                        while (Gelesen)
                        {
                            Gelesen = Comm.ReceiveSms(Main, Convert.ToString(i + 1), ref SmsCenterInformation, false);
                        }
                    }
                    Main.ProgressBar1.Value = Main.ProgressBar1.Value + 1;
                    Application.DoEvents();
                    if (Main.AsSmsServerMode == 2)
                    {
                        Comm.CloseSock(Main);
                    }
                }
            }
            // f is the 0-based channel index, while outbox rows store the 1-based channel number
            // as text, so index 2 matches rows whose column 1 is "3".
            for (int f = 0; f < Main.AsChannelEnabled.Length; f ++)
            {
                if (Main.AsChannelEnabled[f] && Main.ChannelSend[f])
                {
                    for (Int32 i = 0; i < Main.Outbox.Length / 4; i ++)
                    {
                        if (Main.Outbox[i, 0] != null && Main.Outbox[i, 1] == Convert.ToString(f+1))
                        {
                            // In mode 2 a connection is opened and closed around each matching
                            // outbox row, not once per channel.
                            if (Main.AsSmsServerMode == 2)
                            {
                                bool t;
                                t = Comm.OpenSock(Main.AsIpAddress, Main.AsChannelIpPorts[f], Main, ref SmsCenterInformation);
                                ok = t;
                                if (t == false)
                                {
                                    MessageBox.Show(SmsCenterInformation, "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                            if (ok)
                            {
                                if (Comm.SendSms(Main,Main.Outbox[i, 0], Main.Outbox[i, 1], Main.Outbox[i, 2], Main.Outbox[i, 3]))//Text, Channel, Recipient, ServiceCenter
                                {
                                    // A sent row is cleared in all four columns and the outbox
                                    // tree count is lowered by one. A row whose send fails stays
                                    // queued for a later run.
                                    Main.Outbox[i, 0] = null;
                                    Main.Outbox[i, 1] = null;
                                    Main.Outbox[i, 2] = null;
                                    Main.Outbox[i, 3] = null;
                                    OutboxLabelMinusMinus(Main);
                                }
                            }
                            if (Main.AsSmsServerMode == 2)
                            {
                                Comm.CloseSock(Main);
                            }
                        }
                    }
                    Main.ProgressBar1.Value = Main.ProgressBar1.Value + 1;
                    Application.DoEvents();
                }
            }
            if (Main.AsSmsServerMode == 1)
            {
                Comm.CloseSock(Main);
            }
            Main.ProgressBar1.Visible = false;
            // Saving the outbox persists the cleared rows, so sent messages are not loaded again
            // at the next start.
            BackupOutbox(Main);
            Main.ButtonAllSendAndReceive.Enabled = true;
            // Switches the grid to the received view, whichever view was current before the run.
            LoadDataGridView(2, Main);
            if (Main.NewMessageReceived)
            {
                Main.PlayNewMessageTone();
            }
            if (Main.AutomaticReceive > 0) //> Start AutomaticReceive--Timer
            {
                Main.TimerReceive.Start();
            }
        }
        /// <summary>
        /// Lowers the "(n)" count in the outbox node's caption by one, parsing the number between
        /// the first "(" and the first ")". "Outbox (3)" becomes "Outbox (2)", and a count of 1
        /// restores the plain LanguageFile[5] caption. A caption that does not end in ")" is left
        /// as it is.
        /// </summary>
        private void OutboxLabelMinusMinus(MainForm Main)
        {
            if (Main.TreeView1.Nodes[2].Text.EndsWith(")"))
            {
                Int32 a = Main.TreeView1.Nodes[2].Text.IndexOf("(");
                Int32 b = Main.TreeView1.Nodes[2].Text.IndexOf( ")");
                // For "Outbox (3)", a = 7 and b = 9, so the Substring starts at 8 with length 9 -
                // 7 - 1 = 1 and yields "3".
                Int32 n = Convert.ToInt32(Main.TreeView1.Nodes[2].Text.Substring(a + 1, b - a - 1));
                if (n > 1)
                {
                    Main.TreeView1.Nodes[2].Text = Main.TreeView1.Nodes[2].Text.Substring(0, a + 1) + Convert.ToString(n = n - 1) + ")";
                }
                else
                {
                    Main.TreeView1.Nodes[2].Text = Main.LanguageFile[5];
                }
            }
        }
        /// <summary>
        /// Receives all waiting messages on one channel, given as a 1-based number, and reports the
        /// outcome in a message box. Mode 1 connects on the first port, mode 2 on
        /// AsChannelIpPorts[Channel - 1]. Any other mode attempts no connection and goes straight
        /// to the receive loop. A failed open shows the information text, restarts the timer if
        /// automatic receive is on, and returns.
        /// </summary>
        public void SingleChannelReceive(MainForm Main, Int32 Channel)
        {
            AddToTrace(Main, "Single Channel " + Convert.ToString(Channel) + " Receive");
            Main.TimerReceive.Stop();
            Main.NewMessageReceived = false;
            Application.DoEvents();
            Communication Comm = new Communication();
            string SmsCenterInformation = "";
            if (Main.AsSmsServerMode == 1)
            {
                if (Comm.OpenSock(Main.AsIpAddress, Main.AsChannelIpPorts[0], Main, ref SmsCenterInformation) == false)
                {
                    MessageBox.Show(SmsCenterInformation, "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    if (Main.AutomaticReceive > 0) //> Start AutomaticReceive--Timer
                    {
                        Main.TimerReceive.Start();
                    }
                    return;
                }
            }
            else if (Main.AsSmsServerMode == 2)
            {
                if (Comm.OpenSock(Main.AsIpAddress, Main.AsChannelIpPorts[Channel - 1], Main, ref SmsCenterInformation) == false)
                {
                    MessageBox.Show(SmsCenterInformation, "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    if (Main.AutomaticReceive > 0) //> Start AutomaticReceive--Timer
                    {
                        Main.TimerReceive.Start();
                    }
                    return;
                }
            }
            bool Gelesen = true;
            // Counts the ReceiveSms calls that returned true; the final call, which returns false
            // and ends the loop, is not counted.
            int NumberOfSms = 0;
            while (Gelesen)
            {
                if ((Gelesen = Comm.ReceiveSms(Main, Convert.ToString(Channel), ref SmsCenterInformation, false)))
                {
                    NumberOfSms = NumberOfSms + 1;
                }
            }
            // One message shows LanguageFile[62]. Several show the count before LanguageFile[63],
            // e.g. "3 " followed by that text. None shows whatever text SmsCenterInformation holds
            // at this point.
            if (NumberOfSms == 1)
            {
                MessageBox.Show(Main.LanguageFile[62], "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (NumberOfSms > 1)
            {
                MessageBox.Show(Convert.ToString(NumberOfSms) + " " + Main.LanguageFile[63] , "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
            MessageBox.Show(SmsCenterInformation, "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            Application.DoEvents();
            Comm.CloseSock(Main);
            // Shows the received view after the connection is closed, then plays the tone only if
            // NewMessageReceived was set during this run.
            LoadDataGridView(2, Main);
            if (Main.NewMessageReceived)
            {
                Main.PlayNewMessageTone();
            }
            if (Main.AutomaticReceive > 0) //> Start AutomaticReceive--Timer
            {
                Main.TimerReceive.Start();
            }
        }
        /// <summary>
        /// Sends every outbox row queued for one 1-based channel over one connection. Mode 1
        /// connects on the first port, and any other mode on AsChannelIpPorts[Channel - 1]. Sent
        /// rows are cleared and the outbox saved. The success message appears only when no send
        /// failed, including when nothing was queued for the channel.
        /// </summary>
        public void SingleChannelSend(MainForm Main, Int32 Channel)  
        {
            AddToTrace(Main, "Single Channel " + Convert.ToString(Channel) + " Send");
            Application.DoEvents();
            Main.TimerReceive.Stop();
            Communication Comm = new Communication();
            string SmsCenterInformation = "";
            bool Sent = true;
            if (Main.AsSmsServerMode == 1)
            {
                if (Comm.OpenSock(Main.AsIpAddress, Main.AsChannelIpPorts[0], Main, ref SmsCenterInformation) == false)
                {
                    MessageBox.Show(SmsCenterInformation, "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    if (Main.AutomaticReceive > 0) //> Start AutomaticReceive--Timer
                    {
                        Main.TimerReceive.Start();
                    }
                    return;
                }
            }
            else
            {
                if (Comm.OpenSock(Main.AsIpAddress, Main.AsChannelIpPorts[Channel - 1], Main, ref SmsCenterInformation) == false)
                {
                    MessageBox.Show(SmsCenterInformation, "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    if (Main.AutomaticReceive > 0) //> Start AutomaticReceive--Timer
                    {
                        Main.TimerReceive.Start();
                    }
                    return;
                }
            }
            // Rows match when their text is set and their channel column equals the channel number
            // as text, so Channel 4 matches rows holding "4".
            for (int i = 0; i < Main.Outbox.Length / 4; i ++)
            {
                if (Main.Outbox[i, 0] != null && Main.Outbox[i, 1] == Convert.ToString(Channel))
                {
                    if (Comm.SendSms(Main,Main.Outbox[i, 0], Main.Outbox[i, 1], Main.Outbox[i, 2], Main.Outbox[i, 3]))//Text, Channel, Recipient, ServiceCenter
                    {
                        Main.Outbox[i, 0] = null;
                        Main.Outbox[i, 1] = null;
                        Main.Outbox[i, 2] = null;
                        Main.Outbox[i, 3] = null;
                        OutboxLabelMinusMinus(Main);
                    }
                    else
                    {
                        Sent = false;
                    }
                }
            }
            Comm.CloseSock(Main);
            BackupOutbox(Main);
            if (Sent)
            {
                MessageBox.Show(Main.LanguageFile[65], "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // Shows the outbox view afterwards, where any rows that failed to send are still
            // listed.
            LoadDataGridView(3, Main);
            if (Main.AutomaticReceive > 0) //> Start AutomaticReceive--Timer
            {
                Main.TimerReceive.Start();
            }
        }
        /// <summary>
        /// Sends the queued outbox rows of every channel that is enabled and send-enabled,
        /// advancing the progress bar once per such channel. Sent holds the latest connection
        /// result: in mode 1 the single open on the first port, in mode 2 the open made for each
        /// row. With any other mode Sent stays false and nothing is sent. No summary message is
        /// shown; the outbox view is rebuilt at the end.
        /// </summary>
        public void AllSend(MainForm Main)
        {
            AddToTrace(Main, "All Channel Send");
            Application.DoEvents();
            Main.TimerReceive.Stop();
            Communication Comm = new Communication();
            int AmountOfEnabledChannel = 0;
            string SmsCenterInformation = "";
            bool Sent = false;
            for (int i = 0; i < Main.AsChannelEnabled.Length; i++)
            {
                if (Main.AsChannelEnabled[i] && Main.ChannelSend[i])
                {
                    AmountOfEnabledChannel = AmountOfEnabledChannel + 1;
                }
            }
            Main.ProgressBar1.Visible = true;
            Main.ProgressBar1.Minimum = 0;
            Main.ProgressBar1.Maximum = AmountOfEnabledChannel;
            Main.ProgressBar1.Value = 0;
            if (Main.AsSmsServerMode == 1)
            {
                bool t;
                t = Comm.OpenSock(Main.AsIpAddress, Main.AsChannelIpPorts[0], Main, ref SmsCenterInformation);
                Sent = t;
                if (t == false)
                {
                    MessageBox.Show(SmsCenterInformation, "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            for (int Channel = 0; Channel < Main.AsChannelEnabled.Length; Channel ++)
            {
                if (Main.AsChannelEnabled[Channel] && Main.ChannelSend[Channel])
                {
                    for (Int32 i = 0; i < Main.Outbox.Length / 4; i ++)
                    {
                        if (Main.Outbox[i, 0] != null && Main.Outbox[i, 1] == Convert.ToString(Channel + 1))
                        {
                            if (Main.AsSmsServerMode == 2)
                            {
                                bool t;
                                t = Comm.OpenSock(Main.AsIpAddress, Main.AsChannelIpPorts[Channel], Main, ref SmsCenterInformation);
                                Sent = t;
                                if (t == false)
                                {
                                    MessageBox.Show(SmsCenterInformation, "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                            if (Sent)
                            {
                                if (Comm.SendSms(Main, Main.Outbox[i, 0], Main.Outbox[i, 1], Main.Outbox[i, 2], Main.Outbox[i, 3]))//Text, Channel, Recipient, ServiceCenter
                                {
                                    Main.Outbox[i, 0] = null;
                                    Main.Outbox[i, 1] = null;
                                    Main.Outbox[i, 2] = null;
                                    Main.Outbox[i, 3] = null;
                                    OutboxLabelMinusMinus(Main);
                                }
                            }
                            if (Main.AsSmsServerMode == 2)
                            {
                                Comm.CloseSock(Main);
                            }
                        }
                    }
                    Main.ProgressBar1.Value = Main.ProgressBar1.Value + 1;
                    Application.DoEvents();
                }
            }
            if(Main.AsSmsServerMode == 1)
            {
                Comm.CloseSock(Main);
            }
            Main.ProgressBar1.Visible = false;
            BackupOutbox(Main);
            LoadDataGridView(3,Main);
            if (Main.AutomaticReceive > 0) //> Start AutomaticReceive--Timer
            {
                Main.TimerReceive.Start();
            }
        }
        /// <summary>
        /// Receives on every enabled, receive-enabled channel. Automatic marks a timer-driven run:
        /// it suppresses the error message boxes and is passed on to ReceiveSms. For automatic runs
        /// only, the tray display is then switched between its connection and no-connection forms.
        /// The current view is reloaded without changing which folder is shown.
        /// </summary>
        public void AllReceive(MainForm Main, bool Automatic)
        {
            AddToTrace(Main, "All Channel Receive");
            Main.ProgressBar1.Visible = true;
            Main.TimerReceive.Stop();
            Main.NewMessageReceived = false;
            Application.DoEvents();
            Communication Comm = new Communication();
            string SmsCenterInformation = "";
            int SumOfChannels = 0;
            bool Opened = false;
            // Becomes true as soon as any channel in this run cannot be connected, and later
            // successful channels do not reset it.
            bool LastTimeNotOpened = false;
            for (int i = 0; i < Main.AsChannelEnabled.Length; i++)
            {
                if (Main.AsChannelEnabled[i] && Main.ChannelReceive[i])
                {
                    SumOfChannels = SumOfChannels + 1;
                }
            }
            Main.ProgressBar1.Minimum = 0;
            Main.ProgressBar1.Maximum = SumOfChannels;
            Main.ProgressBar1.Value = 0;
            if (Main.AsSmsServerMode == 1)
            {
                // In mode 1 this one open result stands for every channel, so a failed open marks
                // each receive channel as not opened below.
                if ((Opened = Comm.OpenSock(Main.AsIpAddress, Main.AsChannelIpPorts[0], Main, ref SmsCenterInformation)) == false && Automatic == false)
                {
                    MessageBox.Show(SmsCenterInformation, "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            for (int Channel = 0; Channel < Main.AsChannelEnabled.Length; Channel ++)
            {
                if (Main.AsChannelEnabled[Channel] && Main.ChannelReceive[Channel])
                {
                    if (Main.AsSmsServerMode == 2)
                    {
                        if ((Opened = Comm.OpenSock(Main.AsIpAddress, Main.AsChannelIpPorts[Channel], Main, ref SmsCenterInformation)) == false && Automatic == false)
                        {
                            MessageBox.Show(SmsCenterInformation, "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    // The while below has an empty body: it calls ReceiveSms for this 1-based
                    // channel until it returns false.
                    if(Opened)
                    {
                        while (Comm.ReceiveSms(Main, Convert.ToString(Channel + 1), ref SmsCenterInformation, Automatic)) ;
                    }
                    else
                    {
                        LastTimeNotOpened = true;
                    }
                    Main.ProgressBar1.Value = Main.ProgressBar1.Value + 1;
                    Application.DoEvents();
                    if (Main.AsSmsServerMode == 2)
                    {
                        Comm.CloseSock(Main);
                    }
                }
            }
            if (Main.AsSmsServerMode == 1)
            {
                Comm.CloseSock(Main);
            }
            // The tray calls fire only on a change. The no-connection display is shown unless
            // TrayIcon is already 2 or 3, and the connection display is restored only when
            // TrayIcon is 2 or 3. Manual runs, with Automatic false, leave the tray alone.
            if (Automatic && LastTimeNotOpened != false)
            {
                if (Main.TrayIcon != 2 && Main.TrayIcon != 3)
                {
                    Main.ShowNoConnectionInSystemTray();
                }
            }
            else if (Automatic && !LastTimeNotOpened)
            {
                if (Main.TrayIcon == 3 || Main.TrayIcon == 2)
                {
                    Main.ShowConnectionInSystemTray();
                }
            }
            Main.ProgressBar1.Visible = false;
            // Reloads the current view rather than switching to received messages, so a
            // timer-driven run does not change the folder on screen.
            LoadDataGridView(Main.CurrentDataGridView, Main);
            if (Main.NewMessageReceived)
            {
                Main.PlayNewMessageTone();
            }
            if (Main.AutomaticReceive > 0) //> Start AutomaticReceive--Timer
            {
                Main.TimerReceive.Start();
            }
        }
        /// <summary>
        /// Opens the contact dialog after clearing ContactNumber and ContactName, the form fields
        /// it reads, so it starts empty. No grid is rebuilt here afterwards.
        /// </summary>
        public void NewContact(MainForm Main)
        {
            AddToTrace(Main, "new Contact");
            Main.ContactNumber = "";
            Main.ContactName = "";
            Contact A = new Contact(Main);
            A.ShowDialog();
        }
        /// <summary>
        /// Same dialog with the given name and number pre-set through ContactName and
        /// ContactNumber.
        /// </summary>
        public void ChangeContact(MainForm Main, string Name, string Number)
        {
            AddToTrace(Main, "Change Contact");
            Main.ContactNumber = Number;
            Main.ContactName = Name;
            Contact A = new Contact(Main);
            A.ShowDialog();
        }
        /// <summary>
        /// Normalizes a number to "+" form. A leading InternationalPrefix is replaced by "+", and
        /// a leading NationalPrefix is replaced by "+" and CountryCode. For example, "0171…" with
        /// a national prefix of "0" and country code "49" gives "+49171…".
        /// </summary>
        public string ConvertToInternationalNumber(string Number, MainForm Main)
        {
            string a = "";
            // Checked in this order, which matters when one prefix starts with the other. With
            // international prefix "00" and national prefix "0", "0049…" is matched as
            // international and gives "+49…", not "+" + CountryCode + "049…".
            if (Number.StartsWith("+"))
            {
                a = Number;
            }
            else if (Number.StartsWith(Main.InternationalPrefix))
            {
                a = "+" + Number.Substring(Main.InternationalPrefix.Length);
            }
            else if (Number.StartsWith(Main.NationalPrefix))
            {
                a = "+" + Main.CountryCode + Number.Substring(Main.NationalPrefix.Length);
            }
            else
            {
                // Numbers matching neither prefix are returned unchanged.
                a = Number;
            }
            return a;
        }
        /// <summary>
        /// Turns a channel name into a 1-based channel number as text. An exact match among the
        /// first AmountOfEnabledChannel names wins. For any other name, the next send-capable
        /// channel after LastChannel is picked in round-robin order and stored in LastChannel,
        /// which SaveConfiguration persists under tag 240.
        /// </summary>
        public string ConvertChannelNameToChannelNumber(string ChannelName, MainForm Main)
        {
            Int32 z;
            for (z = 0; z < Main.AmountOfEnabledChannel; z ++)
            {
                if (ChannelName == Main.ASChannelName[z])
                {
                    return Convert.ToString(z + 1);
                }
            }
            bool f = false;
            // With AmountOfEnabledChannel 4, indexes 0, 1 and 3 enabled and send-enabled, and
            // LastChannel 1, the scan from 2 skips 2, picks 3 and returns "4". The next call scans
            // from 4, finds nothing, wraps to index 0 below and returns "1".
            for (int x = Main.LastChannel + 1; x < Main.AmountOfEnabledChannel; x ++)
            {
                if (Main.AsChannelEnabled[x] && Main.ChannelSend[x])
                {
                    Main.LastChannel = x;
                    f = true;
                    break;
                }
            }
            // If no channel below AmountOfEnabledChannel qualifies in either scan, LastChannel
            // keeps its value and that channel number is returned anyway.
            if (f == false)
            {
                for (int x = 0; x < Main.AmountOfEnabledChannel; x ++)
                {
                    if (Main.AsChannelEnabled[x] && Main.ChannelSend[x])
                    {
                        Main.LastChannel = x;
                        break;
                    }
                }
            }
            return Convert.ToString(Main.LastChannel + 1);
        }
        /// <summary>
        /// Maps a 1-based channel number given as text to its configured name. Values 1 to 30
        /// return ASChannelName[value - 1], and any other number returns "". A null string converts
        /// to 0 and also gives "", while non-numeric text makes Convert.ToInt32 throw.
        /// </summary>
        public string ConvertChannelNumberToChannelName(string Number, MainForm Main)
        {
            Int32 z = Convert.ToInt32(Number);
            switch (z)
            {
                case 1:
                    return Main.ASChannelName[z-1];
                case 2:
                    return Main.ASChannelName[z-1];
                case 3:
                    return Main.ASChannelName[z-1];
                case 4:
                    return Main.ASChannelName[z-1];
                case 5:
                    return Main.ASChannelName[z-1];
                case 6:
                    return Main.ASChannelName[z-1];
                case 7:
                    return Main.ASChannelName[z-1];
                case 8:
                    return Main.ASChannelName[z-1];
                case 9:
                    return Main.ASChannelName[z-1];
                case 10:
                    return Main.ASChannelName[z-1];
                case 11:
                    return Main.ASChannelName[z-1];
                case 12:
                    return Main.ASChannelName[z-1];
                case 13:
                    return Main.ASChannelName[z-1];
                case 14:
                    return Main.ASChannelName[z-1];
                case 15:
                    return Main.ASChannelName[z-1];
                case 16:
                    return Main.ASChannelName[z-1];
                case 17:
                    return Main.ASChannelName[z-1];
                case 18:
                    return Main.ASChannelName[z-1];
                case 19:
                    return Main.ASChannelName[z-1];
                case 20:
                    return Main.ASChannelName[z-1];
                case 21:
                    return Main.ASChannelName[z-1];
                case 22:
                    return Main.ASChannelName[z-1];
                case 23:
                    return Main.ASChannelName[z-1];
                case 24:
                    return Main.ASChannelName[z-1];
                case 25:
                    return Main.ASChannelName[z-1];
                case 26:
                    return Main.ASChannelName[z-1];
                case 27:
                    return Main.ASChannelName[z-1];
                case 28:
                    return Main.ASChannelName[z-1];
                case 29:
                    return Main.ASChannelName[z-1];
                case 30:
                    return Main.ASChannelName[z-1];
            }
            return "";
        }
        /// <summary>
        /// Stores a sent message in the first SendObjects row whose text is null or "", then saves
        /// the whole table. Fields land as text, channel, number, service center and time, the
        /// order the sent view and BackupSendObjects rely on. When no row is free the message is
        /// not stored, though the file is still rewritten.
        /// </summary>
        public void FillInSendObjects(MainForm Main, string Time, string SmsText, string Channel, string Number, string ServiceCenter)
        {
            Number = DeleteSpaceAndSemicolonFromNumber(Number);
            for (int a = 0; a < Main.SendObjects.Length / 5; a ++)
            {
                if (Main.SendObjects[a, 0] == "" | Main.SendObjects[a, 0] == null)
                {
                    Main.SendObjects[a, 0] = SmsText;
                    Main.SendObjects[a, 1] = Channel;
                    Main.SendObjects[a, 2] = Number;
                    Main.SendObjects[a, 3] = ServiceCenter;
                    Main.SendObjects[a, 4] = Time;    
                    AddToTrace(Main, "Fill in Send Objects - Line " + Convert.ToString(a));
                    break;
                }
            }
            BackupSendObjects(Main);
        }
        /// <summary>
        /// Moves a message into the trash table, in the same field order plus the OldFolder code as
        /// text in column 5. The free-row scan stops ten rows short of the end, so with 200 rows
        /// only indexes 0 to 189 are searched.
        /// </summary>
        public void FillInTrashObjects(MainForm Main, string Time, string SmsText, string Channel, string Number, string ServiceCenter, Int32 OldFolder)
        {
            Number = DeleteSpaceAndSemicolonFromNumber(Number);
            for (int a = 0; a < Main.TrashObjects.Length / 6 - 10; a ++)
            {
                if (Main.TrashObjects[a, 0] == "" | Main.TrashObjects[a, 0] == null)
                {
                    Main.TrashObjects[a, 0] = SmsText;
                    Main.TrashObjects[a, 1] = Channel;
                    Main.TrashObjects[a, 2] = Number;
                    Main.TrashObjects[a, 3] = ServiceCenter;
                    Main.TrashObjects[a, 4] = Time;
                    Main.TrashObjects[a, 5] = Convert.ToString(OldFolder);
                    AddToTrace(Main, "Fill in Trash Objects - Line " + Convert.ToString(a));
                    break;
                }
            }
            BackupTrashObjects(Main);
        }
        /// <summary>
        /// Stores an incoming message and updates the received node's count. As with the trash, the
        /// last ten rows are left out of the free-row search. A caption "Inbox (4)" becomes "Inbox
        /// (5)", and a caption without a count becomes LanguageFile[3] + " (1)". The tray shows a
        /// new-message notice only while the window is minimized.
        /// </summary>
        public void FillInReceivedObjects(MainForm Main, string Time, string From, string Text, string Channel)
        {
            From = DeleteSpaceAndSemicolonFromNumber(From);
            for (int a = 0; a < Main.ReceivedObjects.Length / 4 - 10; a++)
            {
                if (Main.ReceivedObjects[a, 0] == "" | Main.ReceivedObjects[a, 0] == null)
                {
                    Main.ReceivedObjects[a, 0] = Time;
                    Main.ReceivedObjects[a, 1] = From;
                    Main.ReceivedObjects[a, 2] = Text;
                    Main.ReceivedObjects[a, 3] = Channel;
                    AddToTrace(Main, "Fill in Received Objects - Line " + Convert.ToString(a));
                    break;
                }
            }
            if (Main.TreeView1.Nodes[1].Text.EndsWith(")"))
            {
                Int32 a = Main.TreeView1.Nodes[1].Text.IndexOf("(");
                Int32 b = Main.TreeView1.Nodes[1].Text.IndexOf(")");
                Int32 n = Convert.ToInt32(Main.TreeView1.Nodes[1].Text.Substring(a + 1, b - a - 1));
                Main.TreeView1.Nodes[1].Text = Main.TreeView1.Nodes[1].Text.Substring(0, a + 1) + Convert.ToString(n = n + 1) + ")";
            }
            else
            {
                Main.TreeView1.Nodes[1].Text = Main.LanguageFile[3] + " (1)";
            }
            BackupReceivedObjects(Main);
            if (Main.WindowState == FormWindowState.Minimized)
            {
                Main.ShowNewMessageInSystemTray();
            }
        }
        /// <summary>
        /// Queues a message in the first free outbox row and raises the outbox node's count in the
        /// way FillInReceivedObjects raises the received count. The recipient is stripped of spaces
        /// and a trailing ';' and stored in international form, so "0171 123", with national prefix
        /// "0" and country code "49", is queued as "+49171123".
        /// </summary>
        public void FillInOutbox(MainForm Main, string Text, string Via, string Recipient, string ServiceCenter)
        {
            Recipient = DeleteSpaceAndSemicolonFromNumber(Recipient);
            for (int a = 0; a < Main.Outbox.Length / 4; a ++)
            {
                if (Main.Outbox[a, 0] == "" | Main.Outbox[a, 0] == null)
                {
                    Main.Outbox[a, 0] = Text;
                    Main.Outbox[a, 1] = Via;
                    Main.Outbox[a, 2] = ConvertToInternationalNumber(Recipient, Main);
                    Main.Outbox[a, 3] = ServiceCenter;
                    AddToTrace(Main, "Fill in Outbox - Line " + Convert.ToString(a));
                    break;
                }
            }
            if (Main.TreeView1.Nodes[2].Text.EndsWith(")"))
            {
                Int32 a = Main.TreeView1.Nodes[2].Text.IndexOf("(");
                Int32 b = Main.TreeView1.Nodes[2].Text.IndexOf(")");
                Int32 n = Convert.ToInt32(Main.TreeView1.Nodes[2].Text.Substring(a + 1, b - a - 1));
                Main.TreeView1.Nodes[2].Text = Main.TreeView1.Nodes[2].Text.Substring(0, a + 1) + Convert.ToString(n = n + 1) + ")";
            }
            else
            {
                Main.TreeView1.Nodes[2].Text = Main.LanguageFile[5] + " (1)";
            }
            BackupOutbox(Main);
        }
        /// <summary>
        /// Saves a draft. The first pass turns rows whose recipient and text are both "" into
        /// nulls, since LoadObjects reads unused rows back as "". The second pass takes the first
        /// row with a null recipient. A draft with an empty recipient but some text keeps "" and is
        /// not reused as free.
        /// </summary>
        public void FillInDrafts(MainForm Main, string Recipient, string Text)
        {
            Recipient = DeleteSpaceAndSemicolonFromNumber(Recipient);
            for (int a = 0; a < Main.Drafts.Length / 2; a ++)
            {
                if (Main.Drafts[a, 0] == "" & Main.Drafts[a, 1] == "")
                {
                    Main.Drafts[a, 0] = null;
                    Main.Drafts[a, 1] = null;
                }
            }
            for (int a = 0; a < Main.Drafts.Length / 2; a ++) 
            {
                if (Main.Drafts[a, 0] == null )
                {
                    Main.Drafts[a, 0] = Recipient;
                    Main.Drafts[a, 1] = Text;
                    AddToTrace(Main, "Fill in Drafts - Line " + Convert.ToString(a));
                    break;
                }
            }
            BackupDrafts(Main);
        }
        /// <summary>
        /// Adds a contact unless the name already exists. A duplicate returns false and changes
        /// nothing; names are compared exactly, so "Home" and "home" differ. The first row whose
        /// name is null or "" takes the entry and the table is saved. True is returned once the
        /// name is new, whether or not a free row was found.
        /// </summary>
        public bool FillInContacts(MainForm Main, string Name, string Number)
        {
            for (int a = 0; a < Main.Contacts.Length / 2; a ++)
            {
                if (Main.Contacts[a, 0] == Name)
                {
                    return false;
                }
            }
            // "" is turned into null first because LoadObjects reads unused rows back as "".
            for (int a = 0; a < Main.Contacts.Length / 2; a ++)
            {
                if (Main.Contacts[a, 0] == "")
                {
                    Main.Contacts[a, 0] = null;
                }
                if (Main.Contacts[a, 0] == null)
                {
                    Main.Contacts[a, 0] = Name;
                    Main.Contacts[a, 1] = Number;
                    AddToTrace(Main, "Fill in Contacts - Line " + Convert.ToString(a));
                    break;
                }
            }
            BackupContacts(Main);
            return true;
        }
        /// <summary>
        /// Closes the application after the modal Stop dialog, writing the stop line to the trace
        /// just before Application.Exit.
        /// </summary>
        public void ShutProgram(MainForm Main)
        {
            Stop A = new Stop(Main);
            A.ShowDialog();
            AddToTrace(Main, "***** Stop Program *****");
            System.Windows.Forms.Application.Exit();
        }
        /// <summary>
        /// Variant for the form's closing event. With queued outbox rows the user is asked to
        /// confirm; No cancels the close through e.Cancel and returns. Otherwise the close goes on
        /// through the Stop dialog and Application.Exit. The receive timer is stopped at the start
        /// either way.
        /// </summary>
        public void ShutProgram(MainForm Main, ref FormClosingEventArgs e)
        {
            Main.TimerReceive.Stop();
            DialogResult Result = DialogResult.Yes;
            //> Check if outbox is empty
            bool OutboxNotEmpty = false;
            // Any row with text counts as queued; the scan stops at the first one.
            for (int a = 0; a < Main.Outbox.Length / 4; a ++)
            {
                if (Main.Outbox[a, 0] != null)
                {
                    OutboxNotEmpty = true;
                    break;
                }
            }
            if (OutboxNotEmpty)
            {
                Result = MessageBox.Show(Main.LanguageFile[66] + "\r\n\r\n" + Main.LanguageFile[67], "SMS Center", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (Result == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
            }
            e.Cancel = false;
            Stop A = new Stop(Main);
            A.ShowDialog();
            AddToTrace(Main, "***** Stop Program *****");
            System.Windows.Forms.Application.Exit();
        }
        /// <summary>
        /// Replaces each line feed with a space so multi-line text fits in one grid cell or trace
        /// line: "a", line feed, "b" becomes "a b". Carriage returns are kept, so a carriage return
        /// and line feed pair becomes a carriage return and a space; AddToTrace removes carriage
        /// returns before calling this.
        /// </summary>
        public string ReplaceLineFeedToSpace(string Text)
        {
            Int32 a = 1;
            while (true)
            {
                a = Text.IndexOf('\n');
                if (a >= 0)
                {
                    Text = Text.Substring(0, a) + " " + Text.Substring(a + 1);
                }
                else
                {
                    break;
                }
            }
            return Text;
        }
        /// <summary>
        /// Inserts a carriage return before each line feed for the multi-line message text box. x
        /// is where the next search starts and moves past each inserted pair. For a, LF, b, LF, c,
        /// the first LF at 1 gives a, CR, LF, b, LF, c with x = 3. The next LF is at offset 1 from
        /// 3, so the insert lands at 4 and x = 6. An existing CR LF gains a second CR.
        /// </summary>
        public string ReplaceLineFeedToCarriageReturnLineFeed(string Text)
        {
            Int32 a = 0;
            Int32 x = 0;
            while (true)
            {
                a = Text.Substring(x).IndexOf('\n');
                if (a >= 0)
                {
                    Text = Text.Substring(0, x + a) + '\r' + Text.Substring(x + a);
                    x = x + a + 2;
                }
                else
                {
                    break;
                }
            }
            return Text;
        }
        /// <summary>
        /// Removes every carriage return from the string passed by reference, searching again from
        /// the start after each removal.
        /// </summary>
        public void DeleteCarriageReturn(ref string SmsText)
        {
            Int32 a = 1;
            while (true)
            {
                a = SmsText.IndexOf('\r');
                if (a >= 0)
                {
                    SmsText = SmsText.Substring(0, a) + SmsText.Substring(a + 1);
                }
                else
                {
                    return;
                }
            }
        }
        /// <summary>
        /// Shows a contact's name instead of a number when both normalize to the same international
        /// form, so "+49171123" matches a contact saved as "0171 123" with national prefix "0" and
        /// country code "49". The first matching contact wins. With no match, the number comes back
        /// with its spaces and a trailing ';' removed.
        /// </summary>
        public string ReplaceNumberToName(MainForm Main, string Number)
        {
            Number = DeleteSpaceAndSemicolonFromNumber(Number);
            for (int a = 0; a < Main.Contacts.Length / 2; a ++)
            {
                if (Main.Contacts[a, 1] != null && ConvertToInternationalNumber(Number, Main) == ConvertToInternationalNumber(DeleteSpaceAndSemicolonFromNumber(Main.Contacts[a, 1]), Main))
                {
                    return Main.Contacts[a, 0];
                }
            }
            return Number;
        }
        /// <summary>
        /// Removes every space and one trailing ';', so "0171 12 3;" becomes "0171123". Only a
        /// single ';' at the end is dropped, and a null Number throws on IndexOf.
        /// </summary>
        public string DeleteSpaceAndSemicolonFromNumber(string Number)
        {
            Int32 a = 0;
            while ((a = Number.IndexOf(" ")) >= 0)
            {
                Number = Number.Substring(0, a) + Number.Substring(a + 1);
            }
            if (Number.EndsWith(";"))
            {
                Number = Number.Substring(0, Number.Length - 1);
            }
            return Number;
        }
        /// <summary>
        /// Maps text byte by byte. The string is encoded with Encoding.Default, each byte listed in
        /// the switch is replaced by its paired value, every other byte is kept, and the bytes are
        /// decoded back into SmsText. Most pairs mirror ConvertUcs2ToGsmAlphabet; for example 1
        /// becomes 163 here, and 163 becomes 1 there.
        /// </summary>
        public void ConvertGsmAlphabetToUcs2(ref string SmsText)
        {
            byte[] u = Encoding.Default.GetBytes(SmsText);
            for (int a = 0; a < u.Length; a++)
            {
                switch (u[a])
                {
                    case 1:
                        u[a] = 163;
                        break;
                    case 2:
                        u[a] = 36;
                        break;
                    case 3:
                        u[a] = 165;
                        break;
                    case 4:
                        u[a] = 232;
                        break;
                    case 5:
                        u[a] = 233;
                        break;
                    case 6:
                        u[a] = 249;
                        break;
                    case 7:
                        u[a] = 236;
                        break;
                    case 8:
                        u[a] = 242;
                        break;
                    case 9:
                        u[a] = 199;
                        break;
                    case 11:
                        u[a] = 216;
                        break;
                    case 12:
                        u[a] = 248;
                        break;
                    case 14:
                        u[a] = 197;
                        break;
                    case 15:
                        u[a] = 229;
                        break;
                    case 17:
                        u[a] = 95;
                        break;
                    case 28:
                        u[a] = 198;
                        break;
                    case 29:
                        u[a] = 230;
                        break;
                    case 30:
                        u[a] = 223;
                        break;
                    case 31:
                        u[a] = 201;
                        break;
                    case 91:
                        u[a] = 196;
                        break;
                    case 92:
                        u[a] = 214;
                        break;
                    case 93:
                        u[a] = 209;
                        break;
                    case 94:
                        u[a] = 220;
                        break;
                    case 95:
                        u[a] = 167;
                        break;
                    case 123:
                        u[a] = 228;
                        break;
                    case 124:
                        u[a] = 246;
                        break;
                    case 125:
                        u[a] = 241;
                        break;
                    case 126:
                        u[a] = 252;
                        break;
                    case 127:
                        u[a] = 224;
                        break;
                    case 96:
                        u[a] = 191;
                        break;
                    default:
                        u[a] = u[a];
                        break;
                }
            }
            SmsText = Encoding.Default.GetString(u);
        }
        /// <summary>
        /// Reverse byte mapping with one difference: only listed values are kept or remapped, and
        /// any byte missing from the switch becomes 32. Bytes 10, 13, 32 to 63 except 36, 65 to 90
        /// and 97 to 122 are listed with themselves and pass unchanged. 36 maps to 2, 164 to 36 and
        /// 161 to 64.
        /// </summary>
        public void ConvertUcs2ToGsmAlphabet(ref string SmsText)
        {
            byte[] u = Encoding.Default.GetBytes(SmsText);
            for (int a = 0; a < u.Length; a++)
            {
                switch (u[a])
                {
                    case 163:
                        u[a] = 1;
                        break;
                    case 36:
                        u[a] = 2;
                        break;
                    case 165:
                        u[a] = 3;
                        break;
                    case 232:
                        u[a] = 4;
                        break;
                    case 233:
                        u[a] = 5;
                        break;
                    case 249:
                        u[a] = 6;
                        break;
                    case 236:
                        u[a] = 7;
                        break;
                    case 242:
                        u[a] = 8;
                        break;
                    case 199:
                        u[a] = 9;
                        break;
                    case 10:
                        u[a] = 10;
                        break;
                    case 216:
                        u[a] = 11;
                        break;
                    case 248:
                        u[a] = 12;
                        break;
                    case 13:
                        u[a] = 13;
                        break;
                    case 197:
                        u[a] = 14;
                        break;
                    case 229:
                        u[a] = 15;
                        break;
                    case 95:
                        u[a] = 17;
                        break;
                    case 198:
                        u[a] = 28;
                        break;
                    case 230:
                        u[a] = 29;
                        break;
                    case 223:
                        u[a] = 30;
                        break;
                    case 201:
                        u[a] = 31;
                        break;
                    case 32:
                        u[a] = 32;
                        break;
                    case 33:
                        u[a] = 33;
                        break;
                    case 34:
                        u[a] = 34;
                        break;
                    case 35:
                        u[a] = 35;
                        break;
                    case 164:
                        u[a] = 36;
                        break;
                    case 37:
                        u[a] = 37;
                        break;
                    case 38:
                        u[a] = 38;
                        break;
                    case 39:
                        u[a] = 39;
                        break;
                    case 40:
                        u[a] = 40;
                        break;
                    case 41:
                        u[a] = 41;
                        break;
                    case 42:
                        u[a] = 42;
                        break;
                    case 43:
                        u[a] = 43;
                        break;
                    case 44:
                        u[a] = 44;
                        break;
                    case 45:
                        u[a] = 45;
                        break;
                    case 46:
                        u[a] = 46;
                        break;
                    case 47:
                        u[a] = 47;
                        break;
                    case 48:
                        u[a] = 48;
                        break;
                    case 49:
                        u[a] = 49;
                        break;
                    case 50:
                        u[a] = 50;
                        break;
                    case 51:
                        u[a] = 51;
                        break;
                    case 52:
                        u[a] = 52;
                        break;
                    case 53:
                        u[a] = 53;
                        break;
                    case 54:
                        u[a] = 54;
                        break;
                    case 55:
                        u[a] = 55;
                        break;
                    case 56:
                        u[a] = 56;
                        break;
                    case 57:
                        u[a] = 57;
                        break;
                    case 58:
                        u[a] = 58;
                        break;
                    case 59:
                        u[a] = 59;
                        break;
                    case 60:
                        u[a] = 60;
                        break;
                    case 61:
                        u[a] = 61;
                        break;
                    case 62:
                        u[a] = 62;
                        break;
                    case 63:
                        u[a] = 63;
                        break;
                    case 161:
                        u[a] = 64;
                        break;
                    case 65:
                        u[a] = 65;
                        break;
                    case 66:
                        u[a] = 66;
                        break;
                    case 67:
                        u[a] = 67;
                        break;
                    case 68:
                        u[a] = 68;
                        break;
                    case 69:
                        u[a] = 69;
                        break;
                    case 70:
                        u[a] = 70;
                        break;
                    case 71:
                        u[a] = 71;
                        break;
                    case 72:
                        u[a] = 72;
                        break;
                    case 73:
                        u[a] = 73;
                        break;
                    case 74:
                        u[a] = 74;
                        break;
                    case 75:
                        u[a] = 75;
                        break;
                    case 76:
                        u[a] = 76;
                        break;
                    case 77:
                        u[a] = 77;
                        break;
                    case 78:
                        u[a] = 78;
                        break;
                    case 79:
                        u[a] = 79;
                        break;
                    case 80:
                        u[a] = 80;
                        break;
                    case 81:
                        u[a] = 81;
                        break;
                    case 82:
                        u[a] = 82;
                        break;
                    case 83:
                        u[a] = 83;
                        break;
                    case 84:
                        u[a] = 84;
                        break;
                    case 85:
                        u[a] = 85;
                        break;
                    case 86:
                        u[a] = 86;
                        break;
                    case 87:
                        u[a] = 87;
                        break;
                    case 88:
                        u[a] = 88;
                        break;
                    case 89:
                        u[a] = 89;
                        break;
                    case 90:
                        u[a] = 90;
                        break;
                    case 196:
                        u[a] = 91;
                        break;
                    case 214:
                        u[a] = 92;
                        break;
                    case 209:
                        u[a] = 93;
                        break;
                    case 220:
                        u[a] = 94;
                        break;
                    case 167:
                        u[a] = 95;
                        break;
                    case 191:
                        u[a] = 96;
                        break;
                    case 97:
                        u[a] = 97;
                        break;
                    case 98:
                        u[a] = 98;
                        break;
                    case 99:
                        u[a] = 99;
                        break;
                    case 100:
                        u[a] = 100;
                        break;
                    case 101:
                        u[a] = 101;
                        break;
                    case 102:
                        u[a] = 102;
                        break;
                    case 103:
                        u[a] = 103;
                        break;
                    case 104:
                        u[a] = 104;
                        break;
                    case 105:
                        u[a] = 105;
                        break;
                    case 106:
                        u[a] = 106;
                        break;
                    case 107:
                        u[a] = 107;
                        break;
                    case 108:
                        u[a] = 108;
                        break;
                    case 109:
                        u[a] = 109;
                        break;
                    case 110:
                        u[a] = 110;
                        break;
                    case 111:
                        u[a] = 111;
                        break;
                    case 112:
                        u[a] = 112;
                        break;
                    case 113:
                        u[a] = 113;
                        break;
                    case 114:
                        u[a] = 114;
                        break;
                    case 115:
                        u[a] = 115;
                        break;
                    case 116:
                        u[a] = 116;
                        break;
                    case 117:
                        u[a] = 117;
                        break;
                    case 118:
                        u[a] = 118;
                        break;
                    case 119:
                        u[a] = 119;
                        break;
                    case 120:
                        u[a] = 120;
                        break;
                    case 121:
                        u[a] = 121;
                        break;
                    case 122:
                        u[a] = 122;
                        break;
                    case 228:
                        u[a] = 123;
                        break;
                    case 246:
                        u[a] = 124;
                        break;
                    case 241:
                        u[a] = 125;
                        break;
                    case 252:
                        u[a] = 126;
                        break;
                    case 224:
                        u[a] = 127;
                        break;
                    // Unlisted bytes land here, so for example 64 and 200 both come out as 32.
                    default:
                        u[a] = 32;
                        break;
                }
            }
            SmsText = Encoding.Default.GetString(u);
        }
        /// <summary>
        /// Copies the full text of the selected row into the message text box. The hidden index
        /// column is 5 for sent, 4 for trash and received, 3 for outbox and 2 for drafts. It gives
        /// the table row, whose text column is converted to CR LF line breaks. A selected row must
        /// exist, since SelectedRows[0] is read. For contacts and view 6 nothing changes.
        /// </summary>
        public void ShowSelectedDgvRowInTextbox(MainForm Main)
        {
            if (Main.CurrentDataGridView == 4)
            {
                int a = Convert.ToInt32(Main.DataGridView1.SelectedRows[0].Cells[5].Value);
                Main.TextBoxMessageText.Text = ReplaceLineFeedToCarriageReturnLineFeed(Main.SendObjects[a,0]);
            }
            else if (Main.CurrentDataGridView == 7)
            {
                int a = Convert.ToInt32(Main.DataGridView1.SelectedRows[0].Cells[4].Value);
                Main.TextBoxMessageText.Text = ReplaceLineFeedToCarriageReturnLineFeed(Main.TrashObjects[a,0]);
            }
            else if (Main.CurrentDataGridView == 3)
            {
                int a = Convert.ToInt32(Main.DataGridView1.SelectedRows[0].Cells[3].Value);
                Main.TextBoxMessageText.Text = ReplaceLineFeedToCarriageReturnLineFeed(Main.Outbox[a,0]);
            }
            else if (Main.CurrentDataGridView == 2)
            {
                int a = Convert.ToInt32(Main.DataGridView1.SelectedRows[0].Cells[4].Value);
                Main.TextBoxMessageText.Text = ReplaceLineFeedToCarriageReturnLineFeed(Main.ReceivedObjects[a,2]);
            }
            else if (Main.CurrentDataGridView == 1)
            {
                int a = Convert.ToInt32(Main.DataGridView1.SelectedRows[0].Cells[2].Value);
                Main.TextBoxMessageText.Text = ReplaceLineFeedToCarriageReturnLineFeed(Main.Drafts[a,1]);
            }
        }
        /// <summary>
        /// Looks for the first channel that is enabled and has receive or send switched on,
        /// connects for it, and asks its status through RequestStatus. It returns the SmsError flag
        /// that call sets. If no connection opens, the user is asked whether to retry: Yes repeats
        /// the search and No ends the loop. CloseSock runs at the end in either case.
        /// </summary>
        internal bool CheckDongle(MainForm Main)
        {
            AddToTrace(Main, "Check Dongle");
            Communication Comm = new Communication();
            string TextInfo = "";
            string SmsCenterInformation = "";
            Int32 Channel = 1;
            bool SmsError = false;
            bool Open = false;
            bool AskForChannel = false;
            DialogResult Result = DialogResult.Yes;
            while (!AskForChannel)
            {
                Application.DoEvents();
                for (int a = 0; a < 30; a ++)
                {
                    // The non-short-circuit | binds tighter than &&, so this reads
                    // AsChannelEnabled[a] && (ChannelReceive[a] | ChannelSend[a]).
                    if (Main.AsChannelEnabled[a] && Main.ChannelReceive[a] | Main.ChannelSend[a])
                    {
                        // Only the first qualifying channel is tried in each round because of the
                        // break; mode 1 uses the shared first port and mode 2 the channel's own
                        // port.
                        if (Main.AsSmsServerMode == 1)
                        {
                            Open = Comm.OpenSock(Main.AsIpAddress, Main.AsChannelIpPorts[0], Main, ref SmsCenterInformation);
                            Channel = a + 1;
                            AskForChannel = Open;
                            break;
                        }
                        else if (Main.AsSmsServerMode == 2)
                        {
                            Open = Comm.OpenSock(Main.AsIpAddress, Main.AsChannelIpPorts[a], Main, ref SmsCenterInformation);
                            Channel = a + 1;
                            AskForChannel = Open;
                            break;
                        }
                    }
                }
                // Open stays false when no channel qualifies or the mode is neither 1 nor 2, which
                // also leads to the retry question.
                if (Open)
                {
                    Comm.RequestStatus(Main, Channel, ref TextInfo, true, ref SmsError, ref SmsCenterInformation);
                }
                else
                {
                    Result = MessageBox.Show(Main.LanguageFile[115] + "\r\n\r\n" + Main.LanguageFile[116], "SMS Center", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                }
                Application.DoEvents();
                // Result starts as Yes and changes only through the question, so after a
                // successful open the loop ends through AskForChannel alone.
                if (Result == DialogResult.No)
                {
                    AskForChannel = true;
                }
            }
            Comm.CloseSock(Main);
            return SmsError;
        }
        /// <summary>
        /// Clamps a window position so the form fits the given screen size. Overflow past the right
        /// or bottom edge moves the form back by the excess. Negative values are then raised to 0,
        /// so a form larger than the screen sits at the top-left. With ScreenHeight 768, form
        /// height 600 and Y_Position 300, the bottom edge at 900 exceeds 768, and Y_Position
        /// becomes 168.
        /// </summary>
        internal void XY(MainForm Main, ref int X_Position, ref int Y_Position, int ScreenHeight, int Screenwidth)
        {
            if (Y_Position + Main.Height > ScreenHeight)
            {
                Y_Position = ScreenHeight - Main.Height;
            }
            if (X_Position + Main.Width > Screenwidth)
            {
                X_Position = Screenwidth - Main.Width;
            }
            if (X_Position < 0)
            {
                X_Position = 0;
            }
            if (Y_Position < 0)
            {
                Y_Position = 0;
            }
        }
        /// <summary>
        /// Appends one time-stamped line to Trace.txt. Carriage returns are removed and line feeds
        /// become spaces first, so each entry stays on a single line and InitTrace's 500-line limit
        /// counts entries. Nothing is written while the file is missing, which is the case before
        /// InitTrace has run for a new folder.
        /// </summary>
        public void AddToTrace(MainForm Main, string Entry)
        {
            DeleteCarriageReturn(ref Entry);
            Entry = ReplaceLineFeedToSpace(Entry);
            if (File.Exists(Main.UserDataPath + "\\Trace.txt"))
            {
                DateTime x = DateTime.Now;
                // Built from separate format calls into the pattern dd.MM.yyyy HH:mm:ss:fff, with
                // a colon rather than a dot before the milliseconds.
                string Zeit = x.ToString("dd") + "." + x.ToString("MM") + "." + x.ToString("yyyy") + " " + x.ToString("HH") + ":" + x.ToString("mm") + ":" + x.ToString("ss") + ":" + x.ToString("fff");
                StreamWriter Str;
                // The file is opened in append mode and closed for every entry, so no handle stays
                // open between calls.
                Str = new StreamWriter(Main.UserDataPath + "\\Trace.txt", true, Encoding.Default);
                Str.WriteLine(Zeit + ": " + Entry);
                Str.Close();
            }
        }
        /// <summary>
        /// Writes the loaded configuration to the trace as one line, with channel flags as
        /// 30-character strings of 0 and 1 and ports separated by commas. Channel names are not
        /// included.
        /// </summary>
        public void AddConfigToTrace(MainForm Main)
        {
            string AsChannelEnabled = "";
            string AsChannelIpPort = "";
            string ChannelReceive = "";
            string ChannelSend = "";
            for (int a = 0; a < 30; a++)
            {
                if (Main.AsChannelEnabled[a])
                {
                    AsChannelEnabled = AsChannelEnabled + "1";
                }
                else
                {
                    AsChannelEnabled = AsChannelEnabled + "0";
                }
                AsChannelIpPort = AsChannelIpPort + Main.AsChannelIpPorts[a] + ",";
                if (Main.ChannelReceive[a])
                {
                    ChannelReceive = ChannelReceive + "1";
                }
                else
                {
                    ChannelReceive = ChannelReceive + "0";
                }
                if (Main.ChannelSend[a])
                {
                    ChannelSend = ChannelSend + "1";
                }
                else
                {
                    ChannelSend = ChannelSend + "0";
                }
            }
            string ConfigurationTrace = "Configuration: "
            + "Country Code: " + Main.CountryCode +
            " / National Prefix: " + Main.NationalPrefix +
            " / International Prefix: " + Main.InternationalPrefix +
            " / AS55X Servermode: " + Main.AsSmsServerMode +
            " / AS55X IP Add: " + Main.AsIpAddress +
            " / AS55X IP Port: " + AsChannelIpPort +
            " / Automatic Receive Interval: " + Main.AutomaticReceive +
            " / Manually Sent: " + Main.ManuallySend +
            " / Enabled Channel: " + AsChannelEnabled +
            " / Channel Receive: " + ChannelReceive +
            " / Channel Send: " + ChannelSend +
            " / Last Send Channel: " + Main.LastChannel +
            " / Minimize to Tray: " + Main.MinimizeToSystemTray +
            " / Sound: " + Main.PlayTone +
            " / X Pos: " + Main.X_Position +
            " / Y Pos: " + Main.Y_Position;
            AddToTrace(Main, ConfigurationTrace);

        }
        /// <summary>
        /// Opens a new mail through the system's mailto handler. An empty recipient, subject or
        /// body is replaced by one space so that every part of the link is present.
        /// </summary>
        public void NewEMail(MainForm Main, string Mailto, string Subject, string Body)
        {
            AddToTrace(Main, "SMS 2 Mail");
            if (Mailto.Length < 1)
            {
                Mailto = " ";
            }
            if (Body.Length < 1)
            {
                Body = " ";
            }
            if (Subject.Length < 1)
            {
                Subject = " ";
            }
            // The callers pass subject and body already in link form (%20, %0a), so they are not
            // escaped again. The address is inserted as given.
            string Url = "mailto:" + Mailto + "?subject=" + Subject + "&body=" + Body;
            // Mono cannot shell-execute a URL; on Unix the link is handed to xdg-open.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start("xdg-open", "\"" + Url + "\"");
            else
                Process.Start(Url);
        }
    }
}
