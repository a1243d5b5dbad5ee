namespace ConfigurationTool {
	partial class FormServer {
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
			panelServer = new Panel();
			Port = new TextBox();
			label1 = new Label();
			HostName = new TextBox();
			label8 = new Label();
			panel3 = new Panel();
			panel4 = new Panel();
			buttonApply = new Button();
			panel6.SuspendLayout();
			panelServer.SuspendLayout();
			panel3.SuspendLayout();
			panel4.SuspendLayout();
			SuspendLayout();
			// 
			// panel6
			// 
			panel6.AutoSize = true;
			panel6.BackColor = Color.White;
			panel6.BorderStyle = BorderStyle.FixedSingle;
			panel6.Controls.Add(panelServer);
			panel6.Dock = DockStyle.Fill;
			panel6.Location = new Point(6, 6);
			panel6.Name = "panel6";
			panel6.Size = new Size(373, 61);
			panel6.TabIndex = 206;
			// 
			// panelServer
			// 
			panelServer.BackColor = Color.White;
			panelServer.Controls.Add(Port);
			panelServer.Controls.Add(label1);
			panelServer.Controls.Add(HostName);
			panelServer.Controls.Add(label8);
			panelServer.Dock = DockStyle.Top;
			panelServer.Location = new Point(0, 0);
			panelServer.Name = "panelServer";
			panelServer.Size = new Size(371, 79);
			panelServer.TabIndex = 208;
			// 
			// Port
			// 
			Port.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			Port.Location = new Point(96, 38);
			Port.MaxLength = 5;
			Port.Name = "Port";
			Port.Size = new Size(262, 22);
			Port.TabIndex = 59;
			Port.TextAlign = HorizontalAlignment.Right;
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new Point(14, 40);
			label1.Name = "label1";
			label1.Size = new Size(38, 14);
			label1.TabIndex = 58;
			label1.Text = "Порт:";
			// 
			// HostName
			// 
			HostName.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			HostName.Location = new Point(96, 8);
			HostName.MaxLength = 64;
			HostName.Name = "HostName";
			HostName.Size = new Size(262, 22);
			HostName.TabIndex = 57;
			HostName.TextAlign = HorizontalAlignment.Right;
			// 
			// label8
			// 
			label8.AutoSize = true;
			label8.Location = new Point(14, 10);
			label8.Name = "label8";
			label8.Size = new Size(50, 14);
			label8.TabIndex = 56;
			label8.Text = "Сервер:";
			// 
			// panel3
			// 
			panel3.Controls.Add(panel4);
			panel3.Dock = DockStyle.Bottom;
			panel3.Location = new Point(6, 67);
			panel3.Name = "panel3";
			panel3.Padding = new Padding(10, 0, 10, 0);
			panel3.Size = new Size(373, 46);
			panel3.TabIndex = 209;
			// 
			// panel4
			// 
			panel4.Controls.Add(buttonApply);
			panel4.Dock = DockStyle.Right;
			panel4.Location = new Point(273, 0);
			panel4.Name = "panel4";
			panel4.Padding = new Padding(3, 10, 0, 10);
			panel4.Size = new Size(90, 46);
			panel4.TabIndex = 1;
			// 
			// buttonApply
			// 
			buttonApply.Dock = DockStyle.Fill;
			buttonApply.Location = new Point(3, 10);
			buttonApply.Name = "buttonApply";
			buttonApply.Size = new Size(87, 26);
			buttonApply.TabIndex = 0;
			buttonApply.Text = "Применить";
			buttonApply.UseVisualStyleBackColor = true;
			buttonApply.Click += buttonApply_Click;
			// 
			// FormServer
			// 
			AutoScaleDimensions = new SizeF(7F, 14F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(385, 113);
			Controls.Add(panel6);
			Controls.Add(panel3);
			Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FormServer";
			Padding = new Padding(6, 6, 6, 0);
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Настройка сервера";
			FormClosing += FormServer_FormClosing;
			panel6.ResumeLayout(false);
			panelServer.ResumeLayout(false);
			panelServer.PerformLayout();
			panel3.ResumeLayout(false);
			panel4.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion

		private Panel panel3;
		private Panel panel4;
		private Button buttonApply;
		private Panel panelServer;
		public TextBox HostName;
		private Label label8;
		private Panel panel6;
		public TextBox Port;
		private Label label1;
	}
}
