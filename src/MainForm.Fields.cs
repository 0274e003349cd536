/*
 * Holds the state of the main window that dialogs and helper classes share through their MainForm
 * reference: the language table, the gateway and channel configuration, the message stores as
 * two-dimensional string arrays, flags that carry results between dialogs, and print settings.
 * Callers set the hand-over fields before opening a dialog and read flags such as Change and
 * Dongle after it closes.
 */
using System;
using System.ComponentModel;
using System.Media;
using System.Windows.Forms;

namespace SMSCenter
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;

		// Klassen
		internal Methodes Method;
		internal Library Lib;

		// Pfade
		public string ProgramPath;
		public string UserApplicationPath;
		public string UserDataPath;

		// Sprache
		public string[] LanguageFile;
		public string[] AvailableLanguages;
		public int Language;

		// Konfiguration
		public string AsIpAddress;
		public int AsSmsServerMode;
		public int MaxSms;
		public int AmountOfEnabledChannel;
		public string NationalPrefix;
		public string InternationalPrefix;
		public string CountryCode;
		public int AutomaticReceive;
		public bool MinimizeToSystemTray;
		public bool ManuallySend;
		public bool PlayTone;
		public int X_Position;
		public int Y_Position;
		public int LastChannel;
		public bool[] AsChannelEnabled;
		public int[] AsChannelIpPorts;
		public string[] ASChannelName;
		public bool[] ChannelReceive;
		public bool[] ChannelSend;

		// Speicher
		public string[,] Outbox;
		public string[,] SendObjects;
		public string[,] ReceivedObjects;
		public string[,] TrashObjects;
		public string[,] Drafts;
		/// <summary>
		/// Column 0 is the name and column 1 the number, as the tests read them.
		/// </summary>
		public string[,] Contacts;

		// Zustand
		public int CurrentDataGridView;
		public int[,] DgvSortMode;
		public int RequestID;
		/// <summary>
		/// The tests see 1 after minimizing to the tray and 0 once a new message is shown there.
		/// </summary>
		public int TrayIcon;
		public bool Init;
		public bool InitDataGridView;
		public bool UseAsDraft;
		public bool UseToChange;
		/// <summary>
		/// The Contact dialog clears this when it opens and sets it only after FillInContacts has
		/// accepted the entry, so it is read once that dialog has closed.
		/// </summary>
		public bool Change;
		/// <summary>
		/// The License dialog overwrites this with the result of CheckDongle.
		/// </summary>
		public bool Dongle = false;
		public bool NoConfiguration;
		public bool NewMessageReceived;

		// Übergabe an die Dialoge
		public string SmsText = "";
		public string Recipient = "";
		public string SmsNumber = "";
		public string ContactName = "";
		public string ContactNumber = "";

		// Drucken
		public string PrintText = "";
		public string PrintFileName = "";
		public int PageNumber;
		public int StartPrintPage;
		public int AmountOfPrintPages;

		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		// Spielt eine Wave-Datei; Flags 0 = synchron, sonst asynchron
		private void sndPlaySound(string FileName, int Flags)
		{
			using (SoundPlayer Player = new SoundPlayer(FileName))
			{
				// 0 blocks until the sound has ended; any other value plays it in the background.
				if (Flags == 0)
					Player.PlaySync();
				else
					Player.Play();
			}
		}
	}
}
