namespace ConfigurationTool {
	partial class Autorizationcs {
		/// <summary>
		///  Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		///  Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		///  Required method for Designer support - do not modify
		///  the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			panel6 = new Panel();
			labelStatus = new Label();
			Password = new TextBox();
			label1 = new Label();
			Login = new TextBox();
			label39 = new Label();
			panel3 = new Panel();
			panel4 = new Panel();
			buttonLogin = new Button();
			panel6.SuspendLayout();
			panel3.SuspendLayout();
			panel4.SuspendLayout();
			SuspendLayout();
			// 
			// panel6
			// 
			panel6.BackColor = Color.White;
			panel6.BorderStyle = BorderStyle.FixedSingle;
			panel6.Controls.Add(labelStatus);
			panel6.Controls.Add(Password);
			panel6.Controls.Add(label1);
			panel6.Controls.Add(Login);
			panel6.Controls.Add(label39);
			panel6.Dock = DockStyle.Fill;
			panel6.Location = new Point(6, 6);
			panel6.Name = "panel6";
			panel6.Size = new Size(313, 111);
			panel6.TabIndex = 0;
			// 
			// labelStatus
			// 
			labelStatus.AutoEllipsis = true;
			labelStatus.ForeColor = Color.Gray;
			labelStatus.Location = new Point(14, 76);
			labelStatus.Name = "labelStatus";
			labelStatus.Size = new Size(284, 18);
			labelStatus.TabIndex = 4;
			labelStatus.Text = "Нет ответа от устройства";
			labelStatus.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// Password
			// 
			Password.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			Password.Location = new Point(96, 38);
			Password.MaxLength = 16;
			Password.Name = "Password";
			Password.Size = new Size(202, 22);
			Password.TabIndex = 3;
			Password.TextAlign = HorizontalAlignment.Right;
			Password.UseSystemPasswordChar = true;
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new Point(14, 40);
			label1.Name = "label1";
			label1.Size = new Size(52, 14);
			label1.TabIndex = 2;
			label1.Text = "Пароль:";
			// 
			// Login
			// 
			Login.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			Login.Location = new Point(96, 8);
			Login.MaxLength = 16;
			Login.Name = "Login";
			Login.Size = new Size(202, 22);
			Login.TabIndex = 1;
			Login.TextAlign = HorizontalAlignment.Right;
			// 
			// label39
			// 
			label39.AutoSize = true;
			label39.Location = new Point(14, 10);
			label39.Name = "label39";
			label39.Size = new Size(45, 14);
			label39.TabIndex = 0;
			label39.Text = "Логин:";
			// 
			// panel3
			// 
			panel3.Controls.Add(panel4);
			panel3.Dock = DockStyle.Bottom;
			panel3.Location = new Point(6, 117);
			panel3.Name = "panel3";
			panel3.Padding = new Padding(10, 0, 10, 0);
			panel3.Size = new Size(313, 46);
			panel3.TabIndex = 1;
			// 
			// panel4
			// 
			panel4.Controls.Add(buttonLogin);
			panel4.Dock = DockStyle.Right;
			panel4.Location = new Point(213, 0);
			panel4.Name = "panel4";
			panel4.Padding = new Padding(3, 10, 0, 10);
			panel4.Size = new Size(90, 46);
			panel4.TabIndex = 0;
			// 
			// buttonLogin
			// 
			buttonLogin.Dock = DockStyle.Fill;
			buttonLogin.Location = new Point(3, 10);
			buttonLogin.Name = "buttonLogin";
			buttonLogin.Size = new Size(87, 26);
			buttonLogin.TabIndex = 0;
			buttonLogin.Text = "Войти";
			buttonLogin.UseVisualStyleBackColor = true;
			buttonLogin.Click += buttonLogin_Click;
			// 
			// Autorizationcs
			// 
			AcceptButton = buttonLogin;
			AutoScaleDimensions = new SizeF(7F, 14F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(325, 163);
			Controls.Add(panel6);
			Controls.Add(panel3);
			Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "Autorizationcs";
			Padding = new Padding(6, 6, 6, 0);
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Авторизация";
			FormClosing += Autorizationcs_FormClosing;
			panel6.ResumeLayout(false);
			panel6.PerformLayout();
			panel3.ResumeLayout(false);
			panel4.ResumeLayout(false);
			ResumeLayout(false);
		}

		#endregion

		private Panel panel6;
		private Label labelStatus;
		public TextBox Password;
		private Label label1;
		public TextBox Login;
		private Label label39;
		private Panel panel3;
		private Panel panel4;
		private Button buttonLogin;
	}
}
