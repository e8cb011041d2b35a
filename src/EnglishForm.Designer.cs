using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SMSsender
{
    partial class EnglishForm
    {
        /// <summary>
        /// Creates the controls declared in EnglishForm.cs, sets what the code relies on and wires
        /// the handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.helperDataSet = new HelperDataSet();
            this.phonesInCurrentGroupBindingSource = new BindingSource(this.components);
            this.currentNumbersBindingSource = new BindingSource(this.components);
            this.oRIGINATORSBindingSource = new BindingSource(this.components);
            this.sENTMESSAGESBindingSource = new BindingSource(this.components);
            this.timer1 = new Timer(this.components);
            this.toolTip1 = new ToolTip(this.components);
            this.openFileDialog1 = new OpenFileDialog();
            this.CloseImageList = new ImageList(this.components);
            this.GroupIcon = new ImageList(this.components);
            this.TemplateIcon = new ImageList(this.components);
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.UpdateMenuItem = new ToolStripMenuItem();
            this.DeleteMenuItem = new ToolStripMenuItem();
            this.AddMenuItem = new ToolStripMenuItem();
            this.PasteMenuItem = new ToolStripMenuItem();
            this.ImportMenuItem = new ToolStripMenuItem();
            this.btnClose = new Button();
            this.btnMin = new Button();
            this.webBrowser1 = new WebBrowser();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.tabPage2 = new TabPage();
            this.tabPage3 = new TabPage();
            this.tabPage4 = new TabPage();
            this.tabPage5 = new TabPage();
            this.cmbSender = new ComboBox();
            this.btnUpdateSender = new Button();
            this.btnGetBalance = new Button();
            this.lblCurrentBalance = new Label();
            this.PingImageforTab1 = new PictureBox();
            this.cmbMessageType = new ComboBox();
            this.chkAdvancedOption = new CheckBox();
            this.txtStartWithText = new TextBox();
            this.MessageBodyTab = new TabControl();
            this.EnglishTabPage4 = new TabPage();
            this.ArabicTabPage = new TabPage();
            this.txtEnglishMessageBody = new TextBox();
            this.txtArabicMessageBody = new TextBox();
            this.lblCharacterCounter = new Label();
            this.lblUnitsCounter = new Label();
            this.btnClearText = new Button();
            this.btnSaveAsTemplate = new Button();
            this.txtSingleNumber = new TextBox();
            this.linkLabel2 = new LinkLabel();
            this.btnSendSingleMessage = new Button();
            this.progressBar1 = new ProgressBar();
            this.lblTotal = new Label();
            this.lblSent = new Label();
            this.lblRest = new Label();
            this.cmbBulkSize = new ComboBox();
            this.btnSendMessages = new Button();
            this.btnStop = new Button();
            this.SendingPictureBox = new PictureBox();
            this.button3 = new Button();
            this.txtSearchKey = new TextBox();
            this.btnSearch = new Button();
            this.button1 = new Button();
            this.CurrentNumbersDataGridView = new DataGridView();
            this.nameDataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.phoneDataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.sentDataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            this.btnDeleteRecord = new Button();
            this.btnDeleteAll = new Button();
            this.btnSaveAsGroup = new Button();
            this.btnUnCheckAll = new Button();
            this.GroupsTreeView = new TreeView();
            this.btnAddNewGroup = new Button();
            this.btnUpdateGroup = new Button();
            this.btnDeleteGroup = new Button();
            this.txtSearchInGroups = new TextBox();
            this.btnSeachInGroups = new Button();
            this.lblCurrentGroupName = new Label();
            this.PingImageforTab2 = new PictureBox();
            this.CurrentGroupDataGridView = new DataGridView();
            this.nameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.phoneDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.selectedDataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            this.groupIdDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.chkDeselectAll = new CheckBox();
            this.lblGroupTotalCounter = new Label();
            this.lblGroupUncheckCounter = new Label();
            this.lblGroupReadyCounter = new Label();
            this.btnAddNewPhone = new Button();
            this.btnUpdatePhone = new Button();
            this.btnDeletePhone = new Button();
            this.btnPaste = new Button();
            this.btnImport = new Button();
            this.btnLoadToCurrentNumbers = new Button();
            this.btnGroupExportAsExcel = new Button();
            this.ExportGroupPictureBox = new PictureBox();
            this.btnGroups_Help = new Button();
            this.btnLast10Message = new Button();
            this.dtpFromDate = new DateTimePicker();
            this.dtpToDate = new DateTimePicker();
            this.cmbFilter = new ComboBox();
            this.btnGetSentMessages = new Button();
            this.FillSentMessagspictureBox = new PictureBox();
            this.PingImageforTab3 = new PictureBox();
            this.label1 = new Label();
            this.txtSearchByNumber = new TextBox();
            this.btnShowSentMsgByNumber = new Button();
            this.MessagesReportDataGridView = new DataGridView();
            this.msgIdDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.userCodeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.msgTypeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.msgUnicodeDataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            this.msgSerialDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.msgDateDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.msgBodyDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.msgFromDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.msgToDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.msgPartsDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.msgCostDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.userNameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.lblSentCounter = new Label();
            this.lblSentParts = new Label();
            this.lblSentCost = new Label();
            this.btnQueryMessage = new Button();
            this.QueryMessagePictureBox = new PictureBox();
            this.lblMessageStatus = new Label();
            this.btnPrint = new Button();
            this.btnExportAsExcel = new Button();
            this.SentMessagesReportHelp = new Button();
            this.TemplateTreeView = new TreeView();
            this.TxtTemplateName = new TextBox();
            this.PingImageforTab4 = new PictureBox();
            this.panel1 = new Panel();
            this.rdoTemplateIsArabic = new RadioButton();
            this.rdoTemplateIsEnglish = new RadioButton();
            this.panel2 = new Panel();
            this.rdoTemplateIsText = new RadioButton();
            this.rdoTemplateIsFlash = new RadioButton();
            this.chkTemplateHasInitial = new CheckBox();
            this.txtTemplateInitial = new TextBox();
            this.txtTemplateBody = new TextBox();
            this.lblTemplateCharCounter = new Label();
            this.lblTemplatePartCounter = new Label();
            this.btnNewTemplate = new Button();
            this.btnSaveTemplate = new Button();
            this.btnDeleteTemplate = new Button();
            this.btnLoadTemplate = new Button();
            this.btnTemplateHelp = new Button();
            this.label3 = new Label();
            this.txtOldPassword = new TextBox();
            this.label22 = new Label();
            this.txtNewPassword = new TextBox();
            this.label23 = new Label();
            this.txtConfirmPassword = new TextBox();
            this.btnUpdatePassword = new Button();
            this.radioButton1 = new RadioButton();
            this.radioButton2 = new RadioButton();
            this.btnUpdateInterface = new Button();
            this.btnUserManagement = new Button();
            this.btnGetDataFromOtherSystem = new Button();
            this.ImportpictureBox = new PictureBox();
            this.btnOnlineServices = new Button();
            this.btnOptionsHelp = new Button();
            this.PingImageforTab5 = new PictureBox();
            this.webBrowser2 = new WebBrowser();
            ((ISupportInitialize)(this.helperDataSet)).BeginInit();
            ((ISupportInitialize)(this.phonesInCurrentGroupBindingSource)).BeginInit();
            ((ISupportInitialize)(this.currentNumbersBindingSource)).BeginInit();
            ((ISupportInitialize)(this.oRIGINATORSBindingSource)).BeginInit();
            ((ISupportInitialize)(this.sENTMESSAGESBindingSource)).BeginInit();
            ((ISupportInitialize)(this.PingImageforTab1)).BeginInit();
            ((ISupportInitialize)(this.SendingPictureBox)).BeginInit();
            ((ISupportInitialize)(this.CurrentNumbersDataGridView)).BeginInit();
            ((ISupportInitialize)(this.PingImageforTab2)).BeginInit();
            ((ISupportInitialize)(this.CurrentGroupDataGridView)).BeginInit();
            ((ISupportInitialize)(this.ExportGroupPictureBox)).BeginInit();
            ((ISupportInitialize)(this.FillSentMessagspictureBox)).BeginInit();
            ((ISupportInitialize)(this.PingImageforTab3)).BeginInit();
            ((ISupportInitialize)(this.MessagesReportDataGridView)).BeginInit();
            ((ISupportInitialize)(this.QueryMessagePictureBox)).BeginInit();
            ((ISupportInitialize)(this.PingImageforTab4)).BeginInit();
            ((ISupportInitialize)(this.ImportpictureBox)).BeginInit();
            ((ISupportInitialize)(this.PingImageforTab5)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.MessageBodyTab.SuspendLayout();
            this.EnglishTabPage4.SuspendLayout();
            this.ArabicTabPage.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // helperDataSet
            // 
            this.helperDataSet.DataSetName = "HelperDataSet";
            this.helperDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // phonesInCurrentGroupBindingSource
            // 
            this.phonesInCurrentGroupBindingSource.DataMember = "PhonesInCurrentGroup";
            this.phonesInCurrentGroupBindingSource.DataSource = this.helperDataSet;
            // 
            // currentNumbersBindingSource
            // 
            this.currentNumbersBindingSource.DataMember = "CurrentNumbers";
            this.currentNumbersBindingSource.DataSource = this.helperDataSet;
            // 
            // oRIGINATORSBindingSource
            // 
            this.oRIGINATORSBindingSource.DataMember = "ORIGINATORS";
            this.oRIGINATORSBindingSource.DataSource = this.helperDataSet;
            // 
            // sENTMESSAGESBindingSource
            // 
            this.sENTMESSAGESBindingSource.DataMember = "SENT_MESSAGES";
            this.sENTMESSAGESBindingSource.DataSource = this.helperDataSet;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 150000;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // CloseImageList
            // 
            this.CloseImageList.Images.Add(new Bitmap(16, 16));
            this.CloseImageList.Images.Add(new Bitmap(16, 16));
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            this.UpdateMenuItem,
            this.DeleteMenuItem,
            this.AddMenuItem,
            this.PasteMenuItem,
            this.ImportMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(160, 114);
            // 
            // UpdateMenuItem
            // 
            this.UpdateMenuItem.Name = "UpdateMenuItem";
            this.UpdateMenuItem.Size = new Size(159, 22);
            this.UpdateMenuItem.Text = "Edit group";
            this.UpdateMenuItem.Click += new EventHandler(this.UpdateMenuItem_Click);
            // 
            // DeleteMenuItem
            // 
            this.DeleteMenuItem.Name = "DeleteMenuItem";
            this.DeleteMenuItem.Size = new Size(159, 22);
            this.DeleteMenuItem.Text = "Delete group";
            this.DeleteMenuItem.Click += new EventHandler(this.DeleteMenuItem_Click);
            // 
            // AddMenuItem
            // 
            this.AddMenuItem.Name = "AddMenuItem";
            this.AddMenuItem.Size = new Size(159, 22);
            this.AddMenuItem.Text = "Add number";
            this.AddMenuItem.Click += new EventHandler(this.AddMenuItem_Click);
            // 
            // PasteMenuItem
            // 
            this.PasteMenuItem.Name = "PasteMenuItem";
            this.PasteMenuItem.Size = new Size(159, 22);
            this.PasteMenuItem.Text = "Paste numbers";
            this.PasteMenuItem.Click += new EventHandler(this.PasteMenuItem_Click);
            // 
            // ImportMenuItem
            // 
            this.ImportMenuItem.Name = "ImportMenuItem";
            this.ImportMenuItem.Size = new Size(159, 22);
            this.ImportMenuItem.Text = "Import numbers";
            this.ImportMenuItem.Click += new EventHandler(this.ImportMenuItem_Click);
            // 
            // btnClose
            // 
            this.btnClose.ImageIndex = 1;
            this.btnClose.ImageList = this.CloseImageList;
            this.btnClose.Location = new Point(870, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(26, 22);
            this.btnClose.Text = "X";
            this.btnClose.TextImageRelation = TextImageRelation.Overlay;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.btnClose.MouseHover += new EventHandler(this.btnClose_MouseHover);
            this.btnClose.MouseLeave += new EventHandler(this.btnClose_MouseLeave);
            this.btnClose.MouseDown += new MouseEventHandler(this.btnClose_MouseDown);
            // 
            // btnMin
            // 
            this.btnMin.ImageIndex = 1;
            this.btnMin.ImageList = this.CloseImageList;
            this.btnMin.Location = new Point(840, 4);
            this.btnMin.Name = "btnMin";
            this.btnMin.Size = new Size(26, 22);
            this.btnMin.Text = "_";
            this.btnMin.TextImageRelation = TextImageRelation.Overlay;
            this.btnMin.Click += new EventHandler(this.btnMin_Click);
            this.btnMin.MouseEnter += new EventHandler(this.btnMin_MouseEnter);
            this.btnMin.MouseLeave += new EventHandler(this.btnMin_MouseLeave);
            this.btnMin.MouseDown += new MouseEventHandler(this.btnMin_MouseDown);
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new Point(4, 2);
            this.webBrowser1.MinimumSize = new Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScrollBarsEnabled = false;
            this.webBrowser1.Size = new Size(700, 26);
            this.webBrowser1.Visible = false;
            this.webBrowser1.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Location = new Point(4, 30);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new Size(892, 616);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.cmbSender);
            this.tabPage1.Controls.Add(this.btnUpdateSender);
            this.tabPage1.Controls.Add(this.btnGetBalance);
            this.tabPage1.Controls.Add(this.lblCurrentBalance);
            this.tabPage1.Controls.Add(this.PingImageforTab1);
            this.tabPage1.Controls.Add(this.cmbMessageType);
            this.tabPage1.Controls.Add(this.chkAdvancedOption);
            this.tabPage1.Controls.Add(this.txtStartWithText);
            this.tabPage1.Controls.Add(this.MessageBodyTab);
            this.tabPage1.Controls.Add(this.lblCharacterCounter);
            this.tabPage1.Controls.Add(this.lblUnitsCounter);
            this.tabPage1.Controls.Add(this.btnClearText);
            this.tabPage1.Controls.Add(this.btnSaveAsTemplate);
            this.tabPage1.Controls.Add(this.txtSingleNumber);
            this.tabPage1.Controls.Add(this.linkLabel2);
            this.tabPage1.Controls.Add(this.btnSendSingleMessage);
            this.tabPage1.Controls.Add(this.progressBar1);
            this.tabPage1.Controls.Add(this.lblTotal);
            this.tabPage1.Controls.Add(this.lblSent);
            this.tabPage1.Controls.Add(this.lblRest);
            this.tabPage1.Controls.Add(this.cmbBulkSize);
            this.tabPage1.Controls.Add(this.btnSendMessages);
            this.tabPage1.Controls.Add(this.btnStop);
            this.tabPage1.Controls.Add(this.SendingPictureBox);
            this.tabPage1.Controls.Add(this.button3);
            this.tabPage1.Controls.Add(this.txtSearchKey);
            this.tabPage1.Controls.Add(this.btnSearch);
            this.tabPage1.Controls.Add(this.button1);
            this.tabPage1.Controls.Add(this.CurrentNumbersDataGridView);
            this.tabPage1.Controls.Add(this.btnDeleteRecord);
            this.tabPage1.Controls.Add(this.btnDeleteAll);
            this.tabPage1.Controls.Add(this.btnSaveAsGroup);
            this.tabPage1.Controls.Add(this.btnUnCheckAll);
            this.tabPage1.Location = new Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(884, 590);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Send";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.GroupsTreeView);
            this.tabPage2.Controls.Add(this.btnAddNewGroup);
            this.tabPage2.Controls.Add(this.btnUpdateGroup);
            this.tabPage2.Controls.Add(this.btnDeleteGroup);
            this.tabPage2.Controls.Add(this.txtSearchInGroups);
            this.tabPage2.Controls.Add(this.btnSeachInGroups);
            this.tabPage2.Controls.Add(this.lblCurrentGroupName);
            this.tabPage2.Controls.Add(this.PingImageforTab2);
            this.tabPage2.Controls.Add(this.CurrentGroupDataGridView);
            this.tabPage2.Controls.Add(this.chkDeselectAll);
            this.tabPage2.Controls.Add(this.lblGroupTotalCounter);
            this.tabPage2.Controls.Add(this.lblGroupUncheckCounter);
            this.tabPage2.Controls.Add(this.lblGroupReadyCounter);
            this.tabPage2.Controls.Add(this.btnAddNewPhone);
            this.tabPage2.Controls.Add(this.btnUpdatePhone);
            this.tabPage2.Controls.Add(this.btnDeletePhone);
            this.tabPage2.Controls.Add(this.btnPaste);
            this.tabPage2.Controls.Add(this.btnImport);
            this.tabPage2.Controls.Add(this.btnLoadToCurrentNumbers);
            this.tabPage2.Controls.Add(this.btnGroupExportAsExcel);
            this.tabPage2.Controls.Add(this.ExportGroupPictureBox);
            this.tabPage2.Controls.Add(this.btnGroups_Help);
            this.tabPage2.Location = new Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(884, 590);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Groups";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.btnLast10Message);
            this.tabPage3.Controls.Add(this.dtpFromDate);
            this.tabPage3.Controls.Add(this.dtpToDate);
            this.tabPage3.Controls.Add(this.cmbFilter);
            this.tabPage3.Controls.Add(this.btnGetSentMessages);
            this.tabPage3.Controls.Add(this.FillSentMessagspictureBox);
            this.tabPage3.Controls.Add(this.PingImageforTab3);
            this.tabPage3.Controls.Add(this.label1);
            this.tabPage3.Controls.Add(this.txtSearchByNumber);
            this.tabPage3.Controls.Add(this.btnShowSentMsgByNumber);
            this.tabPage3.Controls.Add(this.MessagesReportDataGridView);
            this.tabPage3.Controls.Add(this.lblSentCounter);
            this.tabPage3.Controls.Add(this.lblSentParts);
            this.tabPage3.Controls.Add(this.lblSentCost);
            this.tabPage3.Controls.Add(this.btnQueryMessage);
            this.tabPage3.Controls.Add(this.QueryMessagePictureBox);
            this.tabPage3.Controls.Add(this.lblMessageStatus);
            this.tabPage3.Controls.Add(this.btnPrint);
            this.tabPage3.Controls.Add(this.btnExportAsExcel);
            this.tabPage3.Controls.Add(this.SentMessagesReportHelp);
            this.tabPage3.Location = new Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new Padding(3);
            this.tabPage3.Size = new Size(884, 590);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Reports";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.TemplateTreeView);
            this.tabPage4.Controls.Add(this.TxtTemplateName);
            this.tabPage4.Controls.Add(this.PingImageforTab4);
            this.tabPage4.Controls.Add(this.panel1);
            this.tabPage4.Controls.Add(this.panel2);
            this.tabPage4.Controls.Add(this.chkTemplateHasInitial);
            this.tabPage4.Controls.Add(this.txtTemplateInitial);
            this.tabPage4.Controls.Add(this.txtTemplateBody);
            this.tabPage4.Controls.Add(this.lblTemplateCharCounter);
            this.tabPage4.Controls.Add(this.lblTemplatePartCounter);
            this.tabPage4.Controls.Add(this.btnNewTemplate);
            this.tabPage4.Controls.Add(this.btnSaveTemplate);
            this.tabPage4.Controls.Add(this.btnDeleteTemplate);
            this.tabPage4.Controls.Add(this.btnLoadTemplate);
            this.tabPage4.Controls.Add(this.btnTemplateHelp);
            this.tabPage4.Location = new Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new Padding(3);
            this.tabPage4.Size = new Size(884, 590);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Templates";
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.label3);
            this.tabPage5.Controls.Add(this.txtOldPassword);
            this.tabPage5.Controls.Add(this.label22);
            this.tabPage5.Controls.Add(this.txtNewPassword);
            this.tabPage5.Controls.Add(this.label23);
            this.tabPage5.Controls.Add(this.txtConfirmPassword);
            this.tabPage5.Controls.Add(this.btnUpdatePassword);
            this.tabPage5.Controls.Add(this.radioButton1);
            this.tabPage5.Controls.Add(this.radioButton2);
            this.tabPage5.Controls.Add(this.btnUpdateInterface);
            this.tabPage5.Controls.Add(this.btnUserManagement);
            this.tabPage5.Controls.Add(this.btnGetDataFromOtherSystem);
            this.tabPage5.Controls.Add(this.ImportpictureBox);
            this.tabPage5.Controls.Add(this.btnOnlineServices);
            this.tabPage5.Controls.Add(this.btnOptionsHelp);
            this.tabPage5.Controls.Add(this.PingImageforTab5);
            this.tabPage5.Controls.Add(this.webBrowser2);
            this.tabPage5.Location = new Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new Padding(3);
            this.tabPage5.Size = new Size(884, 590);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "Options";
            // 
            // cmbSender
            // 
            this.cmbSender.DataSource = this.oRIGINATORSBindingSource;
            this.cmbSender.DisplayMember = "Originator";
            this.cmbSender.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSender.FormattingEnabled = true;
            this.cmbSender.Location = new Point(8, 8);
            this.cmbSender.Name = "cmbSender";
            this.cmbSender.Size = new Size(160, 21);
            this.cmbSender.TabIndex = 0;
            this.toolTip1.SetToolTip(this.cmbSender, "Sender");
            // 
            // btnUpdateSender
            // 
            this.btnUpdateSender.Location = new Point(174, 7);
            this.btnUpdateSender.Name = "btnUpdateSender";
            this.btnUpdateSender.Size = new Size(90, 23);
            this.btnUpdateSender.TabIndex = 1;
            this.btnUpdateSender.Text = "Senders";
            this.btnUpdateSender.Click += new EventHandler(this.btnUpdateSender_Click);
            // 
            // btnGetBalance
            // 
            this.btnGetBalance.Location = new Point(270, 7);
            this.btnGetBalance.Name = "btnGetBalance";
            this.btnGetBalance.Size = new Size(80, 23);
            this.btnGetBalance.TabIndex = 2;
            this.btnGetBalance.Text = "Balance";
            this.btnGetBalance.Click += new EventHandler(this.btnGetBalance_Click);
            // 
            // lblCurrentBalance
            // 
            this.lblCurrentBalance.Location = new Point(356, 11);
            this.lblCurrentBalance.Name = "lblCurrentBalance";
            this.lblCurrentBalance.Size = new Size(80, 15);
            this.lblCurrentBalance.TabIndex = 3;
            this.lblCurrentBalance.Text = "";
            this.toolTip1.SetToolTip(this.lblCurrentBalance, "Balance");
            this.lblCurrentBalance.TextChanged += new EventHandler(this.lblCurrentBalance_TextChanged);
            // 
            // PingImageforTab1
            // 
            this.PingImageforTab1.BackColor = Color.LimeGreen;
            this.PingImageforTab1.Location = new Point(862, 4);
            this.PingImageforTab1.Name = "PingImageforTab1";
            this.PingImageforTab1.Size = new Size(16, 16);
            this.PingImageforTab1.TabIndex = 4;
            // Not hidden here: Mono leaves unpainted a window that is first shown while the form
            // is still opening, which the first ping, started by Load, does to this page's
            // indicator. Made with the page instead, it is hidden by the first ping that fails.
            // 
            // cmbMessageType
            // 
            this.cmbMessageType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbMessageType.FormattingEnabled = true;
            this.cmbMessageType.Items.AddRange(new object[] {
            "Text",
            "Flash"});
            this.cmbMessageType.Location = new Point(8, 38);
            this.cmbMessageType.Name = "cmbMessageType";
            this.cmbMessageType.Size = new Size(100, 21);
            this.cmbMessageType.TabIndex = 5;
            this.toolTip1.SetToolTip(this.cmbMessageType, "Message type");
            // 
            // chkAdvancedOption
            // 
            this.chkAdvancedOption.Location = new Point(116, 40);
            this.chkAdvancedOption.Name = "chkAdvancedOption";
            this.chkAdvancedOption.Size = new Size(70, 17);
            this.chkAdvancedOption.TabIndex = 6;
            this.chkAdvancedOption.Text = "Prefix";
            this.chkAdvancedOption.CheckedChanged += new EventHandler(this.chkAdvancedOption_CheckedChanged);
            // 
            // txtStartWithText
            // 
            this.txtStartWithText.Enabled = false;
            this.txtStartWithText.Location = new Point(190, 38);
            this.txtStartWithText.Name = "txtStartWithText";
            this.txtStartWithText.Size = new Size(246, 20);
            this.txtStartWithText.TabIndex = 7;
            this.toolTip1.SetToolTip(this.txtStartWithText, "Prefix");
            this.txtStartWithText.Enter += new EventHandler(this.txtStartWithText_Enter);
            // 
            // MessageBodyTab
            // 
            this.MessageBodyTab.Controls.Add(this.EnglishTabPage4);
            this.MessageBodyTab.Controls.Add(this.ArabicTabPage);
            this.MessageBodyTab.Location = new Point(8, 66);
            this.MessageBodyTab.Name = "MessageBodyTab";
            this.MessageBodyTab.Size = new Size(428, 200);
            this.MessageBodyTab.TabIndex = 8;
            this.MessageBodyTab.SelectedIndexChanged += new EventHandler(this.MessageBodyTab_SelectedIndexChanged);
            // 
            // EnglishTabPage4
            // 
            this.EnglishTabPage4.Controls.Add(this.txtEnglishMessageBody);
            this.EnglishTabPage4.Location = new Point(4, 22);
            this.EnglishTabPage4.Name = "EnglishTabPage4";
            this.EnglishTabPage4.Size = new Size(420, 174);
            this.EnglishTabPage4.TabIndex = 0;
            this.EnglishTabPage4.Text = "English";
            // 
            // ArabicTabPage
            // 
            this.ArabicTabPage.Controls.Add(this.txtArabicMessageBody);
            this.ArabicTabPage.Location = new Point(4, 22);
            this.ArabicTabPage.Name = "ArabicTabPage";
            this.ArabicTabPage.RightToLeft = RightToLeft.Yes;
            this.ArabicTabPage.Size = new Size(420, 174);
            this.ArabicTabPage.TabIndex = 1;
            this.ArabicTabPage.Text = "Arabic";
            // 
            // txtEnglishMessageBody
            // 
            this.txtEnglishMessageBody.Dock = DockStyle.Fill;
            this.txtEnglishMessageBody.Multiline = true;
            this.txtEnglishMessageBody.Name = "txtEnglishMessageBody";
            this.txtEnglishMessageBody.ScrollBars = ScrollBars.Vertical;
            this.txtEnglishMessageBody.TabIndex = 0;
            this.txtEnglishMessageBody.TextChanged += new EventHandler(this.txtEnglishMessageBody_TextChanged);
            this.txtEnglishMessageBody.Enter += new EventHandler(this.txtEnglishMessageBody_Enter);
            // 
            // txtArabicMessageBody
            // 
            this.txtArabicMessageBody.Dock = DockStyle.Fill;
            this.txtArabicMessageBody.Multiline = true;
            this.txtArabicMessageBody.Name = "txtArabicMessageBody";
            this.txtArabicMessageBody.RightToLeft = RightToLeft.Yes;
            this.txtArabicMessageBody.ScrollBars = ScrollBars.Vertical;
            this.txtArabicMessageBody.TabIndex = 0;
            this.txtArabicMessageBody.TextChanged += new EventHandler(this.txtArabicMessageBody_TextChanged);
            this.txtArabicMessageBody.Enter += new EventHandler(this.txtArabicMessageBody_Enter);
            // 
            // lblCharacterCounter
            // 
            this.lblCharacterCounter.Location = new Point(8, 272);
            this.lblCharacterCounter.Name = "lblCharacterCounter";
            this.lblCharacterCounter.Size = new Size(60, 15);
            this.lblCharacterCounter.TabIndex = 9;
            this.lblCharacterCounter.Text = "0";
            this.toolTip1.SetToolTip(this.lblCharacterCounter, "Characters");
            // 
            // lblUnitsCounter
            // 
            this.lblUnitsCounter.Location = new Point(74, 272);
            this.lblUnitsCounter.Name = "lblUnitsCounter";
            this.lblUnitsCounter.Size = new Size(60, 15);
            this.lblUnitsCounter.TabIndex = 10;
            this.lblUnitsCounter.Text = "1";
            this.toolTip1.SetToolTip(this.lblUnitsCounter, "Parts");
            // 
            // btnClearText
            // 
            this.btnClearText.Location = new Point(244, 268);
            this.btnClearText.Name = "btnClearText";
            this.btnClearText.Size = new Size(90, 23);
            this.btnClearText.TabIndex = 11;
            this.btnClearText.Text = "Clear";
            this.btnClearText.Click += new EventHandler(this.btnClearText_Click);
            // 
            // btnSaveAsTemplate
            // 
            this.btnSaveAsTemplate.Location = new Point(340, 268);
            this.btnSaveAsTemplate.Name = "btnSaveAsTemplate";
            this.btnSaveAsTemplate.Size = new Size(96, 23);
            this.btnSaveAsTemplate.TabIndex = 12;
            this.btnSaveAsTemplate.Text = "Save as template";
            this.btnSaveAsTemplate.Click += new EventHandler(this.btnSaveAsTemplate_Click);
            // 
            // txtSingleNumber
            // 
            this.txtSingleNumber.Location = new Point(8, 302);
            this.txtSingleNumber.Name = "txtSingleNumber";
            this.txtSingleNumber.Size = new Size(150, 20);
            this.txtSingleNumber.TabIndex = 13;
            this.txtSingleNumber.Text = "965";
            this.toolTip1.SetToolTip(this.txtSingleNumber, "Single number");
            // 
            // linkLabel2
            // 
            this.linkLabel2.Location = new Point(164, 305);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new Size(60, 15);
            this.linkLabel2.TabIndex = 14;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "Example";
            this.linkLabel2.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // btnSendSingleMessage
            // 
            this.btnSendSingleMessage.Location = new Point(246, 300);
            this.btnSendSingleMessage.Name = "btnSendSingleMessage";
            this.btnSendSingleMessage.Size = new Size(190, 23);
            this.btnSendSingleMessage.TabIndex = 15;
            this.btnSendSingleMessage.Text = "Send to this number";
            this.btnSendSingleMessage.Click += new EventHandler(this.btnSendSingleMessage_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new Point(8, 340);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(428, 18);
            this.progressBar1.TabIndex = 16;
            // 
            // lblTotal
            // 
            this.lblTotal.Location = new Point(8, 366);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new Size(60, 15);
            this.lblTotal.TabIndex = 17;
            this.lblTotal.Text = "0";
            this.toolTip1.SetToolTip(this.lblTotal, "Total");
            // 
            // lblSent
            // 
            this.lblSent.Location = new Point(80, 366);
            this.lblSent.Name = "lblSent";
            this.lblSent.Size = new Size(60, 15);
            this.lblSent.TabIndex = 18;
            this.lblSent.Text = "0";
            this.toolTip1.SetToolTip(this.lblSent, "Sent");
            // 
            // lblRest
            // 
            this.lblRest.Location = new Point(152, 366);
            this.lblRest.Name = "lblRest";
            this.lblRest.Size = new Size(60, 15);
            this.lblRest.TabIndex = 19;
            this.lblRest.Text = "0";
            this.toolTip1.SetToolTip(this.lblRest, "Remaining");
            // 
            // cmbBulkSize
            // 
            this.cmbBulkSize.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbBulkSize.FormattingEnabled = true;
            this.cmbBulkSize.Items.AddRange(new object[] {
            "1",
            "5",
            "10",
            "20",
            "50",
            "100"});
            this.cmbBulkSize.Location = new Point(8, 392);
            this.cmbBulkSize.Name = "cmbBulkSize";
            this.cmbBulkSize.Size = new Size(60, 21);
            this.cmbBulkSize.TabIndex = 20;
            this.toolTip1.SetToolTip(this.cmbBulkSize, "Bulk size");
            this.cmbBulkSize.SelectedIndexChanged += new EventHandler(this.cmbBulkSize_SelectedIndexChanged);
            // 
            // btnSendMessages
            // 
            this.btnSendMessages.Location = new Point(74, 391);
            this.btnSendMessages.Name = "btnSendMessages";
            this.btnSendMessages.Size = new Size(120, 23);
            this.btnSendMessages.TabIndex = 21;
            this.btnSendMessages.Text = "Send";
            this.btnSendMessages.Click += new EventHandler(this.btnSendMessages_Click);
            // 
            // btnStop
            // 
            this.btnStop.Location = new Point(200, 391);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new Size(80, 23);
            this.btnStop.TabIndex = 22;
            this.btnStop.Text = "Stop";
            this.btnStop.Click += new EventHandler(this.btnStop_Click);
            // 
            // SendingPictureBox
            // 
            this.SendingPictureBox.BackColor = Color.Orange;
            this.SendingPictureBox.Location = new Point(290, 392);
            this.SendingPictureBox.Name = "SendingPictureBox";
            this.SendingPictureBox.Size = new Size(20, 20);
            this.SendingPictureBox.TabIndex = 23;
            this.SendingPictureBox.Visible = false;
            // 
            // button3
            // 
            this.button3.Location = new Point(316, 391);
            this.button3.Name = "button3";
            this.button3.Size = new Size(60, 23);
            this.button3.TabIndex = 24;
            this.button3.Text = "Help";
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // txtSearchKey
            // 
            this.txtSearchKey.Location = new Point(450, 8);
            this.txtSearchKey.Name = "txtSearchKey";
            this.txtSearchKey.Size = new Size(220, 20);
            this.txtSearchKey.TabIndex = 25;
            this.toolTip1.SetToolTip(this.txtSearchKey, "Search numbers");
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new Point(676, 7);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(90, 23);
            this.btnSearch.TabIndex = 26;
            this.btnSearch.Text = "Search";
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            // 
            // button1
            // 
            this.button1.Location = new Point(772, 7);
            this.button1.Name = "button1";
            this.button1.Size = new Size(84, 23);
            this.button1.TabIndex = 27;
            this.button1.Text = "Paste";
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // CurrentNumbersDataGridView
            // 
            this.CurrentNumbersDataGridView.AllowUserToAddRows = false;
            this.CurrentNumbersDataGridView.AutoGenerateColumns = false;
            this.CurrentNumbersDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.CurrentNumbersDataGridView.Columns.AddRange(new DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn1,
            this.phoneDataGridViewTextBoxColumn1,
            this.sentDataGridViewCheckBoxColumn});
            this.CurrentNumbersDataGridView.DataSource = this.currentNumbersBindingSource;
            this.CurrentNumbersDataGridView.Location = new Point(450, 38);
            this.CurrentNumbersDataGridView.Name = "CurrentNumbersDataGridView";
            this.CurrentNumbersDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.CurrentNumbersDataGridView.Size = new Size(422, 460);
            this.CurrentNumbersDataGridView.TabIndex = 28;
            // 
            // nameDataGridViewTextBoxColumn1
            // 
            this.nameDataGridViewTextBoxColumn1.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn1.HeaderText = "Name";
            this.nameDataGridViewTextBoxColumn1.Name = "nameDataGridViewTextBoxColumn1";
            this.nameDataGridViewTextBoxColumn1.Width = 180;
            // 
            // phoneDataGridViewTextBoxColumn1
            // 
            this.phoneDataGridViewTextBoxColumn1.DataPropertyName = "Phone";
            this.phoneDataGridViewTextBoxColumn1.HeaderText = "Phone";
            this.phoneDataGridViewTextBoxColumn1.Name = "phoneDataGridViewTextBoxColumn1";
            this.phoneDataGridViewTextBoxColumn1.Width = 130;
            // 
            // sentDataGridViewCheckBoxColumn
            // 
            this.sentDataGridViewCheckBoxColumn.DataPropertyName = "Sent";
            this.sentDataGridViewCheckBoxColumn.HeaderText = "Sent";
            this.sentDataGridViewCheckBoxColumn.Name = "sentDataGridViewCheckBoxColumn";
            this.sentDataGridViewCheckBoxColumn.Width = 50;
            // 
            // btnDeleteRecord
            // 
            this.btnDeleteRecord.Location = new Point(450, 506);
            this.btnDeleteRecord.Name = "btnDeleteRecord";
            this.btnDeleteRecord.Size = new Size(100, 23);
            this.btnDeleteRecord.TabIndex = 29;
            this.btnDeleteRecord.Text = "Delete row";
            this.btnDeleteRecord.Click += new EventHandler(this.btnDeleteRecord_Click);
            // 
            // btnDeleteAll
            // 
            this.btnDeleteAll.Location = new Point(556, 506);
            this.btnDeleteAll.Name = "btnDeleteAll";
            this.btnDeleteAll.Size = new Size(100, 23);
            this.btnDeleteAll.TabIndex = 30;
            this.btnDeleteAll.Text = "Delete all";
            this.btnDeleteAll.Click += new EventHandler(this.btnDeleteAll_Click);
            // 
            // btnSaveAsGroup
            // 
            this.btnSaveAsGroup.Location = new Point(662, 506);
            this.btnSaveAsGroup.Name = "btnSaveAsGroup";
            this.btnSaveAsGroup.Size = new Size(100, 23);
            this.btnSaveAsGroup.TabIndex = 31;
            this.btnSaveAsGroup.Text = "Save as group";
            this.btnSaveAsGroup.Click += new EventHandler(this.btnSaveAsGroup_Click);
            // 
            // btnUnCheckAll
            // 
            this.btnUnCheckAll.Location = new Point(768, 506);
            this.btnUnCheckAll.Name = "btnUnCheckAll";
            this.btnUnCheckAll.Size = new Size(104, 23);
            this.btnUnCheckAll.TabIndex = 32;
            this.btnUnCheckAll.Text = "Mark unsent";
            this.btnUnCheckAll.Click += new EventHandler(this.btnUnCheckAll_Click);
            // 
            // GroupsTreeView
            // 
            this.GroupsTreeView.HideSelection = false;
            this.GroupsTreeView.ImageList = this.GroupIcon;
            this.GroupsTreeView.Location = new Point(8, 8);
            this.GroupsTreeView.Name = "GroupsTreeView";
            this.GroupsTreeView.Size = new Size(220, 440);
            this.GroupsTreeView.TabIndex = 0;
            this.GroupsTreeView.AfterSelect += new TreeViewEventHandler(this.GroupsTreeView_AfterSelect);
            this.GroupsTreeView.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.GroupsTreeView_NodeMouseClick);
            // 
            // btnAddNewGroup
            // 
            this.btnAddNewGroup.Location = new Point(8, 456);
            this.btnAddNewGroup.Name = "btnAddNewGroup";
            this.btnAddNewGroup.Size = new Size(70, 23);
            this.btnAddNewGroup.TabIndex = 1;
            this.btnAddNewGroup.Text = "Add";
            this.btnAddNewGroup.Click += new EventHandler(this.btnAddNewGroup_Click);
            // 
            // btnUpdateGroup
            // 
            this.btnUpdateGroup.Location = new Point(82, 456);
            this.btnUpdateGroup.Name = "btnUpdateGroup";
            this.btnUpdateGroup.Size = new Size(70, 23);
            this.btnUpdateGroup.TabIndex = 2;
            this.btnUpdateGroup.Text = "Edit";
            this.btnUpdateGroup.Click += new EventHandler(this.btnUpdateGroup_Click);
            // 
            // btnDeleteGroup
            // 
            this.btnDeleteGroup.Location = new Point(156, 456);
            this.btnDeleteGroup.Name = "btnDeleteGroup";
            this.btnDeleteGroup.Size = new Size(72, 23);
            this.btnDeleteGroup.TabIndex = 3;
            this.btnDeleteGroup.Text = "Delete";
            this.btnDeleteGroup.Click += new EventHandler(this.btnDeleteGroup_Click);
            // 
            // txtSearchInGroups
            // 
            this.txtSearchInGroups.Location = new Point(8, 490);
            this.txtSearchInGroups.Name = "txtSearchInGroups";
            this.txtSearchInGroups.Size = new Size(150, 20);
            this.txtSearchInGroups.TabIndex = 4;
            this.toolTip1.SetToolTip(this.txtSearchInGroups, "Search in groups");
            // 
            // btnSeachInGroups
            // 
            this.btnSeachInGroups.Location = new Point(162, 489);
            this.btnSeachInGroups.Name = "btnSeachInGroups";
            this.btnSeachInGroups.Size = new Size(66, 23);
            this.btnSeachInGroups.TabIndex = 5;
            this.btnSeachInGroups.Text = "Search";
            this.btnSeachInGroups.Click += new EventHandler(this.btnSeachInGroups_Click);
            // 
            // lblCurrentGroupName
            // 
            this.lblCurrentGroupName.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentGroupName.Location = new Point(240, 10);
            this.lblCurrentGroupName.Name = "lblCurrentGroupName";
            this.lblCurrentGroupName.Size = new Size(400, 18);
            this.lblCurrentGroupName.TabIndex = 6;
            this.lblCurrentGroupName.Text = "";
            // 
            // PingImageforTab2
            // 
            this.PingImageforTab2.BackColor = Color.LimeGreen;
            this.PingImageforTab2.Location = new Point(862, 4);
            this.PingImageforTab2.Name = "PingImageforTab2";
            this.PingImageforTab2.Size = new Size(16, 16);
            this.PingImageforTab2.TabIndex = 7;
            this.PingImageforTab2.Visible = false;
            // 
            // CurrentGroupDataGridView
            // 
            this.CurrentGroupDataGridView.AllowUserToAddRows = false;
            this.CurrentGroupDataGridView.AllowUserToDeleteRows = false;
            this.CurrentGroupDataGridView.AutoGenerateColumns = false;
            this.CurrentGroupDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.CurrentGroupDataGridView.Columns.AddRange(new DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn,
            this.phoneDataGridViewTextBoxColumn,
            this.selectedDataGridViewCheckBoxColumn,
            this.groupIdDataGridViewTextBoxColumn});
            this.CurrentGroupDataGridView.DataSource = this.phonesInCurrentGroupBindingSource;
            this.CurrentGroupDataGridView.Location = new Point(240, 34);
            this.CurrentGroupDataGridView.Name = "CurrentGroupDataGridView";
            this.CurrentGroupDataGridView.ReadOnly = true;
            this.CurrentGroupDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.CurrentGroupDataGridView.Size = new Size(500, 414);
            this.CurrentGroupDataGridView.TabIndex = 8;
            this.CurrentGroupDataGridView.CellClick += new DataGridViewCellEventHandler(this.CurrentGroupDataGridView_CellClick);
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn.HeaderText = "Name";
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.ReadOnly = true;
            this.nameDataGridViewTextBoxColumn.Width = 220;
            // 
            // phoneDataGridViewTextBoxColumn
            // 
            this.phoneDataGridViewTextBoxColumn.DataPropertyName = "Phone";
            this.phoneDataGridViewTextBoxColumn.HeaderText = "Phone";
            this.phoneDataGridViewTextBoxColumn.Name = "phoneDataGridViewTextBoxColumn";
            this.phoneDataGridViewTextBoxColumn.ReadOnly = true;
            this.phoneDataGridViewTextBoxColumn.Width = 150;
            // 
            // selectedDataGridViewCheckBoxColumn
            // 
            this.selectedDataGridViewCheckBoxColumn.DataPropertyName = "Selected";
            this.selectedDataGridViewCheckBoxColumn.HeaderText = "ok";
            this.selectedDataGridViewCheckBoxColumn.Name = "selectedDataGridViewCheckBoxColumn";
            this.selectedDataGridViewCheckBoxColumn.ReadOnly = true;
            this.selectedDataGridViewCheckBoxColumn.Width = 50;
            // 
            // groupIdDataGridViewTextBoxColumn
            // 
            this.groupIdDataGridViewTextBoxColumn.DataPropertyName = "Group_Id";
            this.groupIdDataGridViewTextBoxColumn.HeaderText = "Group_Id";
            this.groupIdDataGridViewTextBoxColumn.Name = "groupIdDataGridViewTextBoxColumn";
            this.groupIdDataGridViewTextBoxColumn.ReadOnly = true;
            this.groupIdDataGridViewTextBoxColumn.Visible = false;
            this.groupIdDataGridViewTextBoxColumn.Width = 60;
            // 
            // chkDeselectAll
            // 
            this.chkDeselectAll.Location = new Point(240, 456);
            this.chkDeselectAll.Name = "chkDeselectAll";
            this.chkDeselectAll.Size = new Size(90, 17);
            this.chkDeselectAll.TabIndex = 9;
            this.chkDeselectAll.Text = "Select all";
            this.chkDeselectAll.Click += new EventHandler(this.chkDeselectAll_Click);
            // 
            // lblGroupTotalCounter
            // 
            this.lblGroupTotalCounter.Location = new Point(340, 458);
            this.lblGroupTotalCounter.Name = "lblGroupTotalCounter";
            this.lblGroupTotalCounter.Size = new Size(60, 15);
            this.lblGroupTotalCounter.TabIndex = 10;
            this.lblGroupTotalCounter.Text = "0";
            this.toolTip1.SetToolTip(this.lblGroupTotalCounter, "Total");
            // 
            // lblGroupUncheckCounter
            // 
            this.lblGroupUncheckCounter.Location = new Point(406, 458);
            this.lblGroupUncheckCounter.Name = "lblGroupUncheckCounter";
            this.lblGroupUncheckCounter.Size = new Size(60, 15);
            this.lblGroupUncheckCounter.TabIndex = 11;
            this.lblGroupUncheckCounter.Text = "0";
            this.toolTip1.SetToolTip(this.lblGroupUncheckCounter, "Unticked");
            // 
            // lblGroupReadyCounter
            // 
            this.lblGroupReadyCounter.Location = new Point(472, 458);
            this.lblGroupReadyCounter.Name = "lblGroupReadyCounter";
            this.lblGroupReadyCounter.Size = new Size(60, 15);
            this.lblGroupReadyCounter.TabIndex = 12;
            this.lblGroupReadyCounter.Text = "0";
            this.toolTip1.SetToolTip(this.lblGroupReadyCounter, "Ticked");
            // 
            // btnAddNewPhone
            // 
            this.btnAddNewPhone.Location = new Point(750, 34);
            this.btnAddNewPhone.Name = "btnAddNewPhone";
            this.btnAddNewPhone.Size = new Size(126, 23);
            this.btnAddNewPhone.TabIndex = 13;
            this.btnAddNewPhone.Text = "Add number";
            this.btnAddNewPhone.Click += new EventHandler(this.btnAddNewPhone_Click);
            // 
            // btnUpdatePhone
            // 
            this.btnUpdatePhone.Location = new Point(750, 64);
            this.btnUpdatePhone.Name = "btnUpdatePhone";
            this.btnUpdatePhone.Size = new Size(126, 23);
            this.btnUpdatePhone.TabIndex = 14;
            this.btnUpdatePhone.Text = "Edit number";
            this.btnUpdatePhone.Click += new EventHandler(this.btnUpdatePhone_Click);
            // 
            // btnDeletePhone
            // 
            this.btnDeletePhone.Location = new Point(750, 94);
            this.btnDeletePhone.Name = "btnDeletePhone";
            this.btnDeletePhone.Size = new Size(126, 23);
            this.btnDeletePhone.TabIndex = 15;
            this.btnDeletePhone.Text = "Delete numbers";
            this.btnDeletePhone.Click += new EventHandler(this.btnDeletePhone_Click);
            // 
            // btnPaste
            // 
            this.btnPaste.Location = new Point(750, 124);
            this.btnPaste.Name = "btnPaste";
            this.btnPaste.Size = new Size(126, 23);
            this.btnPaste.TabIndex = 16;
            this.btnPaste.Text = "Paste numbers";
            this.btnPaste.Click += new EventHandler(this.btnPaste_Click);
            // 
            // btnImport
            // 
            this.btnImport.Location = new Point(750, 154);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new Size(126, 23);
            this.btnImport.TabIndex = 17;
            this.btnImport.Text = "Import";
            this.btnImport.Click += new EventHandler(this.btnImport_Click);
            // 
            // btnLoadToCurrentNumbers
            // 
            this.btnLoadToCurrentNumbers.Location = new Point(750, 184);
            this.btnLoadToCurrentNumbers.Name = "btnLoadToCurrentNumbers";
            this.btnLoadToCurrentNumbers.Size = new Size(126, 23);
            this.btnLoadToCurrentNumbers.TabIndex = 18;
            this.btnLoadToCurrentNumbers.Text = "Load to send list";
            this.btnLoadToCurrentNumbers.Click += new EventHandler(this.button8_Click);
            // 
            // btnGroupExportAsExcel
            // 
            this.btnGroupExportAsExcel.Location = new Point(750, 214);
            this.btnGroupExportAsExcel.Name = "btnGroupExportAsExcel";
            this.btnGroupExportAsExcel.Size = new Size(126, 23);
            this.btnGroupExportAsExcel.TabIndex = 19;
            this.btnGroupExportAsExcel.Text = "Export to Excel";
            this.btnGroupExportAsExcel.Click += new EventHandler(this.btnGroupExportAsExcel_Click);
            // 
            // ExportGroupPictureBox
            // 
            this.ExportGroupPictureBox.BackColor = Color.Orange;
            this.ExportGroupPictureBox.Location = new Point(750, 244);
            this.ExportGroupPictureBox.Name = "ExportGroupPictureBox";
            this.ExportGroupPictureBox.Size = new Size(20, 20);
            this.ExportGroupPictureBox.TabIndex = 20;
            this.ExportGroupPictureBox.Visible = false;
            // 
            // btnGroups_Help
            // 
            this.btnGroups_Help.Location = new Point(750, 274);
            this.btnGroups_Help.Name = "btnGroups_Help";
            this.btnGroups_Help.Size = new Size(126, 23);
            this.btnGroups_Help.TabIndex = 21;
            this.btnGroups_Help.Text = "Help";
            this.btnGroups_Help.Click += new EventHandler(this.btnGroups_Help_Click);
            // 
            // btnLast10Message
            // 
            this.btnLast10Message.Location = new Point(8, 7);
            this.btnLast10Message.Name = "btnLast10Message";
            this.btnLast10Message.Size = new Size(120, 23);
            this.btnLast10Message.TabIndex = 0;
            this.btnLast10Message.Text = "Last 10 messages";
            this.btnLast10Message.Click += new EventHandler(this.btnLast10Message_Click);
            // 
            // dtpFromDate
            // 
            this.dtpFromDate.Format = DateTimePickerFormat.Short;
            this.dtpFromDate.Location = new Point(136, 8);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Size = new Size(130, 20);
            this.dtpFromDate.TabIndex = 1;
            this.toolTip1.SetToolTip(this.dtpFromDate, "From date");
            // 
            // dtpToDate
            // 
            this.dtpToDate.Format = DateTimePickerFormat.Short;
            this.dtpToDate.Location = new Point(272, 8);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Size = new Size(130, 20);
            this.dtpToDate.TabIndex = 2;
            this.toolTip1.SetToolTip(this.dtpToDate, "To date");
            // 
            // cmbFilter
            // 
            this.cmbFilter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbFilter.FormattingEnabled = true;
            this.cmbFilter.Items.AddRange(new object[] {
            "All",
            "Text",
            "Flash"});
            this.cmbFilter.Location = new Point(408, 8);
            this.cmbFilter.Name = "cmbFilter";
            this.cmbFilter.Size = new Size(90, 21);
            this.cmbFilter.TabIndex = 3;
            this.toolTip1.SetToolTip(this.cmbFilter, "Message type");
            // 
            // btnGetSentMessages
            // 
            this.btnGetSentMessages.Location = new Point(504, 7);
            this.btnGetSentMessages.Name = "btnGetSentMessages";
            this.btnGetSentMessages.Size = new Size(100, 23);
            this.btnGetSentMessages.TabIndex = 4;
            this.btnGetSentMessages.Text = "Show";
            this.btnGetSentMessages.Click += new EventHandler(this.btnGetSentMessages_Click);
            // 
            // FillSentMessagspictureBox
            // 
            this.FillSentMessagspictureBox.BackColor = Color.Orange;
            this.FillSentMessagspictureBox.Location = new Point(610, 8);
            this.FillSentMessagspictureBox.Name = "FillSentMessagspictureBox";
            this.FillSentMessagspictureBox.Size = new Size(20, 20);
            this.FillSentMessagspictureBox.TabIndex = 5;
            this.FillSentMessagspictureBox.Visible = false;
            // 
            // PingImageforTab3
            // 
            this.PingImageforTab3.BackColor = Color.LimeGreen;
            this.PingImageforTab3.Location = new Point(862, 4);
            this.PingImageforTab3.Name = "PingImageforTab3";
            this.PingImageforTab3.Size = new Size(16, 16);
            this.PingImageforTab3.TabIndex = 6;
            this.PingImageforTab3.Visible = false;
            // 
            // label1
            // 
            this.label1.Location = new Point(8, 41);
            this.label1.Name = "label1";
            this.label1.Size = new Size(56, 15);
            this.label1.TabIndex = 7;
            this.label1.Text = "Number:";
            // 
            // txtSearchByNumber
            // 
            this.txtSearchByNumber.Location = new Point(70, 38);
            this.txtSearchByNumber.Name = "txtSearchByNumber";
            this.txtSearchByNumber.Size = new Size(160, 20);
            this.txtSearchByNumber.TabIndex = 8;
            // 
            // btnShowSentMsgByNumber
            // 
            this.btnShowSentMsgByNumber.Location = new Point(236, 37);
            this.btnShowSentMsgByNumber.Name = "btnShowSentMsgByNumber";
            this.btnShowSentMsgByNumber.Size = new Size(110, 23);
            this.btnShowSentMsgByNumber.TabIndex = 9;
            this.btnShowSentMsgByNumber.Text = "Show by number";
            this.btnShowSentMsgByNumber.Click += new EventHandler(this.btnShowSentMsgByNumber_Click);
            // 
            // MessagesReportDataGridView
            // 
            this.MessagesReportDataGridView.AllowUserToAddRows = false;
            this.MessagesReportDataGridView.AllowUserToDeleteRows = false;
            this.MessagesReportDataGridView.AutoGenerateColumns = false;
            this.MessagesReportDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.MessagesReportDataGridView.Columns.AddRange(new DataGridViewColumn[] {
            this.msgIdDataGridViewTextBoxColumn,
            this.userCodeDataGridViewTextBoxColumn,
            this.msgTypeDataGridViewTextBoxColumn,
            this.msgUnicodeDataGridViewCheckBoxColumn,
            this.msgSerialDataGridViewTextBoxColumn,
            this.msgDateDataGridViewTextBoxColumn,
            this.msgBodyDataGridViewTextBoxColumn,
            this.msgFromDataGridViewTextBoxColumn,
            this.msgToDataGridViewTextBoxColumn,
            this.msgPartsDataGridViewTextBoxColumn,
            this.msgCostDataGridViewTextBoxColumn,
            this.userNameDataGridViewTextBoxColumn});
            this.MessagesReportDataGridView.DataSource = this.sENTMESSAGESBindingSource;
            this.MessagesReportDataGridView.Location = new Point(8, 66);
            this.MessagesReportDataGridView.MultiSelect = false;
            this.MessagesReportDataGridView.Name = "MessagesReportDataGridView";
            this.MessagesReportDataGridView.ReadOnly = true;
            this.MessagesReportDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.MessagesReportDataGridView.Size = new Size(868, 422);
            this.MessagesReportDataGridView.TabIndex = 10;
            // 
            // msgIdDataGridViewTextBoxColumn
            // 
            this.msgIdDataGridViewTextBoxColumn.DataPropertyName = "Msg_Id";
            this.msgIdDataGridViewTextBoxColumn.HeaderText = "Id";
            this.msgIdDataGridViewTextBoxColumn.Name = "msgIdDataGridViewTextBoxColumn";
            this.msgIdDataGridViewTextBoxColumn.ReadOnly = true;
            this.msgIdDataGridViewTextBoxColumn.Width = 90;
            // 
            // userCodeDataGridViewTextBoxColumn
            // 
            this.userCodeDataGridViewTextBoxColumn.DataPropertyName = "User_Code";
            this.userCodeDataGridViewTextBoxColumn.HeaderText = "User";
            this.userCodeDataGridViewTextBoxColumn.Name = "userCodeDataGridViewTextBoxColumn";
            this.userCodeDataGridViewTextBoxColumn.ReadOnly = true;
            this.userCodeDataGridViewTextBoxColumn.Width = 40;
            // 
            // msgTypeDataGridViewTextBoxColumn
            // 
            this.msgTypeDataGridViewTextBoxColumn.DataPropertyName = "Msg_Type";
            this.msgTypeDataGridViewTextBoxColumn.HeaderText = "Type";
            this.msgTypeDataGridViewTextBoxColumn.Name = "msgTypeDataGridViewTextBoxColumn";
            this.msgTypeDataGridViewTextBoxColumn.ReadOnly = true;
            this.msgTypeDataGridViewTextBoxColumn.Width = 40;
            // 
            // msgUnicodeDataGridViewCheckBoxColumn
            // 
            this.msgUnicodeDataGridViewCheckBoxColumn.DataPropertyName = "Msg_Unicode";
            this.msgUnicodeDataGridViewCheckBoxColumn.HeaderText = "Arabic";
            this.msgUnicodeDataGridViewCheckBoxColumn.Name = "msgUnicodeDataGridViewCheckBoxColumn";
            this.msgUnicodeDataGridViewCheckBoxColumn.ReadOnly = true;
            this.msgUnicodeDataGridViewCheckBoxColumn.Width = 50;
            // 
            // msgSerialDataGridViewTextBoxColumn
            // 
            this.msgSerialDataGridViewTextBoxColumn.DataPropertyName = "Msg_Serial";
            this.msgSerialDataGridViewTextBoxColumn.HeaderText = "Serial";
            this.msgSerialDataGridViewTextBoxColumn.Name = "msgSerialDataGridViewTextBoxColumn";
            this.msgSerialDataGridViewTextBoxColumn.ReadOnly = true;
            this.msgSerialDataGridViewTextBoxColumn.Width = 50;
            // 
            // msgDateDataGridViewTextBoxColumn
            // 
            this.msgDateDataGridViewTextBoxColumn.DataPropertyName = "Msg_Date";
            this.msgDateDataGridViewTextBoxColumn.HeaderText = "Date";
            this.msgDateDataGridViewTextBoxColumn.Name = "msgDateDataGridViewTextBoxColumn";
            this.msgDateDataGridViewTextBoxColumn.ReadOnly = true;
            this.msgDateDataGridViewTextBoxColumn.Width = 110;
            // 
            // msgBodyDataGridViewTextBoxColumn
            // 
            this.msgBodyDataGridViewTextBoxColumn.DataPropertyName = "Msg_Body";
            this.msgBodyDataGridViewTextBoxColumn.HeaderText = "Body";
            this.msgBodyDataGridViewTextBoxColumn.Name = "msgBodyDataGridViewTextBoxColumn";
            this.msgBodyDataGridViewTextBoxColumn.ReadOnly = true;
            this.msgBodyDataGridViewTextBoxColumn.Width = 180;
            // 
            // msgFromDataGridViewTextBoxColumn
            // 
            this.msgFromDataGridViewTextBoxColumn.DataPropertyName = "Msg_From";
            this.msgFromDataGridViewTextBoxColumn.HeaderText = "From";
            this.msgFromDataGridViewTextBoxColumn.Name = "msgFromDataGridViewTextBoxColumn";
            this.msgFromDataGridViewTextBoxColumn.ReadOnly = true;
            this.msgFromDataGridViewTextBoxColumn.Width = 80;
            // 
            // msgToDataGridViewTextBoxColumn
            // 
            this.msgToDataGridViewTextBoxColumn.DataPropertyName = "Msg_To";
            this.msgToDataGridViewTextBoxColumn.HeaderText = "To";
            this.msgToDataGridViewTextBoxColumn.Name = "msgToDataGridViewTextBoxColumn";
            this.msgToDataGridViewTextBoxColumn.ReadOnly = true;
            this.msgToDataGridViewTextBoxColumn.Width = 90;
            // 
            // msgPartsDataGridViewTextBoxColumn
            // 
            this.msgPartsDataGridViewTextBoxColumn.DataPropertyName = "Msg_Parts";
            this.msgPartsDataGridViewTextBoxColumn.HeaderText = "Parts";
            this.msgPartsDataGridViewTextBoxColumn.Name = "msgPartsDataGridViewTextBoxColumn";
            this.msgPartsDataGridViewTextBoxColumn.ReadOnly = true;
            this.msgPartsDataGridViewTextBoxColumn.Width = 45;
            // 
            // msgCostDataGridViewTextBoxColumn
            // 
            this.msgCostDataGridViewTextBoxColumn.DataPropertyName = "Msg_Cost";
            this.msgCostDataGridViewTextBoxColumn.HeaderText = "Cost";
            this.msgCostDataGridViewTextBoxColumn.Name = "msgCostDataGridViewTextBoxColumn";
            this.msgCostDataGridViewTextBoxColumn.ReadOnly = true;
            this.msgCostDataGridViewTextBoxColumn.Width = 45;
            // 
            // userNameDataGridViewTextBoxColumn
            // 
            this.userNameDataGridViewTextBoxColumn.DataPropertyName = "User_Name";
            this.userNameDataGridViewTextBoxColumn.HeaderText = "User name";
            this.userNameDataGridViewTextBoxColumn.Name = "userNameDataGridViewTextBoxColumn";
            this.userNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.userNameDataGridViewTextBoxColumn.Width = 90;
            // 
            // lblSentCounter
            // 
            this.lblSentCounter.Location = new Point(8, 496);
            this.lblSentCounter.Name = "lblSentCounter";
            this.lblSentCounter.Size = new Size(80, 15);
            this.lblSentCounter.TabIndex = 11;
            this.lblSentCounter.Text = "0";
            this.toolTip1.SetToolTip(this.lblSentCounter, "Messages");
            // 
            // lblSentParts
            // 
            this.lblSentParts.Location = new Point(94, 496);
            this.lblSentParts.Name = "lblSentParts";
            this.lblSentParts.Size = new Size(80, 15);
            this.lblSentParts.TabIndex = 12;
            this.lblSentParts.Text = "0";
            this.toolTip1.SetToolTip(this.lblSentParts, "Parts");
            // 
            // lblSentCost
            // 
            this.lblSentCost.Location = new Point(180, 496);
            this.lblSentCost.Name = "lblSentCost";
            this.lblSentCost.Size = new Size(80, 15);
            this.lblSentCost.TabIndex = 13;
            this.lblSentCost.Text = "0";
            this.toolTip1.SetToolTip(this.lblSentCost, "Cost");
            // 
            // btnQueryMessage
            // 
            this.btnQueryMessage.Location = new Point(8, 522);
            this.btnQueryMessage.Name = "btnQueryMessage";
            this.btnQueryMessage.Size = new Size(110, 23);
            this.btnQueryMessage.TabIndex = 14;
            this.btnQueryMessage.Text = "Query status";
            this.btnQueryMessage.Click += new EventHandler(this.btnQueryMessage_Click);
            // 
            // QueryMessagePictureBox
            // 
            this.QueryMessagePictureBox.BackColor = Color.Orange;
            this.QueryMessagePictureBox.Location = new Point(124, 524);
            this.QueryMessagePictureBox.Name = "QueryMessagePictureBox";
            this.QueryMessagePictureBox.Size = new Size(20, 20);
            this.QueryMessagePictureBox.TabIndex = 15;
            this.QueryMessagePictureBox.Visible = false;
            // 
            // lblMessageStatus
            // 
            this.lblMessageStatus.Location = new Point(150, 526);
            this.lblMessageStatus.Name = "lblMessageStatus";
            this.lblMessageStatus.Size = new Size(200, 15);
            this.lblMessageStatus.TabIndex = 16;
            this.lblMessageStatus.Text = "";
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new Point(450, 522);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new Size(80, 23);
            this.btnPrint.TabIndex = 17;
            this.btnPrint.Text = "Print";
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            // 
            // btnExportAsExcel
            // 
            this.btnExportAsExcel.Location = new Point(536, 522);
            this.btnExportAsExcel.Name = "btnExportAsExcel";
            this.btnExportAsExcel.Size = new Size(110, 23);
            this.btnExportAsExcel.TabIndex = 18;
            this.btnExportAsExcel.Text = "Export to Excel";
            this.btnExportAsExcel.Click += new EventHandler(this.btnExportAsExcel_Click);
            // 
            // SentMessagesReportHelp
            // 
            this.SentMessagesReportHelp.Location = new Point(652, 522);
            this.SentMessagesReportHelp.Name = "SentMessagesReportHelp";
            this.SentMessagesReportHelp.Size = new Size(60, 23);
            this.SentMessagesReportHelp.TabIndex = 19;
            this.SentMessagesReportHelp.Text = "Help";
            this.SentMessagesReportHelp.Click += new EventHandler(this.SentMessagesReportHelp_Click);
            // 
            // TemplateTreeView
            // 
            this.TemplateTreeView.HideSelection = false;
            this.TemplateTreeView.ImageList = this.TemplateIcon;
            this.TemplateTreeView.Location = new Point(8, 8);
            this.TemplateTreeView.Name = "TemplateTreeView";
            this.TemplateTreeView.Size = new Size(220, 480);
            this.TemplateTreeView.TabIndex = 0;
            this.TemplateTreeView.AfterSelect += new TreeViewEventHandler(this.TemplateTreeView_AfterSelect);
            // 
            // TxtTemplateName
            // 
            this.TxtTemplateName.Location = new Point(240, 8);
            this.TxtTemplateName.MaxLength = 50;
            this.TxtTemplateName.Name = "TxtTemplateName";
            this.TxtTemplateName.Size = new Size(300, 20);
            this.TxtTemplateName.TabIndex = 1;
            this.toolTip1.SetToolTip(this.TxtTemplateName, "Template name");
            // 
            // PingImageforTab4
            // 
            this.PingImageforTab4.BackColor = Color.LimeGreen;
            this.PingImageforTab4.Location = new Point(862, 4);
            this.PingImageforTab4.Name = "PingImageforTab4";
            this.PingImageforTab4.Size = new Size(16, 16);
            this.PingImageforTab4.TabIndex = 2;
            this.PingImageforTab4.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rdoTemplateIsArabic);
            this.panel1.Controls.Add(this.rdoTemplateIsEnglish);
            this.panel1.Location = new Point(240, 34);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(200, 26);
            this.panel1.TabIndex = 3;
            // 
            // rdoTemplateIsArabic
            // 
            this.rdoTemplateIsArabic.Location = new Point(3, 4);
            this.rdoTemplateIsArabic.Name = "rdoTemplateIsArabic";
            this.rdoTemplateIsArabic.Size = new Size(70, 17);
            this.rdoTemplateIsArabic.TabIndex = 0;
            this.rdoTemplateIsArabic.Text = "Arabic";
            this.rdoTemplateIsArabic.CheckedChanged += new EventHandler(this.rdoArabic_CheckedChanged);
            // 
            // rdoTemplateIsEnglish
            // 
            this.rdoTemplateIsEnglish.Checked = true;
            this.rdoTemplateIsEnglish.Location = new Point(90, 4);
            this.rdoTemplateIsEnglish.Name = "rdoTemplateIsEnglish";
            this.rdoTemplateIsEnglish.Size = new Size(70, 17);
            this.rdoTemplateIsEnglish.TabIndex = 1;
            this.rdoTemplateIsEnglish.TabStop = true;
            this.rdoTemplateIsEnglish.Text = "English";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rdoTemplateIsText);
            this.panel2.Controls.Add(this.rdoTemplateIsFlash);
            this.panel2.Location = new Point(450, 34);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(200, 26);
            this.panel2.TabIndex = 4;
            // 
            // rdoTemplateIsText
            // 
            this.rdoTemplateIsText.Checked = true;
            this.rdoTemplateIsText.Location = new Point(3, 4);
            this.rdoTemplateIsText.Name = "rdoTemplateIsText";
            this.rdoTemplateIsText.Size = new Size(70, 17);
            this.rdoTemplateIsText.TabIndex = 0;
            this.rdoTemplateIsText.TabStop = true;
            this.rdoTemplateIsText.Text = "Text";
            this.rdoTemplateIsText.CheckedChanged += new EventHandler(this.rdoText_CheckedChanged);
            // 
            // rdoTemplateIsFlash
            // 
            this.rdoTemplateIsFlash.Location = new Point(90, 4);
            this.rdoTemplateIsFlash.Name = "rdoTemplateIsFlash";
            this.rdoTemplateIsFlash.Size = new Size(70, 17);
            this.rdoTemplateIsFlash.TabIndex = 1;
            this.rdoTemplateIsFlash.Text = "Flash";
            // 
            // chkTemplateHasInitial
            // 
            this.chkTemplateHasInitial.Location = new Point(240, 68);
            this.chkTemplateHasInitial.Name = "chkTemplateHasInitial";
            this.chkTemplateHasInitial.Size = new Size(70, 17);
            this.chkTemplateHasInitial.TabIndex = 5;
            this.chkTemplateHasInitial.Text = "Prefix";
            this.chkTemplateHasInitial.CheckedChanged += new EventHandler(this.chkTemplateHasInitial_CheckedChanged);
            // 
            // txtTemplateInitial
            // 
            this.txtTemplateInitial.Enabled = false;
            this.txtTemplateInitial.Location = new Point(320, 66);
            this.txtTemplateInitial.Name = "txtTemplateInitial";
            this.txtTemplateInitial.Size = new Size(300, 20);
            this.txtTemplateInitial.TabIndex = 6;
            this.toolTip1.SetToolTip(this.txtTemplateInitial, "Prefix");
            // 
            // txtTemplateBody
            // 
            this.txtTemplateBody.Location = new Point(240, 96);
            this.txtTemplateBody.Multiline = true;
            this.txtTemplateBody.Name = "txtTemplateBody";
            this.txtTemplateBody.ScrollBars = ScrollBars.Vertical;
            this.txtTemplateBody.Size = new Size(500, 260);
            this.txtTemplateBody.TabIndex = 7;
            this.txtTemplateBody.TextChanged += new EventHandler(this.txtTemplateBody_TextChanged);
            // 
            // lblTemplateCharCounter
            // 
            this.lblTemplateCharCounter.Location = new Point(240, 362);
            this.lblTemplateCharCounter.Name = "lblTemplateCharCounter";
            this.lblTemplateCharCounter.Size = new Size(60, 15);
            this.lblTemplateCharCounter.TabIndex = 8;
            this.lblTemplateCharCounter.Text = "0";
            this.toolTip1.SetToolTip(this.lblTemplateCharCounter, "Characters");
            // 
            // lblTemplatePartCounter
            // 
            this.lblTemplatePartCounter.Location = new Point(306, 362);
            this.lblTemplatePartCounter.Name = "lblTemplatePartCounter";
            this.lblTemplatePartCounter.Size = new Size(60, 15);
            this.lblTemplatePartCounter.TabIndex = 9;
            this.lblTemplatePartCounter.Text = "1";
            this.toolTip1.SetToolTip(this.lblTemplatePartCounter, "Parts");
            // 
            // btnNewTemplate
            // 
            this.btnNewTemplate.Location = new Point(240, 390);
            this.btnNewTemplate.Name = "btnNewTemplate";
            this.btnNewTemplate.Size = new Size(80, 23);
            this.btnNewTemplate.TabIndex = 10;
            this.btnNewTemplate.Text = "New";
            this.btnNewTemplate.Click += new EventHandler(this.btnNewTemplate_Click);
            // 
            // btnSaveTemplate
            // 
            this.btnSaveTemplate.Location = new Point(326, 390);
            this.btnSaveTemplate.Name = "btnSaveTemplate";
            this.btnSaveTemplate.Size = new Size(80, 23);
            this.btnSaveTemplate.TabIndex = 11;
            this.btnSaveTemplate.Text = "Save";
            this.btnSaveTemplate.Click += new EventHandler(this.btnSaveTemplate_Click);
            // 
            // btnDeleteTemplate
            // 
            this.btnDeleteTemplate.Enabled = false;
            this.btnDeleteTemplate.Location = new Point(412, 390);
            this.btnDeleteTemplate.Name = "btnDeleteTemplate";
            this.btnDeleteTemplate.Size = new Size(80, 23);
            this.btnDeleteTemplate.TabIndex = 12;
            this.btnDeleteTemplate.Text = "Delete";
            this.btnDeleteTemplate.Click += new EventHandler(this.btnDeleteTemplate_Click);
            // 
            // btnLoadTemplate
            // 
            this.btnLoadTemplate.Enabled = false;
            this.btnLoadTemplate.Location = new Point(498, 390);
            this.btnLoadTemplate.Name = "btnLoadTemplate";
            this.btnLoadTemplate.Size = new Size(80, 23);
            this.btnLoadTemplate.TabIndex = 13;
            this.btnLoadTemplate.Text = "Load";
            this.btnLoadTemplate.Click += new EventHandler(this.btnLoadTemplate_Click);
            // 
            // btnTemplateHelp
            // 
            this.btnTemplateHelp.Location = new Point(584, 390);
            this.btnTemplateHelp.Name = "btnTemplateHelp";
            this.btnTemplateHelp.Size = new Size(80, 23);
            this.btnTemplateHelp.TabIndex = 14;
            this.btnTemplateHelp.Text = "Help";
            this.btnTemplateHelp.Click += new EventHandler(this.btnTemplateHelp_Click);
            // 
            // label3
            // 
            this.label3.Location = new Point(8, 11);
            this.label3.Name = "label3";
            this.label3.Size = new Size(100, 15);
            this.label3.TabIndex = 0;
            this.label3.Text = "Old password";
            // 
            // txtOldPassword
            // 
            this.txtOldPassword.Location = new Point(110, 8);
            this.txtOldPassword.Name = "txtOldPassword";
            this.txtOldPassword.PasswordChar = '*';
            this.txtOldPassword.Size = new Size(150, 20);
            this.txtOldPassword.TabIndex = 1;
            // 
            // label22
            // 
            this.label22.Location = new Point(8, 39);
            this.label22.Name = "label22";
            this.label22.Size = new Size(100, 15);
            this.label22.TabIndex = 2;
            this.label22.Text = "New password";
            // 
            // txtNewPassword
            // 
            this.txtNewPassword.Location = new Point(110, 36);
            this.txtNewPassword.Name = "txtNewPassword";
            this.txtNewPassword.PasswordChar = '*';
            this.txtNewPassword.Size = new Size(150, 20);
            this.txtNewPassword.TabIndex = 3;
            // 
            // label23
            // 
            this.label23.Location = new Point(8, 67);
            this.label23.Name = "label23";
            this.label23.Size = new Size(100, 15);
            this.label23.TabIndex = 4;
            this.label23.Text = "Confirm";
            // 
            // txtConfirmPassword
            // 
            this.txtConfirmPassword.Location = new Point(110, 64);
            this.txtConfirmPassword.Name = "txtConfirmPassword";
            this.txtConfirmPassword.PasswordChar = '*';
            this.txtConfirmPassword.Size = new Size(150, 20);
            this.txtConfirmPassword.TabIndex = 5;
            // 
            // btnUpdatePassword
            // 
            this.btnUpdatePassword.Location = new Point(110, 92);
            this.btnUpdatePassword.Name = "btnUpdatePassword";
            this.btnUpdatePassword.Size = new Size(150, 23);
            this.btnUpdatePassword.TabIndex = 6;
            this.btnUpdatePassword.Text = "Change password";
            this.btnUpdatePassword.Click += new EventHandler(this.btnUpdatePassword_Click);
            // 
            // radioButton1
            // 
            this.radioButton1.Location = new Point(300, 10);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new Size(140, 17);
            this.radioButton1.TabIndex = 7;
            this.radioButton1.Text = "Arabic window";
            // 
            // radioButton2
            // 
            this.radioButton2.Checked = true;
            this.radioButton2.Location = new Point(300, 34);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new Size(140, 17);
            this.radioButton2.TabIndex = 8;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "English window";
            // 
            // btnUpdateInterface
            // 
            this.btnUpdateInterface.Location = new Point(300, 60);
            this.btnUpdateInterface.Name = "btnUpdateInterface";
            this.btnUpdateInterface.Size = new Size(140, 23);
            this.btnUpdateInterface.TabIndex = 9;
            this.btnUpdateInterface.Text = "Change interface";
            this.btnUpdateInterface.Click += new EventHandler(this.btnUpdateInterface_Click);
            // 
            // btnUserManagement
            // 
            this.btnUserManagement.Enabled = false;
            this.btnUserManagement.Location = new Point(480, 7);
            this.btnUserManagement.Name = "btnUserManagement";
            this.btnUserManagement.Size = new Size(180, 23);
            this.btnUserManagement.TabIndex = 10;
            this.btnUserManagement.Text = "Users management";
            this.btnUserManagement.Click += new EventHandler(this.btnUserManagement_Click);
            // 
            // btnGetDataFromOtherSystem
            // 
            this.btnGetDataFromOtherSystem.Enabled = false;
            this.btnGetDataFromOtherSystem.Location = new Point(480, 37);
            this.btnGetDataFromOtherSystem.Name = "btnGetDataFromOtherSystem";
            this.btnGetDataFromOtherSystem.Size = new Size(180, 23);
            this.btnGetDataFromOtherSystem.TabIndex = 11;
            this.btnGetDataFromOtherSystem.Text = "Import old data";
            this.btnGetDataFromOtherSystem.Click += new EventHandler(this.btnGetDataFromOtherSystem_Click);
            // 
            // ImportpictureBox
            // 
            this.ImportpictureBox.BackColor = Color.Orange;
            this.ImportpictureBox.Location = new Point(666, 39);
            this.ImportpictureBox.Name = "ImportpictureBox";
            this.ImportpictureBox.Size = new Size(20, 20);
            this.ImportpictureBox.TabIndex = 12;
            this.ImportpictureBox.Visible = false;
            // 
            // btnOnlineServices
            // 
            this.btnOnlineServices.Location = new Point(480, 67);
            this.btnOnlineServices.Name = "btnOnlineServices";
            this.btnOnlineServices.Size = new Size(180, 23);
            this.btnOnlineServices.TabIndex = 13;
            this.btnOnlineServices.Text = "Online services";
            this.btnOnlineServices.Click += new EventHandler(this.btnOnlineServices_Click);
            // 
            // btnOptionsHelp
            // 
            this.btnOptionsHelp.Location = new Point(480, 97);
            this.btnOptionsHelp.Name = "btnOptionsHelp";
            this.btnOptionsHelp.Size = new Size(180, 23);
            this.btnOptionsHelp.TabIndex = 14;
            this.btnOptionsHelp.Text = "Help";
            this.btnOptionsHelp.Click += new EventHandler(this.btnOptionsHelp_Click);
            // 
            // PingImageforTab5
            // 
            this.PingImageforTab5.BackColor = Color.LimeGreen;
            this.PingImageforTab5.Location = new Point(862, 4);
            this.PingImageforTab5.Name = "PingImageforTab5";
            this.PingImageforTab5.Size = new Size(16, 16);
            this.PingImageforTab5.TabIndex = 15;
            this.PingImageforTab5.Visible = false;
            // 
            // webBrowser2
            // 
            this.webBrowser2.Location = new Point(8, 130);
            this.webBrowser2.MinimumSize = new Size(20, 20);
            this.webBrowser2.Name = "webBrowser2";
            this.webBrowser2.Size = new Size(868, 450);
            this.webBrowser2.TabIndex = 16;
            // 
            // EnglishForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(900, 650);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.webBrowser1);
            this.Controls.Add(this.btnMin);
            this.Controls.Add(this.btnClose);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "EnglishForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SMS Business";
            this.FormClosing += new FormClosingEventHandler(this.EnglishForm_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.EnglishForm_FormClosed);
            this.Load += new EventHandler(this.EnglishForm_Load);
            this.Shown += new EventHandler(this.EnglishForm_Shown);
            this.MouseDown += new MouseEventHandler(this.EnglishForm_MouseDown);
            ((ISupportInitialize)(this.helperDataSet)).EndInit();
            ((ISupportInitialize)(this.phonesInCurrentGroupBindingSource)).EndInit();
            ((ISupportInitialize)(this.currentNumbersBindingSource)).EndInit();
            ((ISupportInitialize)(this.oRIGINATORSBindingSource)).EndInit();
            ((ISupportInitialize)(this.sENTMESSAGESBindingSource)).EndInit();
            ((ISupportInitialize)(this.PingImageforTab1)).EndInit();
            ((ISupportInitialize)(this.SendingPictureBox)).EndInit();
            ((ISupportInitialize)(this.CurrentNumbersDataGridView)).EndInit();
            ((ISupportInitialize)(this.PingImageforTab2)).EndInit();
            ((ISupportInitialize)(this.CurrentGroupDataGridView)).EndInit();
            ((ISupportInitialize)(this.ExportGroupPictureBox)).EndInit();
            ((ISupportInitialize)(this.FillSentMessagspictureBox)).EndInit();
            ((ISupportInitialize)(this.PingImageforTab3)).EndInit();
            ((ISupportInitialize)(this.MessagesReportDataGridView)).EndInit();
            ((ISupportInitialize)(this.QueryMessagePictureBox)).EndInit();
            ((ISupportInitialize)(this.PingImageforTab4)).EndInit();
            ((ISupportInitialize)(this.ImportpictureBox)).EndInit();
            ((ISupportInitialize)(this.PingImageforTab5)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.MessageBodyTab.ResumeLayout(false);
            this.EnglishTabPage4.ResumeLayout(false);
            this.EnglishTabPage4.PerformLayout();
            this.ArabicTabPage.ResumeLayout(false);
            this.ArabicTabPage.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
