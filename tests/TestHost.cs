using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace SMSCenter.Tests
{
    /// <summary>
    /// Starts the real MainForm the way Main does, against a user data folder of its own
    /// (XDG_DATA_HOME), with SMS_Center.ini pointing the gateway at 127.0.0.1:Port (by default a
    /// closed port). Inside Run,
    /// every modal box is recorded and answered, and a dialog of a type given to OnDialog is
    /// handed to its action (which fills it and clicks).
    /// </summary>
    public sealed class TestHost : IDisposable
    {
        public readonly MainForm Main;
        public readonly string DataPath;
        public readonly List<string> Boxes = new List<string>();
        public DialogResult Answer = DialogResult.OK;
        public string FileName;
        readonly Dictionary<Type, Action<Form>> Dialogs = new Dictionary<Type, Action<Form>>();
        readonly HashSet<Form> Handled = new HashSet<Form>();

        public TestHost(bool Dongle = false, int Port = 1, Action<string> Prepare = null)
        {
            string Home = Path.Combine(Path.GetTempPath(), "smsc-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Home);
            DataPath = Path.Combine(Home, "WelviTo GmbH", "SMS Center");
            Directory.CreateDirectory(DataPath);
            WriteIni(DataPath, Port);
            if (Prepare != null)
                Prepare(DataPath);
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            Main = new MainForm();
            // The licence dialog talks to the gateway: a test goes behind the check itself.
            Main.TimerLicense.Stop();
            Main.TimerReceive.Stop();
            Main.Dongle = Dongle;
        }

        // SMS_Center.ini with the gateway at 127.0.0.1 and every channel port set to Port
        public static void WriteIni(string Folder, int Port)
        {
            Library Lib = new Library();
            string Ports = string.Concat(Enumerable.Repeat(Port + "\0", 30));
            string Ini = Lib.WordToLittleEndianString(249) + Lib.LongWordToLittleEndianString(9) + "127.0.0.1"
                       + Lib.WordToLittleEndianString(246) + Lib.LongWordToLittleEndianString(Ports.Length) + Ports;
            System.IO.File.WriteAllBytes(Path.Combine(Folder, "SMS_Center.ini"), Encoding.Default.GetBytes(Ini));
        }

        public string File(string Name)
        {
            return Path.Combine(DataPath, Name);
        }

        public void OnDialog<T>(Action<T> Act) where T : Form
        {
            Dialogs[typeof(T)] = f => Act((T)f);
        }

        /// <summary>Runs Act while modal boxes are answered and registered dialogs handled.</summary>
        public void Run(Action Act)
        {
            Timer Closer = new Timer { Interval = 50 };
            Closer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f == Main || !f.Visible || !Handled.Add(f))
                        continue;
                    FieldInfo Text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (Text != null)
                    {
                        Boxes.Add((string)Text.GetValue(f));
                        f.DialogResult = Answer;
                    }
                    else if (f.GetType().Name == "DialogForm")
                    {
                        // Mono's file and print dialogs: the name typed in, then OK
                        CommonDialog Owner = Get<CommonDialog>(f, "owner");
                        if (Owner is FileDialog)
                            Get<ComboBox>(Owner, "fileNameComboBox").Text = FileName;
                        Button Accept = Owner is FileDialog ? Get<Button>(Owner, "openSaveButton") : Get<Button>(Owner, "accept_button");
                        f.BeginInvoke(new Action(() => Accept.PerformClick()));
                    }
                    else if (Dialogs.ContainsKey(f.GetType()))
                    {
                        // Posted, so that boxes the dialog opens are answered by later ticks
                        Form Dialog = f;
                        f.BeginInvoke(new Action(() => Dialogs[Dialog.GetType()](Dialog)));
                    }
                }
            };
            Closer.Start();
            try { Act(); }
            finally { Closer.Stop(); Closer.Dispose(); }
        }

        // Private members of the program's forms, as a user reaches them through the controls
        public static T Get<T>(object Owner, string Name)
        {
            for (Type Class = Owner.GetType(); ; Class = Class.BaseType)
            {
                FieldInfo Field = Class.GetField(Name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (Field != null)
                    return (T)Field.GetValue(Owner);
            }
        }

        public static object Call(object Owner, string Name, params object[] Args)
        {
            return Owner.GetType().GetMethod(Name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(Owner, Args);
        }

        public static void Click(object Owner, string Name)
        {
            Button Clicked = Get<Button>(Owner, Name);
            // a dialog that is not shown takes the click through its handler
            if (Clicked.FindForm().Visible)
                Clicked.PerformClick();
            else
                Call(Clicked, "OnClick", EventArgs.Empty);
        }

        // A click on the tree node with this text
        public void Open(string Node)
        {
            TreeNode Clicked = Main.TreeView1.Nodes.Cast<TreeNode>().First(n => n.Text.StartsWith(Node));
            Call(Main, "TreeViewGeneral_NodeMouseClick", Main.TreeView1, new TreeNodeMouseClickEventArgs(Clicked, MouseButtons.Left, 1, 0, 0));
        }

        // Selects a row of the grid as a click does
        public void Select(int Row)
        {
            Main.DataGridView1.CurrentCell = Main.DataGridView1.Rows[Row].Cells[0];
            Main.DataGridView1.Rows[Row].Selected = true;
        }

        // A click on the button, menu item or context-menu item, by its handler
        public void Handler(string Name)
        {
            Run(() => Call(Main, Name, null, EventArgs.Empty));
        }

        public void ContextMenu(string Item)
        {
            ToolStripItem Clicked = Main.DataGridViewContextMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Text == Item);
            Run(() => Call(Main, "DataGridViewContextMenuStrip_ItemClicked", Main.DataGridViewContextMenuStrip, new ToolStripItemClickedEventArgs(Clicked)));
        }

        public void Dispose()
        {
            Main.Dispose();
        }
    }
}
