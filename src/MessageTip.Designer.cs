namespace ConfigurationTool {
	partial class MessageTip {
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
			panel1 = new Panel();
			lText = new Label();
			panelBottom = new Panel();
			link = new LinkLabel();
			lElapsed = new Label();
			panelTop = new Panel();
			lHeader = new Label();
			buttonClose = new Button();
			panel1.SuspendLayout();
			panelBottom.SuspendLayout();
			panelTop.SuspendLayout();
			SuspendLayout();
			// 
			// panel1
			// 
			panel1.BackColor = Color.White;
			panel1.BorderStyle = BorderStyle.FixedSingle;
			panel1.Controls.Add(lText);
			panel1.Controls.Add(panelBottom);
			panel1.Controls.Add(panelTop);
			panel1.Dock = DockStyle.Fill;
			panel1.Location = new Point(0, 0);
			panel1.Name = "panel1";
			panel1.Padding = new Padding(8, 4, 8, 6);
			panel1.Size = new Size(360, 110);
			panel1.TabIndex = 0;
			// 
			// lText
			// 
			lText.AutoEllipsis = true;
			lText.Dock = DockStyle.Fill;
			lText.Location = new Point(8, 30);
			lText.Name = "lText";
			lText.Padding = new Padding(0, 4, 0, 0);
			lText.Size = new Size(342, 50);
			lText.TabIndex = 1;
			// 
			// panelBottom
			// 
			panelBottom.Controls.Add(link);
			panelBottom.Controls.Add(lElapsed);
			panelBottom.Dock = DockStyle.Bottom;
			panelBottom.Location = new Point(8, 80);
			panelBottom.Name = "panelBottom";
			panelBottom.Size = new Size(342, 22);
			panelBottom.TabIndex = 2;
			// 
			// link
			// 
			link.AutoSize = true;
			link.Dock = DockStyle.Left;
			link.Location = new Point(0, 0);
			link.Name = "link";
			link.Padding = new Padding(0, 4, 0, 0);
			link.Size = new Size(0, 18);
			link.TabIndex = 0;
			link.TabStop = true;
			link.LinkClicked += link_LinkClicked;
			// 
			// lElapsed
			// 
			lElapsed.Dock = DockStyle.Right;
			lElapsed.ForeColor = Color.Gray;
			lElapsed.Location = new Point(222, 0);
			lElapsed.Name = "lElapsed";
			lElapsed.Size = new Size(120, 22);
			lElapsed.TabIndex = 1;
			lElapsed.TextAlign = ContentAlignment.MiddleRight;
			// 
			// panelTop
			// 
			panelTop.Controls.Add(lHeader);
			panelTop.Controls.Add(buttonClose);
			panelTop.Dock = DockStyle.Top;
			panelTop.Location = new Point(8, 4);
			panelTop.Name = "panelTop";
			panelTop.Size = new Size(342, 26);
			panelTop.TabIndex = 0;
			// 
			// lHeader
			// 
			lHeader.AutoEllipsis = true;
			lHeader.Dock = DockStyle.Fill;
			lHeader.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Pixel);
			lHeader.Location = new Point(0, 0);
			lHeader.Name = "lHeader";
			lHeader.Size = new Size(318, 26);
			lHeader.TabIndex = 0;
			lHeader.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// buttonClose
			// 
			buttonClose.Dock = DockStyle.Right;
			buttonClose.FlatAppearance.BorderSize = 0;
			buttonClose.FlatStyle = FlatStyle.Flat;
			buttonClose.Location = new Point(318, 0);
			buttonClose.Name = "buttonClose";
			buttonClose.Size = new Size(24, 26);
			buttonClose.TabIndex = 1;
			buttonClose.TabStop = false;
			buttonClose.Text = "×";
			buttonClose.UseVisualStyleBackColor = true;
			buttonClose.Click += buttonClose_Click;
			// 
			// MessageTip
			// 
			AutoScaleDimensions = new SizeF(7F, 14F);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.White;
			ClientSize = new Size(360, 110);
			ControlBox = false;
			Controls.Add(panel1);
			Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
			FormBorderStyle = FormBorderStyle.None;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "MessageTip";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			Text = "Обновление ПО";
			FormClosing += MessageTip_FormClosing;
			panel1.ResumeLayout(false);
			panelBottom.ResumeLayout(false);
			panelBottom.PerformLayout();
			panelTop.ResumeLayout(false);
			ResumeLayout(false);
		}

		#endregion

		private Panel panel1;
		private Panel panelTop;
		private Panel panelBottom;
		private Button buttonClose;
		public Label lHeader;
		public Label lText;
		public Label lElapsed;
		public LinkLabel link;
	}
}
