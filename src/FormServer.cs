/*
 * A fixed-size dialog centred on the rectangle it is given. A user close only hides it, so the
 * same instance and its fields can be shown again. Apply hides it and then raises onApplyServer.
 */
#nullable disable warnings
namespace ConfigurationTool {
	public partial class FormServer : Form {
		public delegate void MethodContainer(object sender, EventArgs e);
		public event MethodContainer onApplyServer = null;

		public FormServer() {
			InitializeComponent();
		}

		public void SetPosition(Point location, Size size) {
			try {
				Width = 401;
				Height = 161;
				// Centring example: for location (100, 100) and size 801×561, Left = 100 + (801 −
				// 401) / 2 = 300 and Top = 100 + (561 − 161) / 2 = 300.
				Left = location.X + (size.Width - Width) / 2;
				Top = location.Y + (size.Height - Height) / 2;
				if(Visible) {
					Focus();
					buttonApply.Focus();
				}
			} catch(Exception) {
				/* Ignored */
			}
		}

		private void FormServer_FormClosing(object sender, FormClosingEventArgs e) {
			if(e.CloseReason == CloseReason.UserClosing) {
				Hide();
				e.Cancel = true;
			}
		}

		private void buttonApply_Click(object sender, EventArgs e) {
			// Close goes through FormServer_FormClosing, which only hides the form, so the handler
			// can still read the fields.
			Close();
			onApplyServer?.Invoke(sender, e);
		}
	}
}
