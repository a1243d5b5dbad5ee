/*
 * Borderless progress window that the caller fills through its public labels and bar. It only
 * hides when the user closes it, and Cancel raises onCancel for the caller to stop the work.
 */
#nullable disable warnings
namespace ConfigurationTool {
	public partial class FormProgressBar : Form {
		public delegate void MethodContainer();

		public event MethodContainer onCancel = null;

		public FormProgressBar() {
			InitializeComponent();
		}

		public void SetPosition(Point location, Size size) {
			try {
				Width = 462;
				Height = 120;
				// Centres the fixed 462 by 120 size on the given rectangle.
				Left = location.X + (size.Width - Width) / 2;
				Top = location.Y + (size.Height - Height) / 2;
				if(Visible) {
					Focus();
				}
			} catch(Exception) {
				/* Ignored */
			}
		}

		private void FormProgressBar_FormClosing(object sender, FormClosingEventArgs e) {
			if(e.CloseReason == CloseReason.UserClosing) {
				Hide();
				e.Cancel = true;
			}
		}

		private void buttonCancel_Click(object sender, EventArgs e) {
			onCancel();
		}
	}
}
