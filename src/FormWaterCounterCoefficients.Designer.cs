namespace ConfigurationTool {
	partial class FormWaterCounterCoefficients {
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
			panelFrame = new Panel();
			panelFields = new Panel();
			k1 = new TextBox();
			label1 = new Label();
			k2 = new TextBox();
			label2 = new Label();
			k3 = new TextBox();
			label3 = new Label();
			panelBottom = new Panel();
			panelButton = new Panel();
			buttonApply = new Button();
			panelFrame.SuspendLayout();
			panelFields.SuspendLayout();
			panelBottom.SuspendLayout();
			panelButton.SuspendLayout();
			SuspendLayout();
			// 
			// panelFrame
			// 
			panelFrame.AutoSize = true;
			panelFrame.BackColor = Color.White;
			panelFrame.BorderStyle = BorderStyle.FixedSingle;
			panelFrame.Controls.Add(panelFields);
			panelFrame.Dock = DockStyle.Fill;
			panelFrame.Location = new Point(6, 6);
			panelFrame.Name = "panelFrame";
			panelFrame.Size = new Size(373, 91);
			panelFrame.TabIndex = 0;
			// 
			// panelFields
			// 
			panelFields.BackColor = Color.White;
			panelFields.Controls.Add(k3);
			panelFields.Controls.Add(label3);
			panelFields.Controls.Add(k2);
			panelFields.Controls.Add(label2);
			panelFields.Controls.Add(k1);
			panelFields.Controls.Add(label1);
			panelFields.Dock = DockStyle.Fill;
			panelFields.Location = new Point(0, 0);
			panelFields.Name = "panelFields";
			panelFields.Size = new Size(371, 89);
			panelFields.TabIndex = 0;
			// 
			// k1
			// 
			k1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			k1.Location = new Point(201, 8);
			k1.Name = "k1";
			k1.Size = new Size(157, 22);
			k1.TabIndex = 1;
			k1.TextAlign = HorizontalAlignment.Right;
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new Point(14, 10);
			label1.Name = "label1";
			label1.Size = new Size(105, 14);
			label1.TabIndex = 0;
			label1.Text = "Коэффициент k1:";
			// 
			// k2
			// 
			k2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			k2.Location = new Point(201, 38);
			k2.Name = "k2";
			k2.Size = new Size(157, 22);
			k2.TabIndex = 3;
			k2.TextAlign = HorizontalAlignment.Right;
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Location = new Point(14, 40);
			label2.Name = "label2";
			label2.Size = new Size(105, 14);
			label2.TabIndex = 2;
			label2.Text = "Коэффициент k2:";
			// 
			// k3
			// 
			k3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			k3.Location = new Point(201, 68);
			k3.Name = "k3";
			k3.Size = new Size(157, 22);
			k3.TabIndex = 5;
			k3.TextAlign = HorizontalAlignment.Right;
			// 
			// label3
			// 
			label3.AutoSize = true;
			label3.Location = new Point(14, 70);
			label3.Name = "label3";
			label3.Size = new Size(105, 14);
			label3.TabIndex = 4;
			label3.Text = "Коэффициент k3:";
			// 
			// panelBottom
			// 
			panelBottom.Controls.Add(panelButton);
			panelBottom.Dock = DockStyle.Bottom;
			panelBottom.Location = new Point(6, 97);
			panelBottom.Name = "panelBottom";
			panelBottom.Padding = new Padding(10, 0, 10, 0);
			panelBottom.Size = new Size(373, 46);
			panelBottom.TabIndex = 1;
			// 
			// panelButton
			// 
			panelButton.Controls.Add(buttonApply);
			panelButton.Dock = DockStyle.Right;
			panelButton.Location = new Point(273, 0);
			panelButton.Name = "panelButton";
			panelButton.Padding = new Padding(3, 10, 0, 10);
			panelButton.Size = new Size(90, 46);
			panelButton.TabIndex = 0;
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
			// FormWaterCounterCoefficients
			// 
			AutoScaleDimensions = new SizeF(7F, 14F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(385, 143);
			Controls.Add(panelFrame);
			Controls.Add(panelBottom);
			Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FormWaterCounterCoefficients";
			Padding = new Padding(6, 6, 6, 0);
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Коэффициенты счётчика воды";
			FormClosing += FormWaterCounterCoefficients_FormClosing;
			panelFrame.ResumeLayout(false);
			panelFields.ResumeLayout(false);
			panelFields.PerformLayout();
			panelBottom.ResumeLayout(false);
			panelButton.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion

		private Panel panelFrame;
		private Panel panelFields;
		public TextBox k1;
		private Label label1;
		public TextBox k2;
		private Label label2;
		public TextBox k3;
		private Label label3;
		private Panel panelBottom;
		private Panel panelButton;
		private Button buttonApply;
	}
}
