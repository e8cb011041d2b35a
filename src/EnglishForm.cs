/*
 * Declares the state of a borderless-capable Windows Forms window: two user32 imports with their
 * message constants, the designer's component container and its disposal, the controls, typed data
 * sets and binding sources it holds, and the plain fields that carry message, balance and query
 * data between its methods. Because the class is partial, every declaration of it compiles into
 * one type, so these fields are shared state for all of its methods. The components container is
 * the only piece of state here with its own cleanup rule: it is disposed only on explicit disposal
 * and only when it is not null.
 */
using System;
using System.Windows.Forms;
using Jalvodex_SMS.jawalbProxy;
using System.Web;
using System.Net.Sockets;
using System.Net.Mail;
using System.Management;
using CarlosAg.ExcelXmlWriter;
using System.Drawing.Imaging;
using Jalvodex_SMS;
using System.Runtime.Remoting;
using System.ComponentModel;

namespace SMSsender
{
    public partial class EnglishForm : Form
    {
        #region Designer Stuffs
        /// <summary>
        /// Imports the Win32 SendMessage function, which delivers a message to the window whose
        /// handle is passed and waits for that window's procedure to return a result, so the call
        /// does not return until the message has been handled.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        /// <summary>
        /// ReleaseCapture ends any mouse capture held by a window of the calling thread; releasing
        /// it first matters before sending a non-client mouse message, because a window that still
        /// holds capture keeps receiving the mouse input itself.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern bool ReleaseCapture();
        /// <summary>
        /// 0xA1 is the Win32 message id for a left mouse button press in a window's non-client
        /// area, the frame and title bar rather than the client surface.
        /// </summary>
        private const int WM_NCLBUTTONDOWN = 0xA1;
        /// <summary>
        /// Hit-test code 2 names the title bar; sent together with WM_NCLBUTTONDOWN it makes
        /// Windows treat a press anywhere as a press on the caption, which starts the system's own
        /// window-move loop.
        /// </summary>
        private const int HT_CAPTION = 0x2;

