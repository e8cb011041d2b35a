/*
 * Keeps the base dialog's fields, layout and results, and only changes captions and reading
 * direction after the base constructor has built them.
 */
using System.Windows.Forms;

namespace SMSsender
{
    /// <summary>
    /// AddNewPhoneForEnglishForm right-to-left with Arabic captions.
    /// </summary>
    class AddNewPhoneForArabicForm : AddNewPhoneForEnglishForm
    {
        internal AddNewPhoneForArabicForm()
        {
            this.RightToLeft = RightToLeft.Yes;
            // Mirroring the layout works only while RightToLeft is Yes, so both settings are
            // needed.
            this.RightToLeftLayout = true;
            this.Text = "بيانات الرقم";
            this.lblTitle.Text = "بيانات الرقم";
            this.lblName.Text = "الاسم";
            this.lblPhone.Text = "رقم الهاتف";
            this.btnOK.Text = "موافق";
            this.btnCancel.Text = "إلغاء";
        }
    }
}
