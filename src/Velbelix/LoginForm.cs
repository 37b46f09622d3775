/*
 * Collects a user id and a masked password in a fixed dialog. OK, or Enter as the accept button,
 * closes it with DialogResult.OK, after which the caller reads both texts through the two getters.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velbelix
{
    /// <summary>
    /// Modal dialog that asks for the user id and password.
    /// </summary>
    public class LoginForm : Form
    {
        private Label label_user_id_;

        private TextBox text_user_id_;

        private Label label_password_;

        private TextBox text_password_;

        private Button btn_ok_;

        public LoginForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label_user_id_ = new Label();
            this.text_user_id_ = new TextBox();
            this.label_password_ = new Label();
            this.text_password_ = new TextBox();
            this.btn_ok_ = new Button();
            this.SuspendLayout();

            // label_user_id_
            this.label_user_id_.AutoSize = true;
            this.label_user_id_.Location = new Point(12, 15);
            this.label_user_id_.Text = "User ID";

            // text_user_id_
            this.text_user_id_.Location = new Point(90, 12);
            this.text_user_id_.Size = new Size(160, 19);
            this.text_user_id_.TabIndex = 0;

            // label_password_
            this.label_password_.AutoSize = true;
            this.label_password_.Location = new Point(12, 43);
            this.label_password_.Text = "Password";

            // text_password_
            this.text_password_.Location = new Point(90, 40);
            this.text_password_.Size = new Size(160, 19);
            this.text_password_.UseSystemPasswordChar = true;
            this.text_password_.TabIndex = 1;

            // btn_ok_
            this.btn_ok_.Location = new Point(175, 70);
            this.btn_ok_.Size = new Size(75, 23);
            this.btn_ok_.Text = "OK";
            this.btn_ok_.DialogResult = DialogResult.OK;
            this.btn_ok_.TabIndex = 2;

            // LoginForm
            this.ClientSize = new Size(262, 105);
            this.Controls.Add(this.label_user_id_);
            this.Controls.Add(this.text_user_id_);
            this.Controls.Add(this.label_password_);
            this.Controls.Add(this.text_password_);
            this.Controls.Add(this.btn_ok_);
            this.AcceptButton = this.btn_ok_;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Login";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public string getUserID()
        {
            return text_user_id_.Text;
        }

        public string getUserPassword()
        {
            return text_password_.Text;
        }
    }
}
