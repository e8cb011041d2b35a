namespace SMSsender
{
    public partial class ArabicForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.helperDataSet = new HelperDataSet();
            this.phonesInCurrentGroupBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.currentNumbersBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.oRIGINATORSBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.sENTMESSAGESBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.CloseImageList = new System.Windows.Forms.ImageList(this.components);
            this.GroupIcon = new System.Windows.Forms.ImageList(this.components);
            this.TemplateIcon = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.UpdateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AddMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PasteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ImportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnMin = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.PingImageforTab1 = new System.Windows.Forms.PictureBox();
            this.PingImageforTab2 = new System.Windows.Forms.PictureBox();
            this.PingImageforTab3 = new System.Windows.Forms.PictureBox();
            this.PingImageforTab4 = new System.Windows.Forms.PictureBox();
            this.PingImageforTab5 = new System.Windows.Forms.PictureBox();
            this.cmbSender = new System.Windows.Forms.ComboBox();
            this.btnUpdateSender = new System.Windows.Forms.Button();
            this.btnGetBalance = new System.Windows.Forms.Button();
            this.lblCurrentBalance = new System.Windows.Forms.Label();
            this.cmbMessageType = new System.Windows.Forms.ComboBox();
            this.MessageBodyTab = new System.Windows.Forms.TabControl();
            this.ArabicTabPage = new System.Windows.Forms.TabPage();
            this.EnglishTabPage4 = new System.Windows.Forms.TabPage();
            this.txtArabicMessageBody = new System.Windows.Forms.TextBox();
            this.txtEnglishMessageBody = new System.Windows.Forms.TextBox();
            this.lblCharacterCounter = new System.Windows.Forms.Label();
            this.lblUnitsCounter = new System.Windows.Forms.Label();
            this.btnClearText = new System.Windows.Forms.Button();
            this.btnSaveAsTemplate = new System.Windows.Forms.Button();
            this.chkAdvancedOption = new System.Windows.Forms.CheckBox();
            this.txtStartWithText = new System.Windows.Forms.TextBox();
            this.txtSingleNumber = new System.Windows.Forms.TextBox();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.btnSendSingleMessage = new System.Windows.Forms.Button();
            this.cmbBulkSize = new System.Windows.Forms.ComboBox();
            this.btnSendMessages = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lblTotal = new System.Windows.Forms.Label();
            this.lblSent = new System.Windows.Forms.Label();
            this.lblRest = new System.Windows.Forms.Label();
            this.SendingPictureBox = new System.Windows.Forms.PictureBox();
            this.txtSearchKey = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btnDeleteRecord = new System.Windows.Forms.Button();
            this.btnDeleteAll = new System.Windows.Forms.Button();
            this.btnSaveAsGroup = new System.Windows.Forms.Button();
            this.btnUnCheckAll = new System.Windows.Forms.Button();
            this.CurrentNumbersDataGridView = new System.Windows.Forms.DataGridView();
            this.nameDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.phoneDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sentDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.GroupsTreeView = new System.Windows.Forms.TreeView();
            this.btnAddNewGroup = new System.Windows.Forms.Button();
            this.btnUpdateGroup = new System.Windows.Forms.Button();
            this.btnDeleteGroup = new System.Windows.Forms.Button();
            this.txtSearchInGroups = new System.Windows.Forms.TextBox();
            this.btnSeachInGroups = new System.Windows.Forms.Button();
            this.btnGroups_Help = new System.Windows.Forms.Button();
            this.lblCurrentGroupName = new System.Windows.Forms.Label();
            this.CurrentGroupDataGridView = new System.Windows.Forms.DataGridView();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.phoneDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.selectedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.groupIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chkDeselectAll = new System.Windows.Forms.CheckBox();
            this.lblGroupTotalCounter = new System.Windows.Forms.Label();
            this.lblGroupUncheckCounter = new System.Windows.Forms.Label();
            this.lblGroupReadyCounter = new System.Windows.Forms.Label();
            this.ExportGroupPictureBox = new System.Windows.Forms.PictureBox();
            this.btnAddNewPhone = new System.Windows.Forms.Button();
            this.btnUpdatePhone = new System.Windows.Forms.Button();
            this.btnDeletePhone = new System.Windows.Forms.Button();
            this.btnPaste = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnLoadToCurrentNumbers = new System.Windows.Forms.Button();
            this.btnGroupExportAsExcel = new System.Windows.Forms.Button();
            this.btnLast10Message = new System.Windows.Forms.Button();
            this.dtpFromDate = new System.Windows.Forms.DateTimePicker();
            this.dtpToDate = new System.Windows.Forms.DateTimePicker();
            this.cmbFilter = new System.Windows.Forms.ComboBox();
            this.btnGetSentMessages = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtSearchByNumber = new System.Windows.Forms.TextBox();
            this.btnShowSentMsgByNumber = new System.Windows.Forms.Button();
            this.FillSentMessagspictureBox = new System.Windows.Forms.PictureBox();
            this.MessagesReportDataGridView = new System.Windows.Forms.DataGridView();
            this.msgIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.userCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.msgTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.msgUnicodeDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.msgSerialDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.msgDateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.msgBodyDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.msgFromDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.msgToDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.msgPartsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.msgCostDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.userNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblSentCounter = new System.Windows.Forms.Label();
            this.lblSentParts = new System.Windows.Forms.Label();
            this.lblSentCost = new System.Windows.Forms.Label();
            this.btnQueryMessage = new System.Windows.Forms.Button();
            this.lblMessageStatus = new System.Windows.Forms.Label();
            this.QueryMessagePictureBox = new System.Windows.Forms.PictureBox();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnExportAsExcel = new System.Windows.Forms.Button();
            this.SentMessagesReportHelp = new System.Windows.Forms.Button();
            this.TemplateTreeView = new System.Windows.Forms.TreeView();
            this.TxtTemplateName = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rdoTemplateIsArabic = new System.Windows.Forms.RadioButton();
            this.rdoTemplateIsEnglish = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rdoTemplateIsText = new System.Windows.Forms.RadioButton();
            this.rdoTemplateIsFlash = new System.Windows.Forms.RadioButton();
            this.chkTemplateHasInitial = new System.Windows.Forms.CheckBox();
            this.txtTemplateInitial = new System.Windows.Forms.TextBox();
            this.txtTemplateBody = new System.Windows.Forms.TextBox();
            this.lblTemplateCharCounter = new System.Windows.Forms.Label();
            this.lblTemplatePartCounter = new System.Windows.Forms.Label();
            this.btnNewTemplate = new System.Windows.Forms.Button();
            this.btnSaveTemplate = new System.Windows.Forms.Button();
            this.btnDeleteTemplate = new System.Windows.Forms.Button();
            this.btnLoadTemplate = new System.Windows.Forms.Button();
            this.btnTemplateHelp = new System.Windows.Forms.Button();
            this.txtOldPassword = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.txtNewPassword = new System.Windows.Forms.TextBox();
            this.txtConfirmPassword = new System.Windows.Forms.TextBox();
            this.btnUpdatePassword = new System.Windows.Forms.Button();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.btnUpdateInterface = new System.Windows.Forms.Button();
            this.btnUserManagement = new System.Windows.Forms.Button();
            this.btnGetDataFromOtherSystem = new System.Windows.Forms.Button();
            this.ImportpictureBox = new System.Windows.Forms.PictureBox();
            this.btnOnlineServices = new System.Windows.Forms.Button();
            this.btnOptionsHelp = new System.Windows.Forms.Button();
            this.webBrowser2 = new System.Windows.Forms.WebBrowser();
            ((System.ComponentModel.ISupportInitialize)(this.helperDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.phonesInCurrentGroupBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentNumbersBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oRIGINATORSBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sENTMESSAGESBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PingImageforTab1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PingImageforTab2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PingImageforTab3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PingImageforTab4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PingImageforTab5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SendingPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentNumbersDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentGroupDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExportGroupPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FillSentMessagspictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MessagesReportDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.QueryMessagePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImportpictureBox)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.MessageBodyTab.SuspendLayout();
            this.ArabicTabPage.SuspendLayout();
            this.EnglishTabPage4.SuspendLayout();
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
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "Phones.mdb";
            this.openFileDialog1.Filter = "Phones.mdb|Phones.mdb";
            // 
            // CloseImageList
            // 
            this.CloseImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.CloseImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.CloseImageList.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.CloseImageList.Images.Add(new System.Drawing.Bitmap(16, 16));
            // 
            // GroupIcon
            // 
            this.GroupIcon.ImageSize = new System.Drawing.Size(16, 16);
            // 
            // TemplateIcon
            // 
            this.TemplateIcon.ImageSize = new System.Drawing.Size(16, 16);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.UpdateMenuItem,
            this.DeleteMenuItem,
            this.AddMenuItem,
            this.PasteMenuItem,
            this.ImportMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.contextMenuStrip1.Size = new System.Drawing.Size(170, 114);
            // 
            // UpdateMenuItem
            // 
            this.UpdateMenuItem.Name = "UpdateMenuItem";
            this.UpdateMenuItem.Size = new System.Drawing.Size(169, 22);
            this.UpdateMenuItem.Text = "تعديل المجموعة";
            this.UpdateMenuItem.Click += new System.EventHandler(this.UpdateMenuItem_Click);
            // 
            // DeleteMenuItem
            // 
            this.DeleteMenuItem.Name = "DeleteMenuItem";
            this.DeleteMenuItem.Size = new System.Drawing.Size(169, 22);
            this.DeleteMenuItem.Text = "حذف المجموعة";
            this.DeleteMenuItem.Click += new System.EventHandler(this.DeleteMenuItem_Click);
            // 
            // AddMenuItem
            // 
            this.AddMenuItem.Name = "AddMenuItem";
            this.AddMenuItem.Size = new System.Drawing.Size(169, 22);
            this.AddMenuItem.Text = "إضافة رقم";
            this.AddMenuItem.Click += new System.EventHandler(this.AddMenuItem_Click);
            // 
            // PasteMenuItem
            // 
            this.PasteMenuItem.Name = "PasteMenuItem";
            this.PasteMenuItem.Size = new System.Drawing.Size(169, 22);
            this.PasteMenuItem.Text = "لصق أرقام";
            this.PasteMenuItem.Click += new System.EventHandler(this.PasteMenuItem_Click);
            // 
            // ImportMenuItem
            // 
            this.ImportMenuItem.Name = "ImportMenuItem";
            this.ImportMenuItem.Size = new System.Drawing.Size(169, 22);
            this.ImportMenuItem.Text = "استيراد من اكسل";
            this.ImportMenuItem.Click += new System.EventHandler(this.ImportMenuItem_Click);
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new System.Drawing.Point(120, 3);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScrollBarsEnabled = false;
            this.webBrowser1.Size = new System.Drawing.Size(660, 32);
            this.webBrowser1.TabIndex = 0;
            this.webBrowser1.Visible = false;
            this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            // 
            // btnClose
            // 
            this.btnClose.ImageIndex = 1;
            this.btnClose.ImageList = this.CloseImageList;
            this.btnClose.Location = new System.Drawing.Point(866, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(28, 24);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "X";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnClose.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnClose_MouseDown);
            this.btnClose.MouseLeave += new System.EventHandler(this.btnClose_MouseLeave);
            this.btnClose.MouseHover += new System.EventHandler(this.btnClose_MouseHover);
            // 
            // btnMin
            // 
            this.btnMin.ImageIndex = 1;
            this.btnMin.ImageList = this.CloseImageList;
            this.btnMin.Location = new System.Drawing.Point(834, 6);
            this.btnMin.Name = "btnMin";
            this.btnMin.Size = new System.Drawing.Size(28, 24);
            this.btnMin.TabIndex = 2;
            this.btnMin.Text = "_";
            this.btnMin.UseVisualStyleBackColor = true;
            this.btnMin.Click += new System.EventHandler(this.btnMin_Click);
            this.btnMin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMin_MouseDown);
            this.btnMin.MouseEnter += new System.EventHandler(this.btnMin_MouseEnter);
            this.btnMin.MouseLeave += new System.EventHandler(this.btnMin_MouseLeave);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Location = new System.Drawing.Point(5, 38);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(890, 610);
            this.tabControl1.TabIndex = 3;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.CurrentNumbersDataGridView);
            this.tabPage1.Controls.Add(this.btnUnCheckAll);
            this.tabPage1.Controls.Add(this.btnSaveAsGroup);
            this.tabPage1.Controls.Add(this.btnDeleteAll);
            this.tabPage1.Controls.Add(this.btnDeleteRecord);
            this.tabPage1.Controls.Add(this.button1);
            this.tabPage1.Controls.Add(this.btnSearch);
            this.tabPage1.Controls.Add(this.txtSearchKey);
            this.tabPage1.Controls.Add(this.SendingPictureBox);
            this.tabPage1.Controls.Add(this.lblRest);
            this.tabPage1.Controls.Add(this.lblSent);
            this.tabPage1.Controls.Add(this.lblTotal);
            this.tabPage1.Controls.Add(this.progressBar1);
            this.tabPage1.Controls.Add(this.button3);
            this.tabPage1.Controls.Add(this.btnStop);
            this.tabPage1.Controls.Add(this.btnSendMessages);
            this.tabPage1.Controls.Add(this.cmbBulkSize);
            this.tabPage1.Controls.Add(this.btnSendSingleMessage);
            this.tabPage1.Controls.Add(this.linkLabel2);
            this.tabPage1.Controls.Add(this.txtSingleNumber);
            this.tabPage1.Controls.Add(this.txtStartWithText);
            this.tabPage1.Controls.Add(this.chkAdvancedOption);
            this.tabPage1.Controls.Add(this.btnSaveAsTemplate);
            this.tabPage1.Controls.Add(this.btnClearText);
            this.tabPage1.Controls.Add(this.lblUnitsCounter);
            this.tabPage1.Controls.Add(this.lblCharacterCounter);
            this.tabPage1.Controls.Add(this.MessageBodyTab);
            this.tabPage1.Controls.Add(this.cmbMessageType);
            this.tabPage1.Controls.Add(this.lblCurrentBalance);
            this.tabPage1.Controls.Add(this.btnGetBalance);
            this.tabPage1.Controls.Add(this.btnUpdateSender);
            this.tabPage1.Controls.Add(this.cmbSender);
            this.tabPage1.Controls.Add(this.PingImageforTab1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(882, 584);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "الإرسال";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.btnGroupExportAsExcel);
            this.tabPage2.Controls.Add(this.btnLoadToCurrentNumbers);
            this.tabPage2.Controls.Add(this.btnImport);
            this.tabPage2.Controls.Add(this.btnPaste);
            this.tabPage2.Controls.Add(this.btnDeletePhone);
            this.tabPage2.Controls.Add(this.btnUpdatePhone);
            this.tabPage2.Controls.Add(this.btnAddNewPhone);
            this.tabPage2.Controls.Add(this.ExportGroupPictureBox);
            this.tabPage2.Controls.Add(this.lblGroupReadyCounter);
            this.tabPage2.Controls.Add(this.lblGroupUncheckCounter);
            this.tabPage2.Controls.Add(this.lblGroupTotalCounter);
            this.tabPage2.Controls.Add(this.chkDeselectAll);
            this.tabPage2.Controls.Add(this.CurrentGroupDataGridView);
            this.tabPage2.Controls.Add(this.lblCurrentGroupName);
            this.tabPage2.Controls.Add(this.btnGroups_Help);
            this.tabPage2.Controls.Add(this.btnSeachInGroups);
            this.tabPage2.Controls.Add(this.txtSearchInGroups);
            this.tabPage2.Controls.Add(this.btnDeleteGroup);
            this.tabPage2.Controls.Add(this.btnUpdateGroup);
            this.tabPage2.Controls.Add(this.btnAddNewGroup);
            this.tabPage2.Controls.Add(this.GroupsTreeView);
            this.tabPage2.Controls.Add(this.PingImageforTab2);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(882, 584);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "المجموعات";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.SentMessagesReportHelp);
            this.tabPage3.Controls.Add(this.btnExportAsExcel);
            this.tabPage3.Controls.Add(this.btnPrint);
            this.tabPage3.Controls.Add(this.QueryMessagePictureBox);
            this.tabPage3.Controls.Add(this.lblMessageStatus);
            this.tabPage3.Controls.Add(this.btnQueryMessage);
            this.tabPage3.Controls.Add(this.lblSentCost);
            this.tabPage3.Controls.Add(this.lblSentParts);
            this.tabPage3.Controls.Add(this.lblSentCounter);
            this.tabPage3.Controls.Add(this.MessagesReportDataGridView);
            this.tabPage3.Controls.Add(this.FillSentMessagspictureBox);
            this.tabPage3.Controls.Add(this.btnShowSentMsgByNumber);
            this.tabPage3.Controls.Add(this.txtSearchByNumber);
            this.tabPage3.Controls.Add(this.label1);
            this.tabPage3.Controls.Add(this.btnGetSentMessages);
            this.tabPage3.Controls.Add(this.cmbFilter);
            this.tabPage3.Controls.Add(this.dtpToDate);
            this.tabPage3.Controls.Add(this.dtpFromDate);
            this.tabPage3.Controls.Add(this.btnLast10Message);
            this.tabPage3.Controls.Add(this.PingImageforTab3);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(882, 584);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "التقارير";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.btnTemplateHelp);
            this.tabPage4.Controls.Add(this.btnLoadTemplate);
            this.tabPage4.Controls.Add(this.btnDeleteTemplate);
            this.tabPage4.Controls.Add(this.btnSaveTemplate);
            this.tabPage4.Controls.Add(this.btnNewTemplate);
            this.tabPage4.Controls.Add(this.lblTemplatePartCounter);
            this.tabPage4.Controls.Add(this.lblTemplateCharCounter);
            this.tabPage4.Controls.Add(this.txtTemplateBody);
            this.tabPage4.Controls.Add(this.txtTemplateInitial);
            this.tabPage4.Controls.Add(this.chkTemplateHasInitial);
            this.tabPage4.Controls.Add(this.panel2);
            this.tabPage4.Controls.Add(this.panel1);
            this.tabPage4.Controls.Add(this.TxtTemplateName);
            this.tabPage4.Controls.Add(this.TemplateTreeView);
            this.tabPage4.Controls.Add(this.PingImageforTab4);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(882, 584);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "النماذج";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.webBrowser2);
            this.tabPage5.Controls.Add(this.btnOptionsHelp);
            this.tabPage5.Controls.Add(this.btnOnlineServices);
            this.tabPage5.Controls.Add(this.ImportpictureBox);
            this.tabPage5.Controls.Add(this.btnGetDataFromOtherSystem);
            this.tabPage5.Controls.Add(this.btnUserManagement);
            this.tabPage5.Controls.Add(this.btnUpdateInterface);
            this.tabPage5.Controls.Add(this.radioButton2);
            this.tabPage5.Controls.Add(this.radioButton1);
            this.tabPage5.Controls.Add(this.btnUpdatePassword);
            this.tabPage5.Controls.Add(this.label3);
            this.tabPage5.Controls.Add(this.label22);
            this.tabPage5.Controls.Add(this.label23);
            this.tabPage5.Controls.Add(this.txtConfirmPassword);
            this.tabPage5.Controls.Add(this.txtNewPassword);
            this.tabPage5.Controls.Add(this.txtOldPassword);
            this.tabPage5.Controls.Add(this.PingImageforTab5);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(882, 584);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "الخيارات";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // PingImageforTab1
            // 
            this.PingImageforTab1.BackColor = System.Drawing.Color.LimeGreen;
            this.PingImageforTab1.Location = new System.Drawing.Point(860, 6);
            this.PingImageforTab1.Name = "PingImageforTab1";
            this.PingImageforTab1.Size = new System.Drawing.Size(16, 16);
            this.PingImageforTab1.TabStop = false;
            // Not hidden here: Mono leaves unpainted a window that is first shown while the form
            // is still opening, which the first ping, started by Load, does to this page's
            // indicator. Made with the page instead, it is hidden by the first ping that fails.
            // 
            // PingImageforTab2
            // 
            this.PingImageforTab2.BackColor = System.Drawing.Color.LimeGreen;
            this.PingImageforTab2.Location = new System.Drawing.Point(860, 6);
            this.PingImageforTab2.Name = "PingImageforTab2";
            this.PingImageforTab2.Size = new System.Drawing.Size(16, 16);
            this.PingImageforTab2.TabStop = false;
            this.PingImageforTab2.Visible = false;
            // 
            // PingImageforTab3
            // 
            this.PingImageforTab3.BackColor = System.Drawing.Color.LimeGreen;
            this.PingImageforTab3.Location = new System.Drawing.Point(860, 6);
            this.PingImageforTab3.Name = "PingImageforTab3";
            this.PingImageforTab3.Size = new System.Drawing.Size(16, 16);
            this.PingImageforTab3.TabStop = false;
            this.PingImageforTab3.Visible = false;
            // 
            // PingImageforTab4
            // 
            this.PingImageforTab4.BackColor = System.Drawing.Color.LimeGreen;
            this.PingImageforTab4.Location = new System.Drawing.Point(860, 6);
            this.PingImageforTab4.Name = "PingImageforTab4";
            this.PingImageforTab4.Size = new System.Drawing.Size(16, 16);
            this.PingImageforTab4.TabStop = false;
            this.PingImageforTab4.Visible = false;
            // 
            // PingImageforTab5
            // 
            this.PingImageforTab5.BackColor = System.Drawing.Color.LimeGreen;
            this.PingImageforTab5.Location = new System.Drawing.Point(860, 6);
            this.PingImageforTab5.Name = "PingImageforTab5";
            this.PingImageforTab5.Size = new System.Drawing.Size(16, 16);
            this.PingImageforTab5.TabStop = false;
            this.PingImageforTab5.Visible = false;
            // 
            // cmbSender
            // 
            this.cmbSender.DataSource = this.oRIGINATORSBindingSource;
            this.cmbSender.DisplayMember = "Originator";
            this.cmbSender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSender.FormattingEnabled = true;
            this.cmbSender.Location = new System.Drawing.Point(660, 30);
            this.cmbSender.Name = "cmbSender";
            this.cmbSender.Size = new System.Drawing.Size(190, 21);
            this.cmbSender.TabIndex = 0;
            // 
            // btnUpdateSender
            // 
            this.btnUpdateSender.Location = new System.Drawing.Point(540, 28);
            this.btnUpdateSender.Name = "btnUpdateSender";
            this.btnUpdateSender.Size = new System.Drawing.Size(110, 25);
            this.btnUpdateSender.TabIndex = 1;
            this.btnUpdateSender.Text = "تحديث المرسلين";
            this.btnUpdateSender.UseVisualStyleBackColor = true;
            this.btnUpdateSender.Click += new System.EventHandler(this.btnUpdateSender_Click);
            // 
            // btnGetBalance
            // 
            this.btnGetBalance.Location = new System.Drawing.Point(750, 58);
            this.btnGetBalance.Name = "btnGetBalance";
            this.btnGetBalance.Size = new System.Drawing.Size(100, 25);
            this.btnGetBalance.TabIndex = 2;
            this.btnGetBalance.Text = "الرصيد";
            this.btnGetBalance.UseVisualStyleBackColor = true;
            this.btnGetBalance.Click += new System.EventHandler(this.btnGetBalance_Click);
            // 
            // lblCurrentBalance
            // 
            this.lblCurrentBalance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCurrentBalance.Location = new System.Drawing.Point(640, 60);
            this.lblCurrentBalance.Name = "lblCurrentBalance";
            this.lblCurrentBalance.Size = new System.Drawing.Size(100, 22);
            this.lblCurrentBalance.TabIndex = 3;
            this.lblCurrentBalance.Text = "";
            this.lblCurrentBalance.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCurrentBalance.TextChanged += new System.EventHandler(this.lblCurrentBalance_TextChanged);
            // 
            // cmbMessageType
            // 
            this.cmbMessageType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMessageType.FormattingEnabled = true;
            this.cmbMessageType.Items.AddRange(new object[] {
            "نصية",
            "فلاش"});
            this.cmbMessageType.Location = new System.Drawing.Point(450, 60);
            this.cmbMessageType.Name = "cmbMessageType";
            this.cmbMessageType.Size = new System.Drawing.Size(90, 21);
            this.cmbMessageType.TabIndex = 4;
            // 
            // MessageBodyTab
            // 
            this.MessageBodyTab.Controls.Add(this.ArabicTabPage);
            this.MessageBodyTab.Controls.Add(this.EnglishTabPage4);
            this.MessageBodyTab.Location = new System.Drawing.Point(450, 90);
            this.MessageBodyTab.Name = "MessageBodyTab";
            this.MessageBodyTab.SelectedIndex = 0;
            this.MessageBodyTab.Size = new System.Drawing.Size(420, 200);
            this.MessageBodyTab.TabIndex = 5;
            this.MessageBodyTab.SelectedIndexChanged += new System.EventHandler(this.MessageBodyTab_SelectedIndexChanged);
            // 
            // ArabicTabPage
            // 
            this.ArabicTabPage.Controls.Add(this.txtArabicMessageBody);
            this.ArabicTabPage.Location = new System.Drawing.Point(4, 22);
            this.ArabicTabPage.Name = "ArabicTabPage";
            this.ArabicTabPage.Size = new System.Drawing.Size(412, 174);
            this.ArabicTabPage.TabIndex = 0;
            this.ArabicTabPage.Text = "عربي";
            this.ArabicTabPage.UseVisualStyleBackColor = true;
            // 
            // EnglishTabPage4
            // 
            this.EnglishTabPage4.Controls.Add(this.txtEnglishMessageBody);
            this.EnglishTabPage4.Location = new System.Drawing.Point(4, 22);
            this.EnglishTabPage4.Name = "EnglishTabPage4";
            this.EnglishTabPage4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.EnglishTabPage4.Size = new System.Drawing.Size(412, 174);
            this.EnglishTabPage4.TabIndex = 1;
            this.EnglishTabPage4.Text = "English";
            this.EnglishTabPage4.UseVisualStyleBackColor = true;
            // 
            // txtArabicMessageBody
            // 
            this.txtArabicMessageBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtArabicMessageBody.Location = new System.Drawing.Point(0, 0);
            this.txtArabicMessageBody.Multiline = true;
            this.txtArabicMessageBody.Name = "txtArabicMessageBody";
            this.txtArabicMessageBody.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtArabicMessageBody.Size = new System.Drawing.Size(412, 174);
            this.txtArabicMessageBody.TabIndex = 0;
            this.txtArabicMessageBody.Enter += new System.EventHandler(this.txtArabicMessageBody_Enter);
            this.txtArabicMessageBody.TextChanged += new System.EventHandler(this.txtArabicMessageBody_TextChanged);
            // 
            // txtEnglishMessageBody
            // 
            this.txtEnglishMessageBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtEnglishMessageBody.Location = new System.Drawing.Point(0, 0);
            this.txtEnglishMessageBody.Multiline = true;
            this.txtEnglishMessageBody.Name = "txtEnglishMessageBody";
            this.txtEnglishMessageBody.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtEnglishMessageBody.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtEnglishMessageBody.Size = new System.Drawing.Size(412, 174);
            this.txtEnglishMessageBody.TabIndex = 0;
            this.txtEnglishMessageBody.Enter += new System.EventHandler(this.txtEnglishMessageBody_Enter);
            this.txtEnglishMessageBody.TextChanged += new System.EventHandler(this.txtEnglishMessageBody_TextChanged);
            // 
            // lblCharacterCounter
            // 
            this.lblCharacterCounter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCharacterCounter.Location = new System.Drawing.Point(800, 296);
            this.lblCharacterCounter.Name = "lblCharacterCounter";
            this.lblCharacterCounter.Size = new System.Drawing.Size(70, 22);
            this.lblCharacterCounter.TabIndex = 6;
            this.lblCharacterCounter.Text = "0";
            this.lblCharacterCounter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUnitsCounter
            // 
            this.lblUnitsCounter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblUnitsCounter.Location = new System.Drawing.Point(720, 296);
            this.lblUnitsCounter.Name = "lblUnitsCounter";
            this.lblUnitsCounter.Size = new System.Drawing.Size(70, 22);
            this.lblUnitsCounter.TabIndex = 7;
            this.lblUnitsCounter.Text = "1";
            this.lblUnitsCounter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnClearText
            // 
            this.btnClearText.Location = new System.Drawing.Point(610, 294);
            this.btnClearText.Name = "btnClearText";
            this.btnClearText.Size = new System.Drawing.Size(100, 25);
            this.btnClearText.TabIndex = 8;
            this.btnClearText.Text = "مسح النص";
            this.btnClearText.UseVisualStyleBackColor = true;
            this.btnClearText.Click += new System.EventHandler(this.btnClearText_Click);
            // 
            // btnSaveAsTemplate
            // 
            this.btnSaveAsTemplate.Location = new System.Drawing.Point(450, 294);
            this.btnSaveAsTemplate.Name = "btnSaveAsTemplate";
            this.btnSaveAsTemplate.Size = new System.Drawing.Size(150, 25);
            this.btnSaveAsTemplate.TabIndex = 9;
            this.btnSaveAsTemplate.Text = "حفظ كنموذج";
            this.btnSaveAsTemplate.UseVisualStyleBackColor = true;
            this.btnSaveAsTemplate.Click += new System.EventHandler(this.btnSaveAsTemplate_Click);
            // 
            // chkAdvancedOption
            // 
            this.chkAdvancedOption.AutoSize = true;
            this.chkAdvancedOption.Location = new System.Drawing.Point(740, 328);
            this.chkAdvancedOption.Name = "chkAdvancedOption";
            this.chkAdvancedOption.Size = new System.Drawing.Size(130, 17);
            this.chkAdvancedOption.TabIndex = 10;
            this.chkAdvancedOption.Text = "جملة استهلالية";
            this.chkAdvancedOption.UseVisualStyleBackColor = true;
            this.chkAdvancedOption.CheckedChanged += new System.EventHandler(this.chkAdvancedOption_CheckedChanged);
            // 
            // txtStartWithText
            // 
            this.txtStartWithText.Enabled = false;
            this.txtStartWithText.Location = new System.Drawing.Point(450, 326);
            this.txtStartWithText.Name = "txtStartWithText";
            this.txtStartWithText.Size = new System.Drawing.Size(280, 20);
            this.txtStartWithText.TabIndex = 11;
            this.txtStartWithText.Enter += new System.EventHandler(this.txtStartWithText_Enter);
            // 
            // txtSingleNumber
            // 
            this.txtSingleNumber.Location = new System.Drawing.Point(730, 362);
            this.txtSingleNumber.Name = "txtSingleNumber";
            this.txtSingleNumber.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSingleNumber.Size = new System.Drawing.Size(140, 20);
            this.txtSingleNumber.TabIndex = 12;
            this.txtSingleNumber.Text = "965";
            // 
            // linkLabel2
            // 
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.Location = new System.Drawing.Point(680, 365);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(30, 13);
            this.linkLabel2.TabIndex = 13;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "مثال";
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // btnSendSingleMessage
            // 
            this.btnSendSingleMessage.Location = new System.Drawing.Point(450, 360);
            this.btnSendSingleMessage.Name = "btnSendSingleMessage";
            this.btnSendSingleMessage.Size = new System.Drawing.Size(200, 25);
            this.btnSendSingleMessage.TabIndex = 14;
            this.btnSendSingleMessage.Text = "إرسال لرقم واحد";
            this.btnSendSingleMessage.UseVisualStyleBackColor = true;
            this.btnSendSingleMessage.Click += new System.EventHandler(this.btnSendSingleMessage_Click);
            // 
            // cmbBulkSize
            // 
            this.cmbBulkSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBulkSize.FormattingEnabled = true;
            this.cmbBulkSize.Items.AddRange(new object[] {
            "1",
            "5",
            "10",
            "20",
            "50",
            "100"});
            this.cmbBulkSize.Location = new System.Drawing.Point(800, 402);
            this.cmbBulkSize.Name = "cmbBulkSize";
            this.cmbBulkSize.Size = new System.Drawing.Size(70, 21);
            this.cmbBulkSize.TabIndex = 15;
            this.cmbBulkSize.SelectedIndexChanged += new System.EventHandler(this.cmbBulkSize_SelectedIndexChanged);
            // 
            // btnSendMessages
            // 
            this.btnSendMessages.Location = new System.Drawing.Point(620, 398);
            this.btnSendMessages.Name = "btnSendMessages";
            this.btnSendMessages.Size = new System.Drawing.Size(170, 30);
            this.btnSendMessages.TabIndex = 16;
            this.btnSendMessages.Text = "إرسال للقائمة";
            this.btnSendMessages.UseVisualStyleBackColor = true;
            this.btnSendMessages.Click += new System.EventHandler(this.btnSendMessages_Click);
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(530, 400);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(80, 25);
            this.btnStop.TabIndex = 17;
            this.btnStop.Text = "إيقاف";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(450, 400);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(70, 25);
            this.button3.TabIndex = 18;
            this.button3.Text = "مساعدة";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(450, 440);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(420, 20);
            this.progressBar1.TabIndex = 19;
            // 
            // lblTotal
            // 
            this.lblTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTotal.Location = new System.Drawing.Point(790, 470);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(80, 22);
            this.lblTotal.TabIndex = 20;
            this.lblTotal.Text = "0";
            this.lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSent
            // 
            this.lblSent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSent.Location = new System.Drawing.Point(700, 470);
            this.lblSent.Name = "lblSent";
            this.lblSent.Size = new System.Drawing.Size(80, 22);
            this.lblSent.TabIndex = 21;
            this.lblSent.Text = "0";
            this.lblSent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRest
            // 
            this.lblRest.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRest.Location = new System.Drawing.Point(610, 470);
            this.lblRest.Name = "lblRest";
            this.lblRest.Size = new System.Drawing.Size(80, 22);
            this.lblRest.TabIndex = 22;
            this.lblRest.Text = "0";
            this.lblRest.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SendingPictureBox
            // 
            this.SendingPictureBox.BackColor = System.Drawing.Color.Orange;
            this.SendingPictureBox.Location = new System.Drawing.Point(450, 470);
            this.SendingPictureBox.Name = "SendingPictureBox";
            this.SendingPictureBox.Size = new System.Drawing.Size(24, 24);
            this.SendingPictureBox.TabStop = false;
            this.SendingPictureBox.Visible = false;
            // 
            // txtSearchKey
            // 
            this.txtSearchKey.Location = new System.Drawing.Point(120, 30);
            this.txtSearchKey.Name = "txtSearchKey";
            this.txtSearchKey.Size = new System.Drawing.Size(320, 20);
            this.txtSearchKey.TabIndex = 23;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(10, 28);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(100, 25);
            this.btnSearch.TabIndex = 24;
            this.btnSearch.Text = "بحث";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(340, 58);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(100, 25);
            this.button1.TabIndex = 25;
            this.button1.Text = "لصق الأرقام";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnDeleteRecord
            // 
            this.btnDeleteRecord.Location = new System.Drawing.Point(235, 58);
            this.btnDeleteRecord.Name = "btnDeleteRecord";
            this.btnDeleteRecord.Size = new System.Drawing.Size(100, 25);
            this.btnDeleteRecord.TabIndex = 26;
            this.btnDeleteRecord.Text = "حذف السجل";
            this.btnDeleteRecord.UseVisualStyleBackColor = true;
            this.btnDeleteRecord.Click += new System.EventHandler(this.btnDeleteRecord_Click);
            // 
            // btnDeleteAll
            // 
            this.btnDeleteAll.Location = new System.Drawing.Point(130, 58);
            this.btnDeleteAll.Name = "btnDeleteAll";
            this.btnDeleteAll.Size = new System.Drawing.Size(100, 25);
            this.btnDeleteAll.TabIndex = 27;
            this.btnDeleteAll.Text = "حذف الكل";
            this.btnDeleteAll.UseVisualStyleBackColor = true;
            this.btnDeleteAll.Click += new System.EventHandler(this.btnDeleteAll_Click);
            // 
            // btnSaveAsGroup
            // 
            this.btnSaveAsGroup.Location = new System.Drawing.Point(10, 58);
            this.btnSaveAsGroup.Name = "btnSaveAsGroup";
            this.btnSaveAsGroup.Size = new System.Drawing.Size(115, 25);
            this.btnSaveAsGroup.TabIndex = 28;
            this.btnSaveAsGroup.Text = "حفظ كمجموعة";
            this.btnSaveAsGroup.UseVisualStyleBackColor = true;
            this.btnSaveAsGroup.Click += new System.EventHandler(this.btnSaveAsGroup_Click);
            // 
            // btnUnCheckAll
            // 
            this.btnUnCheckAll.Location = new System.Drawing.Point(10, 88);
            this.btnUnCheckAll.Name = "btnUnCheckAll";
            this.btnUnCheckAll.Size = new System.Drawing.Size(180, 25);
            this.btnUnCheckAll.TabIndex = 29;
            this.btnUnCheckAll.Text = "جعل الكل غير مرسل";
            this.btnUnCheckAll.UseVisualStyleBackColor = true;
            this.btnUnCheckAll.Click += new System.EventHandler(this.btnUnCheckAll_Click);
            // 
            // CurrentNumbersDataGridView
            // 
            this.CurrentNumbersDataGridView.AllowUserToAddRows = false;
            this.CurrentNumbersDataGridView.AutoGenerateColumns = false;
            this.CurrentNumbersDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.CurrentNumbersDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn1,
            this.phoneDataGridViewTextBoxColumn1,
            this.sentDataGridViewCheckBoxColumn});
            this.CurrentNumbersDataGridView.DataSource = this.currentNumbersBindingSource;
            this.CurrentNumbersDataGridView.Location = new System.Drawing.Point(10, 120);
            this.CurrentNumbersDataGridView.Name = "CurrentNumbersDataGridView";
            this.CurrentNumbersDataGridView.RowHeadersWidth = 25;
            this.CurrentNumbersDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.CurrentNumbersDataGridView.Size = new System.Drawing.Size(430, 440);
            this.CurrentNumbersDataGridView.TabIndex = 30;
            // 
            // nameDataGridViewTextBoxColumn1
            // 
            this.nameDataGridViewTextBoxColumn1.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn1.HeaderText = "الاسم";
            this.nameDataGridViewTextBoxColumn1.Name = "nameDataGridViewTextBoxColumn1";
            this.nameDataGridViewTextBoxColumn1.Width = 220;
            // 
            // phoneDataGridViewTextBoxColumn1
            // 
            this.phoneDataGridViewTextBoxColumn1.DataPropertyName = "Phone";
            this.phoneDataGridViewTextBoxColumn1.HeaderText = "رقم الجوال";
            this.phoneDataGridViewTextBoxColumn1.Name = "phoneDataGridViewTextBoxColumn1";
            this.phoneDataGridViewTextBoxColumn1.Width = 120;
            // 
            // sentDataGridViewCheckBoxColumn
            // 
            this.sentDataGridViewCheckBoxColumn.DataPropertyName = "Sent";
            this.sentDataGridViewCheckBoxColumn.HeaderText = "مرسل";
            this.sentDataGridViewCheckBoxColumn.Name = "sentDataGridViewCheckBoxColumn";
            this.sentDataGridViewCheckBoxColumn.Width = 50;
            // 
            // GroupsTreeView
            // 
            this.GroupsTreeView.BackColor = System.Drawing.Color.WhiteSmoke;
            this.GroupsTreeView.HideSelection = false;
            this.GroupsTreeView.ImageList = this.GroupIcon;
            this.GroupsTreeView.Location = new System.Drawing.Point(660, 30);
            this.GroupsTreeView.Name = "GroupsTreeView";
            this.GroupsTreeView.Size = new System.Drawing.Size(210, 400);
            this.GroupsTreeView.TabIndex = 0;
            this.GroupsTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.GroupsTreeView_AfterSelect);
            this.GroupsTreeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.GroupsTreeView_NodeMouseClick);
            // 
            // btnAddNewGroup
            // 
            this.btnAddNewGroup.Location = new System.Drawing.Point(770, 438);
            this.btnAddNewGroup.Name = "btnAddNewGroup";
            this.btnAddNewGroup.Size = new System.Drawing.Size(100, 25);
            this.btnAddNewGroup.TabIndex = 1;
            this.btnAddNewGroup.Text = "مجموعة جديدة";
            this.btnAddNewGroup.UseVisualStyleBackColor = true;
            this.btnAddNewGroup.Click += new System.EventHandler(this.btnAddNewGroup_Click);
            // 
            // btnUpdateGroup
            // 
            this.btnUpdateGroup.Location = new System.Drawing.Point(660, 438);
            this.btnUpdateGroup.Name = "btnUpdateGroup";
            this.btnUpdateGroup.Size = new System.Drawing.Size(100, 25);
            this.btnUpdateGroup.TabIndex = 2;
            this.btnUpdateGroup.Text = "تعديل المجموعة";
            this.btnUpdateGroup.UseVisualStyleBackColor = true;
            this.btnUpdateGroup.Click += new System.EventHandler(this.btnUpdateGroup_Click);
            // 
            // btnDeleteGroup
            // 
            this.btnDeleteGroup.Location = new System.Drawing.Point(770, 470);
            this.btnDeleteGroup.Name = "btnDeleteGroup";
            this.btnDeleteGroup.Size = new System.Drawing.Size(100, 25);
            this.btnDeleteGroup.TabIndex = 3;
            this.btnDeleteGroup.Text = "حذف المجموعة";
            this.btnDeleteGroup.UseVisualStyleBackColor = true;
            this.btnDeleteGroup.Click += new System.EventHandler(this.btnDeleteGroup_Click);
            // 
            // txtSearchInGroups
            // 
            this.txtSearchInGroups.Location = new System.Drawing.Point(660, 510);
            this.txtSearchInGroups.Name = "txtSearchInGroups";
            this.txtSearchInGroups.Size = new System.Drawing.Size(210, 20);
            this.txtSearchInGroups.TabIndex = 4;
            // 
            // btnSeachInGroups
            // 
            this.btnSeachInGroups.Location = new System.Drawing.Point(770, 538);
            this.btnSeachInGroups.Name = "btnSeachInGroups";
            this.btnSeachInGroups.Size = new System.Drawing.Size(100, 25);
            this.btnSeachInGroups.TabIndex = 5;
            this.btnSeachInGroups.Text = "بحث";
            this.btnSeachInGroups.UseVisualStyleBackColor = true;
            this.btnSeachInGroups.Click += new System.EventHandler(this.btnSeachInGroups_Click);
            // 
            // btnGroups_Help
            // 
            this.btnGroups_Help.Location = new System.Drawing.Point(660, 538);
            this.btnGroups_Help.Name = "btnGroups_Help";
            this.btnGroups_Help.Size = new System.Drawing.Size(100, 25);
            this.btnGroups_Help.TabIndex = 6;
            this.btnGroups_Help.Text = "مساعدة";
            this.btnGroups_Help.UseVisualStyleBackColor = true;
            this.btnGroups_Help.Click += new System.EventHandler(this.btnGroups_Help_Click);
            // 
            // lblCurrentGroupName
            // 
            this.lblCurrentGroupName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCurrentGroupName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentGroupName.Location = new System.Drawing.Point(200, 30);
            this.lblCurrentGroupName.Name = "lblCurrentGroupName";
            this.lblCurrentGroupName.Size = new System.Drawing.Size(450, 22);
            this.lblCurrentGroupName.TabIndex = 7;
            this.lblCurrentGroupName.Text = "";
            this.lblCurrentGroupName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CurrentGroupDataGridView
            // 
            this.CurrentGroupDataGridView.AllowUserToAddRows = false;
            this.CurrentGroupDataGridView.AllowUserToDeleteRows = false;
            this.CurrentGroupDataGridView.AutoGenerateColumns = false;
            this.CurrentGroupDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.CurrentGroupDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn,
            this.phoneDataGridViewTextBoxColumn,
            this.selectedDataGridViewCheckBoxColumn,
            this.groupIdDataGridViewTextBoxColumn});
            this.CurrentGroupDataGridView.DataSource = this.phonesInCurrentGroupBindingSource;
            this.CurrentGroupDataGridView.Location = new System.Drawing.Point(10, 60);
            this.CurrentGroupDataGridView.Name = "CurrentGroupDataGridView";
            this.CurrentGroupDataGridView.ReadOnly = true;
            this.CurrentGroupDataGridView.RowHeadersWidth = 25;
            this.CurrentGroupDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.CurrentGroupDataGridView.Size = new System.Drawing.Size(640, 375);
            this.CurrentGroupDataGridView.TabIndex = 8;
            this.CurrentGroupDataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.CurrentGroupDataGridView_CellClick);
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn.HeaderText = "الاسم";
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.ReadOnly = true;
            this.nameDataGridViewTextBoxColumn.Width = 250;
            // 
            // phoneDataGridViewTextBoxColumn
            // 
            this.phoneDataGridViewTextBoxColumn.DataPropertyName = "Phone";
            this.phoneDataGridViewTextBoxColumn.HeaderText = "رقم الجوال";
            this.phoneDataGridViewTextBoxColumn.Name = "phoneDataGridViewTextBoxColumn";
            this.phoneDataGridViewTextBoxColumn.ReadOnly = true;
            this.phoneDataGridViewTextBoxColumn.Width = 150;
            // 
            // selectedDataGridViewCheckBoxColumn
            // 
            this.selectedDataGridViewCheckBoxColumn.DataPropertyName = "Selected";
            this.selectedDataGridViewCheckBoxColumn.HeaderText = "تحديد";
            this.selectedDataGridViewCheckBoxColumn.Name = "selectedDataGridViewCheckBoxColumn";
            this.selectedDataGridViewCheckBoxColumn.ReadOnly = true;
            this.selectedDataGridViewCheckBoxColumn.Width = 60;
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
            this.chkDeselectAll.AutoSize = true;
            this.chkDeselectAll.Location = new System.Drawing.Point(560, 444);
            this.chkDeselectAll.Name = "chkDeselectAll";
            this.chkDeselectAll.Size = new System.Drawing.Size(90, 17);
            this.chkDeselectAll.TabIndex = 9;
            this.chkDeselectAll.Text = "تحديد الكل";
            this.chkDeselectAll.UseVisualStyleBackColor = true;
            this.chkDeselectAll.Click += new System.EventHandler(this.chkDeselectAll_Click);
            // 
            // lblGroupTotalCounter
            // 
            this.lblGroupTotalCounter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblGroupTotalCounter.Location = new System.Drawing.Point(460, 442);
            this.lblGroupTotalCounter.Name = "lblGroupTotalCounter";
            this.lblGroupTotalCounter.Size = new System.Drawing.Size(80, 22);
            this.lblGroupTotalCounter.TabIndex = 10;
            this.lblGroupTotalCounter.Text = "0";
            this.lblGroupTotalCounter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblGroupUncheckCounter
            // 
            this.lblGroupUncheckCounter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblGroupUncheckCounter.Location = new System.Drawing.Point(370, 442);
            this.lblGroupUncheckCounter.Name = "lblGroupUncheckCounter";
            this.lblGroupUncheckCounter.Size = new System.Drawing.Size(80, 22);
            this.lblGroupUncheckCounter.TabIndex = 11;
            this.lblGroupUncheckCounter.Text = "0";
            this.lblGroupUncheckCounter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblGroupReadyCounter
            // 
            this.lblGroupReadyCounter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblGroupReadyCounter.Location = new System.Drawing.Point(280, 442);
            this.lblGroupReadyCounter.Name = "lblGroupReadyCounter";
            this.lblGroupReadyCounter.Size = new System.Drawing.Size(80, 22);
            this.lblGroupReadyCounter.TabIndex = 12;
            this.lblGroupReadyCounter.Text = "0";
            this.lblGroupReadyCounter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ExportGroupPictureBox
            // 
            this.ExportGroupPictureBox.BackColor = System.Drawing.Color.Orange;
            this.ExportGroupPictureBox.Location = new System.Drawing.Point(240, 442);
            this.ExportGroupPictureBox.Name = "ExportGroupPictureBox";
            this.ExportGroupPictureBox.Size = new System.Drawing.Size(24, 24);
            this.ExportGroupPictureBox.TabStop = false;
            this.ExportGroupPictureBox.Visible = false;
            // 
            // btnAddNewPhone
            // 
            this.btnAddNewPhone.Location = new System.Drawing.Point(550, 478);
            this.btnAddNewPhone.Name = "btnAddNewPhone";
            this.btnAddNewPhone.Size = new System.Drawing.Size(100, 25);
            this.btnAddNewPhone.TabIndex = 13;
            this.btnAddNewPhone.Text = "إضافة رقم";
            this.btnAddNewPhone.UseVisualStyleBackColor = true;
            this.btnAddNewPhone.Click += new System.EventHandler(this.btnAddNewPhone_Click);
            // 
            // btnUpdatePhone
            // 
            this.btnUpdatePhone.Location = new System.Drawing.Point(445, 478);
            this.btnUpdatePhone.Name = "btnUpdatePhone";
            this.btnUpdatePhone.Size = new System.Drawing.Size(100, 25);
            this.btnUpdatePhone.TabIndex = 14;
            this.btnUpdatePhone.Text = "تعديل رقم";
            this.btnUpdatePhone.UseVisualStyleBackColor = true;
            this.btnUpdatePhone.Click += new System.EventHandler(this.btnUpdatePhone_Click);
            // 
            // btnDeletePhone
            // 
            this.btnDeletePhone.Location = new System.Drawing.Point(340, 478);
            this.btnDeletePhone.Name = "btnDeletePhone";
            this.btnDeletePhone.Size = new System.Drawing.Size(100, 25);
            this.btnDeletePhone.TabIndex = 15;
            this.btnDeletePhone.Text = "حذف رقم";
            this.btnDeletePhone.UseVisualStyleBackColor = true;
            this.btnDeletePhone.Click += new System.EventHandler(this.btnDeletePhone_Click);
            // 
            // btnPaste
            // 
            this.btnPaste.Location = new System.Drawing.Point(235, 478);
            this.btnPaste.Name = "btnPaste";
            this.btnPaste.Size = new System.Drawing.Size(100, 25);
            this.btnPaste.TabIndex = 16;
            this.btnPaste.Text = "لصق";
            this.btnPaste.UseVisualStyleBackColor = true;
            this.btnPaste.Click += new System.EventHandler(this.btnPaste_Click);
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(130, 478);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(100, 25);
            this.btnImport.TabIndex = 17;
            this.btnImport.Text = "استيراد";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnLoadToCurrentNumbers
            // 
            this.btnLoadToCurrentNumbers.Location = new System.Drawing.Point(450, 512);
            this.btnLoadToCurrentNumbers.Name = "btnLoadToCurrentNumbers";
            this.btnLoadToCurrentNumbers.Size = new System.Drawing.Size(200, 25);
            this.btnLoadToCurrentNumbers.TabIndex = 18;
            this.btnLoadToCurrentNumbers.Text = "نقل إلى قائمة الإرسال";
            this.btnLoadToCurrentNumbers.UseVisualStyleBackColor = true;
            this.btnLoadToCurrentNumbers.Click += new System.EventHandler(this.button8_Click);
            // 
            // btnGroupExportAsExcel
            // 
            this.btnGroupExportAsExcel.Location = new System.Drawing.Point(290, 512);
            this.btnGroupExportAsExcel.Name = "btnGroupExportAsExcel";
            this.btnGroupExportAsExcel.Size = new System.Drawing.Size(150, 25);
            this.btnGroupExportAsExcel.TabIndex = 19;
            this.btnGroupExportAsExcel.Text = "تصدير إلى اكسل";
            this.btnGroupExportAsExcel.UseVisualStyleBackColor = true;
            this.btnGroupExportAsExcel.Click += new System.EventHandler(this.btnGroupExportAsExcel_Click);
            // 
            // btnLast10Message
            // 
            this.btnLast10Message.Location = new System.Drawing.Point(740, 28);
            this.btnLast10Message.Name = "btnLast10Message";
            this.btnLast10Message.Size = new System.Drawing.Size(110, 25);
            this.btnLast10Message.TabIndex = 0;
            this.btnLast10Message.Text = "آخر 10 رسائل";
            this.btnLast10Message.UseVisualStyleBackColor = true;
            this.btnLast10Message.Click += new System.EventHandler(this.btnLast10Message_Click);
            // 
            // dtpFromDate
            // 
            this.dtpFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFromDate.Location = new System.Drawing.Point(620, 30);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Size = new System.Drawing.Size(110, 20);
            this.dtpFromDate.TabIndex = 1;
            // 
            // dtpToDate
            // 
            this.dtpToDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpToDate.Location = new System.Drawing.Point(500, 30);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Size = new System.Drawing.Size(110, 20);
            this.dtpToDate.TabIndex = 2;
            // 
            // cmbFilter
            // 
            this.cmbFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFilter.FormattingEnabled = true;
            this.cmbFilter.Items.AddRange(new object[] {
            "الكل",
            "نصية",
            "فلاش"});
            this.cmbFilter.Location = new System.Drawing.Point(410, 30);
            this.cmbFilter.Name = "cmbFilter";
            this.cmbFilter.Size = new System.Drawing.Size(80, 21);
            this.cmbFilter.TabIndex = 3;
            // 
            // btnGetSentMessages
            // 
            this.btnGetSentMessages.Location = new System.Drawing.Point(290, 28);
            this.btnGetSentMessages.Name = "btnGetSentMessages";
            this.btnGetSentMessages.Size = new System.Drawing.Size(110, 25);
            this.btnGetSentMessages.TabIndex = 4;
            this.btnGetSentMessages.Text = "عرض";
            this.btnGetSentMessages.UseVisualStyleBackColor = true;
            this.btnGetSentMessages.Click += new System.EventHandler(this.btnGetSentMessages_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(780, 65);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "رقم الجوال";
            // 
            // txtSearchByNumber
            // 
            this.txtSearchByNumber.Location = new System.Drawing.Point(620, 62);
            this.txtSearchByNumber.Name = "txtSearchByNumber";
            this.txtSearchByNumber.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSearchByNumber.Size = new System.Drawing.Size(150, 20);
            this.txtSearchByNumber.TabIndex = 6;
            // 
            // btnShowSentMsgByNumber
            // 
            this.btnShowSentMsgByNumber.Location = new System.Drawing.Point(500, 60);
            this.btnShowSentMsgByNumber.Name = "btnShowSentMsgByNumber";
            this.btnShowSentMsgByNumber.Size = new System.Drawing.Size(110, 25);
            this.btnShowSentMsgByNumber.TabIndex = 7;
            this.btnShowSentMsgByNumber.Text = "بحث بالرقم";
            this.btnShowSentMsgByNumber.UseVisualStyleBackColor = true;
            this.btnShowSentMsgByNumber.Click += new System.EventHandler(this.btnShowSentMsgByNumber_Click);
            // 
            // FillSentMessagspictureBox
            // 
            this.FillSentMessagspictureBox.BackColor = System.Drawing.Color.Orange;
            this.FillSentMessagspictureBox.Location = new System.Drawing.Point(460, 62);
            this.FillSentMessagspictureBox.Name = "FillSentMessagspictureBox";
            this.FillSentMessagspictureBox.Size = new System.Drawing.Size(24, 24);
            this.FillSentMessagspictureBox.TabStop = false;
            this.FillSentMessagspictureBox.Visible = false;
            // 
            // MessagesReportDataGridView
            // 
            this.MessagesReportDataGridView.AllowUserToAddRows = false;
            this.MessagesReportDataGridView.AllowUserToDeleteRows = false;
            this.MessagesReportDataGridView.AutoGenerateColumns = false;
            this.MessagesReportDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.MessagesReportDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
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
            this.MessagesReportDataGridView.Location = new System.Drawing.Point(10, 95);
            this.MessagesReportDataGridView.MultiSelect = false;
            this.MessagesReportDataGridView.Name = "MessagesReportDataGridView";
            this.MessagesReportDataGridView.ReadOnly = true;
            this.MessagesReportDataGridView.RowHeadersWidth = 25;
            this.MessagesReportDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.MessagesReportDataGridView.Size = new System.Drawing.Size(860, 400);
            this.MessagesReportDataGridView.TabIndex = 8;
            // 
            // msgIdDataGridViewTextBoxColumn
            // 
            this.msgIdDataGridViewTextBoxColumn.DataPropertyName = "Msg_Id";
            this.msgIdDataGridViewTextBoxColumn.HeaderText = "رقم الرسالة";
            this.msgIdDataGridViewTextBoxColumn.Name = "msgIdDataGridViewTextBoxColumn";
            this.msgIdDataGridViewTextBoxColumn.ReadOnly = true;
            this.msgIdDataGridViewTextBoxColumn.Width = 90;
            // 
            // userCodeDataGridViewTextBoxColumn
            // 
            this.userCodeDataGridViewTextBoxColumn.DataPropertyName = "User_Code";
            this.userCodeDataGridViewTextBoxColumn.HeaderText = "كود المستخدم";
            this.userCodeDataGridViewTextBoxColumn.Name = "userCodeDataGridViewTextBoxColumn";
            this.userCodeDataGridViewTextBoxColumn.ReadOnly = true;
            this.userCodeDataGridViewTextBoxColumn.Width = 50;
            // 
            // msgTypeDataGridViewTextBoxColumn
            // 
            this.msgTypeDataGridViewTextBoxColumn.DataPropertyName = "Msg_Type";
            this.msgTypeDataGridViewTextBoxColumn.HeaderText = "النوع";
            this.msgTypeDataGridViewTextBoxColumn.Name = "msgTypeDataGridViewTextBoxColumn";
            this.msgTypeDataGridViewTextBoxColumn.ReadOnly = true;
            this.msgTypeDataGridViewTextBoxColumn.Width = 40;
            // 
            // msgUnicodeDataGridViewCheckBoxColumn
            // 
            this.msgUnicodeDataGridViewCheckBoxColumn.DataPropertyName = "Msg_Unicode";
            this.msgUnicodeDataGridViewCheckBoxColumn.HeaderText = "عربي";
            this.msgUnicodeDataGridViewCheckBoxColumn.Name = "msgUnicodeDataGridViewCheckBoxColumn";
            this.msgUnicodeDataGridViewCheckBoxColumn.ReadOnly = true;
            this.msgUnicodeDataGridViewCheckBoxColumn.Width = 40;
            // 
            // msgSerialDataGridViewTextBoxColumn
            // 
            this.msgSerialDataGridViewTextBoxColumn.DataPropertyName = "Msg_Serial";
            this.msgSerialDataGridViewTextBoxColumn.HeaderText = "مسلسل";
            this.msgSerialDataGridViewTextBoxColumn.Name = "msgSerialDataGridViewTextBoxColumn";
            this.msgSerialDataGridViewTextBoxColumn.ReadOnly = true;
            this.msgSerialDataGridViewTextBoxColumn.Width = 50;
            // 
            // msgDateDataGridViewTextBoxColumn
            // 
            this.msgDateDataGridViewTextBoxColumn.DataPropertyName = "Msg_Date";
            this.msgDateDataGridViewTextBoxColumn.HeaderText = "التاريخ";
            this.msgDateDataGridViewTextBoxColumn.Name = "msgDateDataGridViewTextBoxColumn";
            this.msgDateDataGridViewTextBoxColumn.ReadOnly = true;
            this.msgDateDataGridViewTextBoxColumn.Width = 110;
            // 
            // msgBodyDataGridViewTextBoxColumn
            // 
            this.msgBodyDataGridViewTextBoxColumn.DataPropertyName = "Msg_Body";
            this.msgBodyDataGridViewTextBoxColumn.HeaderText = "نص الرسالة";
            this.msgBodyDataGridViewTextBoxColumn.Name = "msgBodyDataGridViewTextBoxColumn";
            this.msgBodyDataGridViewTextBoxColumn.ReadOnly = true;
            this.msgBodyDataGridViewTextBoxColumn.Width = 180;
            // 
            // msgFromDataGridViewTextBoxColumn
            // 
            this.msgFromDataGridViewTextBoxColumn.DataPropertyName = "Msg_From";
            this.msgFromDataGridViewTextBoxColumn.HeaderText = "المرسل";
            this.msgFromDataGridViewTextBoxColumn.Name = "msgFromDataGridViewTextBoxColumn";
            this.msgFromDataGridViewTextBoxColumn.ReadOnly = true;
            this.msgFromDataGridViewTextBoxColumn.Width = 70;
            // 
            // msgToDataGridViewTextBoxColumn
            // 
            this.msgToDataGridViewTextBoxColumn.DataPropertyName = "Msg_To";
            this.msgToDataGridViewTextBoxColumn.HeaderText = "إلى";
            this.msgToDataGridViewTextBoxColumn.Name = "msgToDataGridViewTextBoxColumn";
            this.msgToDataGridViewTextBoxColumn.ReadOnly = true;
            this.msgToDataGridViewTextBoxColumn.Width = 90;
            // 
            // msgPartsDataGridViewTextBoxColumn
            // 
            this.msgPartsDataGridViewTextBoxColumn.DataPropertyName = "Msg_Parts";
            this.msgPartsDataGridViewTextBoxColumn.HeaderText = "الأجزاء";
            this.msgPartsDataGridViewTextBoxColumn.Name = "msgPartsDataGridViewTextBoxColumn";
            this.msgPartsDataGridViewTextBoxColumn.ReadOnly = true;
            this.msgPartsDataGridViewTextBoxColumn.Width = 45;
            // 
            // msgCostDataGridViewTextBoxColumn
            // 
            this.msgCostDataGridViewTextBoxColumn.DataPropertyName = "Msg_Cost";
            this.msgCostDataGridViewTextBoxColumn.HeaderText = "التكلفة";
            this.msgCostDataGridViewTextBoxColumn.Name = "msgCostDataGridViewTextBoxColumn";
            this.msgCostDataGridViewTextBoxColumn.ReadOnly = true;
            this.msgCostDataGridViewTextBoxColumn.Width = 45;
            // 
            // userNameDataGridViewTextBoxColumn
            // 
            this.userNameDataGridViewTextBoxColumn.DataPropertyName = "User_Name";
            this.userNameDataGridViewTextBoxColumn.HeaderText = "المستخدم";
            this.userNameDataGridViewTextBoxColumn.Name = "userNameDataGridViewTextBoxColumn";
            this.userNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.userNameDataGridViewTextBoxColumn.Width = 80;
            // 
            // lblSentCounter
            // 
            this.lblSentCounter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSentCounter.Location = new System.Drawing.Point(790, 505);
            this.lblSentCounter.Name = "lblSentCounter";
            this.lblSentCounter.Size = new System.Drawing.Size(80, 22);
            this.lblSentCounter.TabIndex = 9;
            this.lblSentCounter.Text = "0";
            this.lblSentCounter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSentParts
            // 
            this.lblSentParts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSentParts.Location = new System.Drawing.Point(700, 505);
            this.lblSentParts.Name = "lblSentParts";
            this.lblSentParts.Size = new System.Drawing.Size(80, 22);
            this.lblSentParts.TabIndex = 10;
            this.lblSentParts.Text = "0";
            this.lblSentParts.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSentCost
            // 
            this.lblSentCost.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSentCost.Location = new System.Drawing.Point(610, 505);
            this.lblSentCost.Name = "lblSentCost";
            this.lblSentCost.Size = new System.Drawing.Size(80, 22);
            this.lblSentCost.TabIndex = 11;
            this.lblSentCost.Text = "0";
            this.lblSentCost.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnQueryMessage
            // 
            this.btnQueryMessage.Location = new System.Drawing.Point(490, 503);
            this.btnQueryMessage.Name = "btnQueryMessage";
            this.btnQueryMessage.Size = new System.Drawing.Size(110, 25);
            this.btnQueryMessage.TabIndex = 12;
            this.btnQueryMessage.Text = "حالة الرسالة";
            this.btnQueryMessage.UseVisualStyleBackColor = true;
            this.btnQueryMessage.Click += new System.EventHandler(this.btnQueryMessage_Click);
            // 
            // lblMessageStatus
            // 
            this.lblMessageStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMessageStatus.Location = new System.Drawing.Point(330, 505);
            this.lblMessageStatus.Name = "lblMessageStatus";
            this.lblMessageStatus.Size = new System.Drawing.Size(150, 22);
            this.lblMessageStatus.TabIndex = 13;
            this.lblMessageStatus.Text = "";
            this.lblMessageStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // QueryMessagePictureBox
            // 
            this.QueryMessagePictureBox.BackColor = System.Drawing.Color.Orange;
            this.QueryMessagePictureBox.Location = new System.Drawing.Point(290, 505);
            this.QueryMessagePictureBox.Name = "QueryMessagePictureBox";
            this.QueryMessagePictureBox.Size = new System.Drawing.Size(24, 24);
            this.QueryMessagePictureBox.TabStop = false;
            this.QueryMessagePictureBox.Visible = false;
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(760, 540);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(110, 25);
            this.btnPrint.TabIndex = 14;
            this.btnPrint.Text = "طباعة";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnExportAsExcel
            // 
            this.btnExportAsExcel.Location = new System.Drawing.Point(640, 540);
            this.btnExportAsExcel.Name = "btnExportAsExcel";
            this.btnExportAsExcel.Size = new System.Drawing.Size(110, 25);
            this.btnExportAsExcel.TabIndex = 15;
            this.btnExportAsExcel.Text = "تصدير إلى اكسل";
            this.btnExportAsExcel.UseVisualStyleBackColor = true;
            this.btnExportAsExcel.Click += new System.EventHandler(this.btnExportAsExcel_Click);
            // 
            // SentMessagesReportHelp
            // 
            this.SentMessagesReportHelp.Location = new System.Drawing.Point(520, 540);
            this.SentMessagesReportHelp.Name = "SentMessagesReportHelp";
            this.SentMessagesReportHelp.Size = new System.Drawing.Size(110, 25);
            this.SentMessagesReportHelp.TabIndex = 16;
            this.SentMessagesReportHelp.Text = "مساعدة";
            this.SentMessagesReportHelp.UseVisualStyleBackColor = true;
            this.SentMessagesReportHelp.Click += new System.EventHandler(this.SentMessagesReportHelp_Click);
            // 
            // TemplateTreeView
            // 
            this.TemplateTreeView.BackColor = System.Drawing.Color.WhiteSmoke;
            this.TemplateTreeView.HideSelection = false;
            this.TemplateTreeView.ImageList = this.TemplateIcon;
            this.TemplateTreeView.Location = new System.Drawing.Point(660, 30);
            this.TemplateTreeView.Name = "TemplateTreeView";
            this.TemplateTreeView.Size = new System.Drawing.Size(210, 450);
            this.TemplateTreeView.TabIndex = 0;
            this.TemplateTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TemplateTreeView_AfterSelect);
            // 
            // TxtTemplateName
            // 
            this.TxtTemplateName.Location = new System.Drawing.Point(350, 30);
            this.TxtTemplateName.Name = "TxtTemplateName";
            this.TxtTemplateName.Size = new System.Drawing.Size(300, 20);
            this.TxtTemplateName.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rdoTemplateIsEnglish);
            this.panel1.Controls.Add(this.rdoTemplateIsArabic);
            this.panel1.Location = new System.Drawing.Point(350, 60);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(300, 28);
            this.panel1.TabIndex = 2;
            // 
            // rdoTemplateIsArabic
            // 
            this.rdoTemplateIsArabic.AutoSize = true;
            this.rdoTemplateIsArabic.Checked = true;
            this.rdoTemplateIsArabic.Location = new System.Drawing.Point(180, 5);
            this.rdoTemplateIsArabic.Name = "rdoTemplateIsArabic";
            this.rdoTemplateIsArabic.Size = new System.Drawing.Size(100, 17);
            this.rdoTemplateIsArabic.TabIndex = 0;
            this.rdoTemplateIsArabic.TabStop = true;
            this.rdoTemplateIsArabic.Text = "عربي";
            this.rdoTemplateIsArabic.UseVisualStyleBackColor = true;
            this.rdoTemplateIsArabic.CheckedChanged += new System.EventHandler(this.rdoArabic_CheckedChanged);
            // 
            // rdoTemplateIsEnglish
            // 
            this.rdoTemplateIsEnglish.AutoSize = true;
            this.rdoTemplateIsEnglish.Location = new System.Drawing.Point(30, 5);
            this.rdoTemplateIsEnglish.Name = "rdoTemplateIsEnglish";
            this.rdoTemplateIsEnglish.Size = new System.Drawing.Size(100, 17);
            this.rdoTemplateIsEnglish.TabIndex = 1;
            this.rdoTemplateIsEnglish.Text = "انجليزي";
            this.rdoTemplateIsEnglish.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rdoTemplateIsFlash);
            this.panel2.Controls.Add(this.rdoTemplateIsText);
            this.panel2.Location = new System.Drawing.Point(40, 60);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(300, 28);
            this.panel2.TabIndex = 3;
            // 
            // rdoTemplateIsText
            // 
            this.rdoTemplateIsText.AutoSize = true;
            this.rdoTemplateIsText.Checked = true;
            this.rdoTemplateIsText.Location = new System.Drawing.Point(180, 5);
            this.rdoTemplateIsText.Name = "rdoTemplateIsText";
            this.rdoTemplateIsText.Size = new System.Drawing.Size(100, 17);
            this.rdoTemplateIsText.TabIndex = 0;
            this.rdoTemplateIsText.TabStop = true;
            this.rdoTemplateIsText.Text = "نصية";
            this.rdoTemplateIsText.UseVisualStyleBackColor = true;
            this.rdoTemplateIsText.CheckedChanged += new System.EventHandler(this.rdoText_CheckedChanged);
            // 
            // rdoTemplateIsFlash
            // 
            this.rdoTemplateIsFlash.AutoSize = true;
            this.rdoTemplateIsFlash.Location = new System.Drawing.Point(30, 5);
            this.rdoTemplateIsFlash.Name = "rdoTemplateIsFlash";
            this.rdoTemplateIsFlash.Size = new System.Drawing.Size(100, 17);
            this.rdoTemplateIsFlash.TabIndex = 1;
            this.rdoTemplateIsFlash.Text = "فلاش";
            this.rdoTemplateIsFlash.UseVisualStyleBackColor = true;
            // 
            // chkTemplateHasInitial
            // 
            this.chkTemplateHasInitial.AutoSize = true;
            this.chkTemplateHasInitial.Location = new System.Drawing.Point(520, 97);
            this.chkTemplateHasInitial.Name = "chkTemplateHasInitial";
            this.chkTemplateHasInitial.Size = new System.Drawing.Size(130, 17);
            this.chkTemplateHasInitial.TabIndex = 4;
            this.chkTemplateHasInitial.Text = "جملة استهلالية";
            this.chkTemplateHasInitial.UseVisualStyleBackColor = true;
            this.chkTemplateHasInitial.CheckedChanged += new System.EventHandler(this.chkTemplateHasInitial_CheckedChanged);
            // 
            // txtTemplateInitial
            // 
            this.txtTemplateInitial.Enabled = false;
            this.txtTemplateInitial.Location = new System.Drawing.Point(10, 95);
            this.txtTemplateInitial.Name = "txtTemplateInitial";
            this.txtTemplateInitial.Size = new System.Drawing.Size(500, 20);
            this.txtTemplateInitial.TabIndex = 5;
            // 
            // txtTemplateBody
            // 
            this.txtTemplateBody.Location = new System.Drawing.Point(10, 125);
            this.txtTemplateBody.Multiline = true;
            this.txtTemplateBody.Name = "txtTemplateBody";
            this.txtTemplateBody.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTemplateBody.Size = new System.Drawing.Size(640, 250);
            this.txtTemplateBody.TabIndex = 6;
            this.txtTemplateBody.TextChanged += new System.EventHandler(this.txtTemplateBody_TextChanged);
            // 
            // lblTemplateCharCounter
            // 
            this.lblTemplateCharCounter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTemplateCharCounter.Location = new System.Drawing.Point(570, 382);
            this.lblTemplateCharCounter.Name = "lblTemplateCharCounter";
            this.lblTemplateCharCounter.Size = new System.Drawing.Size(80, 22);
            this.lblTemplateCharCounter.TabIndex = 7;
            this.lblTemplateCharCounter.Text = "0";
            this.lblTemplateCharCounter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTemplatePartCounter
            // 
            this.lblTemplatePartCounter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTemplatePartCounter.Location = new System.Drawing.Point(480, 382);
            this.lblTemplatePartCounter.Name = "lblTemplatePartCounter";
            this.lblTemplatePartCounter.Size = new System.Drawing.Size(80, 22);
            this.lblTemplatePartCounter.TabIndex = 8;
            this.lblTemplatePartCounter.Text = "1";
            this.lblTemplatePartCounter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnNewTemplate
            // 
            this.btnNewTemplate.Location = new System.Drawing.Point(550, 415);
            this.btnNewTemplate.Name = "btnNewTemplate";
            this.btnNewTemplate.Size = new System.Drawing.Size(100, 25);
            this.btnNewTemplate.TabIndex = 9;
            this.btnNewTemplate.Text = "جديد";
            this.btnNewTemplate.UseVisualStyleBackColor = true;
            this.btnNewTemplate.Click += new System.EventHandler(this.btnNewTemplate_Click);
            // 
            // btnSaveTemplate
            // 
            this.btnSaveTemplate.Location = new System.Drawing.Point(445, 415);
            this.btnSaveTemplate.Name = "btnSaveTemplate";
            this.btnSaveTemplate.Size = new System.Drawing.Size(100, 25);
            this.btnSaveTemplate.TabIndex = 10;
            this.btnSaveTemplate.Text = "حفظ";
            this.btnSaveTemplate.UseVisualStyleBackColor = true;
            this.btnSaveTemplate.Click += new System.EventHandler(this.btnSaveTemplate_Click);
            // 
            // btnDeleteTemplate
            // 
            this.btnDeleteTemplate.Enabled = false;
            this.btnDeleteTemplate.Location = new System.Drawing.Point(340, 415);
            this.btnDeleteTemplate.Name = "btnDeleteTemplate";
            this.btnDeleteTemplate.Size = new System.Drawing.Size(100, 25);
            this.btnDeleteTemplate.TabIndex = 11;
            this.btnDeleteTemplate.Text = "حذف";
            this.btnDeleteTemplate.UseVisualStyleBackColor = true;
            this.btnDeleteTemplate.Click += new System.EventHandler(this.btnDeleteTemplate_Click);
            // 
            // btnLoadTemplate
            // 
            this.btnLoadTemplate.Enabled = false;
            this.btnLoadTemplate.Location = new System.Drawing.Point(235, 415);
            this.btnLoadTemplate.Name = "btnLoadTemplate";
            this.btnLoadTemplate.Size = new System.Drawing.Size(100, 25);
            this.btnLoadTemplate.TabIndex = 12;
            this.btnLoadTemplate.Text = "تحميل للرسالة";
            this.btnLoadTemplate.UseVisualStyleBackColor = true;
            this.btnLoadTemplate.Click += new System.EventHandler(this.btnLoadTemplate_Click);
            // 
            // btnTemplateHelp
            // 
            this.btnTemplateHelp.Location = new System.Drawing.Point(130, 415);
            this.btnTemplateHelp.Name = "btnTemplateHelp";
            this.btnTemplateHelp.Size = new System.Drawing.Size(100, 25);
            this.btnTemplateHelp.TabIndex = 13;
            this.btnTemplateHelp.Text = "مساعدة";
            this.btnTemplateHelp.UseVisualStyleBackColor = true;
            this.btnTemplateHelp.Click += new System.EventHandler(this.btnTemplateHelp_Click);
            // 
            // label3
            this.label3.Location = new System.Drawing.Point(560, 33);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(115, 15);
            this.label3.Text = "كلمة المرور الحالية";
            // 
            // label22
            this.label22.Location = new System.Drawing.Point(560, 63);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(115, 15);
            this.label22.Text = "كلمة المرور الجديدة";
            // 
            // label23
            this.label23.Location = new System.Drawing.Point(560, 93);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(115, 15);
            this.label23.Text = "تأكيد كلمة المرور";
            // 
            // txtOldPassword
            // 
            this.txtOldPassword.Location = new System.Drawing.Point(680, 30);
            this.txtOldPassword.MaxLength = 50;
            this.txtOldPassword.Name = "txtOldPassword";
            this.txtOldPassword.PasswordChar = '*';
            this.txtOldPassword.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtOldPassword.Size = new System.Drawing.Size(190, 20);
            this.txtOldPassword.TabIndex = 0;
            // 
            // txtNewPassword
            // 
            this.txtNewPassword.Location = new System.Drawing.Point(680, 60);
            this.txtNewPassword.MaxLength = 50;
            this.txtNewPassword.Name = "txtNewPassword";
            this.txtNewPassword.PasswordChar = '*';
            this.txtNewPassword.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtNewPassword.Size = new System.Drawing.Size(190, 20);
            this.txtNewPassword.TabIndex = 1;
            // 
            // txtConfirmPassword
            // 
            this.txtConfirmPassword.Location = new System.Drawing.Point(680, 90);
            this.txtConfirmPassword.MaxLength = 50;
            this.txtConfirmPassword.Name = "txtConfirmPassword";
            this.txtConfirmPassword.PasswordChar = '*';
            this.txtConfirmPassword.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtConfirmPassword.Size = new System.Drawing.Size(190, 20);
            this.txtConfirmPassword.TabIndex = 2;
            // 
            // btnUpdatePassword
            // 
            this.btnUpdatePassword.Location = new System.Drawing.Point(680, 120);
            this.btnUpdatePassword.Name = "btnUpdatePassword";
            this.btnUpdatePassword.Size = new System.Drawing.Size(190, 25);
            this.btnUpdatePassword.TabIndex = 3;
            this.btnUpdatePassword.Text = "تغيير كلمة المرور";
            this.btnUpdatePassword.UseVisualStyleBackColor = true;
            this.btnUpdatePassword.Click += new System.EventHandler(this.btnUpdatePassword_Click);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(770, 170);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(100, 17);
            this.radioButton1.TabIndex = 4;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "واجهة عربية";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(650, 170);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(110, 17);
            this.radioButton2.TabIndex = 5;
            this.radioButton2.Text = "واجهة انجليزية";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // btnUpdateInterface
            // 
            this.btnUpdateInterface.Location = new System.Drawing.Point(680, 200);
            this.btnUpdateInterface.Name = "btnUpdateInterface";
            this.btnUpdateInterface.Size = new System.Drawing.Size(190, 25);
            this.btnUpdateInterface.TabIndex = 6;
            this.btnUpdateInterface.Text = "تحديث الواجهة";
            this.btnUpdateInterface.UseVisualStyleBackColor = true;
            this.btnUpdateInterface.Click += new System.EventHandler(this.btnUpdateInterface_Click);
            // 
            // btnUserManagement
            // 
            this.btnUserManagement.Enabled = false;
            this.btnUserManagement.Location = new System.Drawing.Point(680, 250);
            this.btnUserManagement.Name = "btnUserManagement";
            this.btnUserManagement.Size = new System.Drawing.Size(190, 25);
            this.btnUserManagement.TabIndex = 7;
            this.btnUserManagement.Text = "إدارة المستخدمين";
            this.btnUserManagement.UseVisualStyleBackColor = true;
            this.btnUserManagement.Click += new System.EventHandler(this.btnUserManagement_Click);
            // 
            // btnGetDataFromOtherSystem
            // 
            this.btnGetDataFromOtherSystem.Enabled = false;
            this.btnGetDataFromOtherSystem.Location = new System.Drawing.Point(680, 282);
            this.btnGetDataFromOtherSystem.Name = "btnGetDataFromOtherSystem";
            this.btnGetDataFromOtherSystem.Size = new System.Drawing.Size(190, 25);
            this.btnGetDataFromOtherSystem.TabIndex = 8;
            this.btnGetDataFromOtherSystem.Text = "استيراد من إصدار سابق";
            this.btnGetDataFromOtherSystem.UseVisualStyleBackColor = true;
            this.btnGetDataFromOtherSystem.Click += new System.EventHandler(this.btnGetDataFromOtherSystem_Click);
            // 
            // ImportpictureBox
            // 
            this.ImportpictureBox.BackColor = System.Drawing.Color.Orange;
            this.ImportpictureBox.Location = new System.Drawing.Point(650, 284);
            this.ImportpictureBox.Name = "ImportpictureBox";
            this.ImportpictureBox.Size = new System.Drawing.Size(24, 24);
            this.ImportpictureBox.TabStop = false;
            this.ImportpictureBox.Visible = false;
            // 
            // btnOnlineServices
            // 
            this.btnOnlineServices.Location = new System.Drawing.Point(680, 314);
            this.btnOnlineServices.Name = "btnOnlineServices";
            this.btnOnlineServices.Size = new System.Drawing.Size(190, 25);
            this.btnOnlineServices.TabIndex = 9;
            this.btnOnlineServices.Text = "خدمات اونلاين";
            this.btnOnlineServices.UseVisualStyleBackColor = true;
            this.btnOnlineServices.Click += new System.EventHandler(this.btnOnlineServices_Click);
            // 
            // btnOptionsHelp
            // 
            this.btnOptionsHelp.Location = new System.Drawing.Point(680, 346);
            this.btnOptionsHelp.Name = "btnOptionsHelp";
            this.btnOptionsHelp.Size = new System.Drawing.Size(190, 25);
            this.btnOptionsHelp.TabIndex = 10;
            this.btnOptionsHelp.Text = "مساعدة";
            this.btnOptionsHelp.UseVisualStyleBackColor = true;
            this.btnOptionsHelp.Click += new System.EventHandler(this.btnOptionsHelp_Click);
            // 
            // webBrowser2
            // 
            this.webBrowser2.Location = new System.Drawing.Point(10, 30);
            this.webBrowser2.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser2.Name = "webBrowser2";
            this.webBrowser2.Size = new System.Drawing.Size(540, 540);
            this.webBrowser2.TabIndex = 11;
            // 
            // ArabicForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(900, 650);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnMin);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.webBrowser1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ArabicForm";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SMS Business";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ArabicForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ArabicForm_FormClosed);
            this.Load += new System.EventHandler(this.ArabicForm_Load);
            this.Shown += new System.EventHandler(this.ArabicForm_Shown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ArabicForm_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.helperDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.phonesInCurrentGroupBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentNumbersBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oRIGINATORSBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sENTMESSAGESBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PingImageforTab1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PingImageforTab2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PingImageforTab3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PingImageforTab4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PingImageforTab5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SendingPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentNumbersDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentGroupDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExportGroupPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FillSentMessagspictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MessagesReportDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.QueryMessagePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImportpictureBox)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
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
            this.ArabicTabPage.ResumeLayout(false);
            this.ArabicTabPage.PerformLayout();
            this.EnglishTabPage4.ResumeLayout(false);
            this.EnglishTabPage4.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
