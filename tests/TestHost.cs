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
    /// (XDG_DATA_HOME), with SMS_Center.ini pointing the gateway at 127.0.0.1. Modal boxes opened
    /// inside Answer are read and closed with the given result.
    /// </summary>
    public sealed class TestHost : IDisposable
    {
        public readonly MainForm Main;
        public readonly string DataPath;
        public readonly List<string> Boxes = new List<string>();

        public TestHost(bool Dongle = false, int Port = 23, Action<string> Prepare = null)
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

        /// <summary>Runs Act; every modal box it opens is recorded and answered with Result.</summary>
        public void Answer(DialogResult Result, Action Act)
        {
            Timer Closer = new Timer { Interval = 100 };
            Closer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f == Main || !f.Modal)
                        continue;
                    FieldInfo Text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    Boxes.Add(Text != null ? (string)Text.GetValue(f) : f.Text);
                    f.DialogResult = Result;
                }
            };
            Closer.Start();
            try { Act(); }
            finally { Closer.Stop(); Closer.Dispose(); }
        }

        public void Dispose()
        {
            Main.Dispose();
        }
    }
}
