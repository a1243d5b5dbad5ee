#nullable disable warnings
using System.Reflection;

namespace ConfigurationTool {
	/// <summary>
	/// «О программе»: the program's name and version, read from the assembly.
	/// </summary>
	public partial class FormAbout : Form {
		public FormAbout() {
			InitializeComponent();

			Assembly assembly = typeof(FormAbout).Assembly;
			AssemblyName name = assembly.GetName();
			string product = assembly.GetCustomAttribute<AssemblyProductAttribute>()?.Product;
			string copyright = assembly.GetCustomAttribute<AssemblyCopyrightAttribute>()?.Copyright;

			labelProduct.Text = string.IsNullOrWhiteSpace(product) ? name.Name : product;
			labelVersion.Text = "Версия " + (name.Version != null ? name.Version.ToString() : string.Empty);
			labelCopyright.Text = copyright ?? string.Empty;
			labelCopyright.Visible = !string.IsNullOrWhiteSpace(copyright);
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
