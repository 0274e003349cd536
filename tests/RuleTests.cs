/*
 * Pins down the behaviour the job tests rely on, mostly by calling Library and Methodes directly,
 * with a TestHost where main form state is needed. The store test writes everything with one host,
 * copies its data folder into a second host through Prepare, and compares what the second host
 * reads back. The language test writes its own file and points ProgramPath at it.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace SMSCenter.Tests
{
    // The rules the jobs rest on: Library, the record files and SMS_Center.ini, the language file,
    // numbers, channels, the GSM alphabet, the trace
    public class RuleTests
    {
        [Fact]
        public void LittleEndianFormsKeepOneCharacterPerByte()
        {
            Library Lib = new Library();
            // 150 is one of the code points that Windows-1252 does not keep as a char
            foreach (int Value in new[] { 0, 150, 252, 255, 256, 65535, 70000, 123456789 })
            {
                // Each value must fit in four characters that the system code page writes as four
                // bytes, and must read back unchanged, including values above 65535.
                string Long = Lib.LongWordToLittleEndianString(Value);
                Assert.Equal(4, Encoding.Default.GetByteCount(Long));
                Assert.Equal((uint)Value, Lib.LittleEndianStringToLongWord(Long));
            }
            Assert.Equal(2, Encoding.Default.GetByteCount(Lib.WordToLittleEndianString(150)));
            Assert.Equal(150, Lib.LittleEndianStringToWord(Lib.WordToLittleEndianString(150)));
            // Low byte first: 12345 is 0x3039, giving 0x39, 0x30 and two zero bytes.
            Assert.Equal(new byte[] { 0x39, 0x30, 0, 0 }, Encoding.Default.GetBytes(Lib.LongWordToLittleEndianString(12345)));
        }

        [Theory]
        [InlineData("1.2.3.4", true)]
        [InlineData("255.255.255.0", true)]
        [InlineData("1.2.3", false)]
        [InlineData("1.2.3.256", false)]
        [InlineData("1.2.a.4", false)]
        [InlineData("1..3.4", false)]
        public void AddressRule(string Address, bool Valid)
        {
            // Valid addresses have four dot-separated parts of digits from 0 to 255; a missing,
            // empty, lettered or too large part fails.
            Assert.Equal(Valid, new Library().StringIsValidIPAddress(Address));
        }

        [Theory]
        [InlineData("23", true, true)]
        [InlineData("65535", true, true)]
        [InlineData("0", true, false)]
        [InlineData("70000", true, false)]
        [InlineData("abc", false, false)]
        [InlineData("", false, false)]
        [InlineData("-5", false, false)]
        public void PortRules(string Port, bool Number, bool Valid)
        {
            Library Lib = new Library();
            // Only digits make a number string, so the empty string and -5 fail; a valid port is a
            // number from 1 to 65535, which rules out 0 and 70000.
            Assert.Equal(Number, Lib.CheckIfStringIsNumberString(Port));
            Assert.Equal(Valid, Lib.StringIsValidIPPort(Port));
        }

        [Fact]
        public void StoresAndConfigurationAreReadBackIntact()
        {
            // A 150-character text must come back whole from the sent store.
            string Long = new string('x', 150);
            string DataPath;
            using (TestHost Host = new TestHost())
            {
                MainForm Main = Host.Main;
                Methodes Method = Main.Method;
                DataPath = Host.DataPath;
                Method.FillInSendObjects(Main, "02.02.2026 09:00:00", Long, "1", "+4930111", "SC");
                Method.FillInReceivedObjects(Main, "03.02.2026 10:00:00", "+4917100002", "Grüße ä", "2");
                Method.FillInOutbox(Main, "Später", "2", "0302", "");
                Method.FillInTrashObjects(Main, "04.02.2026 10:00:00", "Weg", "1", "+4930", "", 2);
                Method.FillInDrafts(Main, "0303", "Entwurf");
                Method.FillInContacts(Main, "Jürgen", "0304");
                Main.ASChannelName[1] = "Büro";
                Main.AsChannelIpPorts[1] = 4711;
                Main.ChannelSend[1] = false;
                Main.AutomaticReceive = 7;
                Main.ManuallySend = true;
                Method.SaveConfiguration(Main);
            }
            // Prepare copies the first host's files into the new folder, so the second host starts
            // from them.
            using (TestHost Host = new TestHost(Prepare: Folder =>
            {
                foreach (string Name in Directory.GetFiles(DataPath))
                    File.Copy(Name, Path.Combine(Folder, Path.GetFileName(Name)), true);
            }))
            {
                MainForm Main = Host.Main;
                Assert.Equal(new[] { Long, "1", "+4930111", "SC", "02.02.2026 09:00:00" }, Enumerable.Range(0, 5).Select(i => Main.SendObjects[0, i]));
                Assert.Equal("Grüße ä", Main.ReceivedObjects[0, 2]);
                // The outbox number typed as 0302 comes back in international form.
                Assert.Equal(new[] { "Später", "2", "+49302" }, Enumerable.Range(0, 3).Select(i => Main.Outbox[0, i]));
                Assert.Equal(new[] { "Weg", "2" }, new[] { Main.TrashObjects[0, 0], Main.TrashObjects[0, 5] });
                Assert.Equal("Entwurf", Main.Drafts[0, 1]);
                Assert.Equal("Jürgen", Main.Contacts[0, 0]);
                Assert.Equal("Büro", Main.ASChannelName[1]);
                Assert.Equal(4711, Main.AsChannelIpPorts[1]);
                Assert.False(Main.ChannelSend[1]);
                Assert.Equal(7, Main.AutomaticReceive);
                Assert.True(Main.ManuallySend);
                // The Outbox node shows the count of the one reloaded message.
                Assert.Equal("Outbox (1)", Main.TreeView1.Nodes[2].Text);
            }
        }

        [Fact]
        public void LanguageFileColumnsLengthsAndGaps()
        {
            using (TestHost Host = new TestHost())
            {
                MainForm Main = Host.Main;
                string Folder = Path.Combine(Host.DataPath, "lang");
                Directory.CreateDirectory(Folder);
                // Each line holds an id, a length, then one text per language, separated by
                // semicolons; the asserts below show how short and broken lines are read.
                File.WriteAllLines(Path.Combine(Folder, "Language.txt"), new[]
                {
                    "000;10;Eins;Zwei;Drei;",
                    "001;05;Langer Text;Kurz;;",
                    "002",
                    "003;20;Nur eins;",
                }, Encoding.Default);
                Main.LanguageFile[2] = "alt";
                Main.ProgramPath = Folder;
                Main.Method.LoadLanguageFile(2, Main);
                Assert.Equal(new[] { "Zwei", "Kurz", "alt", "-/-" }, Main.LanguageFile.Take(4));
                Main.Method.LoadLanguageFile(1, Main);
                // The length field 05 cuts the language 1 text to five characters.
                Assert.Equal("Lange", Main.LanguageFile[1]);
                Assert.Equal(new[] { "Eins", "Zwei", "Drei", "-" }, Main.AvailableLanguages.Take(4));
            }
        }

        [Fact]
        public void NumbersBecomeInternationalAndNamesStandForThem()
        {
            using (TestHost Host = new TestHost())
            {
                MainForm Main = Host.Main;
                Methodes Method = Main.Method;
                // With country code 49, a leading 0 becomes +49 and the international prefix 00
                // becomes +; numbers that already start with + or have no leading 0 stay as they
                // are.
                Assert.Equal("+491711", Method.ConvertToInternationalNumber("01711", Main));
                Assert.Equal("+431711", Method.ConvertToInternationalNumber("00431711", Main));
                Assert.Equal("+4930", Method.ConvertToInternationalNumber("+4930", Main));
                Assert.Equal("112", Method.ConvertToInternationalNumber("112", Main));
                // Spaces go and the trailing semicolon is dropped, while the semicolon between
                // numbers stays.
                Assert.Equal("01711;0302", Method.DeleteSpaceAndSemicolonFromNumber(" 0171 1;0302;"));
                Main.InternationalPrefix = "011";
                // The prefix is read from InternationalPrefix, so 011 is also replaced by +; it is
                // set back to 00 afterwards.
                Assert.Equal("+4930", Method.ConvertToInternationalNumber("0114930", Main));
                Main.InternationalPrefix = "00";

                Method.FillInContacts(Main, "Anna", "0171 1;");
                // The stored contact number with space and semicolon still matches its
                // international form; a number with no contact comes back unchanged.
                Assert.Equal("Anna", Method.ReplaceNumberToName(Main, "+491711"));
                Assert.Equal("+491712", Method.ReplaceNumberToName(Main, "+491712"));
            }
        }

        [Fact]
        public void AutomaticChannelGoesRoundRobinOverSendChannels()
        {
            using (TestHost Host = new TestHost())
            {
                MainForm Main = Host.Main;
                Main.AsChannelEnabled[2] = true;
                Main.AmountOfEnabledChannel = 3;
                Main.ChannelSend[1] = false;
                string Automatic = "< automatic >";
                // With channel 2 not allowed to send, the automatic choice alternates between
                // channels 3 and 1, starting at 3, while a channel named directly is returned even
                // though it cannot send.
                Assert.Equal(new[] { "3", "1", "3", "1" }, Enumerable.Range(0, 4).Select(i => Main.Method.ConvertChannelNameToChannelNumber(Automatic, Main)));
                Assert.Equal("2", Main.Method.ConvertChannelNameToChannelNumber("Channel 2", Main));
            }
        }

        [Fact]
        public void GsmAlphabetBothWays()
        {
            Methodes Method = new Methodes();
            string Text = "Grüße äöü ÄÖÜ é $ _ §";
            string Gsm = Text;
            Method.ConvertUcs2ToGsmAlphabet(ref Gsm);
            // The third and fourth characters become the two single bytes listed, and converting
            // back restores the whole text.
            Assert.Equal(new byte[] { 126, 30 }, Encoding.Default.GetBytes(Gsm).Skip(2).Take(2));
            Method.ConvertGsmAlphabetToUcs2(ref Gsm);
            Assert.Equal(Text, Gsm);
        }

        [Fact]
        public void WindowPositionIsKeptOnTheScreen()
        {
            using (TestHost Host = new TestHost())
            {
                MainForm Main = Host.Main;
                int X = 5000, Y = -20;
                // With width 1280 the form is moved so its right edge meets the screen edge, X =
                // 1280 - Width, and Y = -20 is raised to 0.
                Main.Method.XY(Main, ref X, ref Y, 1024, 1280);
                Assert.Equal(new[] { 1280 - Main.Width, 0 }, new[] { X, Y });
            }
        }

        [Fact]
        public void NewSmsRefusesLettersAndCutsTooLongText()
        {
            using (TestHost Host = new TestHost(true))
            {
                MainForm Main = Host.Main;
                string Cut = null, Left = null;
                bool SendWithoutRecipient = true;
                Host.OnDialog<NewSms>(d =>
                {
                    TextBox Text = TestHost.Get<TextBox>(d, "TextBoxSmsText");
                    TextBox Recipient = TestHost.Get<TextBox>(d, "TextBoxRecipient");
                    Recipient.Text = "0171a";
                    // Text past 160 characters is cut, so 170 x's keep 160 and the counter shows 0
                    // of 160 left.
                    Text.Text = new string('x', 170);
                    Cut = Text.Text;
                    Left = TestHost.Get<Label>(d, "LabelLength").Text;
                    // Send follows both fields
                    Recipient.Text = "";
                    SendWithoutRecipient = TestHost.Get<Button>(d, "ButtonSendSms").Enabled;
                    Recipient.Text = "0171a";
                    // A recipient with a letter is refused with one box, and nothing goes into the
                    // outbox.
                    TestHost.Click(d, "ButtonSendSms");
                    TestHost.Click(d, "ButtonCancel");
                });
                Host.Run(() => Main.Method.NewSms(Main));
                Assert.Equal(new string('x', 160), Cut);
                Assert.Equal("0/160", Left);
                Assert.False(SendWithoutRecipient);
                Assert.Equal(new[] { "The recipient may hold only digits, + and semicolons." }, Host.Boxes);
                Assert.Null(Main.Outbox[0, 0]);
            }
        }
    }
}