        /// <summary>
        /// Container the designer fills with components that need disposal, such as the timer,
        /// tooltip and image lists; it can be null if none were added, hence the null check in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Standard dispose pattern: disposing is true when reached through Dispose() and false
        /// when reached from a finalizer, where other managed objects may already be finalized and
        /// must not be touched.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whether or not disposing is true, so the Form base always releases its window
            // handle and child controls; skipping it would leave them undisposed.
            base.Dispose(disposing);
        }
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
        private PhonesDataSet phonesDataSet;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Timer timer1;
        private HelperDataSet helperDataSet;
        /// <summary>
        /// Binding sources sit between the typed data sets and the grids, so a grid bound to one
        /// shows whatever list, position and filter that source currently exposes.
        /// </summary>
        private System.Windows.Forms.BindingSource phonesInCurrentGroupBindingSource;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.BindingSource currentNumbersBindingSource;
        private System.Windows.Forms.BindingSource oRIGINATORSBindingSource;
        private System.Windows.Forms.ImageList TabsImages;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ImageList CloseImageList;
        private System.Windows.Forms.Button btnMin;
        private System.Windows.Forms.BindingSource sENTMESSAGESBindingSource;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Button btnUpdateInterface;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.TextBox txtOldPassword;
        private System.Windows.Forms.TextBox txtConfirmPassword;
        private System.Windows.Forms.TextBox txtNewPassword;
        private System.Windows.Forms.Button btnUpdatePassword;
        private System.Windows.Forms.TabPage tabPage4;
        /// <summary>
        /// Internal rather than private, so code anywhere in the same assembly can read and set
        /// these template controls directly, not only this form's own methods.
        /// </summary>
        internal System.Windows.Forms.CheckBox chkTemplateHasInitial;
        internal System.Windows.Forms.TextBox txtTemplateInitial;
        private System.Windows.Forms.Button btnLoadTemplate;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton rdoTemplateIsFlash;
        private System.Windows.Forms.RadioButton rdoTemplateIsText;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rdoTemplateIsEnglish;
        private System.Windows.Forms.RadioButton rdoTemplateIsArabic;
        private System.Windows.Forms.TextBox txtTemplateBody;
        private System.Windows.Forms.Button btnDeleteTemplate;
        private System.Windows.Forms.Button btnSaveTemplate;
        private System.Windows.Forms.Button btnNewTemplate;
        private System.Windows.Forms.Button button13;
        private System.Windows.Forms.TreeView TemplateTreeView;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Label lblSentCost;
        private System.Windows.Forms.Label lblSentParts;
        private System.Windows.Forms.ComboBox cmbFilter;
        private System.Windows.Forms.Label lblSentCounter;
        private System.Windows.Forms.Button btnGetSentMessages;
        private System.Windows.Forms.DateTimePicker dtpToDate;
        private System.Windows.Forms.DateTimePicker dtpFromDate;
        private System.Windows.Forms.Label lblMessageStatus;
        private System.Windows.Forms.PictureBox QueryMessagePictureBox;
        private System.Windows.Forms.Button btnQueryMessage;
        private System.Windows.Forms.Button btnLast10Message;
        private System.Windows.Forms.DataGridView MessagesReportDataGridView;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Label lblGroupTotalCounter;
        private System.Windows.Forms.Button btnPaste;
        private System.Windows.Forms.Button btnDeletePhone;
        private System.Windows.Forms.Button btnUpdatePhone;
        private System.Windows.Forms.Button btnDeleteGroup;
        private System.Windows.Forms.Button btnUpdateGroup;
        private System.Windows.Forms.DataGridView CurrentGroupDataGridView;
        private System.Windows.Forms.TreeView GroupsTreeView;
        private System.Windows.Forms.Button btnLoadToCurrentNumbers;
        private System.Windows.Forms.Button btnAddNewPhone;
        private System.Windows.Forms.Button btnAddNewGroup;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.ComboBox cmbBulkSize;
        private System.Windows.Forms.Button btnDeleteRecord;
        private System.Windows.Forms.Label lblRest;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private System.Windows.Forms.Button btnClearText;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.PictureBox SendingPictureBox;
        private System.Windows.Forms.Button btnSendMessages;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox txtSearchKey;
        private System.Windows.Forms.Button btnSaveAsTemplate;
        private System.Windows.Forms.Button btnDeleteAll;
        private System.Windows.Forms.Label lblCharacterCounter;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.DataGridView CurrentNumbersDataGridView;
        private System.Windows.Forms.Button btnSendSingleMessage;
        private System.Windows.Forms.Button btnSaveAsGroup;
        private System.Windows.Forms.TextBox txtStartWithText;
        private System.Windows.Forms.Label lblUnitsCounter;
        private System.Windows.Forms.TextBox txtSingleNumber;
        private System.Windows.Forms.TabControl MessageBodyTab;
        private System.Windows.Forms.TabPage ArabicTabPage;
        private System.Windows.Forms.TextBox txtArabicMessageBody;
        private System.Windows.Forms.TabPage EnglishTabPage4;
        private System.Windows.Forms.TextBox txtEnglishMessageBody;
        private System.Windows.Forms.CheckBox chkAdvancedOption;
        private System.Windows.Forms.Button btnUpdateSender;
        private System.Windows.Forms.ComboBox cmbMessageType;
        private System.Windows.Forms.ComboBox cmbSender;
        private System.Windows.Forms.Label lblCurrentBalance;
        private System.Windows.Forms.Button btnGetBalance;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button btnGroups_Help;
        private System.Windows.Forms.Label lblCurrentGroupName;
        private System.Windows.Forms.Button btnSeachInGroups;
        private System.Windows.Forms.TextBox txtSearchInGroups;
        private System.Windows.Forms.CheckBox chkDeselectAll;
        private System.Windows.Forms.PictureBox PingImageforTab1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Label lblSent;
        private System.Windows.Forms.Button btnUnCheckAll;
        private System.Windows.Forms.Label lblGroupReadyCounter;
        private System.Windows.Forms.Label lblGroupUncheckCounter;
        private System.Windows.Forms.PictureBox PingImageforTab2;
        private System.Windows.Forms.PictureBox PingImageforTab4;
        private System.Windows.Forms.PictureBox PingImageforTab3;
        internal System.Windows.Forms.TextBox TxtTemplateName;
        private System.Windows.Forms.Label lblTemplatePartCounter;
        private System.Windows.Forms.Label lblTemplateCharCounter;
        private System.Windows.Forms.Button btnTemplateHelp;
        private System.Windows.Forms.Button btnPrint;
        /// <summary>
        /// Plain state kept among the designer fields; as a short it defaults to 0 until assigned
        /// and can hold -32768 to 32767.
        /// </summary>
        private short PrintedReportType;
        private System.Windows.Forms.Button SentMessagesReportHelp;
        private System.Windows.Forms.PictureBox FillSentMessagspictureBox;
        private System.Windows.Forms.Button btnGetDataFromOtherSystem;
        private System.Windows.Forms.Button btnUserManagement;
        private System.Windows.Forms.PictureBox PingImageforTab5;
        private System.Windows.Forms.Button btnOptionsHelp;
        private System.Windows.Forms.WebBrowser webBrowser2;
        private PingDelegate pd;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.PictureBox ImportpictureBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn phoneDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn sentDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn phoneDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn selectedDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn groupIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.ImageList GroupIcon;
        private System.Windows.Forms.ImageList TemplateIcon;
        private System.Windows.Forms.Button btnOnlineServices;
        private System.Windows.Forms.Button btnExportAsExcel;
        private System.Windows.Forms.Button btnGroupExportAsExcel;
        private System.Windows.Forms.PictureBox ExportGroupPictureBox;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem UpdateMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DeleteMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AddMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PasteMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ImportMenuItem;
        private System.Windows.Forms.TextBox txtSearchByNumber;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnShowSentMsgByNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn msgIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn userCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn msgTypeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn msgUnicodeDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn msgSerialDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn msgDateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn msgBodyDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn msgFromDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn msgToDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn msgPartsDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn msgCostDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn userNameDataGridViewTextBoxColumn;
        #endregion

