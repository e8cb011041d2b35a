/*
 * Builds a fixed, borderless, centred dialog. OK and Cancel close it with the matching
 * DialogResult, and Enter and Escape press those same buttons through AcceptButton and
 * CancelButton. Callers check that result before using the text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SMSsender
{
    /// <summary>
    /// Borderless dialog asking for a name and a phone number. The caller fills both fields
    /// when editing and reads them back when it closes with OK.
    /// </summary>
    class AddNewPhoneForEnglishForm : Form
    {
        private IContainer components;
        /// <summary>
        /// These are protected so a subclass can change the captions after InitializeComponent has
        /// run.
        /// </summary>
        protected Label lblTitle;
        protected Label lblName;
        protected Label lblPhone;
        /// <summary>
        /// Both text boxes cap input at 50 characters, and txtName has TabIndex 0, so it gets focus
        /// first.
        /// </summary>
        internal TextBox txtName;
        internal TextBox txtPhone;
        protected Button btnOK;
        protected Button btnCancel;

        internal AddNewPhoneForEnglishForm()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.lblName = new Label();
            this.lblPhone = new Label();
            this.txtName = new TextBox();
            this.txtPhone = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = Color.SteelBlue;
            this.lblTitle.Dock = DockStyle.Top;
            this.lblTitle.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = Color.White;
            this.lblTitle.Location = new Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(300, 24);
            this.lblTitle.TabIndex = 6;
            this.lblTitle.Text = "Phone Number";
            this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblName
            // 
            this.lblName.Location = new Point(12, 40);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(90, 20);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "Name";
            this.lblName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtName
            // 
            this.txtName.Location = new Point(108, 40);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(180, 20);
            this.txtName.TabIndex = 0;
            // 
            // lblPhone
            // 
            this.lblPhone.Location = new Point(12, 72);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new Size(90, 20);
            this.lblPhone.TabIndex = 3;
            this.lblPhone.Text = "Phone";
            this.lblPhone.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtPhone
            // 
            this.txtPhone.Location = new Point(108, 72);
            this.txtPhone.MaxLength = 50;
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new Size(180, 20);
            this.txtPhone.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(132, 108);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 24);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(213, 108);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 24);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // AddNewPhoneForEnglishForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(300, 144);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtPhone);
            this.Controls.Add(this.lblPhone);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddNewPhoneForEnglishForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Phone Number";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
