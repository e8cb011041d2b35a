/*
 * Keeps the base dialog's controls, layout and results, and only changes captions and reading
 * direction after the base constructor has built them.
 */
using System.Windows.Forms;

namespace SMSsender
{
    /// <summary>
    /// AddNewGroupForEnglishForm right-to-left with Arabic captions.
    /// </summary>
    class AddNewGroupForArabicForm : AddNewGroupForEnglishForm
    {
        internal AddNewGroupForArabicForm()
        {
            this.RightToLeft = RightToLeft.Yes;
            // Mirroring the layout works only while RightToLeft is Yes, so both settings are
            // needed.
            this.RightToLeftLayout = true;
            this.Text = "المجموعة";
            this.lblTitle.Text = "المجموعة";
            this.lblUser.Text = "المستخدم";
            this.lblGroupName.Text = "اسم المجموعة";
            this.btnOK.Text = "موافق";
            this.btnCancel.Text = "إلغاء";
        }
    }
}
