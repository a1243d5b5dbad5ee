/*
 * Dialog for an APN, login and password that only hides when the user closes it, so the instance
 * can be reused. Apply raises onApplyApn so the caller can read the public text boxes.
 */
#nullable disable warnings
namespace ConfigurationTool {
	public partial class FormApn : Form {
		public delegate void MethodContainer(object sender, EventArgs e);
		public event MethodContainer onApplyApn = null;

		public FormApn() {
			InitializeComponent();
		}

		public void SetPosition(Point location, Size size) {
			try {
				Width = 401;
				Height = 191;
				// Centres the fixed size on the given rectangle, e.g. X 100 and width 801 give
				// Left 100 + (801 - 401) / 2 = 300.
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

		private void FormApn_FormClosing(object sender, FormClosingEventArgs e) {
			if(e.CloseReason == CloseReason.UserClosing) {
				Hide();
				e.Cancel = true;
			}
		}

		private void buttonApply_Click(object sender, EventArgs e) {
			Close();
			onApplyApn(sender, e);
		}

		private void setButtonEnable() {
			int len = Apn.Text.Length +
				Login.Text.Length +
				Password.Text.Length + 8;
			// E.g. lengths 20, 10 and 26 give 64, which keeps Apply enabled; one more character
			// disables it.
			buttonApply.Enabled = len <= 64;
		}

		private void Apn_TextChanged(object sender, EventArgs e) {
			setButtonEnable();
		}

		private void Login_TextChanged(object sender, EventArgs e) {
			setButtonEnable();
		}

		private void Password_TextChanged(object sender, EventArgs e) {
			setButtonEnable();
		}
	}
}
