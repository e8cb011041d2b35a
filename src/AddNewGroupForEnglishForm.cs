/*
 * Builds a fixed, borderless, centred dialog. OK and Cancel close it with the matching
 * DialogResult, and Enter and Escape press those same buttons through AcceptButton and
 * CancelButton. Callers check that result before reading the inputs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SMSsender
{
    /// <summary>
    /// Borderless dialog asking for a group's name and owner. The caller binds cmbUsers to
    /// USERS_DATA and reads both fields back when it closes with OK.
    /// </summary>
    class AddNewGroupForEnglishForm : Form
    {
        private IContainer components;
        /// <summary>
        /// These are protected so a subclass can change the captions after InitializeComponent has
        /// run.
        /// </summary>
        protected Label lblTitle;
        protected Label lblUser;
        protected Label lblGroupName;
        internal ComboBox cmbUsers;
        /// <summary>
        /// Input is capped at 50 characters, and its TabIndex of 0 gives it focus before the user
        /// list.
        /// </summary>
        internal TextBox txtGroupName;
        protected Button btnOK;
        protected Button btnCancel;

        internal AddNewGroupForEnglishForm()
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
            this.lblUser = new Label();
            this.lblGroupName = new Label();
            this.cmbUsers = new ComboBox();
            this.txtGroupName = new TextBox();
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
            this.lblTitle.Text = "Group";
            this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblUser
            // 
            this.lblUser.Location = new Point(12, 40);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new Size(90, 20);
            this.lblUser.TabIndex = 1;
            this.lblUser.Text = "User";
            this.lblUser.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cmbUsers
            // 
            this.cmbUsers.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbUsers.Location = new Point(108, 40);
            this.cmbUsers.Name = "cmbUsers";
            this.cmbUsers.Size = new Size(180, 21);
            this.cmbUsers.TabIndex = 2;
            // 
            // lblGroupName
            // 
            this.lblGroupName.Location = new Point(12, 72);
            this.lblGroupName.Name = "lblGroupName";
            this.lblGroupName.Size = new Size(90, 20);
            this.lblGroupName.TabIndex = 3;
            this.lblGroupName.Text = "Group Name";
            this.lblGroupName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtGroupName
            // 
            this.txtGroupName.Location = new Point(108, 72);
            this.txtGroupName.MaxLength = 50;
            this.txtGroupName.Name = "txtGroupName";
            this.txtGroupName.Size = new Size(180, 20);
            this.txtGroupName.TabIndex = 0;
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
            // AddNewGroupForEnglishForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(300, 144);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtGroupName);
            this.Controls.Add(this.lblGroupName);
            this.Controls.Add(this.cmbUsers);
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddNewGroupForEnglishForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Group";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
