/*
 * Holds the main window's constructor, its menu labelling and its click handlers for menus,
 * buttons and the folder tree. The constructor sets default settings and fixed-size string tables,
 * then calls Method.Initialize and LabelTextfields, places the window and starts the timers. Most
 * handlers stop TimerReceive first and restart it only when AutomaticReceive > 0, so automatic
 * receiving cannot tick during a dialog or while a table is being edited. CurrentDataGridView
 * picks the shown list: 1 drafts, 2 inbox, 3 outbox, 4 sent, 5 contacts, 7 trash. Each grid row
 * keeps its row index into the matching table in a cell, and deleting nulls that table row instead
 * of shifting later rows.
 */
#region Using directives

using System;
using System.IO;
using System.Reflection;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;


#endregion

namespace SMSCenter
{
	
	
	public partial class MainForm : System.Windows.Forms.Form
	{
		
		
		/// <summary>
		/// Defaults are assigned before InitializeComponent and Method.Initialize(this), so
		/// anything Initialize sets on this form replaces them. LabelTextfields is called after
		/// Initialize because it reads LanguageFile, which is an array of nulls until it is filled.
		/// </summary>
		public MainForm() 
		{
			Method = new Methodes();
			Lib = new Library();
			ProgramPath = Environment.CurrentDirectory;
			UserApplicationPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
			UserDataPath = "";
			// Language strings are looked up by fixed index. This file uses indexes up to 135 of
			// the 1000 slots.
			LanguageFile = new string[1000];
			Language = 1;
			AvailableLanguages = new string[9];
			
			AsIpAddress = "192.168.0.2";
			AsSmsServerMode = 2;
			MaxSms = 1;
			AmountOfEnabledChannel = 2;
			NationalPrefix = "0";
			InternationalPrefix = "00";
			CountryCode = "49";
			AutomaticReceive = 5;
			// Each table has a fixed number of rows (first dimension) and columns (second); the
			// row index is what grid rows store. Outbox has 4 columns per row, and the other
			// tables below have 5, 4, 6, 2 and 2.
			Outbox = new string[1000,4];
			SendObjects = new string[10000,5];
			ReceivedObjects = new string[10000,4];
			TrashObjects = new string[1000,6];
			Drafts = new string[1000,2];
			Contacts = new string[10000,2];
			MinimizeToSystemTray = true;
			X_Position = 75;
			Y_Position = 75;
			DgvSortMode = new int[,] {{0, 2}, {0, 2}, {0, 2}, {0, 2}, {0, 2}, {0, 2}, {0, 2}};
			// The four channel arrays each have 30 entries, one per channel (index 0 is channel
			// 1), matching the 30 Send/Receive menu pairs labelled in LabelTextfields. Only the
			// first two are enabled, in line with AmountOfEnabledChannel = 2.
			AsChannelEnabled = new bool[] {true, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false};
			// The default port is 22 plus the channel number: channel 1 uses 23 and channel 30
			// uses 52.
			AsChannelIpPorts = new int[] {23, 24, 25, 26, 27, 28, 29, 30, 31, 32, 33, 34, 35, 36, 37, 38, 39, 40, 41, 42, 43, 44, 45, 46, 47, 48, 49, 50, 51, 52};
			ASChannelName = new string[] {"Channel 1", "Channel 2", "Channel 3", "Channel 4", "Channel 5", "Channel 6", "Channel 7", "Channel 8", "Channel 9", "Channel 10", "Channel 11", "Channel 12", "Channel 13", "Channel 14", "Channel 15", "Channel 16", "Channel 17", "Channel 18", "Channel 19", "Channel 20", "Channel 21", "Channel 22", "Channel 23", "Channel 24", "Channel 25", "Channel 26", "Channel 27", "Channel 28", "Channel 29", "Channel 30"};
			ChannelReceive = new bool[] {true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true};
			ChannelSend = new bool[] {true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true};
			
			InitializeComponent();
			Method.Initialize(this);
			// wenn Language-File geladen --> kann Forms starten
			LabelTextfields();
			// X_Position and Y_Position (75 each by default) go in by ref together with the
			// primary screen's working-area height and width. Whatever values XY leaves in them
			// become the form's location on the next line.
			Method.XY(this, ref X_Position, ref Y_Position, Screen.PrimaryScreen.WorkingArea.Height, Screen.PrimaryScreen.WorkingArea.Width);
			this.Location =  new Point(X_Position, Y_Position);
			// TimerLicense starts unconditionally. TimerReceive starts below only when the receive
			// interval is positive.
			TimerLicense.Start();
			NotifyIconTray.DoubleClick += new EventHandler(NotifyIconTray_DoubleClick);
			NotifyIconTray.BalloonTipClicked += new EventHandler(NotifyIconTray_BalloonTipClicked);
			NotifyIconTray.ContextMenuStrip = SystemTrayContextMenuStrip;
			DataGridView1.ContextMenuStrip = DataGridViewContextMenuStrip;
			if (AutomaticReceive > 0)
			{
				TimerReceive.Start();
			}
		}
		
		
		// Liste der Textfelder, die mit Sprachvariablen beschriftet werden
		public void LabelTextfields()
		{
			// Called from the constructor, after the Options dialog and after a config import,
			// each time once LanguageFile has been loaded. One index can label several items: 24
			// labels the address book menu and both phonebook import and export, and 39/40 label
			// all 30 channel send/receive items.
			ButtonNewSMS.Text = LanguageFile[1];
			ButtonAllSendAndReceive.Text = LanguageFile[6];
			ToolStripMenuItemFile.Text = LanguageFile[10];
			ToolStripMenuItemSendAndReceive.Text = LanguageFile[18];
			ToolStripMenuItemAddressBook.Text = LanguageFile[24];
			ToolStripMenuItemOptions.Text = LanguageFile[11];
			ToolStripMenuItemExit.Text = LanguageFile[12];
			ToolStripMenuItemNewSms.Text = LanguageFile[1];
			ToolStripMenuItemNewDraft.Text = LanguageFile[14];
			ToolStripMenuItemReply.Text = LanguageFile[15];
			ToolStripMenuItemTransmit.Text = LanguageFile[16];
			ToolStripMenuItemDelete.Text = LanguageFile[17];
			ToolStripMenuItemAllSendAndReceive.Text = LanguageFile[13];
			ToolStripMenuItemAllSend.Text = LanguageFile[20];
			ToolStripMenuItemAllReceive.Text = LanguageFile[22];
			ToolStripMenuItemNewContact.Text = LanguageFile[25];
			ToolStripMenuItemChangeContact.Text = LanguageFile[26];
			ToolStripMenuItemDeleteContact.Text = LanguageFile[27];
			ToolStripMenuItemExportConfig.Text = LanguageFile[37];
			ToolStripMenuItemExportPhonebook.Text = LanguageFile[24];
			ToolStripMenuItemExportDrafts.Text = LanguageFile[4];
			ToolStripMenuItemExportSendObjects.Text = LanguageFile[2];
			ToolStripMenuItemExportReceivedObjects.Text = LanguageFile[3];
			ToolStripMenuItemImportPhonebook.Text = LanguageFile[24];
			ToolStripMenuItemImportDrafts.Text = LanguageFile[4];
			ToolStripMenuItemImportSendObjects.Text = LanguageFile[2];
			ToolStripMenuItemImportReceivedObjects.Text = LanguageFile[3];
			ToolStripMenuItemImportConfig.Text = LanguageFile[37];
			ToolStripMenuItemSingleChannel1.Text = LanguageFile[19];
			ToolStripMenuItemSingleChannel2.Text = LanguageFile[21];
			ToolStripMenuItemSingleChannel3.Text = LanguageFile[23];
			ToolStripMenuItemPrintSms.Text = LanguageFile[43];
			TrayToolStripMenuItemShowSmsCenter.Text = LanguageFile[110];
			TrayToolStripMenuItemExitSmsCenter.Text = LanguageFile[12];
			ToolStripMenuItemSms2Mail.Text = LanguageFile[135];
			TrayToolStripMenuItemShowSmsCenterNewSms.Text = LanguageFile[1];
			ToolStripMenuItemChannelSend1.Text = LanguageFile[39];
			ToolStripMenuItemChannelReceive1.Text = LanguageFile[40];
			ToolStripMenuItemChannelSend2.Text = LanguageFile[39];
			ToolStripMenuItemChannelReceive2.Text = LanguageFile[40];
			ToolStripMenuItemChannelSend3.Text = LanguageFile[39];
			ToolStripMenuItemChannelReceive3.Text = LanguageFile[40];
			ToolStripMenuItemChannelSend4.Text = LanguageFile[39];
			ToolStripMenuItemChannelReceive4.Text = LanguageFile[40];
			ToolStripMenuItemChannelSend5.Text = LanguageFile[39];
			ToolStripMenuItemChannelReceive5.Text = LanguageFile[40];
			ToolStripMenuItemChannelSend6.Text = LanguageFile[39];
			ToolStripMenuItemChannelReceive6.Text = LanguageFile[40];
			ToolStripMenuItemChannelSend7.Text = LanguageFile[39];
			ToolStripMenuItemChannelReceive7.Text = LanguageFile[40];
			ToolStripMenuItemChannelSend8.Text = LanguageFile[39];
			ToolStripMenuItemChannelReceive8.Text = LanguageFile[40];
			ToolStripMenuItemChannelSend9.Text = LanguageFile[39];
			ToolStripMenuItemChannelReceive9.Text = LanguageFile[40];
			ToolStripMenuItemChannelSend10.Text = LanguageFile[39];
			ToolStripMenuItemChannelReceive10.Text = LanguageFile[40];
			ToolStripMenuItemChannelSend11.Text = LanguageFile[39];
			ToolStripMenuItemChannelReceive11.Text = LanguageFile[40];
			ToolStripMenuItemChannelSend12.Text = LanguageFile[39];
			ToolStripMenuItemChannelReceive12.Text = LanguageFile[40];
			ToolStripMenuItemChannelSend13.Text = LanguageFile[39];
			ToolStripMenuItemChannelReceive13.Text = LanguageFile[40];
			ToolStripMenuItemChannelSend14.Text = LanguageFile[39];
			ToolStripMenuItemChannelReceive14.Text = LanguageFile[40];
			ToolStripMenuItemChannelSend15.Text = LanguageFile[39];
			ToolStripMenuItemChannelReceive15.Text = LanguageFile[40];
			ToolStripMenuItemChannelSend16.Text = LanguageFile[39];
			ToolStripMenuItemChannelReceive16.Text = LanguageFile[40];
			ToolStripMenuItemChannelSend17.Text = LanguageFile[39];
			ToolStripMenuItemChannelReceive17.Text = LanguageFile[40];
			ToolStripMenuItemChannelSend18.Text = LanguageFile[39];
			ToolStripMenuItemChannelReceive18.Text = LanguageFile[40];
			ToolStripMenuItemChannelSend19.Text = LanguageFile[39];
			ToolStripMenuItemChannelReceive19.Text = LanguageFile[40];
			ToolStripMenuItemChannelSend20.Text = LanguageFile[39];
			ToolStripMenuItemChannelReceive20.Text = LanguageFile[40];
			ToolStripMenuItemChannelSend21.Text = LanguageFile[39];
			ToolStripMenuItemChannelReceive21.Text = LanguageFile[40];
			ToolStripMenuItemChannelSend22.Text = LanguageFile[39];
			ToolStripMenuItemChannelReceive22.Text = LanguageFile[40];
			ToolStripMenuItemChannelSend23.Text = LanguageFile[39];
			ToolStripMenuItemChannelReceive23.Text = LanguageFile[40];
			ToolStripMenuItemChannelSend24.Text = LanguageFile[39];
			ToolStripMenuItemChannelReceive24.Text = LanguageFile[40];
			ToolStripMenuItemChannelSend25.Text = LanguageFile[39];
			ToolStripMenuItemChannelReceive25.Text = LanguageFile[40];
			ToolStripMenuItemChannelSend26.Text = LanguageFile[39];
			ToolStripMenuItemChannelReceive26.Text = LanguageFile[40];
			ToolStripMenuItemChannelSend27.Text = LanguageFile[39];
			ToolStripMenuItemChannelReceive27.Text = LanguageFile[40];
			ToolStripMenuItemChannelSend28.Text = LanguageFile[39];
			ToolStripMenuItemChannelReceive28.Text = LanguageFile[40];
			ToolStripMenuItemChannelSend29.Text = LanguageFile[39];
			ToolStripMenuItemChannelReceive29.Text = LanguageFile[40];
			ToolStripMenuItemChannelSend30.Text = LanguageFile[39];
			ToolStripMenuItemChannelReceive30.Text = LanguageFile[40];
		}
		
		
		#region Events (Ereignisse)
		
		
		// Button "Neue Nachricht"
		void ButtonNewSMS_Click(System.Object sender, System.EventArgs e)
		{
			// Stopping the timer around the modal NewSms call keeps a receive tick from running
			// while the dialog is open.
			TimerReceive.Stop();
			Method.NewSms(this);
			if (AutomaticReceive > 0)
			{
				TimerReceive.Start();
			}
		}
		
		
		// Menu: Optionen - SMS Center konfigurieren
		void ToolStripMenuItemOptions_Click(System.Object sender, System.EventArgs e)
		{
			TimerReceive.Stop();
			// Init is true only while the Options constructor runs. It is cleared before
			// ShowDialog, so code that runs during the dialog sees Init as false.
			Init = true;
			Options Options = new Options(this);
			Init = false;
			Options.ShowDialog();
			// After the dialog closes, the language file is reloaded first so that the labels,
			// menu bar, tree and grids that follow all use the newly chosen language.
			Method.LoadLanguageFile(Language, this);
			LabelTextfields();
			Method.InitMenuBar(this);
			Method.LoadTreeView(this);
			// The current view number is saved so that, after outbox (3) and inbox (2) are
			// reloaded, the user's own view is loaded last and stays on screen. Example: a user on
			// contacts (5) gets 3, then 2, then 5.
			int CacheCurrentDataGridView = CurrentDataGridView;
			Method.LoadDataGridView(3, this);
			Method.LoadDataGridView(2, this);
			Method.LoadDataGridView(CacheCurrentDataGridView, this);
			Method.SaveConfiguration(this);
			// The License dialog opens after the configuration has been saved, and the settings
			// are then added to the trace.
			License License = new License(this);
			License.ShowDialog();
			Method.AddConfigToTrace(this);
			if (AutomaticReceive > 0)
			{
				TimerReceive.Start();
			}
		}
		
		
		// TreeView: Knoten klicken --> DatagirdView aktualisieren
		void TreeViewGeneral_NodeMouseClick(System.Object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
		{
			TimerReceive.Stop();
			// Drafts, sent, contacts and trash nodes are matched by exact text. Inbox and outbox
			// use StartsWith because their node text may carry a count such as " (3)", as the
			// delete handler parses. A click on a node that matches none of these leaves the grid
			// as it was.
			if (e.Node.Text == LanguageFile[4])
			{
				Method.LoadDataGridView(1, this);
			}
			else if (e.Node.Text.StartsWith(LanguageFile[3]))
			{
				Method.LoadDataGridView(2, this);
			}
			else if (e.Node.Text.StartsWith(LanguageFile[5]))
			{
				Method.LoadDataGridView(3, this);
			}
			else if (e.Node.Text == LanguageFile[2])
			{
				Method.LoadDataGridView(4, this);
			}
			else if (e.Node.Text == LanguageFile[41])
			{
				Method.LoadDataGridView(5, this);
			}
			else if (e.Node.Text == LanguageFile[52])
			{
				Method.LoadDataGridView(7, this);
			}
			// Once the grid has reloaded, a selected row has its content shown in the message text
			// box.
			if (DataGridView1.SelectedRows.Count > 0)
			{
				Method.ShowSelectedDgvRowInTextbox(this);
			}
			if (AutomaticReceive > 0)
			{
				TimerReceive.Start();
			}
		}
		
		
		// Menu: Hilfe/Info - zeigt MessageBox
		void ToolStripMenuItemInfo_Click(System.Object sender, System.EventArgs e)
		{
			// The version shown is read from the executing assembly's version number. This handler
			// never touches the receive timer.
			MessageBox.Show("SMS Center Version: " + Assembly.GetExecutingAssembly().GetName().Version.ToString() + "\r\n\r\n" + "Sample Vendor GmbH" + "\r\n" +  "Sample Street 1" + "\r\n" + "00000 Sample City" + "\r\n" + "Germany" + "\r\n\r\n" +  "Phone: +49 000/00000-00" + "\r\n" + "E-Mail: info@vendor.example" + "\r\n" + "http://www.vendor.example", "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
		
		
		// Menu: Datei --> Konfiguration exportieren
		void ToolStripMenuItemConfigExport_Click(System.Object sender, System.EventArgs e)
		{
			TimerReceive.Stop();
			SaveFileDialog SaveFileDialog = new SaveFileDialog();
			// Only *.scc files are offered. The file's content is a byte-for-byte copy of
			// SMS_Center.ini.
			SaveFileDialog.Filter = LanguageFile[47] + " (*.scc)|*.scc";
			SaveFileDialog.Title = LanguageFile[45];
			SaveFileDialog.AddExtension = true;
			if (SaveFileDialog.ShowDialog() == DialogResult.OK)
			{
				string DateiName = SaveFileDialog.FileName;
				FileInfo FiDa = new FileInfo(DateiName);
				// DirectoryName plus "\\" plus Name rebuilds the full chosen path, so the existing
				// file at that path is deleted before it is written again.
				if (File.Exists(FiDa.DirectoryName + "\\" + FiDa.Name))
				{
					File.Delete(FiDa.DirectoryName + "\\" + FiDa.Name);
				}
				// The source is SMS_Center.ini in UserDataPath. The constructor leaves that path
				// empty, so export relies on it having been set by then.
				byte[] FileBytes = File.ReadAllBytes(UserDataPath + "\\SMS_Center.ini");
				File.WriteAllBytes(FiDa.DirectoryName + "\\" + FiDa.Name, FileBytes);
			}
			if (AutomaticReceive > 0)
			{
				TimerReceive.Start();
			}
		}
		
		
		// Menu: Datei --> Konfiguration importieren
		void ToolStripMenuItemConfigImport_Click(System.Object sender, System.EventArgs e)
		{
			TimerReceive.Stop();
			OpenFileDialog OpenFileDialog = new OpenFileDialog();
			OpenFileDialog.Filter = LanguageFile[47] + " (*.scc)|*.scc";
			OpenFileDialog.Title = LanguageFile[48];
			if (OpenFileDialog.ShowDialog() == DialogResult.OK)
			{
				// Datei gewählt
				string Dateiformat = OpenFileDialog.FileName.Substring(OpenFileDialog.FileName.Length - 4, 4).ToUpper();
				// The last four characters of the name are compared after upper-casing, so
				// "backup.scc" and "backup.Scc" both become ".SCC" and pass.
				if (Dateiformat != ".SCC")
				{
					MessageBox.Show(LanguageFile[77], "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Information);
					if (AutomaticReceive > 0)
					{
						TimerReceive.Start();
					}
					// The timer is restarted before this early return because the restart and
					// License steps at the end of the method are skipped. No License dialog
					// appears in this case.
					return;
				}
				else
				{
					// Konfiguration importieren
					byte[] FileBytes = File.ReadAllBytes(OpenFileDialog.FileName);
					// The chosen file overwrites SMS_Center.ini before LoadConfiguration reads it
					// back. The same refresh sequence as after Options then follows, and the
					// configuration is saved again.
					File.WriteAllBytes(UserDataPath + "\\SMS_Center.ini", FileBytes);
					Method.LoadConfiguration(this);
					Method.LoadLanguageFile(Language, this);
					LabelTextfields();
					Method.InitMenuBar(this);
					Method.LoadTreeView(this);
					int CacheCurrentDataGridView = CurrentDataGridView;
					Method.LoadDataGridView(3, this);
					Method.LoadDataGridView(2, this);
					Method.LoadDataGridView(CacheCurrentDataGridView, this);
					Method.SaveConfiguration(this);
				}
			}
			if (AutomaticReceive > 0)
			{
				TimerReceive.Start();
			}
			// The License dialog also appears when the open dialog was cancelled, because it sits
			// outside the OK branch.
			License License = new License(this);
			License.ShowDialog();
		}
		
		
		// Menu: Datei --> Beenden
		void ToolStripMenuItemExit_Click(System.Object sender, System.EventArgs e)
		{
			// The timer is not restarted here because the form is closing.
			TimerReceive.Stop();
			// Processes pending messages so the stopped timer does not fire again before Exit.
			// Close runs FormClosing and FormClosed (ShutProgram saves the data); Mono's
			// Application.Exit raises no FormClosed.
			Application.DoEvents();
			Close();
		}
		
		
		// Neue Nachricht
		void ToolStripMenuItemNewSms_Click(System.Object sender, System.EventArgs e)
		{
			TimerReceive.Stop();
			Method.NewSms(this);
			if (AutomaticReceive > 0)
			{
				TimerReceive.Start();
			}
		}
		
		
		// Entwurf
		void ToolStripMenuItemNewDraft_Click(System.Object sender, System.EventArgs e)
		{
			TimerReceive.Stop();
			Method.NewDraft(this);
			if (AutomaticReceive > 0)
			{
				TimerReceive.Start();
			}
		}
		
		
		// Menu: Aktionen --> Antworten
		void ToolStripMenuItemReply_Click(System.Object sender, System.EventArgs e)
		{
			TimerReceive.Stop();
			// Reply works only in the inbox view (2) and only with a selected row. In any other
			// view the handler just stops and restarts the timer.
			if (CurrentDataGridView == 2 && DataGridView1.SelectedRows.Count > 0)
			{
				// Cell 4 of an inbox row holds the ReceivedObjects index. Column 1 there is the
				// sender, which is passed as the reply recipient.
				Method.NewReply(this, ReceivedObjects[Convert.ToInt32(DataGridView1.SelectedRows[0].Cells[4].Value), 1]);
			}
			if (AutomaticReceive > 0)
			{
				TimerReceive.Start();
			}
		}
		
		
		// Menu: Aktionen  --> Weiterleiten
		void ToolStripMenuItemTransmit_Click(System.Object sender, System.EventArgs e)
		{
			TimerReceive.Stop();
			if (CurrentDataGridView == 2 && DataGridView1.SelectedRows.Count > 0)
			{
				// Column 2 of a ReceivedObjects row is the message text that NewTransmit receives
				// for forwarding.
				Method.NewTransmit(this, ReceivedObjects[Convert.ToInt32(DataGridView1.SelectedRows[0].Cells[4].Value), 2]);
			}
			if (AutomaticReceive > 0)
			{
				TimerReceive.Start();
			}
		}
		
		
		// Menu: Aktionen  --> Löschen
		void ToolStripMenuItemDelete_Click(System.Object sender, System.EventArgs e)
		{
			TimerReceive.Stop();
			if (DataGridView1.SelectedRows.Count > 0)
			{
				// In the sent view the index is in cell 5. The row is passed to the trash with
				// kind 2 as the last argument, and the restore branch in ButtonMiddle_Click reads
				// that kind back from TrashObjects column 5.
				if (CurrentDataGridView == 4)
				{
					// löschen --> SendObjects
					int Nummer = Convert.ToInt32(DataGridView1.SelectedRows[0].Cells[5].Value);
					Method.FillInTrashObjects(this, SendObjects[Nummer,4], SendObjects[Nummer,0], SendObjects[Nummer,1], SendObjects[Nummer,2], SendObjects[Nummer,3], 2);
					// Nulling the table row, rather than shifting later rows, keeps the indexes
					// stored in the other grid rows valid.
					SendObjects[Nummer,0] = null;
					SendObjects[Nummer,1] = null;
					SendObjects[Nummer,2] = null;
					SendObjects[Nummer,3] = null;
					SendObjects[Nummer,4] = null;
					DataGridView1.Rows.Remove(DataGridView1.CurrentRow);
					TextBoxMessageText.Text = "";
					Method.BackupSendObjects(this);
				}
				else if (CurrentDataGridView == 3)
				{
					// löschen --> Outbox
					int Nummer = Convert.ToInt32(DataGridView1.SelectedRows[0].Cells[3].Value);
					Outbox[Nummer,0] = null;
					Outbox[Nummer,1] = null;
					Outbox[Nummer,2] = null;
					Outbox[Nummer,3] = null;
					DataGridView1.Rows.Remove(DataGridView1.CurrentRow);
					// Anzahl Outbox im TreeView aktualisieren
					int start = TreeView1.Nodes[2].Text.IndexOf("(");
					int end = TreeView1.Nodes[2].Text.IndexOf(")");
					int count = Convert.ToInt32(TreeView1.Nodes[2].Text.Substring(start + 1, end - start - 1));
					if (count == 1)
					{
						TreeView1.Nodes[2].Text = LanguageFile[5];
					}
					else
					{
						// The assignment inside Convert.ToString yields the decremented value, so
						// the text receives count - 1.
						TreeView1.Nodes[2].Text = TreeView1.Nodes[2].Text.Substring(0, start + 1) + Convert.ToString(count = count - 1) + ")";
					}
					TextBoxMessageText.Text = "";
					Method.BackupOutbox(this);
				}
				else if (CurrentDataGridView == 2)
				{
					// löschen --> ReceivedObjects
					int Nummer = Convert.ToInt32(DataGridView1.SelectedRows[0].Cells[4].Value);
					// Received messages go to the trash with kind 1 and an empty fifth value,
					// whereas sent messages pass their fourth column there.
					Method.FillInTrashObjects(this, ReceivedObjects[Nummer,0], ReceivedObjects[Nummer,2], ReceivedObjects[Nummer,3], ReceivedObjects[Nummer,1], "", 1);
					ReceivedObjects[Nummer,0] = null;
					ReceivedObjects[Nummer,1] = null;
					ReceivedObjects[Nummer,2] = null;
					ReceivedObjects[Nummer,3] = null;
					DataGridView1.Rows.Remove(DataGridView1.CurrentRow);
					// Anzahl Received Objects im TreeView aktualisieren
					int start = TreeView1.Nodes[1].Text.IndexOf("(");
					int end = TreeView1.Nodes[1].Text.IndexOf(")");
					int count = Convert.ToInt32(TreeView1.Nodes[1].Text.Substring(start + 1, end - start - 1));
					if (count == 1)
					{
						TreeView1.Nodes[1].Text = LanguageFile[3];
					}
					else
					{
						TreeView1.Nodes[1].Text = TreeView1.Nodes[1].Text.Substring(0, start + 1) + Convert.ToString(count = count - 1) + ")";
					}
					TextBoxMessageText.Text = "";
					Method.BackupReceivedObjects(this);
				}
			}
			if (AutomaticReceive > 0)
			{
				TimerReceive.Start();
			}
		}
		
		
		// Menu: Aktionen --> Drucken
		void ToolStripMenuItemPrintSms_Click(System.Object sender, System.EventArgs e)
		{
			TimerReceive.Stop();
			if (DataGridView1.SelectedRows.Count > 0)
			{
				int Nummer; 
				if (CurrentDataGridView == 4)
				{
					// Drucken --> SendObjects
					Nummer = Convert.ToInt32(DataGridView1.SelectedRows[0].Cells[5].Value);
					// A new PrinterSettings object on each print discards the previous dialog
					// choices, and AllowSomePages = false hides the page-range option.
					PrintDialog.PrinterSettings = new System.Drawing.Printing.PrinterSettings();
                    PrintDialog.AllowSomePages = false;
					if (PrintDialog.ShowDialog() == DialogResult.OK)
					{
						PrintDocument.DocumentName = "SMS";
                        PrintFileName = "SMS Center - " + LanguageFile[131];
						PrintText = "\r\n" + LanguageFile[31] + ": ";
						// If ReplaceNumberToName returns something other than the number itself, a
						// contact name was found and the line reads "Name <number>". Otherwise
						// only the number is printed.
						if (SendObjects[Nummer, 2] != Method.ReplaceNumberToName(this, SendObjects[Nummer, 2]))
						{
							PrintText = PrintText + Method.ReplaceNumberToName(this, SendObjects[Nummer, 2]) + " <" + SendObjects[Nummer, 2] + ">\r\n\r\n";
						}
						else
						{
							PrintText = PrintText + SendObjects[Nummer, 2] + "\r\n\r\n";
						}
						// The printed text is built as: recipient line, then the LanguageFile[50]
						// label with column 4, then a "---" separator, then the message body from
						// column 0 with its line feeds converted.
						PrintText = PrintText + LanguageFile[50] + ": " + SendObjects[Nummer, 4] + "\r\n\r\n---\r\n\r\n" + Method.ReplaceLineFeedToCarriageReturnLineFeed(SendObjects[Nummer, 0]);
						// StartPrintPage, AmountOfPrintPages and PageNumber are reset before every
						// Print call, so values from an earlier job do not carry over. The page
						// total comes from the dialog's MaximumPage.
						StartPrintPage = 1;
                        AmountOfPrintPages = PrintDialog.PrinterSettings.MaximumPage;
						PageNumber = 1;
						PrintDocument.Print();
					}
				}
				else if (CurrentDataGridView == 2)
				{
					// Drucken --> ReceivedObjects
					Nummer = Convert.ToInt32(DataGridView1.SelectedRows[0].Cells[4].Value);
					PrintDialog.PrinterSettings = new System.Drawing.Printing.PrinterSettings();
                    PrintDialog.AllowSomePages = false;
					if (PrintDialog.ShowDialog() == DialogResult.OK)
					{
						PrintDocument.DocumentName = "SMS";
                        PrintFileName = "SMS Center - " + LanguageFile[132];
						PrintText = "\r\n" + LanguageFile[64] + ": ";
						// For received messages the sender is in column 1, column 0 is printed
						// under the LanguageFile[40] label, and the body comes from column 2.
						if (ReceivedObjects[Nummer, 1] != Method.ReplaceNumberToName(this, ReceivedObjects[Nummer, 1]))
						{
							PrintText = PrintText + Method.ReplaceNumberToName(this, ReceivedObjects[Nummer, 1]) + " <" + ReceivedObjects[Nummer, 1] + ">\r\n\r\n";
						}
						else
						{
							PrintText = PrintText + ReceivedObjects[Nummer, 1] + "\r\n\r\n";
						}
						PrintText = PrintText + LanguageFile[40] + ": " + ReceivedObjects[Nummer, 0] + "\r\n\r\n---\r\n\r\n" + Method.ReplaceLineFeedToCarriageReturnLineFeed(ReceivedObjects[Nummer, 2]);
						StartPrintPage = 1;
                        AmountOfPrintPages = PrintDialog.PrinterSettings.MaximumPage;
						PageNumber = 1;
						PrintDocument.Print();
					}
				}
			}
			if (AutomaticReceive > 0)
			{
				TimerReceive.Start();
			}
		}
		
		
		// Menu: SendAndReceive
		void ToolStripMenuItemAllSendAndReceive_Click(System.Object sender, System.EventArgs e)
		{
			// These three send/receive handlers leave TimerReceive running.
			Method.AllSendAndReceive(this);
		}
		
		
		// Menu: Send
		void ToolStripMenuItemAllSend_Click(System.Object sender, System.EventArgs e)
		{
			Method.AllSend(this);
		}
		
		
		// Menu: Receive
		void ToolStripMenuItemAllReceive_Click(System.Object sender, System.EventArgs e)
		{
			Method.AllReceive(this, false);
		}
		
		
		// Menu: Kontakt hinzufügen
		void ToolStripMenuItemNewContact_Click(System.Object sender, System.EventArgs e)
		{
			TimerReceive.Stop();
			Method.NewContact(this);
			// The current grid is reloaded after the dialog so that a new contact shows up at
			// once.
			Method.LoadDataGridView(CurrentDataGridView, this);
			if (AutomaticReceive > 0)
			{
				TimerReceive.Start();
			}
		}
		
		
		// Menu: Kontakt ändern
		void ToolStripMenuItemChangeContact_Click(System.Object sender, System.EventArgs e)
		{
			TimerReceive.Stop();
			if (CurrentDataGridView == 5 && DataGridView1.SelectedRows.Count > 0)
			{
				// UseToChange stays true while ChangeContact runs. The contact's row is nulled
				// first, and if Change is false afterwards the old name and number are added back
				// through FillInContacts, which may place them in a different row.
				UseToChange = true;
				string Name = "";
				string Number = "";
				int Nummer = 0;
				if (DataGridView1.SelectedRows.Count > 0)
				{
					Nummer = Convert.ToInt32(DataGridView1.SelectedRows[0].Cells[2].Value);
					Name = Contacts[Nummer, 0];
					Number = Contacts[Nummer, 1];
					Contacts[Nummer, 0] = null;
					Contacts[Nummer, 1] = null;
					Method.ChangeContact(this, Name, Number);
				}
				if (Change == false)
				{
					Method.FillInContacts(this, Name, Number);
				}
				Method.LoadDataGridView(CurrentDataGridView, this);
				UseToChange = false;
			}
			if (AutomaticReceive > 0)
			{
				TimerReceive.Start();
			}
		}
		
		
		// Menu: Kontakt löschen
		void ToolStripMenuItemDeleteContact_Click(System.Object sender, System.EventArgs e)
		{
			TimerReceive.Stop();
			if (CurrentDataGridView == 5 && DataGridView1.SelectedRows.Count > 0)
			{
				// The row is removed only after the user answers Yes to the LanguageFile[27] + "?"
				// question.
				if (MessageBox.Show(LanguageFile[27] + "?", "SMS Center", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					// Cell 2 holds the Contacts index.
					int Nummer = Convert.ToInt32(DataGridView1.SelectedRows[0].Cells[2].Value);
					Contacts[Nummer, 0] = null;
					Contacts[Nummer, 1] = null;
					DataGridView1.Rows.Remove(DataGridView1.CurrentRow);
					TextBoxMessageText.Text = "";
					Method.BackupContacts(this);
				}
			}
			if (AutomaticReceive > 0)
			{
				TimerReceive.Start();
			}
		}
		
		
		// Button: new draft
		void ButtonLeftLeft_Click(System.Object sender, System.EventArgs e)
		{
			TimerReceive.Stop();
			// Same action as the New Draft menu item.
			Method.NewDraft(this);
			if (AutomaticReceive > 0)
			{
				TimerReceive.Start();
			}
		}

		
		// Button: Left clicked
		void ButtonLeft_Click(System.Object sender, System.EventArgs e)
		{
			// What the left button does depends on the view: reply in the inbox, send from a draft
			// in drafts, new contact in contacts. The button is disabled while each action runs.
			TimerReceive.Stop();
			if (DataGridView1.SelectedRows.Count > 0)
			{
				if (CurrentDataGridView == 2)
				{
					// --> Antworten
					ButtonLeft.Enabled = false;
					Method.NewReply(this, ReceivedObjects[Convert.ToInt32(DataGridView1.SelectedRows[0].Cells[4].Value), 1]);
					ButtonLeft.Enabled = true;
				}
				else if (CurrentDataGridView == 1)
				{
					// --> new Message from Draft
					ButtonLeft.Enabled = false;
					int Nummer = Convert.ToInt32(DataGridView1.SelectedRows[0].Cells[2].Value);
					// A draft row holds the recipient in column 0 and the text in column 1. Both
					// are put in SmsText and Recipient on this form before NewSms is created with
					// it.
					SmsText = Method.ReplaceLineFeedToCarriageReturnLineFeed(Drafts[Nummer, 1]);
					Recipient = Drafts[Nummer, 0];
					NewSms NewSms = new NewSms(this);
					NewSms.ShowDialog();
					Method.LoadDataGridView(CurrentDataGridView, this);
					ButtonLeft.Enabled = true;
				}
			}
			// The contacts branch sits outside the selected-row check, so a new contact can be
			// added even when the grid is empty.
			if (CurrentDataGridView == 5)
			{
				// new Contact
				ButtonLeft.Enabled = false;
				Method.NewContact(this);
				Method.LoadDataGridView(CurrentDataGridView, this);
				ButtonLeft.Enabled = true;
			}
			if (AutomaticReceive > 0)
			{
				TimerReceive.Start();
			}
		}
		
		// Button: Middle clicked
		void ButtonMiddle_Click(System.Object sender, System.EventArgs e)
		{
			TimerReceive.Stop();
			if (DataGridView1.SelectedRows.Count > 0)
			{
				// In the trash view the index is in cell 4, and column 5 says where the message
				// came from: 2 for sent, 1 for received. With any other value nothing is restored,
				// but the trash row is still cleared and removed.
				if (CurrentDataGridView == 7)
				{
					// --> restore message
					ButtonMiddle.Enabled = false;
					int Nummer = Convert.ToInt32(DataGridView1.SelectedRows[0].Cells[4].Value);
					int Was = 0;
					if (Convert.ToInt32(TrashObjects[Nummer, 5]) == 2)
					{
						// SendObject
						Was = 2;
					}
					else if (Convert.ToInt32(TrashObjects[Nummer, 5]) == 1)
					{
						// ReceivedObject
						Was = 1;
					}
					if (Was == 2)
					{
						// The trash columns are handed back in a different order for each kind,
						// matching the order in which the delete handler passed them in.
						Method.FillInSendObjects(this, TrashObjects[Nummer, 4], TrashObjects[Nummer, 0], TrashObjects[Nummer, 1], TrashObjects[Nummer, 2], TrashObjects[Nummer, 3]);
					}
					else if (Was == 1)
					{
						Method.FillInReceivedObjects(this, TrashObjects[Nummer, 4], TrashObjects[Nummer, 2], TrashObjects[Nummer, 0], TrashObjects[Nummer, 1]);
					}
					TrashObjects[Nummer, 0] = null;
					TrashObjects[Nummer, 1] = null;
					TrashObjects[Nummer, 2] = null;
					TrashObjects[Nummer, 3] = null;
					TrashObjects[Nummer, 4] = null;
					TrashObjects[Nummer, 5] = null;
					DataGridView1.Rows.Remove(DataGridView1.CurrentRow);
					TextBoxMessageText.Text = "";
					Method.BackupTrashObjects(this);
					ButtonMiddle.Enabled = true;
				}
				else if (CurrentDataGridView == 2)
				{
					// --> NewTransmit
					ButtonMiddle.Enabled = false;
					Method.NewTransmit(this, ReceivedObjects[Convert.ToInt32(DataGridView1.SelectedRows[0].Cells[4].Value), 2]);
					ButtonMiddle.Enabled = true;
				}
				else if (CurrentDataGridView == 1)
				{
					// --> edit draft
					ButtonMiddle.Enabled = false;
					int Nummer = Convert.ToInt32(DataGridView1.SelectedRows[0].Cells[2].Value);
					// UseAsDraft is true only while the NewSms dialog is open. If Change is set
					// afterwards, the old draft row is nulled, and the second reload then shows
					// the list without it.
					UseAsDraft = true;
					SmsText = Method.ReplaceLineFeedToCarriageReturnLineFeed(Drafts[Nummer, 1]);
					Recipient = Drafts[Nummer, 0];
					NewSms NewSms = new NewSms(this);
					NewSms.ShowDialog();
					Method.LoadDataGridView(CurrentDataGridView, this);
					UseAsDraft = false;
					if (Change)
					{
						Drafts[Nummer, 0] = null;
						Drafts[Nummer, 1] = null;
					}
					Method.LoadDataGridView(CurrentDataGridView, this);
					Method.BackupDrafts(this);
					ButtonMiddle.Enabled = true;
				}
				else if (CurrentDataGridView == 5)
				{
					// --> change contact
					ButtonMiddle.Enabled = false;
					// Works like the Change Contact menu item, but also backs up the contacts
					// afterwards.
					UseToChange = true;
					string Name = "";
					string Number = "";
					int Nummer = 0;
					if (DataGridView1.SelectedRows.Count > 0)
					{
						Nummer = Convert.ToInt32(DataGridView1.SelectedRows[0].Cells[2].Value);
						Name = Contacts[Nummer, 0];
						Number = Contacts[Nummer, 1];
						Contacts[Nummer, 0] = null;
						Contacts[Nummer, 1] = null;
						Method.ChangeContact(this, Name, Number);
					}
					if (Change == false)
					{
						Method.FillInContacts(this, Name, Number);
					}
					Method.LoadDataGridView(CurrentDataGridView, this);
					Method.BackupContacts(this);
					UseToChange = false;
					ButtonMiddle.Enabled = true;
				}
				else if (CurrentDataGridView == 4)
				{
					// --> Transmit
					ButtonMiddle.Enabled = false;
					// In the sent view the message text is in column 0 and the index in cell 5, so
					// forwarding passes SendObjects[index, 0].
					Method.NewTransmit(this, SendObjects[Convert.ToInt32(DataGridView1.SelectedRows[0].Cells[5].Value), 0]);
					ButtonMiddle.Enabled = true;
				}
			}
			if (AutomaticReceive > 0)
			{
				TimerReceive.Start();
			}
		}
		
		#endregion
		
		
	}
	
	
}