        /// <summary>
        /// Array fields default to null, not to empty arrays, so any reader must check for null
        /// before indexing or reading Length.
        /// </summary>
        string[] _SentNumbers;
        string[] _MsgIds;
        /// <summary>
        /// Defaults to false, so a result is read as failed until code sets it to true.
        /// </summary>
        bool Success;
        /// <summary>
        /// Held as decimal, so amounts keep exact base-ten digits: 0.1 plus 0.2 gives exactly 0.3
        /// here, where double arithmetic would give 0.30000000000000004.
        /// </summary>
        decimal CurrentBalance;
        /// <summary>
        /// _Body, _From, _To, _UserId and _Msg_Type hold one message's fields as instance state, so
        /// only one set exists at a time and assigning a new message overwrites the previous one.
        /// </summary>
        private string _Body;
        private string _From;
        private string[] _To;
        /// <summary>
        /// Both user id and message type are short, limiting them to -32768 through 32767; a wider
        /// value must be range-checked before being stored here.
        /// </summary>
        private short _UserId;
        private short _Msg_Type;
        /// <summary>
        /// Defaults to false until code sets it.
        /// </summary>
        private bool NeedConfirm;

        #region Combo Boxes Report
        /// <summary>
        /// AsyncCallback is the System delegate that takes an IAsyncResult; a Begin-style call
        /// invokes it when the operation finishes, possibly on a thread other than the UI thread,
        /// so code inside it must marshal through Invoke or BeginInvoke before touching controls.
        /// </summary>
        AsyncCallback cb;

        /// <summary>
        /// A separate callback per operation lets each completion be routed to its own handler
        /// instead of one method inspecting the IAsyncResult to tell balance, query and originator
        /// results apart.
        /// </summary>
        AsyncCallback BalanceCb;
        AsyncCallback QueryMegCb;
        /// <summary>
        /// Plain copies of a combo index and a search text; unlike the controls named after them,
        /// reading these fields does not require being on the UI thread. The index is an int, so
        /// -1, which a ComboBox reports for no selection, is a possible value.
        /// </summary>
        int SelectedIndexForcmbFilter;
        string TextFortxtSearchByNumber;

        AsyncCallback OriginatorsCb;
        /// <summary>
        /// Defaults to false, so a connectivity result reads as failed until code sets it to true.
        /// </summary>
        private bool PingSuccess;

        #endregion

        #region EnglishForm
        private ImportFromPreviousVersion ETE;
        #endregion

    }
}
