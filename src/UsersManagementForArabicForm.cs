/*
 * Reuses the English users dialog with its behaviour unchanged. The base constructor runs first
 * and builds and binds every control. This constructor then only flips the layout and replaces the
 * visible captions, so hashing, saving and discarding on close all come from the base class.
 */
using System.Windows.Forms;

namespace SMSsender
{
    /// <summary>
    /// UsersManagementForEnglishForm right-to-left with Arabic captions.
    /// </summary>
    class UsersManagementForArabicForm : UsersManagementForEnglishForm
    {
        internal UsersManagementForArabicForm()
        {
            // RightToLeftLayout takes effect only when RightToLeft is Yes. Together they mirror
            // the form, so the grid's columns and the buttons run from the right.
            this.RightToLeft = RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Text = "إدارة المستخدمين";
            this.lblTitle.Text = "إدارة المستخدمين";
            this.uLoginNameDataGridViewTextBoxColumn.HeaderText = "اسم الدخول";
            this.uFullNameDataGridViewTextBoxColumn.HeaderText = "الاسم الكامل";
            this.uPasswordDataGridViewTextBoxColumn.HeaderText = "كلمة المرور";
            this.uIsBlockedDataGridViewCheckBoxColumn.HeaderText = "موقوف";
            this.uActiveInterfaceDataGridViewCheckBoxColumn.HeaderText = "الواجهة العربية";
            this.btnNew.Text = "جديد";
            this.btnSave.Text = "حفظ";
            this.btnClose.Text = "إغلاق";
        }
    }
}
