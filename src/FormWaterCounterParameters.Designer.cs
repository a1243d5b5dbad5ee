namespace ConfigurationTool {
	partial class FormWaterCounterParameters {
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
			notifyLeakage = new ComboBox();
			label1 = new Label();
			leakageTime = new NumericUpDown();
			label2 = new Label();
			velocityMin = new NumericUpDown();
			label3 = new Label();
			notifyPipeBreak = new ComboBox();
			label4 = new Label();
			pipeBreakTime = new NumericUpDown();
			label5 = new Label();
			velocityMax = new NumericUpDown();
			label6 = new Label();
			isOpenCase = new ComboBox();
			label7 = new Label();
			isMagnet = new ComboBox();
			label8 = new Label();
			isReverse = new ComboBox();
			label9 = new Label();
			isLeakage = new ComboBox();
			label10 = new Label();
			isPipeBreak = new ComboBox();
			label11 = new Label();
			panelBottom = new Panel();
			panelButton = new Panel();
			buttonApply = new Button();
			panelFrame.SuspendLayout();
			panelFields.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)leakageTime).BeginInit();
			((System.ComponentModel.ISupportInitialize)velocityMin).BeginInit();
			((System.ComponentModel.ISupportInitialize)pipeBreakTime).BeginInit();
			((System.ComponentModel.ISupportInitialize)velocityMax).BeginInit();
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
			panelFrame.Size = new Size(433, 331);
			panelFrame.TabIndex = 0;
			// 
			// panelFields
			// 
			panelFields.BackColor = Color.White;
			panelFields.Controls.Add(isPipeBreak);
			panelFields.Controls.Add(label11);
			panelFields.Controls.Add(isLeakage);
			panelFields.Controls.Add(label10);
			panelFields.Controls.Add(isReverse);
			panelFields.Controls.Add(label9);
			panelFields.Controls.Add(isMagnet);
			panelFields.Controls.Add(label8);
			panelFields.Controls.Add(isOpenCase);
			panelFields.Controls.Add(label7);
			panelFields.Controls.Add(velocityMax);
			panelFields.Controls.Add(label6);
			panelFields.Controls.Add(pipeBreakTime);
			panelFields.Controls.Add(label5);
			panelFields.Controls.Add(notifyPipeBreak);
			panelFields.Controls.Add(label4);
			panelFields.Controls.Add(velocityMin);
			panelFields.Controls.Add(label3);
			panelFields.Controls.Add(leakageTime);
			panelFields.Controls.Add(label2);
			panelFields.Controls.Add(notifyLeakage);
			panelFields.Controls.Add(label1);
			panelFields.Dock = DockStyle.Fill;
			panelFields.Location = new Point(0, 0);
			panelFields.Name = "panelFields";
			panelFields.Size = new Size(431, 329);
			panelFields.TabIndex = 0;
			// 
			// notifyLeakage
			// 
			notifyLeakage.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			notifyLeakage.DropDownStyle = ComboBoxStyle.DropDownList;
			notifyLeakage.FormattingEnabled = true;
			notifyLeakage.Items.AddRange(new object[] {
			"Выкл",
			"Вкл"});
			notifyLeakage.Location = new Point(261, 8);
			notifyLeakage.Name = "notifyLeakage";
			notifyLeakage.Size = new Size(157, 22);
			notifyLeakage.TabIndex = 1;
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new Point(14, 10);
			label1.Name = "label1";
			label1.Size = new Size(161, 14);
			label1.TabIndex = 0;
			label1.Text = "Уведомление о протечке:";
			// 
			// leakageTime
			// 
			leakageTime.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			leakageTime.Location = new Point(261, 38);
			leakageTime.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
			leakageTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			leakageTime.Name = "leakageTime";
			leakageTime.Size = new Size(157, 22);
			leakageTime.TabIndex = 3;
			leakageTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Location = new Point(14, 40);
			label2.Name = "label2";
			label2.Size = new Size(189, 14);
			label2.TabIndex = 2;
			label2.Text = "Длительность протечки, мин:";
			// 
			// velocityMin
			// 
			velocityMin.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			velocityMin.Location = new Point(261, 68);
			velocityMin.Maximum = new decimal(new int[] { 25, 0, 0, 0 });
			velocityMin.Minimum = new decimal(new int[] { 15, 0, 0, 0 });
			velocityMin.Name = "velocityMin";
			velocityMin.Size = new Size(157, 22);
			velocityMin.TabIndex = 5;
			velocityMin.Value = new decimal(new int[] { 15, 0, 0, 0 });
			// 
			// label3
			// 
			label3.AutoSize = true;
			label3.Location = new Point(14, 70);
			label3.Name = "label3";
			label3.Size = new Size(196, 14);
			label3.TabIndex = 4;
			label3.Text = "Порог расхода протечки, л/ч:";
			// 
			// notifyPipeBreak
			// 
			notifyPipeBreak.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			notifyPipeBreak.DropDownStyle = ComboBoxStyle.DropDownList;
			notifyPipeBreak.FormattingEnabled = true;
			notifyPipeBreak.Items.AddRange(new object[] {
			"Выкл",
			"Вкл"});
			notifyPipeBreak.Location = new Point(261, 98);
			notifyPipeBreak.Name = "notifyPipeBreak";
			notifyPipeBreak.Size = new Size(157, 22);
			notifyPipeBreak.TabIndex = 7;
			// 
			// label4
			// 
			label4.AutoSize = true;
			label4.Location = new Point(14, 100);
			label4.Name = "label4";
			label4.Size = new Size(154, 14);
			label4.TabIndex = 6;
			label4.Text = "Уведомление о прорыве:";
			// 
			// pipeBreakTime
			// 
			pipeBreakTime.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			pipeBreakTime.Location = new Point(261, 128);
			pipeBreakTime.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
			pipeBreakTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			pipeBreakTime.Name = "pipeBreakTime";
			pipeBreakTime.Size = new Size(157, 22);
			pipeBreakTime.TabIndex = 9;
			pipeBreakTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// label5
			// 
			label5.AutoSize = true;
			label5.Location = new Point(14, 130);
			label5.Name = "label5";
			label5.Size = new Size(182, 14);
			label5.TabIndex = 8;
			label5.Text = "Длительность прорыва, мин:";
			// 
			// velocityMax
			// 
			velocityMax.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			velocityMax.Location = new Point(261, 158);
			velocityMax.Maximum = new decimal(new int[] { 3000, 0, 0, 0 });
			velocityMax.Minimum = new decimal(new int[] { 1500, 0, 0, 0 });
			velocityMax.Name = "velocityMax";
			velocityMax.Size = new Size(157, 22);
			velocityMax.TabIndex = 11;
			velocityMax.Value = new decimal(new int[] { 1500, 0, 0, 0 });
			// 
			// label6
			// 
			label6.AutoSize = true;
			label6.Location = new Point(14, 160);
			label6.Name = "label6";
			label6.Size = new Size(189, 14);
			label6.TabIndex = 10;
			label6.Text = "Порог расхода прорыва, л/ч:";
			// 
			// isOpenCase
			// 
			isOpenCase.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			isOpenCase.DropDownStyle = ComboBoxStyle.DropDownList;
			isOpenCase.FormattingEnabled = true;
			isOpenCase.Items.AddRange(new object[] {
			"Выкл",
			"Вкл"});
			isOpenCase.Location = new Point(261, 188);
			isOpenCase.Name = "isOpenCase";
			isOpenCase.Size = new Size(157, 22);
			isOpenCase.TabIndex = 13;
			// 
			// label7
			// 
			label7.AutoSize = true;
			label7.Location = new Point(14, 190);
			label7.Name = "label7";
			label7.Size = new Size(182, 14);
			label7.TabIndex = 12;
			label7.Text = "Контроль вскрытия корпуса:";
			// 
			// isMagnet
			// 
			isMagnet.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			isMagnet.DropDownStyle = ComboBoxStyle.DropDownList;
			isMagnet.FormattingEnabled = true;
			isMagnet.Items.AddRange(new object[] {
			"Выкл",
			"Вкл"});
			isMagnet.Location = new Point(261, 218);
			isMagnet.Name = "isMagnet";
			isMagnet.Size = new Size(157, 22);
			isMagnet.TabIndex = 15;
			// 
			// label8
			// 
			label8.AutoSize = true;
			label8.Location = new Point(14, 220);
			label8.Name = "label8";
			label8.Size = new Size(119, 14);
			label8.TabIndex = 14;
			label8.Text = "Контроль магнита:";
			// 
			// isReverse
			// 
			isReverse.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			isReverse.DropDownStyle = ComboBoxStyle.DropDownList;
			isReverse.FormattingEnabled = true;
			isReverse.Items.AddRange(new object[] {
			"Выкл",
			"Вкл"});
			isReverse.Location = new Point(261, 248);
			isReverse.Name = "isReverse";
			isReverse.Size = new Size(157, 22);
			isReverse.TabIndex = 17;
			// 
			// label9
			// 
			label9.AutoSize = true;
			label9.Location = new Point(14, 250);
			label9.Name = "label9";
			label9.Size = new Size(182, 14);
			label9.TabIndex = 16;
			label9.Text = "Контроль обратного потока:";
			// 
			// isLeakage
			// 
			isLeakage.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			isLeakage.DropDownStyle = ComboBoxStyle.DropDownList;
			isLeakage.FormattingEnabled = true;
			isLeakage.Items.AddRange(new object[] {
			"Выкл",
			"Вкл"});
			isLeakage.Location = new Point(261, 278);
			isLeakage.Name = "isLeakage";
			isLeakage.Size = new Size(157, 22);
			isLeakage.TabIndex = 19;
			// 
			// label10
			// 
			label10.AutoSize = true;
			label10.Location = new Point(14, 280);
			label10.Name = "label10";
			label10.Size = new Size(126, 14);
			label10.TabIndex = 18;
			label10.Text = "Контроль протечки:";
			// 
			// isPipeBreak
			// 
			isPipeBreak.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			isPipeBreak.DropDownStyle = ComboBoxStyle.DropDownList;
			isPipeBreak.FormattingEnabled = true;
			isPipeBreak.Items.AddRange(new object[] {
			"Выкл",
			"Вкл"});
			isPipeBreak.Location = new Point(261, 308);
			isPipeBreak.Name = "isPipeBreak";
			isPipeBreak.Size = new Size(157, 22);
			isPipeBreak.TabIndex = 21;
			// 
			// label11
			// 
			label11.AutoSize = true;
			label11.Location = new Point(14, 310);
			label11.Name = "label11";
			label11.Size = new Size(119, 14);
			label11.TabIndex = 20;
			label11.Text = "Контроль прорыва:";
			// 
			// panelBottom
			// 
			panelBottom.Controls.Add(panelButton);
			panelBottom.Dock = DockStyle.Bottom;
			panelBottom.Location = new Point(6, 337);
			panelBottom.Name = "panelBottom";
			panelBottom.Padding = new Padding(10, 0, 10, 0);
			panelBottom.Size = new Size(433, 46);
			panelBottom.TabIndex = 1;
			// 
			// panelButton
			// 
			panelButton.Controls.Add(buttonApply);
			panelButton.Dock = DockStyle.Right;
			panelButton.Location = new Point(333, 0);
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
			// FormWaterCounterParameters
			// 
			AutoScaleDimensions = new SizeF(7F, 14F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(445, 383);
			Controls.Add(panelFrame);
			Controls.Add(panelBottom);
			Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FormWaterCounterParameters";
			Padding = new Padding(6, 6, 6, 0);
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Параметры счётчика воды";
			FormClosing += FormWaterCounterParameters_FormClosing;
			panelFrame.ResumeLayout(false);
			panelFields.ResumeLayout(false);
			panelFields.PerformLayout();
			((System.ComponentModel.ISupportInitialize)leakageTime).EndInit();
			((System.ComponentModel.ISupportInitialize)velocityMin).EndInit();
			((System.ComponentModel.ISupportInitialize)pipeBreakTime).EndInit();
			((System.ComponentModel.ISupportInitialize)velocityMax).EndInit();
			panelBottom.ResumeLayout(false);
			panelButton.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion

		private Panel panelFrame;
		private Panel panelFields;
		public ComboBox notifyLeakage;
		private Label label1;
		public NumericUpDown leakageTime;
		private Label label2;
		public NumericUpDown velocityMin;
		private Label label3;
		public ComboBox notifyPipeBreak;
		private Label label4;
		public NumericUpDown pipeBreakTime;
		private Label label5;
		public NumericUpDown velocityMax;
		private Label label6;
		public ComboBox isOpenCase;
		private Label label7;
		public ComboBox isMagnet;
		private Label label8;
		public ComboBox isReverse;
		private Label label9;
		public ComboBox isLeakage;
		private Label label10;
		public ComboBox isPipeBreak;
		private Label label11;
		private Panel panelBottom;
		private Panel panelButton;
		private Button buttonApply;
	}
}
