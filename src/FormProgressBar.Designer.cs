namespace ConfigurationTool {
	partial class FormProgressBar {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			panel1 = new Panel();
			labelText = new Label();
			panel2 = new Panel();
			panelProgressBar = new Panel();
			panel3 = new Panel();
			progressBar1 = new ProgressBar();
			buttonCancel = new Button();
			labelCaption = new Label();
			panel1.SuspendLayout();
			panel2.SuspendLayout();
			panelProgressBar.SuspendLayout();
			panel3.SuspendLayout();
			SuspendLayout();
			// 
			// panel1
			// 
			panel1.BackColor = Color.White;
			panel1.Controls.Add(labelText);
			panel1.Controls.Add(panel2);
			panel1.Controls.Add(labelCaption);
			panel1.Dock = DockStyle.Fill;
			panel1.Location = new Point(1, 1);
			panel1.Name = "panel1";
			panel1.Padding = new Padding(8);
			panel1.Size = new Size(458, 116);
			panel1.TabIndex = 2;
			// 
			// labelText
			// 
			labelText.BackColor = Color.White;
			labelText.Dock = DockStyle.Fill;
			labelText.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
			labelText.Location = new Point(8, 38);
			labelText.Name = "labelText";
			labelText.Size = new Size(442, 48);
			labelText.TabIndex = 4;
			// 
			// panel2
			// 
			panel2.Controls.Add(panelProgressBar);
			panel2.Controls.Add(buttonCancel);
			panel2.Dock = DockStyle.Bottom;
			panel2.Location = new Point(8, 86);
			panel2.Name = "panel2";
			panel2.Size = new Size(442, 22);
			panel2.TabIndex = 6;
			// 
			// panelProgressBar
			// 
			panelProgressBar.Controls.Add(panel3);
			panelProgressBar.Dock = DockStyle.Bottom;
			panelProgressBar.Location = new Point(0, 0);
			panelProgressBar.Name = "panelProgressBar";
			panelProgressBar.Padding = new Padding(0, 2, 0, 2);
			panelProgressBar.Size = new Size(367, 22);
			panelProgressBar.TabIndex = 5;
			// 
			// panel3
			// 
			panel3.Controls.Add(progressBar1);
			panel3.Dock = DockStyle.Fill;
			panel3.Location = new Point(0, 2);
			panel3.Name = "panel3";
			panel3.Padding = new Padding(0, 0, 5, 0);
			panel3.Size = new Size(367, 18);
			panel3.TabIndex = 2;
			// 
			// progressBar1
			// 
			progressBar1.Dock = DockStyle.Fill;
			progressBar1.Location = new Point(0, 0);
			progressBar1.Name = "progressBar1";
			progressBar1.Size = new Size(362, 18);
			progressBar1.TabIndex = 2;
			// 
			// buttonCancel
			// 
			buttonCancel.Dock = DockStyle.Right;
			buttonCancel.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
			buttonCancel.Location = new Point(367, 0);
			buttonCancel.Name = "buttonCancel";
			buttonCancel.Size = new Size(75, 22);
			buttonCancel.TabIndex = 0;
			buttonCancel.Text = "Отмена";
			buttonCancel.UseVisualStyleBackColor = true;
			buttonCancel.Click += buttonCancel_Click;
			// 
			// labelCaption
			// 
			labelCaption.BackColor = Color.White;
			labelCaption.Dock = DockStyle.Top;
			labelCaption.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
			labelCaption.Location = new Point(8, 8);
			labelCaption.Name = "labelCaption";
			labelCaption.Size = new Size(442, 30);
			labelCaption.TabIndex = 3;
			labelCaption.Text = "-";
			// 
			// FormProgressBar
			// 
			AutoScaleDimensions = new SizeF(7F, 14F);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.Gray;
			ClientSize = new Size(460, 118);
			Controls.Add(panel1);
			Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
			FormBorderStyle = FormBorderStyle.None;
			Name = "FormProgressBar";
			Padding = new Padding(1);
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "FormProgressBar";
			FormClosing += FormProgressBar_FormClosing;
			panel1.ResumeLayout(false);
			panel2.ResumeLayout(false);
			panelProgressBar.ResumeLayout(false);
			panel3.ResumeLayout(false);
			ResumeLayout(false);
		}

		#endregion

		private Panel panel1;
		public Label labelCaption;
		public Label labelText;
		private Button buttonCancel;
		private Panel panelProgressBar;
		private Panel panel2;
		private Panel panel3;
		public ProgressBar progressBar1;
	}
}
