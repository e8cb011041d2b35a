/*
 * Runs the login window: it checks a typed user name and password against user rows already loaded
 * into the shared data set on Super, then hides itself and shows either the Arabic or the English
 * main form. Typing a name that matches a row pre-selects that user's stored interface choice.
 * Pressing Enter in either box or clicking button1 runs the same login routine. If the chosen
 * interface differs from the stored flag, the flag is saved back through Super's data adapter. The
 * main forms are kept on Super, so a later login reuses them. Closing this form ends the
 * application.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SMSsender
{
    class Login : Form
    {
        /// <summary>
        /// SendMessage and ReleaseCapture let the borderless form be dragged: after the mouse
        /// capture is released, sending WM_NCLBUTTONDOWN with HT_CAPTION makes Windows treat a
        /// click in the client area as a press on the title bar.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImportAttribute("user32.dll")]
        private static extern bool ReleaseCapture();
        private const int WM_NCLBUTTONDOWN = 161;
        private const int HT_CAPTION = 0x2;

        private IContainer components;
        private Button button1;
        private TextBox txtUserPassword;
        private TextBox txtUserId;
        private Button button2;
        private RadioButton rdoArabic;
        private RadioButton rdoEnglish;
       
        internal Login()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each failed check shows a two-language message, moves focus and returns, so the form
        /// stays open. The key handlers call this with null arguments, so it must not use sender or
        /// e.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (Super.phonesDataSet.USERS_DATA.Rows.Count < 1)
            {
                MessageBox.Show("لم يتمكن البرنامج من تحميل البيانات الخاصة بالمستخدمين \nThe Program Can not Load Data For Users");
                this.txtUserId.Focus();
                return;
            }
            if (this.txtUserId.Text == "")
            {
                MessageBox.Show("أدخل إسم المستخدم أولا\nEnter User Name");
                this.txtUserId.Focus();
                return;
            }
            if (this.txtUserPassword.Text == "")
            {
                MessageBox.Show("أدخل كلمة المرور\nEnter Password");
                this.txtUserPassword.Focus();
                return;
            }
            // Doubling single quotes keeps a name such as O'Neil inside the filter's string
            // literal. Only the first matching row is used.
            PhonesDataSet.USERS_DATARow[] user = (PhonesDataSet.USERS_DATARow[])Super.phonesDataSet.USERS_DATA.Select("U_Login_Name = '" + this.txtUserId.Text.Replace("'", "''") + "'");
            if (user == null || user.Length < 1)
            {
                MessageBox.Show("اسم المستخدم أو كلمة المرور غير صحيح\nInvalid User Name And/or Password");
                this.txtUserPassword.Focus();
                return;
            }
            // A wrong password gets the same message as an unknown name.
            if (!Super.CheckPassword(this.txtUserPassword.Text, user[0].U_Password))
            {
                MessageBox.Show("اسم المستخدم أو كلمة المرور غير صحيح\nInvalid User Name And/or Password");
                this.txtUserPassword.Focus();
                return;
            }
            try
            {
                if (user[0].U_Is_Blocked)
                {
                    MessageBox.Show("This User Is Inactive User Please Contact Your System Administrato");
                    return;
                }
                // CurrentUser is set before the interface check, so returning on the next check
                // leaves it set while the login form stays open.
                Super.CurrentUser = user[0];

                if (!this.rdoArabic.Checked && !this.rdoEnglish.Checked)
                {
                    MessageBox.Show("Please Select current interface");
                    return;
                }
                // A true U_Active_Interface means Arabic. This branch runs only when the checked
                // button disagrees with the stored flag. For example, if the flag is true and
                // English is checked, the flag becomes false and Update writes the row.
                // AcceptChanges then marks the row unchanged, so a later Update does not send it
                // again.
                if ((Super.CurrentUser.U_Active_Interface && this.rdoEnglish.Checked) || (!Super.CurrentUser.U_Active_Interface && this.rdoArabic.Checked))
                {
                    Super.CurrentUser.U_Active_Interface = this.rdoArabic.Checked;
                    Super.UsersData_DA.Update(Super.phonesDataSet.USERS_DATA);
                    Super.phonesDataSet.USERS_DATA.AcceptChanges();
                }
                // The login form is hidden rather than closed, so Login_FormClosed does not exit
                // while a main form is showing.
                if (Super.CurrentUser.U_Active_Interface)
                {
                    if (Super.arabicForm == null)
                    {
                        Super.arabicForm = new ArabicForm();
                        this.Hide();
                        Super.arabicForm.Show();
                    }
                    else
                    {
                        this.Hide();
                        Super.arabicForm.Show();
                    }
                }
                else
                {
                    if (Super.englishForm == null)
                    {
                        Super.englishForm = new EnglishForm();
                        this.Hide();
                        Super.englishForm.Show();
                    }
                    else
                    {
                        this.Hide();
                        Super.englishForm.Show();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while saving or creating a form closes this form, which through
                // Login_FormClosed ends the application.
                MessageBox.Show("Exception In button1_Click : " + ex.Message);
                this.Close();
            }
        }

        private void Login_FormClosed(object sender, FormClosedEventArgs e)
        {
            // This runs when the login form itself closes: through button2, the exception path
            // above, or the user closing the window.
            Application.Exit();
        }

        private void txtUserId_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyChar 13 is Enter. Setting Handled stops the TextBox from processing the key any
            // further. Enter with a blank name does nothing.
            if (e.KeyChar == 13 && this.txtUserId.Text.Trim().Length > 0)
            {
                e.Handled = true;
                if (this.txtUserPassword.Text.Length > 0)
                {
                    button1_Click(null, null);
                }
                else
                {
                    this.txtUserPassword.Focus();
                }
                
            }
        }

        private void txtUserPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter is swallowed even when the password is empty, but login only starts when some
            // password has been typed.
            if (e.KeyChar == 13)
            {
                e.Handled = true;
            }
            if (e.KeyChar == 13 && this.txtUserPassword.Text.Length > 0)
            {
                button1_Click(null, null);
            }
        }

        private void Login_Load(object sender, EventArgs e)
        {
            try
            {
                // With exactly one user row, its name is filled in, which also fires
                // txtUserId_TextChanged and pre-selects its interface. Errors are ignored, so the
                // form still opens with empty boxes.
                if (Super.phonesDataSet.USERS_DATA.Count == 1)
                {
                    this.txtUserId.Text = Super.phonesDataSet.USERS_DATA[0].U_Login_Name;
                    this.txtUserPassword.Focus();
                }
                else
                {
                    this.txtUserId.Focus();
                }
            }
            catch { }


        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Login_Shown(object sender, EventArgs e)
        {
            // Shown runs after Load. Once a name has been pre-filled, this gives the password box
            // tab index 0, the same as the user-name box.
            if (this.txtUserId.Text != "")
            {
                this.txtUserPassword.TabIndex = 0;
            }
        }

        private void Login_MouseDown(object sender, MouseEventArgs e)
        {
            // Only presses within the top 35 pixels of the form start a drag.
            if (e.Y > 35)
            {
                return;
            }
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        private void txtUserId_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The lookup runs on every text change. The radio buttons change only when the
                // trimmed text exactly matches a login name, so a partial name keeps the previous
                // choice.
                if (this.txtUserId.Text.Trim().Length < 1)
                {
                    return;
                }
                PhonesDataSet.USERS_DATARow[] user = (PhonesDataSet.USERS_DATARow[])Super.phonesDataSet.USERS_DATA.Select("U_Login_Name = '" + this.txtUserId.Text.Trim().Replace("'", "''") + "'");
                if (user == null || user.Length < 1)
                {
                    return;
                }
                if (user[0].U_Active_Interface)
                {
                    this.rdoArabic.Checked = true;
                    this.rdoEnglish.Checked = false;
                }
                else
                {
                    this.rdoArabic.Checked = false;
                    this.rdoEnglish.Checked = true;
                } 
            }
            catch
            {
                
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the tab order: name first, then password, then the login button. button2, the close
        /// button, sits at the top-left corner. The button images, background and icon are loaded
        /// from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Login));
            this.button1 = new Button();
            this.txtUserPassword = new TextBox();
            this.txtUserId = new TextBox();
            this.button2 = new Button();
            this.rdoArabic = new RadioButton();
            this.rdoEnglish = new RadioButton();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.BackColor = Color.Transparent;
            this.button1.FlatAppearance.MouseOverBackColor = Color.Silver;
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.ForeColor = Color.Transparent;
            this.button1.Image = (Image)resources.GetObject("button1.Image");
            this.button1.Location = new Point(112, 118);
            this.button1.Name = "button1";
            this.button1.RightToLeft = RightToLeft.No;
            this.button1.Size = new Size(72, 24);
            this.button1.TabIndex = 2;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // txtUserPassword
            // 
            this.txtUserPassword.BorderStyle = BorderStyle.None;
            this.txtUserPassword.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtUserPassword.Location = new Point(100, 70);
            this.txtUserPassword.MaxLength = 50;
            this.txtUserPassword.Name = "txtUserPassword";
            this.txtUserPassword.PasswordChar = '*';
            this.txtUserPassword.Size = new Size(95, 14);
            this.txtUserPassword.TabIndex = 1;
            this.txtUserPassword.TextAlign = HorizontalAlignment.Center;
            this.txtUserPassword.KeyPress += new KeyPressEventHandler(this.txtUserPassword_KeyPress);
            // 
            // txtUserId
            // 
            this.txtUserId.BorderStyle = BorderStyle.None;
            this.txtUserId.Location = new Point(101, 44);
            this.txtUserId.MaxLength = 50;
            this.txtUserId.Name = "txtUserId";
            this.txtUserId.Size = new Size(95, 13);
            this.txtUserId.TabIndex = 0;
            this.txtUserId.TextAlign = HorizontalAlignment.Center;
            this.txtUserId.KeyPress += new KeyPressEventHandler(this.txtUserId_KeyPress);
            this.txtUserId.TextChanged += new EventHandler(this.txtUserId_TextChanged);
            // 
            // button2
            // 
            this.button2.BackColor = Color.Transparent;
            this.button2.FlatAppearance.BorderSize = 0;
            this.button2.FlatAppearance.MouseOverBackColor = Color.Silver;
            this.button2.FlatStyle = FlatStyle.Flat;
            this.button2.ForeColor = Color.Transparent;
            this.button2.Image = (Image)resources.GetObject("button2.Image");
            this.button2.Location = new Point(9, 3);
            this.button2.Name = "button2";
            this.button2.Size = new Size(27, 17);
            this.button2.TabIndex = 11;
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // rdoArabic
            // 
            this.rdoArabic.AutoSize = true;
            this.rdoArabic.BackColor = Color.Transparent;
            this.rdoArabic.Location = new Point(186, 99);
            this.rdoArabic.Name = "rdoArabic";
            this.rdoArabic.RightToLeft = RightToLeft.Yes;
            this.rdoArabic.Size = new Size(14, 13);
            this.rdoArabic.TabIndex = 12;
            this.rdoArabic.UseVisualStyleBackColor = false;
            // 
            // rdoEnglish
            // 
            this.rdoEnglish.AutoSize = true;
            this.rdoEnglish.BackColor = Color.Transparent;
            this.rdoEnglish.Location = new Point(95, 99);
            this.rdoEnglish.Name = "rdoEnglish";
            this.rdoEnglish.RightToLeft = RightToLeft.Yes;
            this.rdoEnglish.Size = new Size(14, 13);
            this.rdoEnglish.TabIndex = 13;
            this.rdoEnglish.UseVisualStyleBackColor = false;
            // 
            // Login
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = (Image)resources.GetObject("$this.BackgroundImage");
            this.BackgroundImageLayout = ImageLayout.Center;
            this.ClientSize = new Size(296, 154);
            this.Controls.Add(this.rdoEnglish);
            this.Controls.Add(this.rdoArabic);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.txtUserPassword);
            this.Controls.Add(this.txtUserId);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Login";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Login to SMS Business";
            this.FormClosed += new FormClosedEventHandler(this.Login_FormClosed);
            this.Shown += new EventHandler(this.Login_Shown);
            this.MouseDown += new MouseEventHandler(this.Login_MouseDown);
            this.Load += new EventHandler(this.Login_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
