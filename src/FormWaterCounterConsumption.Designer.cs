namespace ConfigurationTool {
	partial class FormWaterCounterConsumption {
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
			volume = new TextBox();
			label1 = new Label();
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
			panelFrame.Size = new Size(373, 31);
			panelFrame.TabIndex = 0;
			// 
			// panelFields
			// 
			panelFields.BackColor = Color.White;
			panelFields.Controls.Add(volume);
			panelFields.Controls.Add(label1);
			panelFields.Dock = DockStyle.Fill;
			panelFields.Location = new Point(0, 0);
			panelFields.Name = "panelFields";
			panelFields.Size = new Size(371, 29);
			panelFields.TabIndex = 0;
			// 
			// volume
			// 
			volume.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			volume.Location = new Point(201, 8);
			volume.Name = "volume";
			volume.Size = new Size(157, 22);
			volume.TabIndex = 1;
			volume.TextAlign = HorizontalAlignment.Right;
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new Point(14, 10);
			label1.Name = "label1";
			label1.Size = new Size(70, 14);
			label1.TabIndex = 0;
			label1.Text = "Объём, м³:";
			// 
			// panelBottom
			// 
			panelBottom.Controls.Add(panelButton);
			panelBottom.Dock = DockStyle.Bottom;
			panelBottom.Location = new Point(6, 37);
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
			// FormWaterCounterConsumption
			// 
			AutoScaleDimensions = new SizeF(7F, 14F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(385, 83);
			Controls.Add(panelFrame);
			Controls.Add(panelBottom);
			Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FormWaterCounterConsumption";
			Padding = new Padding(6, 6, 6, 0);
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Объём счётчика воды";
			FormClosing += FormWaterCounterConsumption_FormClosing;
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
		public TextBox volume;
		private Label label1;
		private Panel panelBottom;
		private Panel panelButton;
		private Button buttonApply;
	}
}
