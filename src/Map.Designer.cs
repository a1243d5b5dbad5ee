namespace ConfigurationTool {
	partial class Map {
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
			gMapControl1 = new GMap.NET.WindowsForms.GMapControl();
			SuspendLayout();
			// 
			// gMapControl1
			// 
			gMapControl1.BackColor = Color.White;
			gMapControl1.Dock = DockStyle.Fill;
			gMapControl1.Location = new Point(0, 0);
			gMapControl1.Name = "gMapControl1";
			gMapControl1.Size = new Size(784, 552);
			gMapControl1.TabIndex = 0;
			// 
			// Map
			// 
			AutoScaleDimensions = new SizeF(7F, 14F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(784, 552);
			Controls.Add(gMapControl1);
			Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
			MinimizeBox = false;
			Name = "Map";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Карта";
			FormClosing += Map_FormClosing;
			ResumeLayout(false);
		}

		#endregion

		public GMap.NET.WindowsForms.GMapControl gMapControl1;
	}
}
