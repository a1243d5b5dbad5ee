namespace ConfigurationTool {
	partial class FormAbout {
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
			labelDate = new Label();
			labelVersion = new Label();
			labelProduct = new Label();
			panel3 = new Panel();
			panel4 = new Panel();
			buttonOk = new Button();
			panel6.SuspendLayout();
			panel3.SuspendLayout();
			panel4.SuspendLayout();
			SuspendLayout();
			// 
			// panel6
			// 
			panel6.BackColor = Color.White;
			panel6.BorderStyle = BorderStyle.FixedSingle;
			panel6.Controls.Add(labelDate);
			panel6.Controls.Add(labelVersion);
			panel6.Controls.Add(labelProduct);
			panel6.Dock = DockStyle.Fill;
			panel6.Location = new Point(6, 6);
			panel6.Name = "panel6";
			panel6.Size = new Size(333, 91);
			panel6.TabIndex = 0;
			// 
			// labelDate
			// 
			labelDate.AutoEllipsis = true;
			labelDate.Location = new Point(14, 62);
			labelDate.Name = "labelDate";
			labelDate.Size = new Size(304, 18);
			labelDate.TabIndex = 2;
			// 
			// labelVersion
			// 
			labelVersion.AutoEllipsis = true;
			labelVersion.Location = new Point(14, 38);
			labelVersion.Name = "labelVersion";
			labelVersion.Size = new Size(304, 18);
			labelVersion.TabIndex = 1;
			labelVersion.Text = "Версия";
			// 
			// labelProduct
			// 
			labelProduct.AutoEllipsis = true;
			labelProduct.Font = new Font("Tahoma", 16F, FontStyle.Bold, GraphicsUnit.Pixel);
			labelProduct.Location = new Point(14, 10);
			labelProduct.Name = "labelProduct";
			labelProduct.Size = new Size(304, 22);
			labelProduct.TabIndex = 0;
			// 
			// panel3
			// 
			panel3.Controls.Add(panel4);
			panel3.Dock = DockStyle.Bottom;
			panel3.Location = new Point(6, 97);
			panel3.Name = "panel3";
			panel3.Padding = new Padding(10, 0, 10, 0);
			panel3.Size = new Size(333, 46);
			panel3.TabIndex = 1;
			// 
			// panel4
			// 
			panel4.Controls.Add(buttonOk);
			panel4.Dock = DockStyle.Right;
			panel4.Location = new Point(233, 0);
			panel4.Name = "panel4";
			panel4.Padding = new Padding(3, 10, 0, 10);
			panel4.Size = new Size(90, 46);
			panel4.TabIndex = 0;
			// 
			// buttonOk
			// 
			buttonOk.Dock = DockStyle.Fill;
			buttonOk.Location = new Point(3, 10);
			buttonOk.Name = "buttonOk";
			buttonOk.Size = new Size(87, 26);
			buttonOk.TabIndex = 0;
			buttonOk.Text = "OK";
			buttonOk.UseVisualStyleBackColor = true;
			buttonOk.Click += buttonOk_Click;
			// 
			// FormAbout
			// 
			AcceptButton = buttonOk;
			AutoScaleDimensions = new SizeF(7F, 14F);
			AutoScaleMode = AutoScaleMode.Font;
			CancelButton = buttonOk;
			ClientSize = new Size(345, 143);
			Controls.Add(panel6);
			Controls.Add(panel3);
			Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FormAbout";
			Padding = new Padding(6, 6, 6, 0);
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "О программе";
			FormClosing += FormAbout_FormClosing;
			panel6.ResumeLayout(false);
			panel3.ResumeLayout(false);
			panel4.ResumeLayout(false);
			ResumeLayout(false);
		}

		#endregion

		private Panel panel6;
		private Label labelProduct;
		private Label labelVersion;
		private Label labelDate;
		private Panel panel3;
		private Panel panel4;
		private Button buttonOk;
	}
}
