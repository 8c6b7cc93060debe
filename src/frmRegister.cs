/*
 * Takes a registration code and checks it with RegistrationKey.IsValid. On success it stores the
 * code and a registered mark of "1" through Registhelper, asks for a restart and closes.
 */
using System;
using System.Windows.Forms;

namespace Main
{
    /// <summary>
    /// Takes the registration code; only a code the vendor's key check accepts is stored.
    /// </summary>
    public class frmRegister : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Button btnRegister;

        public frmRegister()
        {
            InitializeComponent();
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            string code = txtCode.Text.Trim();
            // The text is trimmed first, so spaces alone count as empty.
            if (code == "")
            {
                MessageBox.Show("Please enter your registration code.");
                return;
            }
            if (!RegistrationKey.IsValid(code))
            {
                MessageBox.Show("The registration code is not valid.");
                return;
            }

            Registhelper h = new Registhelper();
            // Both writes happen only after the check passes; a rejected code leaves the dialog
            // open for another try.
            h.writeRegistCode(code);
            h.writeRegisted("1");
            MessageBox.Show("Thank you for registering. Please restart the program.");
            this.Close();
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.lblCode = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.btnRegister = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(12, 15);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(110, 16);
            this.lblCode.Text = "Registration code:";
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(128, 12);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(220, 20);
            this.txtCode.TabIndex = 0;
            // 
            // btnRegister
            // 
            this.btnRegister.Location = new System.Drawing.Point(273, 45);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(75, 25);
            this.btnRegister.TabIndex = 1;
            this.btnRegister.Text = "&Register";
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // frmRegister
            // 
            this.AcceptButton = this.btnRegister;
            this.ClientSize = new System.Drawing.Size(360, 82);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.btnRegister);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRegister";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Register";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
