#nullable disable warnings
using System.Configuration;

namespace ConfigurationTool {
	/// <summary>
	/// «О программе»: the program's name, version and date from its settings, the same ones
	/// Form1 reads and the update check compares.
	/// </summary>
	public partial class FormAbout : Form {
		public FormAbout() {
			InitializeComponent();

			labelProduct.Text = ConfigurationManager.AppSettings["softwareName"];
			labelVersion.Text = "Версия " + ConfigurationManager.AppSettings["softwareVersion"];
			labelDate.Text = ConfigurationManager.AppSettings["softwareDate"];
		}

		public void SetPosition(Point location, Size size) {
			try {
				Width = 361;
				Height = 191;
				Left = location.X + (size.Width - Width) / 2;
				Top = location.Y + (size.Height - Height) / 2;
				if(Visible) {
					Focus();
					buttonOk.Focus();
				}
			} catch(Exception) {
				/* Ignored */
			}
		}

		private void FormAbout_FormClosing(object sender, FormClosingEventArgs e) {
			if(e.CloseReason == CloseReason.UserClosing) {
				Hide();
				e.Cancel = true;
			}
		}

		private void buttonOk_Click(object sender, EventArgs e) {
			// Close goes through FormAbout_FormClosing, which only hides the form.
			Close();
		}
	}
}
