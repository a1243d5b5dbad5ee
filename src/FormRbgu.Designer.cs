namespace ConfigurationTool {
	partial class FormRbgu {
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
			year = new ComboBox();
			label1 = new Label();
			month = new ComboBox();
			label2 = new Label();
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
			panelFrame.Size = new Size(373, 61);
			panelFrame.TabIndex = 0;
			// 
			// panelFields
			// 
			panelFields.BackColor = Color.White;
			panelFields.Controls.Add(month);
			panelFields.Controls.Add(label2);
			panelFields.Controls.Add(year);
			panelFields.Controls.Add(label1);
			panelFields.Dock = DockStyle.Fill;
			panelFields.Location = new Point(0, 0);
			panelFields.Name = "panelFields";
			panelFields.Size = new Size(371, 59);
			panelFields.TabIndex = 0;
			// 
			// year
			// 
			year.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			year.DropDownStyle = ComboBoxStyle.DropDownList;
			year.FormattingEnabled = true;
			year.Location = new Point(201, 8);
			year.Name = "year";
			year.Size = new Size(157, 22);
			year.TabIndex = 1;
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new Point(14, 10);
			label1.Name = "label1";
			label1.Size = new Size(84, 14);
			label1.TabIndex = 0;
			label1.Text = "Год выпуска:";
			// 
			// month
			// 
			month.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			month.DropDownStyle = ComboBoxStyle.DropDownList;
			month.FormattingEnabled = true;
			month.Items.AddRange(new object[] {
			"Январь",
			"Февраль",
			"Март",
			"Апрель",
			"Май",
			"Июнь",
			"Июль",
			"Август",
			"Сентябрь",
			"Октябрь",
			"Ноябрь",
			"Декабрь"});
			month.Location = new Point(201, 38);
			month.Name = "month";
			month.Size = new Size(157, 22);
			month.TabIndex = 3;
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Location = new Point(14, 40);
			label2.Name = "label2";
			label2.Size = new Size(98, 14);
			label2.TabIndex = 2;
			label2.Text = "Месяц выпуска:";
			// 
			// panelBottom
			// 
			panelBottom.Controls.Add(panelButton);
			panelBottom.Dock = DockStyle.Bottom;
			panelBottom.Location = new Point(6, 67);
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
			// FormRbgu
			// 
			AutoScaleDimensions = new SizeF(7F, 14F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(385, 113);
			Controls.Add(panelFrame);
			Controls.Add(panelBottom);
			Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FormRbgu";
			Padding = new Padding(6, 6, 6, 0);
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Дата выпуска счётчика РБГУ";
			FormClosing += FormRbgu_FormClosing;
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
		public ComboBox year;
		private Label label1;
		public ComboBox month;
		private Label label2;
		private Panel panelBottom;
		private Panel panelButton;
		private Button buttonApply;
	}
}
