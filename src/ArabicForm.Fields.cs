/*
 * Declares the state of one part of a Windows Forms window: the Win32 imports and constants for
 * moving the window by dragging, the controls and data components the form holds, and the working
 * fields kept between method calls. The two imported functions and two constants work together.
 * Releasing mouse capture and then sending WM_NCLBUTTONDOWN with HT_CAPTION makes Windows treat a
 * press on the client area as a press on the title bar, so the user can drag the window. The
 * region for local variables holds the message parts, the result arrays and the async callbacks
 * that other methods of this partial class share. Dispose releases the component container before
 * the base form is torn down.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Web;
using System.Web.Services;
using System.Xml.Xsl;
using System.Xml.XPath;
using Microsoft.Win32;
using System.Security.Principal;
using System.Security.AccessControl;




namespace SMSsender
{
    public partial class ArabicForm : System.Windows.Forms.Form
    {
        #region " Topmost"
        /// <summary>
        /// Imported from user32 with the raw Win32 signature. The message constant below is passed
        /// as Msg and HT_CAPTION as wParam, so the window runs its own title-bar handling.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        /// <summary>
        /// Should run before the SendMessage call. While the form holds mouse capture, Windows
        /// would keep sending mouse input to the client area and would not start the drag loop.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        private static extern bool ReleaseCapture();

        /// <summary>
        /// The Win32 code for a mouse button pressed in the non-client area of a window. Sending it
        /// makes the window handle the press as it would a press on its frame.
        /// </summary>
        private const int WM_NCLBUTTONDOWN = 0XA1;
        /// <summary>
        /// The hit-test value that names the caption (title bar). Sent as wParam with
        /// WM_NCLBUTTONDOWN, it starts a move of the window rather than a resize.
        /// </summary>
        private const int HT_CAPTION = 0x2;

        #endregion
        #region " private controls"
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Label label25;
        /// <summary>
        /// Typed DataSets that hold data in memory for the grids and trees below. Changes stay in
        /// the DataSet until code writes them back elsewhere.
        /// </summary>
        private PhonesDataSet phonesDataSet;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Timer timer1;
        private HelperDataSet helperDataSet;
        /// <summary>
        /// Each BindingSource sits between a data source and the controls bound to it. It tracks
        /// the current row, so a grid and the controls bound to the same source stay on the same
        /// record.
        /// </summary>
        private System.Windows.Forms.BindingSource phonesInCurrentGroupBindingSource;
        private WebBrowser webBrowser1;
        private System.Windows.Forms.BindingSource currentNumbersBindingSource;
        private System.Windows.Forms.BindingSource oRIGINATORSBindingSource;
        private System.Windows.Forms.ImageList TabsImages;
        private Button btnClose;
        private System.Windows.Forms.ImageList CloseImageList;
        private Button btnMin;
        private System.Windows.Forms.BindingSource sENTMESSAGESBindingSource;
        private TabPage tabPage5;
        private Button btnUpdateInterface;
        private RadioButton radioButton2;
        private RadioButton radioButton1;
        private TextBox txtOldPassword;
        private TextBox txtConfirmPassword;
        private TextBox txtNewPassword;
        private Button btnUpdatePassword;
        private TabPage tabPage4;
        /// <summary>
        /// Declared internal rather than private, so other classes in this assembly can read and
        /// set the template checkbox and the initial text directly.
        /// </summary>
        internal CheckBox chkTemplateHasInitial;
        internal TextBox txtTemplateInitial;
        private Button btnLoadTemplate;
        private Panel panel2;
        private RadioButton rdoTemplateIsFlash;
        private RadioButton rdoTemplateIsText;
        private Panel panel1;
        private RadioButton rdoTemplateIsEnglish;
        private RadioButton rdoTemplateIsArabic;
        private TextBox txtTemplateBody;
        private Button btnDeleteTemplate;
        private Button btnSaveTemplate;
        private Button btnNewTemplate;
        private Button button13;
        private TreeView TemplateTreeView;
        private TabPage tabPage3;
        private Label lblSentCost;
        private Label lblSentParts;
        private ComboBox cmbFilter;
        private Label lblSentCounter;
        private Button btnGetSentMessages;
        private DateTimePicker dtpToDate;
        private DateTimePicker dtpFromDate;
        private Label lblMessageStatus;
        private PictureBox QueryMessagePictureBox;
        private Button btnQueryMessage;
        private Button btnLast10Message;
        private DataGridView MessagesReportDataGridView;
        private TabPage tabPage2;
        private Button btnImport;
        private Label lblGroupTotalCounter;
        private Button btnPaste;
        private Button btnDeletePhone;
        private Button btnUpdatePhone;
        private Button btnDeleteGroup;
        private Button btnUpdateGroup;
        private DataGridView CurrentGroupDataGridView;
        private TreeView GroupsTreeView;
        private Button btnLoadToCurrentNumbers;
        private Button btnAddNewPhone;
        private Button btnAddNewGroup;
        private TabPage tabPage1;
        private ComboBox cmbBulkSize;
        private Button btnDeleteRecord;
        private Label lblRest;
        private ProgressBar progressBar1;
        private LinkLabel linkLabel2;
        private Button btnClearText;
        private Button btnStop;
        private PictureBox SendingPictureBox;
        private Button btnSendMessages;
        private Button button1;
        private TextBox txtSearchKey;
        private Button btnSaveAsTemplate;
        private Button btnDeleteAll;
        private Label lblCharacterCounter;
        private Button btnSearch;
        private DataGridView CurrentNumbersDataGridView;
        private Button btnSendSingleMessage;
        private Button btnSaveAsGroup;
        private TextBox txtStartWithText;
        private Label lblUnitsCounter;
        private TextBox txtSingleNumber;
        private TabControl MessageBodyTab;
        private TabPage ArabicTabPage;
        private TextBox txtArabicMessageBody;
        private TabPage EnglishTabPage4;
        private TextBox txtEnglishMessageBody;
        private CheckBox chkAdvancedOption;
        private Button btnUpdateSender;
        private ComboBox cmbMessageType;
        private ComboBox cmbSender;
        private Label lblCurrentBalance;
        private Button btnGetBalance;
        private Button button3;
        private System.Windows.Forms.Button btnGroups_Help;
        private System.Windows.Forms.Label lblCurrentGroupName;
        private System.Windows.Forms.Button btnSeachInGroups;
        private System.Windows.Forms.TextBox txtSearchInGroups;
        private System.Windows.Forms.CheckBox chkDeselectAll;

        /// <summary>
        /// The container for non-visual components such as timers, tooltips and image lists that
        /// were added to it. Dispose releases them through this one reference.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private short PrintedReportType;
        private System.Windows.Forms.PictureBox PingImageforTab1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.ImageList imageList1;
        private Label lblTotal;
        private Label lblSent;
        private Button btnUnCheckAll;
        private DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn phoneDataGridViewTextBoxColumn1;
        private DataGridViewCheckBoxColumn sentDataGridViewCheckBoxColumn;
        private Label lblGroupReadyCounter;
        private Label lblGroupUncheckCounter;
        private System.Windows.Forms.PictureBox PingImageforTab2;
        private System.Windows.Forms.PictureBox PingImageforTab4;
        private System.Windows.Forms.PictureBox PingImageforTab3;
        /// <summary>
        /// Internal like the template fields above: the template name box can be reached from
        /// outside the form within the assembly.
        /// </summary>
        internal TextBox TxtTemplateName;
        private Label lblTemplatePartCounter;
        private Label lblTemplateCharCounter;
        private Button btnTemplateHelp;
        private Button btnPrint;
        private Button SentMessagesReportHelp;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn phoneDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn selectedDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn groupIdDataGridViewTextBoxColumn;
        private PictureBox FillSentMessagspictureBox;
        private Button btnGetDataFromOtherSystem;
        private Button btnUserManagement;
        private PictureBox PingImageforTab5;
        private Button btnOptionsHelp;
        private WebBrowser webBrowser2;
        private OpenFileDialog openFileDialog1;
        private PictureBox ImportpictureBox;
        private ImageList TemplateIcon;
        private ImageList GroupIcon;
        private Button btnOnlineServices;
        private Button btnExportAsExcel;
        private PictureBox ExportGroupPictureBox;
        private Button btnGroupExportAsExcel;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem UpdateMenuItem;
        private ToolStripMenuItem DeleteMenuItem;
        private ToolStripMenuItem AddMenuItem;
        private ToolStripMenuItem PasteMenuItem;
        private ToolStripMenuItem ImportMenuItem;
        private TextBox txtSearchByNumber;
        private Label label1;
        private Button btnShowSentMsgByNumber;
        private DataGridViewTextBoxColumn msgIdDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn userCodeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn msgTypeDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn msgUnicodeDataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn msgSerialDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn msgDateDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn msgBodyDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn msgFromDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn msgToDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn msgPartsDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn msgCostDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn userNameDataGridViewTextBoxColumn;

        #endregion
        #region " Local Variable"
        private PingDelegate pd;
        private string[] _SentNumbers;
        private string[] _MsgIds;
        private bool Success = false;
        /// <summary>
        /// Decimal keeps base-10 amounts exact. For example, 0.1 + 0.2 gives exactly 0.3, where
        /// double would give 0.30000000000000004.
        /// </summary>
        private decimal CurrentBalance = 0;
        /// <summary>
        /// These fields carry a message's body, sender, recipient list, user id and type as fields
        /// rather than parameters. Code that runs later, such as an async completion, can read what
        /// was set when the send began.
        /// </summary>
        private string _Body;
        private string _From;
        private string[] _To;
        private short _UserId;
        private short _Msg_Type;
        /// <summary>
        /// Starts as false; a list send whose reply never came sets it to true.
        /// </summary>
        private bool NeedConfirm = false;
        /// <summary>
        /// AsyncCallback delegates follow the Begin/End asynchronous pattern. Each is invoked with
        /// the IAsyncResult when the operation it was passed to finishes, which may be on a thread
        /// other than the UI thread.
        /// </summary>
        private AsyncCallback cb;
        private AsyncCallback BalanceCb;
        private AsyncCallback QueryMegCb;
        /// <summary>
        /// Starts at 0, the first item of a ComboBox; -1 would mean nothing is selected.
        /// </summary>
        private int SelectedIndexForcmbFilter = 0;
        private string TextFortxtSearchByNumber = "";
        private AsyncCallback OriginatorsCb;
        private bool PingSuccess = false;
        #endregion
        #region "ETE"

        #region " Import Data from Previous Version"
        ImportFromPreviousVersion ETE;
        #endregion
     
        #endregion

        #region " Dispose"

        /// <summary>
        /// Follows the standard dispose pattern. disposing is true when called through Dispose(),
        /// where managed objects may still be used, and false from the finalizer, where only the
        /// base cleanup should run.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // On the finalizer path (disposing false) other managed objects may already have been
            // finalized, so the component container is not touched.
            if (disposing)
            {
                // The container can be null when no component was ever placed in it. Without this
                // check, Dispose would throw a NullReferenceException.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Called last, so the form's window handle and child controls are released only after
            // the components that may refer to them.
            base.Dispose(disposing);
        }
        #endregion

    }
}
