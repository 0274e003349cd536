/*
 * Lays out the fixed-size main window of the SMS program and keeps its controls as internal
 * fields. InitializeComponent creates each control, menu, timer and print component, sets its
 * position, size and text, and hooks its events to handler methods of this partial class, such as
 * DataGridView1_CellClick or TimerReceive_Tick. Layout is suspended, and the grid and picture box
 * are put in BeginInit, before any property is set. Both are resumed only after every control has
 * been added to the form. The window holds a tree on the left, a message grid and a hidden text
 * pane on the right, a row of hidden action buttons between them, and menus that reach up to
 * thirty numbered channels.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace SMSCenter
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		#region "Designer generated Code"

		/// <summary>
		/// This function is required by the Designer. It may not be modified by the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.TreeNode TreeNode1 = new System.Windows.Forms.TreeNode("Knoten0");
			System.Windows.Forms.TreeNode TreeNode2 = new System.Windows.Forms.TreeNode("Knoten1");
			System.Windows.Forms.TreeNode TreeNode3 = new System.Windows.Forms.TreeNode("Knoten2");
			System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
			this.TreeView1 = new System.Windows.Forms.TreeView();
			this.DataGridView1 = new System.Windows.Forms.DataGridView();
			this.TextBoxMessageText = new System.Windows.Forms.TextBox();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.ToolStripMenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemInfo = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolStripMenuItemOptions = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemExport = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemExportConfig = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemExportPhonebook = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemExportDrafts = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemExportSendObjects = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemExportReceivedObjects = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemExportTrace = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemImport = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemImportConfig = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemImportPhonebook = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemImportDrafts = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemImportSendObjects = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemImportReceivedObjects = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolStripMenuItemExit = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemSms = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemNewSms = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemNewDraft = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolStripMenuItemReply = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemTransmit = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolStripMenuItemSms2Mail = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolStripMenuItemPrintSms = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemSendAndReceive = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemAllSendAndReceive = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemAllSend = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemAllReceive = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolStripMenuItemSingleChannel1 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannel1 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannelSend1 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannelReceive1 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannel2 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannelSend2 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannelReceive2 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannel3 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannelSend3 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannelReceive3 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannel4 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannelSend4 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannelReceive4 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannel5 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannelSend5 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannelReceive5 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannel6 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannelSend6 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannelReceive6 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannel7 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannelSend7 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannelReceive7 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannel8 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannelSend8 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannelReceive8 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannel9 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannelSend9 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannelReceive9 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannel10 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannelSend10 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannelReceive10 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemSingleChannel2 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannel11 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannelSend11 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannelReceive11 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannel12 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannelSend12 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannelReceive12 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannel13 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannelSend13 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannelReceive13 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannel14 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannelSend14 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannelReceive14 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannel15 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannelSend15 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannelReceive15 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannel16 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannelSend16 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannelReceive16 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannel17 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannelSend17 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannelReceive17 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannel18 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannelSend18 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannelReceive18 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannel19 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannelSend19 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannelReceive19 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannel20 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannelSend20 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannelReceive20 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemSingleChannel3 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannel21 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannelSend21 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannelReceive21 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannel22 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannelSend22 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannelReceive22 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannel23 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannelSend23 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannelReceive23 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannel24 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannelSend24 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannelReceive24 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannel25 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannelSend25 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannelReceive25 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannel26 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannelSend26 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannelReceive26 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannel27 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannelSend27 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannelReceive27 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannel28 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannelSend28 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannelReceive28 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannel29 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannelSend29 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannelReceive29 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannel30 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannelSend30 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChannelReceive30 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemAddressBook = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemNewContact = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChangeContact = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemDeleteContact = new System.Windows.Forms.ToolStripMenuItem();
			this.ButtonNewSMS = new System.Windows.Forms.Button();
			this.ButtonRight = new System.Windows.Forms.Button();
			this.ButtonAllSendAndReceive = new System.Windows.Forms.Button();
			this.ButtonLeft = new System.Windows.Forms.Button();
			this.ButtonMiddle = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.ProgressBar1 = new System.Windows.Forms.ProgressBar();
			this.TimerReceive = new System.Windows.Forms.Timer(this.components);
			this.SystemTrayContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.TrayToolStripMenuItemShowSmsCenterNewSms = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.TrayToolStripMenuItemShowSmsCenter = new System.Windows.Forms.ToolStripMenuItem();
			this.TrayToolStripMenuItemExitSmsCenter = new System.Windows.Forms.ToolStripMenuItem();
			this.TimerLicense = new System.Windows.Forms.Timer(this.components);
			this.ButtonLeftLeft = new System.Windows.Forms.Button();
			this.PrintDialog = new System.Windows.Forms.PrintDialog();
			this.PrintDocument = new System.Drawing.Printing.PrintDocument();
			this.PrintPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
			this.DataGridViewContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.antwortenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.weiterleitenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)this.DataGridView1).BeginInit();
			this.menuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.pictureBox1).BeginInit();
			this.SystemTrayContextMenuStrip.SuspendLayout();
			this.DataGridViewContextMenuStrip.SuspendLayout();
			this.SuspendLayout();
			
			// 
			// TreeView1
			// 
			this.TreeView1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.TreeView1.HideSelection = false;
			this.TreeView1.HotTracking = true;
			this.TreeView1.Location = new System.Drawing.Point(12, 61);
			this.TreeView1.Name = "TreeView1";
			TreeNode1.Name = "Knoten0";
			TreeNode1.Text = "Knoten0";
			TreeNode2.Name = "Knoten1";
			TreeNode2.Text = "Knoten1";
			TreeNode3.Name = "Knoten2";
			TreeNode3.Text = "Knoten2";
			this.TreeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {TreeNode1, TreeNode2, TreeNode3});
			this.TreeView1.ShowRootLines = false;
			this.TreeView1.Size = new System.Drawing.Size(156, 373);
			this.TreeView1.TabIndex = 3;
			this.TreeView1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TreeViewGeneral_NodeMouseClick);
			// 
			// DataGridView1
			// 
			this.DataGridView1.BackgroundColor = System.Drawing.Color.White;
			this.DataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			DataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			DataGridViewCellStyle25.BackColor = System.Drawing.SystemColors.Control;
			DataGridViewCellStyle25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			DataGridViewCellStyle25.ForeColor = System.Drawing.SystemColors.WindowText;
			DataGridViewCellStyle25.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			DataGridViewCellStyle25.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			DataGridViewCellStyle25.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.DataGridView1.ColumnHeadersDefaultCellStyle = DataGridViewCellStyle25;
			this.DataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.DataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.Column1, this.Column2, this.Column3});
			this.DataGridView1.Location = new System.Drawing.Point(174, 61);
			this.DataGridView1.Name = "DataGridView1";
			this.DataGridView1.RowHeadersVisible = false;
			this.DataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.DataGridView1.Size = new System.Drawing.Size(604, 248);
			this.DataGridView1.TabIndex = 4;
			this.DataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView1_CellClick);
			this.DataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView1_CellContentClick);
			this.DataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView1_CellDoubleClick);
			this.DataGridView1.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGridView1_ColumnHeaderMouseClick);
			this.DataGridView1.SelectionChanged += new System.EventHandler(this.DataGridView1_SelectionChanged);
			this.DataGridView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DataGridView1_MouseDown);
			
			// 
			// TextBoxMessageText
			// 
			this.TextBoxMessageText.BackColor = System.Drawing.Color.White;
			this.TextBoxMessageText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.TextBoxMessageText.Location = new System.Drawing.Point(174, 344);
			this.TextBoxMessageText.Multiline = true;
			this.TextBoxMessageText.Name = "TextBoxMessageText";
			this.TextBoxMessageText.ReadOnly = true;
			this.TextBoxMessageText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.TextBoxMessageText.Size = new System.Drawing.Size(604, 90);
			this.TextBoxMessageText.TabIndex = 8;
			this.TextBoxMessageText.Visible = false;
			
			// 
			// MenuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.ToolStripMenuItemFile, this.ToolStripMenuItemSms, this.ToolStripMenuItemSendAndReceive, this.ToolStripMenuItemAddressBook});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(790, 24);
			this.menuStrip1.TabIndex = 3;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// ToolStripMenuItemFile
			// 
			this.ToolStripMenuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.ToolStripMenuItemInfo, this.toolStripSeparator4, this.ToolStripMenuItemOptions, this.ToolStripMenuItemExport, this.ToolStripMenuItemImport, this.toolStripSeparator5, this.ToolStripMenuItemExit});
			this.ToolStripMenuItemFile.Name = "ToolStripMenuItemFile";
			this.ToolStripMenuItemFile.Size = new System.Drawing.Size(33, 20);
			this.ToolStripMenuItemFile.Text = "file";
			// 
			// ToolStripMenuItemInfo
			// 
			this.ToolStripMenuItemInfo.Name = "ToolStripMenuItemInfo";
			this.ToolStripMenuItemInfo.Size = new System.Drawing.Size(122, 22);
			this.ToolStripMenuItemInfo.Text = "Info";
			this.ToolStripMenuItemInfo.Click += new System.EventHandler(this.ToolStripMenuItemInfo_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(119, 6);
			// 
			// ToolStripMenuItemOptions
			// 
			this.ToolStripMenuItemOptions.Name = "ToolStripMenuItemOptions";
			this.ToolStripMenuItemOptions.Size = new System.Drawing.Size(122, 22);
			this.ToolStripMenuItemOptions.Text = "Options";
			this.ToolStripMenuItemOptions.Click += new System.EventHandler(this.ToolStripMenuItemOptions_Click);
			// 
			// ToolStripMenuItemExport
			// 
			this.ToolStripMenuItemExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.ToolStripMenuItemExportConfig, this.ToolStripMenuItemExportPhonebook, this.ToolStripMenuItemExportDrafts, this.ToolStripMenuItemExportSendObjects, this.ToolStripMenuItemExportReceivedObjects, this.ToolStripMenuItemExportTrace});
			this.ToolStripMenuItemExport.Name = "ToolStripMenuItemExport";
			this.ToolStripMenuItemExport.Size = new System.Drawing.Size(122, 22);
			this.ToolStripMenuItemExport.Text = "Export";
			// 
			// ToolStripMenuItemExportConfig
			// 
			this.ToolStripMenuItemExportConfig.Name = "ToolStripMenuItemExportConfig";
			this.ToolStripMenuItemExportConfig.Size = new System.Drawing.Size(169, 22);
			this.ToolStripMenuItemExportConfig.Text = "Config";
			this.ToolStripMenuItemExportConfig.Click += new System.EventHandler(this.ToolStripMenuItemConfigExport_Click);
			// 
			// ToolStripMenuItemExportPhonebook
			// 
			this.ToolStripMenuItemExportPhonebook.Name = "ToolStripMenuItemExportPhonebook";
			this.ToolStripMenuItemExportPhonebook.Size = new System.Drawing.Size(169, 22);
			this.ToolStripMenuItemExportPhonebook.Text = "Phonebook";
			this.ToolStripMenuItemExportPhonebook.Click += new System.EventHandler(this.ToolStripMenuItemExportPhonebook_Click);
			// 
			// ToolStripMenuItemExportDrafts
			// 
			this.ToolStripMenuItemExportDrafts.Name = "ToolStripMenuItemExportDrafts";
			this.ToolStripMenuItemExportDrafts.Size = new System.Drawing.Size(169, 22);
			this.ToolStripMenuItemExportDrafts.Text = "Drafts";
			this.ToolStripMenuItemExportDrafts.Click += new System.EventHandler(this.ToolStripMenuItemExportDrafts_Click);
			// 
			// ToolStripMenuItemExportSendObjects
			// 
			this.ToolStripMenuItemExportSendObjects.Name = "ToolStripMenuItemExportSendObjects";
			this.ToolStripMenuItemExportSendObjects.Size = new System.Drawing.Size(169, 22);
			this.ToolStripMenuItemExportSendObjects.Text = "Sent Objects";
			this.ToolStripMenuItemExportSendObjects.Click += new System.EventHandler(this.ToolStripMenuItemExportSendObjects_Click);
			// 
			// ToolStripMenuItemExportReceivedObjects
			// 
			this.ToolStripMenuItemExportReceivedObjects.Name = "ToolStripMenuItemExportReceivedObjects";
			this.ToolStripMenuItemExportReceivedObjects.Size = new System.Drawing.Size(169, 22);
			this.ToolStripMenuItemExportReceivedObjects.Text = "Received Objects";
			this.ToolStripMenuItemExportReceivedObjects.Click += new System.EventHandler(this.ToolStripMenuItemExportReceivedObjects_Click);
			// 
			// ToolStripMenuItemExportTrace
			// 
			this.ToolStripMenuItemExportTrace.Name = "ToolStripMenuItemExportTrace";
			this.ToolStripMenuItemExportTrace.Size = new System.Drawing.Size(169, 22);
			this.ToolStripMenuItemExportTrace.Text = "Trace";
			this.ToolStripMenuItemExportTrace.Click += new System.EventHandler(this.TraceToolStripMenuItem_Click);
			// 
			// ToolStripMenuItemImport
			// 
			this.ToolStripMenuItemImport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.ToolStripMenuItemImportConfig, this.ToolStripMenuItemImportPhonebook, this.ToolStripMenuItemImportDrafts, this.ToolStripMenuItemImportSendObjects, this.ToolStripMenuItemImportReceivedObjects});
			this.ToolStripMenuItemImport.Name = "ToolStripMenuItemImport";
			this.ToolStripMenuItemImport.Size = new System.Drawing.Size(122, 22);
			this.ToolStripMenuItemImport.Text = "Import";
			// 
			// ToolStripMenuItemImportConfig
			// 
			this.ToolStripMenuItemImportConfig.Name = "ToolStripMenuItemImportConfig";
			this.ToolStripMenuItemImportConfig.Size = new System.Drawing.Size(166, 22);
			this.ToolStripMenuItemImportConfig.Text = "Config";
			this.ToolStripMenuItemImportConfig.Click += new System.EventHandler(this.ToolStripMenuItemConfigImport_Click);
			// 
			// ToolStripMenuItemImportPhonebook
			// 
			this.ToolStripMenuItemImportPhonebook.Name = "ToolStripMenuItemImportPhonebook";
			this.ToolStripMenuItemImportPhonebook.Size = new System.Drawing.Size(166, 22);
			this.ToolStripMenuItemImportPhonebook.Text = "Phonebook";
			this.ToolStripMenuItemImportPhonebook.Click += new System.EventHandler(this.ToolStripMenuItemImportPhonebook_Click);
			// 
			// ToolStripMenuItemImportDrafts
			// 
			this.ToolStripMenuItemImportDrafts.Name = "ToolStripMenuItemImportDrafts";
			this.ToolStripMenuItemImportDrafts.Size = new System.Drawing.Size(166, 22);
			this.ToolStripMenuItemImportDrafts.Text = "Drafts";
			this.ToolStripMenuItemImportDrafts.Click += new System.EventHandler(this.ToolStripMenuItemImportDrafts_Click);
			// 
			// ToolStripMenuItemImportSendObjects
			// 
			this.ToolStripMenuItemImportSendObjects.Name = "ToolStripMenuItemImportSendObjects";
			this.ToolStripMenuItemImportSendObjects.Size = new System.Drawing.Size(166, 22);
			this.ToolStripMenuItemImportSendObjects.Text = "sent Objects";
			this.ToolStripMenuItemImportSendObjects.Click += new System.EventHandler(this.ToolStripMenuItemImportSendObjects_Click);
			// 
			// ToolStripMenuItemImportReceivedObjects
			// 
			this.ToolStripMenuItemImportReceivedObjects.Name = "ToolStripMenuItemImportReceivedObjects";
			this.ToolStripMenuItemImportReceivedObjects.Size = new System.Drawing.Size(166, 22);
			this.ToolStripMenuItemImportReceivedObjects.Text = "received Objects";
			this.ToolStripMenuItemImportReceivedObjects.Click += new System.EventHandler(this.ToolStripMenuItemImportReceivedObjects_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(119, 6);
			// 
			// ToolStripMenuItemExit
			// 
			this.ToolStripMenuItemExit.Name = "ToolStripMenuItemExit";
			this.ToolStripMenuItemExit.Size = new System.Drawing.Size(122, 22);
			this.ToolStripMenuItemExit.Text = "exit";
			this.ToolStripMenuItemExit.Click += new System.EventHandler(this.ToolStripMenuItemExit_Click);
			// 
			// ToolStripMenuItemSms
			// 
			this.ToolStripMenuItemSms.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.ToolStripMenuItemNewSms, this.ToolStripMenuItemNewDraft, this.toolStripSeparator1, this.ToolStripMenuItemReply, this.ToolStripMenuItemTransmit, this.ToolStripMenuItemDelete, this.toolStripSeparator7, this.ToolStripMenuItemSms2Mail, this.toolStripSeparator3, this.ToolStripMenuItemPrintSms});
			this.ToolStripMenuItemSms.Name = "ToolStripMenuItemSms";
			this.ToolStripMenuItemSms.Size = new System.Drawing.Size(39, 20);
			this.ToolStripMenuItemSms.Text = "SMS";
			// 
			// ToolStripMenuItemNewSms
			// 
			this.ToolStripMenuItemNewSms.Name = "ToolStripMenuItemNewSms";
			this.ToolStripMenuItemNewSms.Size = new System.Drawing.Size(135, 22);
			this.ToolStripMenuItemNewSms.Text = "new sms";
			this.ToolStripMenuItemNewSms.Click += new System.EventHandler(this.ToolStripMenuItemNewSms_Click);
			// 
			// ToolStripMenuItemNewDraft
			// 
			this.ToolStripMenuItemNewDraft.Name = "ToolStripMenuItemNewDraft";
			this.ToolStripMenuItemNewDraft.Size = new System.Drawing.Size(135, 22);
			this.ToolStripMenuItemNewDraft.Text = "new draft";
			this.ToolStripMenuItemNewDraft.Click += new System.EventHandler(this.ToolStripMenuItemNewDraft_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(132, 6);
			// 
			// ToolStripMenuItemReply
			// 
			this.ToolStripMenuItemReply.Name = "ToolStripMenuItemReply";
			this.ToolStripMenuItemReply.Size = new System.Drawing.Size(135, 22);
			this.ToolStripMenuItemReply.Text = "reply";
			this.ToolStripMenuItemReply.Click += new System.EventHandler(this.ToolStripMenuItemReply_Click);
			// 
			// ToolStripMenuItemTransmit
			// 
			this.ToolStripMenuItemTransmit.Name = "ToolStripMenuItemTransmit";
			this.ToolStripMenuItemTransmit.Size = new System.Drawing.Size(135, 22);
			this.ToolStripMenuItemTransmit.Text = "transmit";
			this.ToolStripMenuItemTransmit.Click += new System.EventHandler(this.ToolStripMenuItemTransmit_Click);
			// 
			// ToolStripMenuItemDelete
			// 
			this.ToolStripMenuItemDelete.Name = "ToolStripMenuItemDelete";
			this.ToolStripMenuItemDelete.Size = new System.Drawing.Size(135, 22);
			this.ToolStripMenuItemDelete.Text = "delete";
			this.ToolStripMenuItemDelete.Click += new System.EventHandler(this.ToolStripMenuItemDelete_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(132, 6);
			// 
			// ToolStripMenuItemSms2Mail
			// 
			this.ToolStripMenuItemSms2Mail.Name = "ToolStripMenuItemSms2Mail";
			this.ToolStripMenuItemSms2Mail.Size = new System.Drawing.Size(135, 22);
			this.ToolStripMenuItemSms2Mail.Text = "SMS 2 Mail";
			this.ToolStripMenuItemSms2Mail.Click += new System.EventHandler(this.ToolStripMenuItemSms2Mail_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(132, 6);
			// 
			// ToolStripMenuItemPrintSms
			// 
			this.ToolStripMenuItemPrintSms.Name = "ToolStripMenuItemPrintSms";
			this.ToolStripMenuItemPrintSms.Size = new System.Drawing.Size(135, 22);
			this.ToolStripMenuItemPrintSms.Text = "print";
			this.ToolStripMenuItemPrintSms.Click += new System.EventHandler(this.ToolStripMenuItemPrintSms_Click);
			// 
			// ToolStripMenuItemSendAndReceive
			// 
			this.ToolStripMenuItemSendAndReceive.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.ToolStripMenuItemAllSendAndReceive, this.ToolStripMenuItemAllSend, this.ToolStripMenuItemAllReceive, this.toolStripSeparator2, this.ToolStripMenuItemSingleChannel1, this.ToolStripMenuItemSingleChannel2, this.ToolStripMenuItemSingleChannel3});
			this.ToolStripMenuItemSendAndReceive.Name = "ToolStripMenuItemSendAndReceive";
			this.ToolStripMenuItemSendAndReceive.Size = new System.Drawing.Size(81, 20);
			this.ToolStripMenuItemSendAndReceive.Text = "send/receive";
			// 
			// ToolStripMenuItemAllSendAndReceive
			// 
			this.ToolStripMenuItemAllSendAndReceive.Name = "ToolStripMenuItemAllSendAndReceive";
			this.ToolStripMenuItemAllSendAndReceive.Size = new System.Drawing.Size(166, 22);
			this.ToolStripMenuItemAllSendAndReceive.Text = "all send / receive";
			this.ToolStripMenuItemAllSendAndReceive.Click += new System.EventHandler(this.ToolStripMenuItemAllSendAndReceive_Click);
			// 
			// ToolStripMenuItemAllSend
			// 
			this.ToolStripMenuItemAllSend.Name = "ToolStripMenuItemAllSend";
			this.ToolStripMenuItemAllSend.Size = new System.Drawing.Size(166, 22);
			this.ToolStripMenuItemAllSend.Text = "all send";
			this.ToolStripMenuItemAllSend.Click += new System.EventHandler(this.ToolStripMenuItemAllSend_Click);
			// 
			// ToolStripMenuItemAllReceive
			// 
			this.ToolStripMenuItemAllReceive.Name = "ToolStripMenuItemAllReceive";
			this.ToolStripMenuItemAllReceive.Size = new System.Drawing.Size(166, 22);
			this.ToolStripMenuItemAllReceive.Text = "all receive";
			this.ToolStripMenuItemAllReceive.Click += new System.EventHandler(this.ToolStripMenuItemAllReceive_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(163, 6);
			// 
			// ToolStripMenuItemSingleChannel1
			// 
			this.ToolStripMenuItemSingleChannel1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.ToolStripMenuItemChannel1, this.ToolStripMenuItemChannel2, this.ToolStripMenuItemChannel3, this.ToolStripMenuItemChannel4, this.ToolStripMenuItemChannel5, this.ToolStripMenuItemChannel6, this.ToolStripMenuItemChannel7, this.ToolStripMenuItemChannel8, this.ToolStripMenuItemChannel9, this.ToolStripMenuItemChannel10});
			this.ToolStripMenuItemSingleChannel1.Name = "ToolStripMenuItemSingleChannel1";
			this.ToolStripMenuItemSingleChannel1.Size = new System.Drawing.Size(166, 22);
			this.ToolStripMenuItemSingleChannel1.Text = "1-10";
			// 
			// ToolStripMenuItemChannel1
			// 
			this.ToolStripMenuItemChannel1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.ToolStripMenuItemChannelSend1, this.ToolStripMenuItemChannelReceive1});
			this.ToolStripMenuItemChannel1.Name = "ToolStripMenuItemChannel1";
			this.ToolStripMenuItemChannel1.Size = new System.Drawing.Size(97, 22);
			this.ToolStripMenuItemChannel1.Text = "1";
			this.ToolStripMenuItemChannel1.Visible = false;
			// 
			// ToolStripMenuItemChannelSend1
			// 
			this.ToolStripMenuItemChannelSend1.Name = "ToolStripMenuItemChannelSend1";
			this.ToolStripMenuItemChannelSend1.Size = new System.Drawing.Size(120, 22);
			this.ToolStripMenuItemChannelSend1.Text = "sent";
			this.ToolStripMenuItemChannelSend1.Visible = false;
			this.ToolStripMenuItemChannelSend1.Click += new System.EventHandler(this.ToolStripMenuItemChannelSend1_Click);
			// 
			// ToolStripMenuItemChannelReceive1
			// 
			this.ToolStripMenuItemChannelReceive1.Name = "ToolStripMenuItemChannelReceive1";
			this.ToolStripMenuItemChannelReceive1.Size = new System.Drawing.Size(120, 22);
			this.ToolStripMenuItemChannelReceive1.Text = "receive";
			this.ToolStripMenuItemChannelReceive1.Visible = false;
			this.ToolStripMenuItemChannelReceive1.Click += new System.EventHandler(this.ToolStripMenuItemChannelReceive1_Click);
			// 
			// ToolStripMenuItemChannel2
			// 
			this.ToolStripMenuItemChannel2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.ToolStripMenuItemChannelSend2, this.ToolStripMenuItemChannelReceive2});
			this.ToolStripMenuItemChannel2.Name = "ToolStripMenuItemChannel2";
			this.ToolStripMenuItemChannel2.Size = new System.Drawing.Size(97, 22);
			this.ToolStripMenuItemChannel2.Text = "2";
			this.ToolStripMenuItemChannel2.Visible = false;
			// 
			// ToolStripMenuItemChannelSend2
			// 
			this.ToolStripMenuItemChannelSend2.Name = "ToolStripMenuItemChannelSend2";
			this.ToolStripMenuItemChannelSend2.Size = new System.Drawing.Size(120, 22);
			this.ToolStripMenuItemChannelSend2.Text = "sent";
			this.ToolStripMenuItemChannelSend2.Visible = false;
			this.ToolStripMenuItemChannelSend2.Click += new System.EventHandler(this.ToolStripMenuItemChannelSend2_Click);
			// 
			// ToolStripMenuItemChannelReceive2
			// 
			this.ToolStripMenuItemChannelReceive2.Name = "ToolStripMenuItemChannelReceive2";
			this.ToolStripMenuItemChannelReceive2.Size = new System.Drawing.Size(120, 22);
			this.ToolStripMenuItemChannelReceive2.Text = "receive";
			this.ToolStripMenuItemChannelReceive2.Visible = false;
			this.ToolStripMenuItemChannelReceive2.Click += new System.EventHandler(this.ToolStripMenuItemChannelReceive2_Click);
			// 
			// ToolStripMenuItemChannel3
			// 
			this.ToolStripMenuItemChannel3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.ToolStripMenuItemChannelSend3, this.ToolStripMenuItemChannelReceive3});
			this.ToolStripMenuItemChannel3.Name = "ToolStripMenuItemChannel3";
			this.ToolStripMenuItemChannel3.Size = new System.Drawing.Size(97, 22);
			this.ToolStripMenuItemChannel3.Text = "3";
			this.ToolStripMenuItemChannel3.Visible = false;
			// 
			// ToolStripMenuItemChannelSend3
			// 
			this.ToolStripMenuItemChannelSend3.Name = "ToolStripMenuItemChannelSend3";
			this.ToolStripMenuItemChannelSend3.Size = new System.Drawing.Size(120, 22);
			this.ToolStripMenuItemChannelSend3.Text = "sent ";
			this.ToolStripMenuItemChannelSend3.Visible = false;
			this.ToolStripMenuItemChannelSend3.Click += new System.EventHandler(this.ToolStripMenuItemChannelSend3_Click);
			// 
			// ToolStripMenuItemChannelReceive3
			// 
			this.ToolStripMenuItemChannelReceive3.Name = "ToolStripMenuItemChannelReceive3";
			this.ToolStripMenuItemChannelReceive3.Size = new System.Drawing.Size(120, 22);
			this.ToolStripMenuItemChannelReceive3.Text = "receive";
			this.ToolStripMenuItemChannelReceive3.Visible = false;
			this.ToolStripMenuItemChannelReceive3.Click += new System.EventHandler(this.ToolStripMenuItemChannelReceive3_Click);
			// 
			// ToolStripMenuItemChannel4
			// 
			this.ToolStripMenuItemChannel4.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.ToolStripMenuItemChannelSend4, this.ToolStripMenuItemChannelReceive4});
			this.ToolStripMenuItemChannel4.Name = "ToolStripMenuItemChannel4";
			this.ToolStripMenuItemChannel4.Size = new System.Drawing.Size(97, 22);
			this.ToolStripMenuItemChannel4.Text = "4";
			this.ToolStripMenuItemChannel4.Visible = false;
			// 
			// ToolStripMenuItemChannelSend4
			// 
			this.ToolStripMenuItemChannelSend4.Name = "ToolStripMenuItemChannelSend4";
			this.ToolStripMenuItemChannelSend4.Size = new System.Drawing.Size(120, 22);
			this.ToolStripMenuItemChannelSend4.Text = "sent ";
			this.ToolStripMenuItemChannelSend4.Visible = false;
			this.ToolStripMenuItemChannelSend4.Click += new System.EventHandler(this.ToolStripMenuItemChannelSend4_Click);
			// 
			// ToolStripMenuItemChannelReceive4
			// 
			this.ToolStripMenuItemChannelReceive4.Name = "ToolStripMenuItemChannelReceive4";
			this.ToolStripMenuItemChannelReceive4.Size = new System.Drawing.Size(120, 22);
			this.ToolStripMenuItemChannelReceive4.Text = "receive";
			this.ToolStripMenuItemChannelReceive4.Visible = false;
			this.ToolStripMenuItemChannelReceive4.Click += new System.EventHandler(this.ToolStripMenuItemChannelReceive4_Click);
			// 
			// ToolStripMenuItemChannel5
			// 
			this.ToolStripMenuItemChannel5.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.ToolStripMenuItemChannelSend5, this.ToolStripMenuItemChannelReceive5});
			this.ToolStripMenuItemChannel5.Name = "ToolStripMenuItemChannel5";
			this.ToolStripMenuItemChannel5.Size = new System.Drawing.Size(97, 22);
			this.ToolStripMenuItemChannel5.Text = "5";
			this.ToolStripMenuItemChannel5.Visible = false;
			// 
			// ToolStripMenuItemChannelSend5
			// 
			this.ToolStripMenuItemChannelSend5.Name = "ToolStripMenuItemChannelSend5";
			this.ToolStripMenuItemChannelSend5.Size = new System.Drawing.Size(120, 22);
			this.ToolStripMenuItemChannelSend5.Text = "sent ";
			this.ToolStripMenuItemChannelSend5.Visible = false;
			this.ToolStripMenuItemChannelSend5.Click += new System.EventHandler(this.ToolStripMenuItemChannelSend5_Click);
			// 
			// ToolStripMenuItemChannelReceive5
			// 
			this.ToolStripMenuItemChannelReceive5.Name = "ToolStripMenuItemChannelReceive5";
			this.ToolStripMenuItemChannelReceive5.Size = new System.Drawing.Size(120, 22);
			this.ToolStripMenuItemChannelReceive5.Text = "receive";
			this.ToolStripMenuItemChannelReceive5.Visible = false;
			this.ToolStripMenuItemChannelReceive5.Click += new System.EventHandler(this.ToolStripMenuItemChannelReceive5_Click);
			// 
			// ToolStripMenuItemChannel6
			// 
			this.ToolStripMenuItemChannel6.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.ToolStripMenuItemChannelSend6, this.ToolStripMenuItemChannelReceive6});
			this.ToolStripMenuItemChannel6.Name = "ToolStripMenuItemChannel6";
			this.ToolStripMenuItemChannel6.Size = new System.Drawing.Size(97, 22);
			this.ToolStripMenuItemChannel6.Text = "6";
			this.ToolStripMenuItemChannel6.Visible = false;
			// 
			// ToolStripMenuItemChannelSend6
			// 
			this.ToolStripMenuItemChannelSend6.Name = "ToolStripMenuItemChannelSend6";
			this.ToolStripMenuItemChannelSend6.Size = new System.Drawing.Size(120, 22);
			this.ToolStripMenuItemChannelSend6.Text = "sent ";
			this.ToolStripMenuItemChannelSend6.Visible = false;
			this.ToolStripMenuItemChannelSend6.Click += new System.EventHandler(this.ToolStripMenuItemChannelSend6_Click);
			// 
			// ToolStripMenuItemChannelReceive6
			// 
			this.ToolStripMenuItemChannelReceive6.Name = "ToolStripMenuItemChannelReceive6";
			this.ToolStripMenuItemChannelReceive6.Size = new System.Drawing.Size(120, 22);
			this.ToolStripMenuItemChannelReceive6.Text = "receive";
			this.ToolStripMenuItemChannelReceive6.Visible = false;
			this.ToolStripMenuItemChannelReceive6.Click += new System.EventHandler(this.ToolStripMenuItemChannelReceive6_Click);
			// 
			// ToolStripMenuItemChannel7
			// 
			this.ToolStripMenuItemChannel7.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.ToolStripMenuItemChannelSend7, this.ToolStripMenuItemChannelReceive7});
			this.ToolStripMenuItemChannel7.Name = "ToolStripMenuItemChannel7";
			this.ToolStripMenuItemChannel7.Size = new System.Drawing.Size(97, 22);
			this.ToolStripMenuItemChannel7.Text = "7";
			this.ToolStripMenuItemChannel7.Visible = false;
			// 
			// ToolStripMenuItemChannelSend7
			// 
			this.ToolStripMenuItemChannelSend7.Name = "ToolStripMenuItemChannelSend7";
			this.ToolStripMenuItemChannelSend7.Size = new System.Drawing.Size(120, 22);
			this.ToolStripMenuItemChannelSend7.Text = "sent ";
			this.ToolStripMenuItemChannelSend7.Visible = false;
			this.ToolStripMenuItemChannelSend7.Click += new System.EventHandler(this.ToolStripMenuItemChannelSend7_Click);
			// 
			// ToolStripMenuItemChannelReceive7
			// 
			this.ToolStripMenuItemChannelReceive7.Name = "ToolStripMenuItemChannelReceive7";
			this.ToolStripMenuItemChannelReceive7.Size = new System.Drawing.Size(120, 22);
			this.ToolStripMenuItemChannelReceive7.Text = "receive";
			this.ToolStripMenuItemChannelReceive7.Visible = false;
			this.ToolStripMenuItemChannelReceive7.Click += new System.EventHandler(this.ToolStripMenuItemChannelReceive7_Click);
			// 
			// ToolStripMenuItemChannel8
			// 
			this.ToolStripMenuItemChannel8.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.ToolStripMenuItemChannelSend8, this.ToolStripMenuItemChannelReceive8});
			this.ToolStripMenuItemChannel8.Name = "ToolStripMenuItemChannel8";
			this.ToolStripMenuItemChannel8.Size = new System.Drawing.Size(97, 22);
			this.ToolStripMenuItemChannel8.Text = "8";
			this.ToolStripMenuItemChannel8.Visible = false;
			// 
			// ToolStripMenuItemChannelSend8
			// 
			this.ToolStripMenuItemChannelSend8.Name = "ToolStripMenuItemChannelSend8";
			this.ToolStripMenuItemChannelSend8.Size = new System.Drawing.Size(120, 22);
			this.ToolStripMenuItemChannelSend8.Text = "sent ";
			this.ToolStripMenuItemChannelSend8.Visible = false;
			this.ToolStripMenuItemChannelSend8.Click += new System.EventHandler(this.ToolStripMenuItemChannelSend8_Click);
			// 
			// ToolStripMenuItemChannelReceive8
			// 
			this.ToolStripMenuItemChannelReceive8.Name = "ToolStripMenuItemChannelReceive8";
			this.ToolStripMenuItemChannelReceive8.Size = new System.Drawing.Size(120, 22);
			this.ToolStripMenuItemChannelReceive8.Text = "receive";
			this.ToolStripMenuItemChannelReceive8.Visible = false;
			this.ToolStripMenuItemChannelReceive8.Click += new System.EventHandler(this.ToolStripMenuItemChannelReceive8_Click);
			// 
			// ToolStripMenuItemChannel9
			// 
			this.ToolStripMenuItemChannel9.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.ToolStripMenuItemChannelSend9, this.ToolStripMenuItemChannelReceive9});
			this.ToolStripMenuItemChannel9.Name = "ToolStripMenuItemChannel9";
			this.ToolStripMenuItemChannel9.Size = new System.Drawing.Size(97, 22);
			this.ToolStripMenuItemChannel9.Text = "9";
			this.ToolStripMenuItemChannel9.Visible = false;
			// 
			// ToolStripMenuItemChannelSend9
			// 
			this.ToolStripMenuItemChannelSend9.Name = "ToolStripMenuItemChannelSend9";
			this.ToolStripMenuItemChannelSend9.Size = new System.Drawing.Size(120, 22);
			this.ToolStripMenuItemChannelSend9.Text = "sent ";
			this.ToolStripMenuItemChannelSend9.Visible = false;
			this.ToolStripMenuItemChannelSend9.Click += new System.EventHandler(this.ToolStripMenuItemChannelSend9_Click);
			// 
			// ToolStripMenuItemChannelReceive9
			// 
			this.ToolStripMenuItemChannelReceive9.Name = "ToolStripMenuItemChannelReceive9";
			this.ToolStripMenuItemChannelReceive9.Size = new System.Drawing.Size(120, 22);
			this.ToolStripMenuItemChannelReceive9.Text = "receive";
			this.ToolStripMenuItemChannelReceive9.Visible = false;
			this.ToolStripMenuItemChannelReceive9.Click += new System.EventHandler(this.ToolStripMenuItemChannelReceive9_Click);
			// 
			// ToolStripMenuItemChannel10
			// 
			this.ToolStripMenuItemChannel10.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.ToolStripMenuItemChannelSend10, this.ToolStripMenuItemChannelReceive10});
			this.ToolStripMenuItemChannel10.Name = "ToolStripMenuItemChannel10";
			this.ToolStripMenuItemChannel10.Size = new System.Drawing.Size(97, 22);
			this.ToolStripMenuItemChannel10.Text = "10";
			this.ToolStripMenuItemChannel10.Visible = false;
			// 
			// ToolStripMenuItemChannelSend10
			// 
			this.ToolStripMenuItemChannelSend10.Name = "ToolStripMenuItemChannelSend10";
			this.ToolStripMenuItemChannelSend10.Size = new System.Drawing.Size(120, 22);
			this.ToolStripMenuItemChannelSend10.Text = "sent ";
			this.ToolStripMenuItemChannelSend10.Visible = false;
			this.ToolStripMenuItemChannelSend10.Click += new System.EventHandler(this.ToolStripMenuItemChannelSend10_Click);
			// 
			// ToolStripMenuItemChannelReceive10
			// 
			this.ToolStripMenuItemChannelReceive10.Name = "ToolStripMenuItemChannelReceive10";
			this.ToolStripMenuItemChannelReceive10.Size = new System.Drawing.Size(120, 22);
			this.ToolStripMenuItemChannelReceive10.Text = "receive";
			this.ToolStripMenuItemChannelReceive10.Visible = false;
			this.ToolStripMenuItemChannelReceive10.Click += new System.EventHandler(this.ToolStripMenuItemChannelReceive10_Click);
			// 
			// ToolStripMenuItemSingleChannel2
			// 
			this.ToolStripMenuItemSingleChannel2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.ToolStripMenuItemChannel11, this.ToolStripMenuItemChannel12, this.ToolStripMenuItemChannel13, this.ToolStripMenuItemChannel14, this.ToolStripMenuItemChannel15, this.ToolStripMenuItemChannel16, this.ToolStripMenuItemChannel17, this.ToolStripMenuItemChannel18, this.ToolStripMenuItemChannel19, this.ToolStripMenuItemChannel20});
			this.ToolStripMenuItemSingleChannel2.Name = "ToolStripMenuItemSingleChannel2";
			this.ToolStripMenuItemSingleChannel2.Size = new System.Drawing.Size(166, 22);
			this.ToolStripMenuItemSingleChannel2.Text = "11-20";
			// 
			// ToolStripMenuItemChannel11
			// 
			this.ToolStripMenuItemChannel11.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.ToolStripMenuItemChannelSend11, this.ToolStripMenuItemChannelReceive11});
			this.ToolStripMenuItemChannel11.Name = "ToolStripMenuItemChannel11";
			this.ToolStripMenuItemChannel11.Size = new System.Drawing.Size(97, 22);
			this.ToolStripMenuItemChannel11.Text = "11";
			this.ToolStripMenuItemChannel11.Visible = false;
			// 
			// ToolStripMenuItemChannelSend11
			// 
			this.ToolStripMenuItemChannelSend11.Name = "ToolStripMenuItemChannelSend11";
			this.ToolStripMenuItemChannelSend11.Size = new System.Drawing.Size(120, 22);
			this.ToolStripMenuItemChannelSend11.Text = "sent";
			this.ToolStripMenuItemChannelSend11.Visible = false;
			this.ToolStripMenuItemChannelSend11.Click += new System.EventHandler(this.ToolStripMenuItemChannelSend11_Click);
			// 
			// ToolStripMenuItemChannelReceive11
			// 
			this.ToolStripMenuItemChannelReceive11.Name = "ToolStripMenuItemChannelReceive11";
			this.ToolStripMenuItemChannelReceive11.Size = new System.Drawing.Size(120, 22);
			this.ToolStripMenuItemChannelReceive11.Text = "receive";
			this.ToolStripMenuItemChannelReceive11.Visible = false;
			this.ToolStripMenuItemChannelReceive11.Click += new System.EventHandler(this.ToolStripMenuItemChannelReceive11_Click);
			// 
			// ToolStripMenuItemChannel12
			// 
			this.ToolStripMenuItemChannel12.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.ToolStripMenuItemChannelSend12, this.ToolStripMenuItemChannelReceive12});
			this.ToolStripMenuItemChannel12.Name = "ToolStripMenuItemChannel12";
			this.ToolStripMenuItemChannel12.Size = new System.Drawing.Size(97, 22);
			this.ToolStripMenuItemChannel12.Text = "12";
			this.ToolStripMenuItemChannel12.Visible = false;
			// 
			// ToolStripMenuItemChannelSend12
			// 
			this.ToolStripMenuItemChannelSend12.Name = "ToolStripMenuItemChannelSend12";
			this.ToolStripMenuItemChannelSend12.Size = new System.Drawing.Size(120, 22);
			this.ToolStripMenuItemChannelSend12.Text = "sent";
			this.ToolStripMenuItemChannelSend12.Visible = false;
			this.ToolStripMenuItemChannelSend12.Click += new System.EventHandler(this.ToolStripMenuItemChannelSend12_Click);
			// 
			// ToolStripMenuItemChannelReceive12
			// 
			this.ToolStripMenuItemChannelReceive12.Name = "ToolStripMenuItemChannelReceive12";
			this.ToolStripMenuItemChannelReceive12.Size = new System.Drawing.Size(120, 22);
			this.ToolStripMenuItemChannelReceive12.Text = "receive";
			this.ToolStripMenuItemChannelReceive12.Visible = false;
			this.ToolStripMenuItemChannelReceive12.Click += new System.EventHandler(this.ToolStripMenuItemChannelReceive12_Click);
			// 
			// ToolStripMenuItemChannel13
			// 
			this.ToolStripMenuItemChannel13.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.ToolStripMenuItemChannelSend13, this.ToolStripMenuItemChannelReceive13});
			this.ToolStripMenuItemChannel13.Name = "ToolStripMenuItemChannel13";
			this.ToolStripMenuItemChannel13.Size = new System.Drawing.Size(97, 22);
			this.ToolStripMenuItemChannel13.Text = "13";
			this.ToolStripMenuItemChannel13.Visible = false;
			// 
			// ToolStripMenuItemChannelSend13
			// 
			this.ToolStripMenuItemChannelSend13.Name = "ToolStripMenuItemChannelSend13";
			this.ToolStripMenuItemChannelSend13.Size = new System.Drawing.Size(120, 22);
			this.ToolStripMenuItemChannelSend13.Text = "sent";
			this.ToolStripMenuItemChannelSend13.Visible = false;
			this.ToolStripMenuItemChannelSend13.Click += new System.EventHandler(this.ToolStripMenuItemChannelSend13_Click);
			// 
			// ToolStripMenuItemChannelReceive13
			// 
			this.ToolStripMenuItemChannelReceive13.Name = "ToolStripMenuItemChannelReceive13";
			this.ToolStripMenuItemChannelReceive13.Size = new System.Drawing.Size(120, 22);
			this.ToolStripMenuItemChannelReceive13.Text = "receive";
			this.ToolStripMenuItemChannelReceive13.Visible = false;
			this.ToolStripMenuItemChannelReceive13.Click += new System.EventHandler(this.ToolStripMenuItemChannelReceive13_Click);
			// 
			// ToolStripMenuItemChannel14
			// 
			this.ToolStripMenuItemChannel14.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.ToolStripMenuItemChannelSend14, this.ToolStripMenuItemChannelReceive14});
			this.ToolStripMenuItemChannel14.Name = "ToolStripMenuItemChannel14";
			this.ToolStripMenuItemChannel14.Size = new System.Drawing.Size(97, 22);
			this.ToolStripMenuItemChannel14.Text = "14";
			this.ToolStripMenuItemChannel14.Visible = false;
			// 
			// ToolStripMenuItemChannelSend14
			// 
			this.ToolStripMenuItemChannelSend14.Name = "ToolStripMenuItemChannelSend14";
			this.ToolStripMenuItemChannelSend14.Size = new System.Drawing.Size(120, 22);
			this.ToolStripMenuItemChannelSend14.Text = "sent";
			this.ToolStripMenuItemChannelSend14.Visible = false;
			this.ToolStripMenuItemChannelSend14.Click += new System.EventHandler(this.ToolStripMenuItemChannelSend14_Click);
			// 
			// ToolStripMenuItemChannelReceive14
			// 
			this.ToolStripMenuItemChannelReceive14.Name = "ToolStripMenuItemChannelReceive14";
			this.ToolStripMenuItemChannelReceive14.Size = new System.Drawing.Size(120, 22);
			this.ToolStripMenuItemChannelReceive14.Text = "receive";
			this.ToolStripMenuItemChannelReceive14.Visible = false;
			this.ToolStripMenuItemChannelReceive14.Click += new System.EventHandler(this.ToolStripMenuItemChannelReceive14_Click);
			// 
			// ToolStripMenuItemChannel15
			// 
			this.ToolStripMenuItemChannel15.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.ToolStripMenuItemChannelSend15, this.ToolStripMenuItemChannelReceive15});
			this.ToolStripMenuItemChannel15.Name = "ToolStripMenuItemChannel15";
			this.ToolStripMenuItemChannel15.Size = new System.Drawing.Size(97, 22);
			this.ToolStripMenuItemChannel15.Text = "15";
			this.ToolStripMenuItemChannel15.Visible = false;
			// 
			// ToolStripMenuItemChannelSend15
			// 
			this.ToolStripMenuItemChannelSend15.Name = "ToolStripMenuItemChannelSend15";
			this.ToolStripMenuItemChannelSend15.Size = new System.Drawing.Size(120, 22);
			this.ToolStripMenuItemChannelSend15.Text = "sent";
			this.ToolStripMenuItemChannelSend15.Visible = false;
			this.ToolStripMenuItemChannelSend15.Click += new System.EventHandler(this.ToolStripMenuItemChannelSend15_Click);
			// 
			// ToolStripMenuItemChannelReceive15
			// 
			this.ToolStripMenuItemChannelReceive15.Name = "ToolStripMenuItemChannelReceive15";
			this.ToolStripMenuItemChannelReceive15.Size = new System.Drawing.Size(120, 22);
			this.ToolStripMenuItemChannelReceive15.Text = "receive";
			this.ToolStripMenuItemChannelReceive15.Visible = false;
			this.ToolStripMenuItemChannelReceive15.Click += new System.EventHandler(this.ToolStripMenuItemChannelReceive15_Click);
			// 
			// ToolStripMenuItemChannel16
			// 
			this.ToolStripMenuItemChannel16.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.ToolStripMenuItemChannelSend16, this.ToolStripMenuItemChannelReceive16});
			this.ToolStripMenuItemChannel16.Name = "ToolStripMenuItemChannel16";
			this.ToolStripMenuItemChannel16.Size = new System.Drawing.Size(97, 22);
			this.ToolStripMenuItemChannel16.Text = "16";
			this.ToolStripMenuItemChannel16.Visible = false;
			// 
			// ToolStripMenuItemChannelSend16
			// 
			this.ToolStripMenuItemChannelSend16.Name = "ToolStripMenuItemChannelSend16";
			this.ToolStripMenuItemChannelSend16.Size = new System.Drawing.Size(120, 22);
			this.ToolStripMenuItemChannelSend16.Text = "sent";
			this.ToolStripMenuItemChannelSend16.Visible = false;
			this.ToolStripMenuItemChannelSend16.Click += new System.EventHandler(this.ToolStripMenuItemChannelSend16_Click);
			// 
			// ToolStripMenuItemChannelReceive16
			// 
			this.ToolStripMenuItemChannelReceive16.Name = "ToolStripMenuItemChannelReceive16";
			this.ToolStripMenuItemChannelReceive16.Size = new System.Drawing.Size(120, 22);
			this.ToolStripMenuItemChannelReceive16.Text = "receive";
			this.ToolStripMenuItemChannelReceive16.Visible = false;
			this.ToolStripMenuItemChannelReceive16.Click += new System.EventHandler(this.ToolStripMenuItemChannelReceive16_Click);
			// 
			// ToolStripMenuItemChannel17
			// 
			this.ToolStripMenuItemChannel17.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.ToolStripMenuItemChannelSend17, this.ToolStripMenuItemChannelReceive17});
			this.ToolStripMenuItemChannel17.Name = "ToolStripMenuItemChannel17";
			this.ToolStripMenuItemChannel17.Size = new System.Drawing.Size(97, 22);
			this.ToolStripMenuItemChannel17.Text = "17";
			this.ToolStripMenuItemChannel17.Visible = false;
			// 
			// ToolStripMenuItemChannelSend17
			// 
			this.ToolStripMenuItemChannelSend17.Name = "ToolStripMenuItemChannelSend17";
			this.ToolStripMenuItemChannelSend17.Size = new System.Drawing.Size(120, 22);
			this.ToolStripMenuItemChannelSend17.Text = "sent";
			this.ToolStripMenuItemChannelSend17.Visible = false;
			this.ToolStripMenuItemChannelSend17.Click += new System.EventHandler(this.ToolStripMenuItemChannelSend17_Click);
			// 
			// ToolStripMenuItemChannelReceive17
			// 
			this.ToolStripMenuItemChannelReceive17.Name = "ToolStripMenuItemChannelReceive17";
			this.ToolStripMenuItemChannelReceive17.Size = new System.Drawing.Size(120, 22);
			this.ToolStripMenuItemChannelReceive17.Text = "receive";
			this.ToolStripMenuItemChannelReceive17.Visible = false;
			this.ToolStripMenuItemChannelReceive17.Click += new System.EventHandler(this.ToolStripMenuItemChannelReceive17_Click);
			// 
			// ToolStripMenuItemChannel18
			// 
			this.ToolStripMenuItemChannel18.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.ToolStripMenuItemChannelSend18, this.ToolStripMenuItemChannelReceive18});
			this.ToolStripMenuItemChannel18.Name = "ToolStripMenuItemChannel18";
			this.ToolStripMenuItemChannel18.Size = new System.Drawing.Size(97, 22);
			this.ToolStripMenuItemChannel18.Text = "18";
			this.ToolStripMenuItemChannel18.Visible = false;
			// 
			// ToolStripMenuItemChannelSend18
			// 
			this.ToolStripMenuItemChannelSend18.Name = "ToolStripMenuItemChannelSend18";
			this.ToolStripMenuItemChannelSend18.Size = new System.Drawing.Size(120, 22);
			this.ToolStripMenuItemChannelSend18.Text = "sent";
			this.ToolStripMenuItemChannelSend18.Visible = false;
			this.ToolStripMenuItemChannelSend18.Click += new System.EventHandler(this.ToolStripMenuItemChannelSend18_Click);
			// 
			// ToolStripMenuItemChannelReceive18
			// 
			this.ToolStripMenuItemChannelReceive18.Name = "ToolStripMenuItemChannelReceive18";
			this.ToolStripMenuItemChannelReceive18.Size = new System.Drawing.Size(120, 22);
			this.ToolStripMenuItemChannelReceive18.Text = "receive";
			this.ToolStripMenuItemChannelReceive18.Visible = false;
			this.ToolStripMenuItemChannelReceive18.Click += new System.EventHandler(this.ToolStripMenuItemChannelReceive18_Click);
			// 
			// ToolStripMenuItemChannel19
			// 
			this.ToolStripMenuItemChannel19.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.ToolStripMenuItemChannelSend19, this.ToolStripMenuItemChannelReceive19});
			this.ToolStripMenuItemChannel19.Name = "ToolStripMenuItemChannel19";
			this.ToolStripMenuItemChannel19.Size = new System.Drawing.Size(97, 22);
			this.ToolStripMenuItemChannel19.Text = "19";
			this.ToolStripMenuItemChannel19.Visible = false;
			// 
			// ToolStripMenuItemChannelSend19
			// 
			this.ToolStripMenuItemChannelSend19.Name = "ToolStripMenuItemChannelSend19";
			this.ToolStripMenuItemChannelSend19.Size = new System.Drawing.Size(120, 22);
			this.ToolStripMenuItemChannelSend19.Text = "sent";
			this.ToolStripMenuItemChannelSend19.Visible = false;
			this.ToolStripMenuItemChannelSend19.Click += new System.EventHandler(this.ToolStripMenuItemChannelSend19_Click);
			// 
			// ToolStripMenuItemChannelReceive19
			// 
			this.ToolStripMenuItemChannelReceive19.Name = "ToolStripMenuItemChannelReceive19";
			this.ToolStripMenuItemChannelReceive19.Size = new System.Drawing.Size(120, 22);
			this.ToolStripMenuItemChannelReceive19.Text = "receive";
			this.ToolStripMenuItemChannelReceive19.Visible = false;
			this.ToolStripMenuItemChannelReceive19.Click += new System.EventHandler(this.ToolStripMenuItemChannelReceive19_Click);
			// 
			// ToolStripMenuItemChannel20
			// 
			this.ToolStripMenuItemChannel20.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.ToolStripMenuItemChannelSend20, this.ToolStripMenuItemChannelReceive20});
			this.ToolStripMenuItemChannel20.Name = "ToolStripMenuItemChannel20";
			this.ToolStripMenuItemChannel20.Size = new System.Drawing.Size(97, 22);
			this.ToolStripMenuItemChannel20.Text = "20";
			this.ToolStripMenuItemChannel20.Visible = false;
			// 
			// ToolStripMenuItemChannelSend20
			// 
			this.ToolStripMenuItemChannelSend20.Name = "ToolStripMenuItemChannelSend20";
			this.ToolStripMenuItemChannelSend20.Size = new System.Drawing.Size(120, 22);
			this.ToolStripMenuItemChannelSend20.Text = "sent";
			this.ToolStripMenuItemChannelSend20.Visible = false;
			this.ToolStripMenuItemChannelSend20.Click += new System.EventHandler(this.ToolStripMenuItemChannelSend20_Click);
			// 
			// ToolStripMenuItemChannelReceive20
			// 
			this.ToolStripMenuItemChannelReceive20.Name = "ToolStripMenuItemChannelReceive20";
			this.ToolStripMenuItemChannelReceive20.Size = new System.Drawing.Size(120, 22);
			this.ToolStripMenuItemChannelReceive20.Text = "receive";
			this.ToolStripMenuItemChannelReceive20.Visible = false;
			this.ToolStripMenuItemChannelReceive20.Click += new System.EventHandler(this.ToolStripMenuItemChannelReceive20_Click);
			// 
			// ToolStripMenuItemSingleChannel3
			// 
			this.ToolStripMenuItemSingleChannel3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.ToolStripMenuItemChannel21, this.ToolStripMenuItemChannel22, this.ToolStripMenuItemChannel23, this.ToolStripMenuItemChannel24, this.ToolStripMenuItemChannel25, this.ToolStripMenuItemChannel26, this.ToolStripMenuItemChannel27, this.ToolStripMenuItemChannel28, this.ToolStripMenuItemChannel29, this.ToolStripMenuItemChannel30});
			this.ToolStripMenuItemSingleChannel3.Name = "ToolStripMenuItemSingleChannel3";
			this.ToolStripMenuItemSingleChannel3.Size = new System.Drawing.Size(166, 22);
			this.ToolStripMenuItemSingleChannel3.Text = "21-30";
			// 
			// ToolStripMenuItemChannel21
			// 
			this.ToolStripMenuItemChannel21.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.ToolStripMenuItemChannelSend21, this.ToolStripMenuItemChannelReceive21});
			this.ToolStripMenuItemChannel21.Name = "ToolStripMenuItemChannel21";
			this.ToolStripMenuItemChannel21.Size = new System.Drawing.Size(97, 22);
			this.ToolStripMenuItemChannel21.Text = "21";
			// 
			// ToolStripMenuItemChannelSend21
			// 
			this.ToolStripMenuItemChannelSend21.Name = "ToolStripMenuItemChannelSend21";
			this.ToolStripMenuItemChannelSend21.Size = new System.Drawing.Size(120, 22);
			this.ToolStripMenuItemChannelSend21.Text = "sent";
			this.ToolStripMenuItemChannelSend21.Visible = false;
			this.ToolStripMenuItemChannelSend21.Click += new System.EventHandler(this.ToolStripMenuItemChannelSend21_Click);
			// 
			// ToolStripMenuItemChannelReceive21
			// 
			this.ToolStripMenuItemChannelReceive21.Name = "ToolStripMenuItemChannelReceive21";
			this.ToolStripMenuItemChannelReceive21.Size = new System.Drawing.Size(120, 22);
			this.ToolStripMenuItemChannelReceive21.Text = "receive";
			this.ToolStripMenuItemChannelReceive21.Visible = false;
			this.ToolStripMenuItemChannelReceive21.Click += new System.EventHandler(this.ToolStripMenuItemChannelReceive21_Click);
			// 
			// ToolStripMenuItemChannel22
			// 
			this.ToolStripMenuItemChannel22.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.ToolStripMenuItemChannelSend22, this.ToolStripMenuItemChannelReceive22});
			this.ToolStripMenuItemChannel22.Name = "ToolStripMenuItemChannel22";
			this.ToolStripMenuItemChannel22.Size = new System.Drawing.Size(97, 22);
			this.ToolStripMenuItemChannel22.Text = "22";
			// 
			// ToolStripMenuItemChannelSend22
			// 
			this.ToolStripMenuItemChannelSend22.Name = "ToolStripMenuItemChannelSend22";
			this.ToolStripMenuItemChannelSend22.Size = new System.Drawing.Size(120, 22);
			this.ToolStripMenuItemChannelSend22.Text = "sent";
			this.ToolStripMenuItemChannelSend22.Visible = false;
			this.ToolStripMenuItemChannelSend22.Click += new System.EventHandler(this.ToolStripMenuItemChannelSend22_Click);
			// 
			// ToolStripMenuItemChannelReceive22
			// 
			this.ToolStripMenuItemChannelReceive22.Name = "ToolStripMenuItemChannelReceive22";
			this.ToolStripMenuItemChannelReceive22.Size = new System.Drawing.Size(120, 22);
			this.ToolStripMenuItemChannelReceive22.Text = "receive";
			this.ToolStripMenuItemChannelReceive22.Visible = false;
			this.ToolStripMenuItemChannelReceive22.Click += new System.EventHandler(this.ToolStripMenuItemChannelReceive22_Click);
			// 
			// ToolStripMenuItemChannel23
			// 
			this.ToolStripMenuItemChannel23.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.ToolStripMenuItemChannelSend23, this.ToolStripMenuItemChannelReceive23});
			this.ToolStripMenuItemChannel23.Name = "ToolStripMenuItemChannel23";
			this.ToolStripMenuItemChannel23.Size = new System.Drawing.Size(97, 22);
			this.ToolStripMenuItemChannel23.Text = "23";
			// 
			// ToolStripMenuItemChannelSend23
			// 
			this.ToolStripMenuItemChannelSend23.Name = "ToolStripMenuItemChannelSend23";
			this.ToolStripMenuItemChannelSend23.Size = new System.Drawing.Size(120, 22);
			this.ToolStripMenuItemChannelSend23.Text = "sent";
			this.ToolStripMenuItemChannelSend23.Visible = false;
			this.ToolStripMenuItemChannelSend23.Click += new System.EventHandler(this.ToolStripMenuItemChannelSend23_Click);
			// 
			// ToolStripMenuItemChannelReceive23
			// 
			this.ToolStripMenuItemChannelReceive23.Name = "ToolStripMenuItemChannelReceive23";
			this.ToolStripMenuItemChannelReceive23.Size = new System.Drawing.Size(120, 22);
			this.ToolStripMenuItemChannelReceive23.Text = "receive";
			this.ToolStripMenuItemChannelReceive23.Visible = false;
			this.ToolStripMenuItemChannelReceive23.Click += new System.EventHandler(this.ToolStripMenuItemChannelReceive23_Click);
			// 
			// ToolStripMenuItemChannel24
			// 
			this.ToolStripMenuItemChannel24.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.ToolStripMenuItemChannelSend24, this.ToolStripMenuItemChannelReceive24});
			this.ToolStripMenuItemChannel24.Name = "ToolStripMenuItemChannel24";
			this.ToolStripMenuItemChannel24.Size = new System.Drawing.Size(97, 22);
			this.ToolStripMenuItemChannel24.Text = "24";
			this.ToolStripMenuItemChannel24.Visible = false;
			// 
			// ToolStripMenuItemChannelSend24
			// 
			this.ToolStripMenuItemChannelSend24.Name = "ToolStripMenuItemChannelSend24";
			this.ToolStripMenuItemChannelSend24.Size = new System.Drawing.Size(120, 22);
			this.ToolStripMenuItemChannelSend24.Text = "sent";
			this.ToolStripMenuItemChannelSend24.Visible = false;
			this.ToolStripMenuItemChannelSend24.Click += new System.EventHandler(this.ToolStripMenuItemChannelSend24_Click);
			// 
			// ToolStripMenuItemChannelReceive24
			// 
			this.ToolStripMenuItemChannelReceive24.Name = "ToolStripMenuItemChannelReceive24";
			this.ToolStripMenuItemChannelReceive24.Size = new System.Drawing.Size(120, 22);
			this.ToolStripMenuItemChannelReceive24.Text = "receive";
			this.ToolStripMenuItemChannelReceive24.Visible = false;
			this.ToolStripMenuItemChannelReceive24.Click += new System.EventHandler(this.ToolStripMenuItemChannelReceive24_Click);
			// 
			// ToolStripMenuItemChannel25
			// 
			this.ToolStripMenuItemChannel25.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.ToolStripMenuItemChannelSend25, this.ToolStripMenuItemChannelReceive25});
			this.ToolStripMenuItemChannel25.Name = "ToolStripMenuItemChannel25";
			this.ToolStripMenuItemChannel25.Size = new System.Drawing.Size(97, 22);
			this.ToolStripMenuItemChannel25.Text = "25";
			// 
			// ToolStripMenuItemChannelSend25
			// 
			this.ToolStripMenuItemChannelSend25.Name = "ToolStripMenuItemChannelSend25";
			this.ToolStripMenuItemChannelSend25.Size = new System.Drawing.Size(120, 22);
			this.ToolStripMenuItemChannelSend25.Text = "sent";
			this.ToolStripMenuItemChannelSend25.Visible = false;
			this.ToolStripMenuItemChannelSend25.Click += new System.EventHandler(this.ToolStripMenuItemChannelSend25_Click);
			// 
			// ToolStripMenuItemChannelReceive25
			// 
			this.ToolStripMenuItemChannelReceive25.Name = "ToolStripMenuItemChannelReceive25";
			this.ToolStripMenuItemChannelReceive25.Size = new System.Drawing.Size(120, 22);
			this.ToolStripMenuItemChannelReceive25.Text = "receive";
			this.ToolStripMenuItemChannelReceive25.Visible = false;
			this.ToolStripMenuItemChannelReceive25.Click += new System.EventHandler(this.ToolStripMenuItemChannelReceive25_Click);
			// 
			// ToolStripMenuItemChannel26
			// 
			this.ToolStripMenuItemChannel26.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.ToolStripMenuItemChannelSend26, this.ToolStripMenuItemChannelReceive26});
			this.ToolStripMenuItemChannel26.Name = "ToolStripMenuItemChannel26";
			this.ToolStripMenuItemChannel26.Size = new System.Drawing.Size(97, 22);
			this.ToolStripMenuItemChannel26.Text = "26";
			// 
			// ToolStripMenuItemChannelSend26
			// 
			this.ToolStripMenuItemChannelSend26.Name = "ToolStripMenuItemChannelSend26";
			this.ToolStripMenuItemChannelSend26.Size = new System.Drawing.Size(120, 22);
			this.ToolStripMenuItemChannelSend26.Text = "sent";
			this.ToolStripMenuItemChannelSend26.Click += new System.EventHandler(this.ToolStripMenuItemChannelSend26_Click);
			// 
			// ToolStripMenuItemChannelReceive26
			// 
			this.ToolStripMenuItemChannelReceive26.Name = "ToolStripMenuItemChannelReceive26";
			this.ToolStripMenuItemChannelReceive26.Size = new System.Drawing.Size(120, 22);
			this.ToolStripMenuItemChannelReceive26.Text = "receive";
			this.ToolStripMenuItemChannelReceive26.Click += new System.EventHandler(this.ToolStripMenuItemChannelReceive26_Click);
			// 
			// ToolStripMenuItemChannel27
			// 
			this.ToolStripMenuItemChannel27.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.ToolStripMenuItemChannelSend27, this.ToolStripMenuItemChannelReceive27});
			this.ToolStripMenuItemChannel27.Name = "ToolStripMenuItemChannel27";
			this.ToolStripMenuItemChannel27.Size = new System.Drawing.Size(97, 22);
			this.ToolStripMenuItemChannel27.Text = "27";
			// 
			// ToolStripMenuItemChannelSend27
			// 
			this.ToolStripMenuItemChannelSend27.Name = "ToolStripMenuItemChannelSend27";
			this.ToolStripMenuItemChannelSend27.Size = new System.Drawing.Size(120, 22);
			this.ToolStripMenuItemChannelSend27.Text = "sent";
			this.ToolStripMenuItemChannelSend27.Visible = false;
			this.ToolStripMenuItemChannelSend27.Click += new System.EventHandler(this.ToolStripMenuItemChannelSend27_Click);
			// 
			// ToolStripMenuItemChannelReceive27
			// 
			this.ToolStripMenuItemChannelReceive27.Name = "ToolStripMenuItemChannelReceive27";
			this.ToolStripMenuItemChannelReceive27.Size = new System.Drawing.Size(120, 22);
			this.ToolStripMenuItemChannelReceive27.Text = "receive";
			this.ToolStripMenuItemChannelReceive27.Visible = false;
			this.ToolStripMenuItemChannelReceive27.Click += new System.EventHandler(this.ToolStripMenuItemChannelReceive27_Click);
			// 
			// ToolStripMenuItemChannel28
			// 
			this.ToolStripMenuItemChannel28.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.ToolStripMenuItemChannelSend28, this.ToolStripMenuItemChannelReceive28});
			this.ToolStripMenuItemChannel28.Name = "ToolStripMenuItemChannel28";
			this.ToolStripMenuItemChannel28.Size = new System.Drawing.Size(97, 22);
			this.ToolStripMenuItemChannel28.Text = "28";
			// 
			// ToolStripMenuItemChannelSend28
			// 
			this.ToolStripMenuItemChannelSend28.Name = "ToolStripMenuItemChannelSend28";
			this.ToolStripMenuItemChannelSend28.Size = new System.Drawing.Size(120, 22);
			this.ToolStripMenuItemChannelSend28.Text = "sent";
			this.ToolStripMenuItemChannelSend28.Visible = false;
			this.ToolStripMenuItemChannelSend28.Click += new System.EventHandler(this.ToolStripMenuItemChannelSend28_Click);
			// 
			// ToolStripMenuItemChannelReceive28
			// 
			this.ToolStripMenuItemChannelReceive28.Name = "ToolStripMenuItemChannelReceive28";
			this.ToolStripMenuItemChannelReceive28.Size = new System.Drawing.Size(120, 22);
			this.ToolStripMenuItemChannelReceive28.Text = "receive";
			this.ToolStripMenuItemChannelReceive28.Visible = false;
			this.ToolStripMenuItemChannelReceive28.Click += new System.EventHandler(this.ToolStripMenuItemChannelReceive28_Click);
			// 
			// ToolStripMenuItemChannel29
			// 
			this.ToolStripMenuItemChannel29.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.ToolStripMenuItemChannelSend29, this.ToolStripMenuItemChannelReceive29});
			this.ToolStripMenuItemChannel29.Name = "ToolStripMenuItemChannel29";
			this.ToolStripMenuItemChannel29.Size = new System.Drawing.Size(97, 22);
			this.ToolStripMenuItemChannel29.Text = "29";
			// 
			// ToolStripMenuItemChannelSend29
			// 
			this.ToolStripMenuItemChannelSend29.Name = "ToolStripMenuItemChannelSend29";
			this.ToolStripMenuItemChannelSend29.Size = new System.Drawing.Size(120, 22);
			this.ToolStripMenuItemChannelSend29.Text = "sent";
			this.ToolStripMenuItemChannelSend29.Click += new System.EventHandler(this.ToolStripMenuItemChannelSend29_Click);
			// 
			// ToolStripMenuItemChannelReceive29
			// 
			this.ToolStripMenuItemChannelReceive29.Name = "ToolStripMenuItemChannelReceive29";
			this.ToolStripMenuItemChannelReceive29.Size = new System.Drawing.Size(120, 22);
			this.ToolStripMenuItemChannelReceive29.Text = "receive";
			this.ToolStripMenuItemChannelReceive29.Visible = false;
			this.ToolStripMenuItemChannelReceive29.Click += new System.EventHandler(this.ToolStripMenuItemChannelReceive29_Click);
			// 
			// ToolStripMenuItemChannel30
			// 
			this.ToolStripMenuItemChannel30.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.ToolStripMenuItemChannelSend30, this.ToolStripMenuItemChannelReceive30});
			this.ToolStripMenuItemChannel30.Name = "ToolStripMenuItemChannel30";
			this.ToolStripMenuItemChannel30.Size = new System.Drawing.Size(97, 22);
			this.ToolStripMenuItemChannel30.Text = "30";
			// 
			// ToolStripMenuItemChannelSend30
			// 
			this.ToolStripMenuItemChannelSend30.Name = "ToolStripMenuItemChannelSend30";
			this.ToolStripMenuItemChannelSend30.Size = new System.Drawing.Size(120, 22);
			this.ToolStripMenuItemChannelSend30.Text = "sent";
			this.ToolStripMenuItemChannelSend30.Visible = false;
			this.ToolStripMenuItemChannelSend30.Click += new System.EventHandler(this.ToolStripMenuItemChannelSend30_Click);
			// 
			// ToolStripMenuItemChannelReceive30
			// 
			this.ToolStripMenuItemChannelReceive30.Name = "ToolStripMenuItemChannelReceive30";
			this.ToolStripMenuItemChannelReceive30.Size = new System.Drawing.Size(120, 22);
			this.ToolStripMenuItemChannelReceive30.Text = "receive";
			this.ToolStripMenuItemChannelReceive30.Visible = false;
			this.ToolStripMenuItemChannelReceive30.Click += new System.EventHandler(this.ToolStripMenuItemChannelReceive30_Click);
			// 
			// ToolStripMenuItemAddressBook
			// 
			this.ToolStripMenuItemAddressBook.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.ToolStripMenuItemNewContact, this.ToolStripMenuItemChangeContact, this.ToolStripMenuItemDeleteContact});
			this.ToolStripMenuItemAddressBook.Name = "ToolStripMenuItemAddressBook";
			this.ToolStripMenuItemAddressBook.Size = new System.Drawing.Size(72, 20);
			this.ToolStripMenuItemAddressBook.Text = "Phonebook";
			// 
			// ToolStripMenuItemNewContact
			// 
			this.ToolStripMenuItemNewContact.Name = "ToolStripMenuItemNewContact";
			this.ToolStripMenuItemNewContact.Size = new System.Drawing.Size(159, 22);
			this.ToolStripMenuItemNewContact.Text = "new contact";
			this.ToolStripMenuItemNewContact.Click += new System.EventHandler(this.ToolStripMenuItemNewContact_Click);
			// 
			// ToolStripMenuItemChangeContact
			// 
			this.ToolStripMenuItemChangeContact.Name = "ToolStripMenuItemChangeContact";
			this.ToolStripMenuItemChangeContact.Size = new System.Drawing.Size(159, 22);
			this.ToolStripMenuItemChangeContact.Text = "change contact";
			this.ToolStripMenuItemChangeContact.Click += new System.EventHandler(this.ToolStripMenuItemChangeContact_Click);
			// 
			// ToolStripMenuItemDeleteContact
			// 
			this.ToolStripMenuItemDeleteContact.Name = "ToolStripMenuItemDeleteContact";
			this.ToolStripMenuItemDeleteContact.Size = new System.Drawing.Size(159, 22);
			this.ToolStripMenuItemDeleteContact.Text = "delete contact";
			this.ToolStripMenuItemDeleteContact.Click += new System.EventHandler(this.ToolStripMenuItemDeleteContact_Click);
			// 
			// ButtonNewSMS
			// 
			this.ButtonNewSMS.Location = new System.Drawing.Point(12, 32);
			this.ButtonNewSMS.Name = "ButtonNewSMS";
			this.ButtonNewSMS.Size = new System.Drawing.Size(100, 23);
			this.ButtonNewSMS.TabIndex = 1;
			this.ButtonNewSMS.Text = "Language[1]";
			this.ButtonNewSMS.UseVisualStyleBackColor = true;
			this.ButtonNewSMS.Click += new System.EventHandler(this.ButtonNewSMS_Click);
			// 
			// ButtonRight
			// 
			this.ButtonRight.Location = new System.Drawing.Point(632, 315);
			this.ButtonRight.Name = "ButtonRight";
			this.ButtonRight.Size = new System.Drawing.Size(146, 23);
			this.ButtonRight.TabIndex = 7;
			this.ButtonRight.Text = "Button R";
			this.ButtonRight.UseVisualStyleBackColor = true;
			this.ButtonRight.Visible = false;
			this.ButtonRight.Click += new System.EventHandler(this.ButtonRight_Click);
			// 
			// ButtonAllSendAndReceive
			// 
			this.ButtonAllSendAndReceive.Location = new System.Drawing.Point(174, 32);
			this.ButtonAllSendAndReceive.Name = "ButtonAllSendAndReceive";
			this.ButtonAllSendAndReceive.Size = new System.Drawing.Size(200, 23);
			this.ButtonAllSendAndReceive.TabIndex = 2;
			this.ButtonAllSendAndReceive.Text = "Language[6]";
			this.ButtonAllSendAndReceive.UseVisualStyleBackColor = true;
			this.ButtonAllSendAndReceive.Click += new System.EventHandler(this.ButtonAllSendAndReceive_Click);
			// 
			// ButtonLeft
			// 
			this.ButtonLeft.Location = new System.Drawing.Point(327, 315);
			this.ButtonLeft.Name = "ButtonLeft";
			this.ButtonLeft.Size = new System.Drawing.Size(146, 23);
			this.ButtonLeft.TabIndex = 5;
			this.ButtonLeft.Text = "Button L";
			this.ButtonLeft.UseVisualStyleBackColor = true;
			this.ButtonLeft.Visible = false;
			this.ButtonLeft.Click += new System.EventHandler(this.ButtonLeft_Click);
			// 
			// ButtonMiddle
			// 
			this.ButtonMiddle.Location = new System.Drawing.Point(479, 315);
			this.ButtonMiddle.Name = "ButtonMiddle";
			this.ButtonMiddle.Size = new System.Drawing.Size(147, 23);
			this.ButtonMiddle.TabIndex = 6;
			this.ButtonMiddle.Text = "Button M";
			this.ButtonMiddle.UseVisualStyleBackColor = true;
			this.ButtonMiddle.Visible = false;
			this.ButtonMiddle.Click += new System.EventHandler(this.ButtonMiddle_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = (System.Drawing.Image)resources.GetObject("pictureBox1.Image");
			this.pictureBox1.Location = new System.Drawing.Point(710, 27);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(68, 28);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 9;
			this.pictureBox1.TabStop = false;
			
			// ProgressBar1
			// 
			this.ProgressBar1.Location = new System.Drawing.Point(380, 32);
			this.ProgressBar1.Name = "ProgressBar1";
			this.ProgressBar1.Size = new System.Drawing.Size(200, 23);
			this.ProgressBar1.TabIndex = 10;
			this.ProgressBar1.Visible = false;
			// 
			// TimerReceive
			// 
			this.TimerReceive.Tick += new System.EventHandler(this.TimerReceive_Tick);
			// 
			// SystemTrayContextMenuStrip
			// 
			this.SystemTrayContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.TrayToolStripMenuItemShowSmsCenterNewSms, this.toolStripSeparator6, this.TrayToolStripMenuItemShowSmsCenter, this.TrayToolStripMenuItemExitSmsCenter});
			this.SystemTrayContextMenuStrip.Name = "ContextMenuStripSystemTray";
			this.SystemTrayContextMenuStrip.Size = new System.Drawing.Size(129, 76);
			// 
			// TrayToolStripMenuItemShowSmsCenterNewSms
			// 
			this.TrayToolStripMenuItemShowSmsCenterNewSms.Name = "TrayToolStripMenuItemShowSmsCenterNewSms";
			this.TrayToolStripMenuItemShowSmsCenterNewSms.Size = new System.Drawing.Size(128, 22);
			this.TrayToolStripMenuItemShowSmsCenterNewSms.Text = "new SMS";
			this.TrayToolStripMenuItemShowSmsCenterNewSms.Click += new System.EventHandler(this.TrayToolStripMenuItemShowSmsCenterNewSms_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(125, 6);
			// 
			// TrayToolStripMenuItemShowSmsCenter
			// 
			this.TrayToolStripMenuItemShowSmsCenter.Name = "TrayToolStripMenuItemShowSmsCenter";
			this.TrayToolStripMenuItemShowSmsCenter.ShowShortcutKeys = false;
			this.TrayToolStripMenuItemShowSmsCenter.Size = new System.Drawing.Size(128, 22);
			this.TrayToolStripMenuItemShowSmsCenter.Text = "Show";
			this.TrayToolStripMenuItemShowSmsCenter.Click += new System.EventHandler(this.TrayToolStripMenuItemShowSmsCenter_Click);
			// 
			// TrayToolStripMenuItemExitSmsCenter
			// 
			this.TrayToolStripMenuItemExitSmsCenter.Name = "TrayToolStripMenuItemExitSmsCenter";
			this.TrayToolStripMenuItemExitSmsCenter.Size = new System.Drawing.Size(128, 22);
			this.TrayToolStripMenuItemExitSmsCenter.Text = "Exit";
			this.TrayToolStripMenuItemExitSmsCenter.Click += new System.EventHandler(this.TrayToolStripMenuItemExitSmsCenter_Click);

			// 
			// TimerLicense
			// 
			this.TimerLicense.Interval = 500;
			this.TimerLicense.Tick += new System.EventHandler(this.TimerLicense_Tick);
			// 
			// ButtonLeftLeft
			// 
			this.ButtonLeftLeft.Location = new System.Drawing.Point(174, 315);
			this.ButtonLeftLeft.Name = "ButtonLeftLeft";
			this.ButtonLeftLeft.Size = new System.Drawing.Size(147, 23);
			this.ButtonLeftLeft.TabIndex = 11;
			this.ButtonLeftLeft.Text = "New Draft";
			this.ButtonLeftLeft.UseVisualStyleBackColor = true;
			this.ButtonLeftLeft.Visible = false;
			this.ButtonLeftLeft.Click += new System.EventHandler(this.ButtonLeftLeft_Click);
			// 
			// PrintDialog
			// 
			this.PrintDialog.UseEXDialog = true;

			// 
			// PrintDocument
			// 
			this.PrintDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);

			// 
			// PrintPreviewDialog
			// 
			this.PrintPreviewDialog.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.PrintPreviewDialog.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.PrintPreviewDialog.ClientSize = new System.Drawing.Size(400, 300);
			this.PrintPreviewDialog.Enabled = true;
			this.PrintPreviewDialog.Icon = (System.Drawing.Icon)resources.GetObject("PrintPreviewDialog.Icon");
			this.PrintPreviewDialog.Name = "PrintPreviewDialog";
			this.PrintPreviewDialog.Visible = false;
			// 
			// DataGridViewContextMenuStrip
			// 
			this.DataGridViewContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.antwortenToolStripMenuItem, this.weiterleitenToolStripMenuItem});
			this.DataGridViewContextMenuStrip.Name = "DataGridViewContextMenuStrip";
			this.DataGridViewContextMenuStrip.Size = new System.Drawing.Size(142, 48);
			this.DataGridViewContextMenuStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.DataGridViewContextMenuStrip_ItemClicked);
			// 
			// antwortenToolStripMenuItem
			// 
			this.antwortenToolStripMenuItem.Name = "antwortenToolStripMenuItem";
			this.antwortenToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
			this.antwortenToolStripMenuItem.Text = "antworten";
			// 
			// weiterleitenToolStripMenuItem
			// 
			this.weiterleitenToolStripMenuItem.Name = "weiterleitenToolStripMenuItem";
			this.weiterleitenToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
			this.weiterleitenToolStripMenuItem.Text = "weiterleiten";
			// 
			// Column1
			// 
			DataGridViewCellStyle1.Format = "G";
			DataGridViewCellStyle1.NullValue = null;
			this.Column1.DefaultCellStyle = DataGridViewCellStyle1;
			this.Column1.HeaderText = "Column1";
			this.Column1.Name = "Column1";
			// 
			// Column2
			// 
			this.Column2.HeaderText = "Column2";
			this.Column2.Name = "Column2";
			// 
			// Column3
			// 
			this.Column3.HeaderText = "Column3";
			this.Column3.Name = "Column3";
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(790, 446);
			this.Controls.Add(this.ProgressBar1);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.ButtonLeftLeft);
			this.Controls.Add(this.TreeView1);
			this.Controls.Add(this.ButtonMiddle);
			this.Controls.Add(this.ButtonLeft);
			this.Controls.Add(this.ButtonAllSendAndReceive);
			this.Controls.Add(this.ButtonNewSMS);
			this.Controls.Add(this.TextBoxMessageText);
			this.Controls.Add(this.ButtonRight);
			this.Controls.Add(this.DataGridView1);
			this.Controls.Add(this.menuStrip1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.MainMenuStrip = this.menuStrip1;
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(800, 482);
			this.MinimumSize = new System.Drawing.Size(800, 482);
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "AS55X SMS Center";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
			this.Resize += new System.EventHandler(this.MainForm_Resize);
			((System.ComponentModel.ISupportInitialize)this.DataGridView1).EndInit();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.pictureBox1).EndInit();
			this.SystemTrayContextMenuStrip.ResumeLayout(false);
			this.DataGridViewContextMenuStrip.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		/// <summary>
		/// Left pane at (12, 61), 156 by 373. HideSelection is false, so the chosen node stays
		/// highlighted while focus moves to the grid. Its three designer nodes carry placeholder
		/// text, and clicks on any node go to TreeViewGeneral_NodeMouseClick.
		/// </summary>
		internal System.Windows.Forms.TreeView TreeView1;
		/// <summary>
		/// Message list at (174, 61), 604 by 248, with three text columns and no row headers.
		/// FullRowSelect makes a click select a whole row for SelectionChanged and the other wired
		/// handlers. DataGridViewContextMenuStrip is not assigned to this grid's ContextMenuStrip
		/// property here.
		/// </summary>
		internal System.Windows.Forms.DataGridView DataGridView1;
		/// <summary>
		/// Read-only multiline box at (174, 344), hidden at start. It shares the grid's left edge
		/// and 604-pixel width. The form's minimum and maximum sizes are both 800 by 482, so these
		/// absolute positions never have to adapt to resizing.
		/// </summary>
		internal System.Windows.Forms.TextBox TextBoxMessageText;
		/// <summary>
		/// Top menu with four entries: file, SMS, send/receive and phonebook. It is set as the
		/// form's MainMenuStrip.
		/// </summary>
		internal System.Windows.Forms.MenuStrip menuStrip1;

		/// <summary>
		/// File menu with Info, Options, Export, Import and Exit, with separators after Info and
		/// before Exit.
		/// </summary>
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemFile;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemInfo;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemOptions;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemImport;
		/// <summary>
		/// Export has six entries and Import has five; only Export offers Trace, which goes to
		/// TraceToolStripMenuItem_Click. The Config entries call
		/// ToolStripMenuItemConfigExport_Click and ToolStripMenuItemConfigImport_Click, whose word
		/// order differs from the item names.
		/// </summary>
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemExport;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemExportConfig;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemExportPhonebook;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemExportDrafts;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemExportSendObjects;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemExportReceivedObjects;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemExportTrace;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemImportConfig;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemImportPhonebook;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemImportDrafts;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemImportSendObjects;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemImportReceivedObjects;

		/// <summary>
		/// SMS menu with new SMS, new draft, reply, transmit, delete, SMS 2 Mail and print, split
		/// into four groups by separators.
		/// </summary>
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSms;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemNewSms;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemNewDraft;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemReply;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemTransmit;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemDelete;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSms2Mail;
		/// <summary>
		/// Print entry with its own Click handler. Page output itself comes from PrintDocument's
		/// PrintPage event, handled by printDocument1_PrintPage.
		/// </summary>
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemPrintSms;

		/// <summary>
		/// Send/receive menu: three actions for all channels, a separator, then three submenus for
		/// channels 1-10, 11-20 and 21-30.
		/// </summary>
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSendAndReceive;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemAllSendAndReceive;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemAllSend;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemAllReceive;

		/// <summary>
		/// First channel group. Each channel N owns three fields: ToolStripMenuItemChannelN and its
		/// sent and receive children ToolStripMenuItemChannelSendN and
		/// ToolStripMenuItemChannelReceiveN. Each child has its own Click handler named with N, so
		/// a new channel needs three fields, an entry in its group's AddRange and two handlers.
		/// </summary>
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSingleChannel1;
		/// <summary>
		/// Channel items 1 to 20 and 24, together with their sent and receive children, start with
		/// Visible false, so the designer settings alone do not show them.
		/// </summary>
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannel1;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannelSend1;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannelReceive1;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannel2;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannelSend2;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannelReceive2;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannel3;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannelSend3;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannelReceive3;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannel4;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannelSend4;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannelReceive4;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannel5;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannelSend5;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannelReceive5;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannel6;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannelSend6;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannelReceive6;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannel7;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannelSend7;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannelReceive7;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannel8;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannelSend8;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannelReceive8;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannel9;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannelSend9;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannelReceive9;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannel10;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannelSend10;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannelReceive10;

		/// <summary>
		/// Second group, channels 11-20, built with the same three-field pattern per channel.
		/// </summary>
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSingleChannel2;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannel11;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannelSend11;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannelReceive11;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannel12;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannelSend12;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannelReceive12;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannel13;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannelSend13;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannelReceive13;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannel14;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannelSend14;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannelReceive14;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannel15;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannelSend15;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannelReceive15;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannel16;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannelSend16;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannelReceive16;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannel17;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannelSend17;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannelReceive17;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannel18;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannelSend18;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannelReceive18;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannel19;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannelSend19;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannelReceive19;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannel20;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannelSend20;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannelReceive20;

		/// <summary>
		/// Third group, channels 21-30, built with the same three-field pattern per channel.
		/// </summary>
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSingleChannel3;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannel21;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannelSend21;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannelReceive21;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannel22;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannelSend22;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannelReceive22;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannel23;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannelSend23;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannelReceive23;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannel24;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannelSend24;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannelReceive24;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannel25;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannelSend25;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannelReceive25;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannel26;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannelSend26;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannelReceive26;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannel27;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannelSend27;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannelReceive27;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannel28;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannelSend28;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannelReceive28;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannel29;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannelSend29;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannelReceive29;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannel30;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannelSend30;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChannelReceive30;

		/// <summary>
		/// Phonebook menu with new, change and delete contact entries, each with its own Click
		/// handler.
		/// </summary>
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemAddressBook;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemNewContact;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChangeContact;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemDeleteContact;

		/// <summary>
		/// Separators carry no behaviour. Their position inside each AddRange array decides where a
		/// menu group splits.
		/// </summary>
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemExit;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator2;

		/// <summary>
		/// Button at (12, 32) that calls ButtonNewSMS_Click; its caption as set here is the literal
		/// text Language[1].
		/// </summary>
		internal System.Windows.Forms.Button ButtonNewSMS;
		/// <summary>
		/// Button at (174, 32), 200 wide, with ProgressBar1 directly to its right at (380, 32) in
		/// the same size.
		/// </summary>
		internal System.Windows.Forms.Button ButtonAllSendAndReceive;
		/// <summary>
		/// ButtonLeftLeft, ButtonLeft, ButtonMiddle and ButtonRight form one row at y 315, at x
		/// 174, 327, 479 and 632. All four start hidden, and each has its own Click handler.
		/// </summary>
		internal System.Windows.Forms.Button ButtonRight;
		internal System.Windows.Forms.Button ButtonLeft;
		internal System.Windows.Forms.Button ButtonMiddle;
		/// <summary>
		/// Image loaded from the form's resources and stretched into 68 by 28 at the top right.
		/// TabStop is false, so keyboard focus skips it.
		/// </summary>
		internal System.Windows.Forms.PictureBox pictureBox1;
		/// <summary>
		/// Hidden at start; it shares the top row with the two buttons.
		/// </summary>
		internal System.Windows.Forms.ProgressBar ProgressBar1;
		/// <summary>
		/// The designer sets no Interval, so this timer keeps the WinForms default of 100 ms. It is
		/// not enabled here, so TimerReceive_Tick fires only after something starts it.
		/// </summary>
		internal System.Windows.Forms.Timer TimerReceive;
		/// <summary>
		/// Tray menu with new SMS, a separator, show and exit, each with its own Click handler. It
		/// is not attached to any control in InitializeComponent.
		/// </summary>
		internal System.Windows.Forms.ContextMenuStrip SystemTrayContextMenuStrip;
		internal System.Windows.Forms.ToolStripMenuItem TrayToolStripMenuItemShowSmsCenter;
		internal System.Windows.Forms.ToolStripMenuItem TrayToolStripMenuItemExitSmsCenter;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		internal System.Windows.Forms.ToolStripMenuItem TrayToolStripMenuItemShowSmsCenterNewSms;
		/// <summary>
		/// Raises TimerLicense_Tick every 500 ms once enabled; like TimerReceive, it is created in
		/// components and is not started here.
		/// </summary>
		internal System.Windows.Forms.Timer TimerLicense;
		/// <summary>
		/// Leftmost button of the hidden action row, captioned New Draft, 147 wide and aligned with
		/// the grid's left edge at x 174.
		/// </summary>
		internal System.Windows.Forms.Button ButtonLeftLeft;
		/// <summary>
		/// UseEXDialog true selects the newer Windows print dialog style.
		/// </summary>
		internal System.Windows.Forms.PrintDialog PrintDialog;
		/// <summary>
		/// Pages are rendered in printDocument1_PrintPage. The Document properties of PrintDialog
		/// and PrintPreviewDialog are not set to this object here.
		/// </summary>
		internal System.Drawing.Printing.PrintDocument PrintDocument;
		internal System.Windows.Forms.PrintPreviewDialog PrintPreviewDialog;
		/// <summary>
		/// Right-click menu with the items antworten and weiterleiten. Neither item has a Click
		/// handler; DataGridViewContextMenuStrip_ItemClicked receives every click and has to tell
		/// the items apart through the event's ClickedItem.
		/// </summary>
		internal System.Windows.Forms.ContextMenuStrip DataGridViewContextMenuStrip;
		internal System.Windows.Forms.ToolStripMenuItem antwortenToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem weiterleitenToolStripMenuItem;
		/// <summary>
		/// Column1's cell style uses format G, which renders DateTime or numeric values in the
		/// general form of the current culture. NullValue null shows nothing for null cells. The
		/// header texts here are Column1 to Column3.
		/// </summary>
		internal System.Windows.Forms.DataGridViewTextBoxColumn Column1;
		internal System.Windows.Forms.DataGridViewTextBoxColumn Column2;
		internal System.Windows.Forms.DataGridViewTextBoxColumn Column3;
		#endregion
	}
}
