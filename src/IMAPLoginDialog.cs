/*
 * Gathers server, port, user name and password and, on Login, opens an ImapClient with them.
 * Success stores the client and the user name in the public properties and sets DialogResult.OK,
 * which ends a ShowDialog call; any exception shows its message and leaves the form open for
 * another try.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Aspose.Email.Clients;
using Aspose.Email.Clients.Imap;

namespace GalviTra {
	public class IMAPLoginDialog: Form {
		public ImapClient imapclientservices {
			get;
			set;
		}

		public string UserName {
			get;
			set;
		}

		public IMAPLoginDialog() {
			this.InitializeComponent();
		}

		private void buttonLogin_Click(object sender, EventArgs e) {
			try {
				// A non-numeric port makes int.Parse throw into the same catch as a refused login;
				// the password alone is not trimmed.
				this.imapclientservices = new ImapClient(this.textBoxServer.Text.Trim(), int.Parse(this.textBoxPort.Text.Trim()), this.textBoxUserName.Text.Trim(), this.textBoxPassword.Text, SecurityOptions.Auto);
				this.UserName = this.textBoxUserName.Text.Trim();
				base.DialogResult = DialogResult.OK;
			} catch (Exception ex) {
				MessageBox.Show(ex.Message, "Login failed");
			}
		}

		private void buttonCancel_Click(object sender, EventArgs e) {
			base.Close();
		}

		private void InitializeComponent() {
			this.label1 = new Label();
			this.label2 = new Label();
			this.label3 = new Label();
			this.label4 = new Label();
			this.textBoxServer = new TextBox();
			this.textBoxPort = new TextBox();
			this.textBoxUserName = new TextBox();
			this.textBoxPassword = new TextBox();
			this.buttonLogin = new Button();
			this.buttonCancel = new Button();
			base.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.Location = new Point(12, 18);
			this.label1.Name = "label1";
			this.label1.Text = "IMAP Server :";
			this.label2.AutoSize = true;
			this.label2.Location = new Point(12, 48);
			this.label2.Name = "label2";
			this.label2.Text = "Port :";
			this.label3.AutoSize = true;
			this.label3.Location = new Point(12, 78);
			this.label3.Name = "label3";
			this.label3.Text = "User Name :";
			this.label4.AutoSize = true;
			this.label4.Location = new Point(12, 108);
			this.label4.Name = "label4";
			this.label4.Text = "Password :";
			this.textBoxServer.Location = new Point(110, 15);
			this.textBoxServer.Name = "textBoxServer";
			this.textBoxServer.Size = new Size(250, 20);
			this.textBoxServer.TabIndex = 0;
			this.textBoxPort.Location = new Point(110, 45);
			this.textBoxPort.Name = "textBoxPort";
			this.textBoxPort.Size = new Size(80, 20);
			this.textBoxPort.TabIndex = 1;
			this.textBoxPort.Text = "993";
			this.textBoxUserName.Location = new Point(110, 75);
			this.textBoxUserName.Name = "textBoxUserName";
			this.textBoxUserName.Size = new Size(250, 20);
			this.textBoxUserName.TabIndex = 2;
			this.textBoxPassword.Location = new Point(110, 105);
			this.textBoxPassword.Name = "textBoxPassword";
			this.textBoxPassword.PasswordChar = '*';
			this.textBoxPassword.Size = new Size(250, 20);
			this.textBoxPassword.TabIndex = 3;
			this.buttonLogin.BackColor = Color.FromArgb(0, 122, 185);
			this.buttonLogin.FlatStyle = FlatStyle.Flat;
			this.buttonLogin.ForeColor = Color.White;
			this.buttonLogin.Location = new Point(150, 140);
			this.buttonLogin.Name = "buttonLogin";
			this.buttonLogin.Size = new Size(100, 32);
			this.buttonLogin.TabIndex = 4;
			this.buttonLogin.Text = "Login";
			this.buttonLogin.UseVisualStyleBackColor = false;
			this.buttonLogin.Click += new EventHandler(this.buttonLogin_Click);
			this.buttonCancel.BackColor = Color.Black;
			this.buttonCancel.FlatStyle = FlatStyle.Flat;
			this.buttonCancel.ForeColor = Color.White;
			this.buttonCancel.Location = new Point(260, 140);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new Size(100, 32);
			this.buttonCancel.TabIndex = 5;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = false;
			this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
			base.AcceptButton = this.buttonLogin;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			base.ClientSize = new Size(376, 186);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.label3);
			base.Controls.Add(this.label4);
			base.Controls.Add(this.textBoxServer);
			base.Controls.Add(this.textBoxPort);
			base.Controls.Add(this.textBoxUserName);
			base.Controls.Add(this.textBoxPassword);
			base.Controls.Add(this.buttonLogin);
			base.Controls.Add(this.buttonCancel);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "IMAPLoginDialog";
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Login to IMAP or Gmail Email Account";
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private Label label1;

		private Label label2;

		private Label label3;

		private Label label4;

		private TextBox textBoxServer;

		private TextBox textBoxPort;

		private TextBox textBoxUserName;

		private TextBox textBoxPassword;

		private Button buttonLogin;

		private Button buttonCancel;
	}
}
