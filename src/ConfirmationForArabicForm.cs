/*
 * Shows a borderless, always-on-top dialog with the count of Super.LastNumbers and runs
 * Super.SynchronizeLastMessages off the UI thread when the button is pressed. btnSyn_Click starts
 * the call through sd, CallBack collects its bool result and error text, and UpdateInterface, run
 * on the UI thread, either shows the error and allows a retry or closes with OK. Success and er
 * carry the outcome from the worker thread to the UI thread.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace SMSsender
{
    public class ConfirmationForArabicForm : System.Windows.Forms.Form
    {
        private IContainer components;
        private Button btnSyn;
        private BindingSource lastSentMessagesBindingSource;
        private HelperDataSet helperDataSet;
        private PictureBox SynPictureBox;
        private Label lblX;
        /// <summary>
        /// Written by CallBack on a worker thread and read by UpdateInterface once Invoke has
        /// switched to the UI thread.
        /// </summary>
        private bool Success;     
        string er = "";
        SynchronizeDeledate sd = new SynchronizeDeledate(Super.SynchronizeLastMessages);
        public ConfirmationForArabicForm()
        {
            InitializeComponent();

            // If reading Super.LastNumbers throws, the label stays empty and the dialog still
            // opens.
            try
            {
                lblX.Text = Super.LastNumbers.Length.ToString();
            }
            catch { }
        }

        private void btnSyn_Click(object sender, EventArgs e)
        {

            try
            {
                btnSyn.Enabled = false;
                this.SynPictureBox.Visible = true;
                // Paints the disabled button and busy picture now, before the sync starts and the
                // handler returns.
                this.Refresh();
                // Runs the sync on a thread-pool thread; its out text reaches er only through
                // EndInvoke in CallBack.
                sd.BeginInvoke(out er, new AsyncCallback(CallBack), null);
            }
            catch (Exception ex)
            {
                Success = false;
                er = ex.Message;
                UpdateInterface();

            }
        }
        private void CallBack(IAsyncResult ar)
        {
            try
            {
                Success = sd.EndInvoke(out er, ar);
                // CallBack runs off the UI thread, so the controls are only touched through
                // Invoke.
                this.Invoke(new MethodInvoker(UpdateInterface));
            }
            catch (Exception ex)
            {
                Success = false;
                er = ex.Message;
                // As after a failed sync: the failure is shown and the button enabled for a retry.
                if (this.IsHandleCreated) this.Invoke(new MethodInvoker(UpdateInterface));
            }
        }
     
        private void UpdateInterface()
        {
            if (!Success)
            {
                SynPictureBox.Visible = false;
                btnSyn.Enabled = true;
                MessageBox.Show(er);
                return;
            }

            DialogResult = DialogResult.OK;
            this.Close();
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfirmationForArabicForm));
            this.btnSyn = new System.Windows.Forms.Button();
            this.lastSentMessagesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.helperDataSet = new SMSsender.HelperDataSet();
            this.SynPictureBox = new System.Windows.Forms.PictureBox();
            this.lblX = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.lastSentMessagesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.helperDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SynPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSyn
            // 
            this.btnSyn.BackColor = System.Drawing.Color.Transparent;
            this.btnSyn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.btnSyn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSyn.ForeColor = System.Drawing.Color.Transparent;
            this.btnSyn.Image = ((System.Drawing.Image)(resources.GetObject("btnSyn.Image")));
            this.btnSyn.Location = new System.Drawing.Point(109, 109);
            this.btnSyn.Name = "btnSyn";
            this.btnSyn.Size = new System.Drawing.Size(107, 24);
            this.btnSyn.TabIndex = 0;
            this.btnSyn.UseMnemonic = false;
            this.btnSyn.UseVisualStyleBackColor = true;
            this.btnSyn.Click += new System.EventHandler(this.btnSyn_Click);
            // 
            // lastSentMessagesBindingSource
            // 
            this.lastSentMessagesBindingSource.DataMember = "LastSentMessages";
            this.lastSentMessagesBindingSource.DataSource = this.helperDataSet;
            // 
            // helperDataSet
            // 
            this.helperDataSet.DataSetName = "HelperDataSet";
            this.helperDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // SynPictureBox
            // 
            this.SynPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SynPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.SynPictureBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.SynPictureBox.ErrorImage = null;
            this.SynPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("SynPictureBox.Image")));
            this.SynPictureBox.InitialImage = null;
            this.SynPictureBox.Location = new System.Drawing.Point(27, 40);
            this.SynPictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.SynPictureBox.Name = "SynPictureBox";
            this.SynPictureBox.Size = new System.Drawing.Size(30, 30);
            this.SynPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.SynPictureBox.TabIndex = 33;
            this.SynPictureBox.TabStop = false;
            this.SynPictureBox.Visible = false;
            // 
            // lblX
            // 
            this.lblX.BackColor = System.Drawing.Color.Transparent;
            this.lblX.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblX.ForeColor = System.Drawing.Color.Red;
            this.lblX.Location = new System.Drawing.Point(177, 63);
            this.lblX.Name = "lblX";
            this.lblX.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblX.Size = new System.Drawing.Size(29, 15);
            this.lblX.TabIndex = 34;
            this.lblX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ConfirmationForArabicForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(325, 148);
            this.Controls.Add(this.lblX);
            this.Controls.Add(this.SynPictureBox);
            this.Controls.Add(this.btnSyn);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ConfirmationForArabicForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.lastSentMessagesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.helperDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SynPictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
