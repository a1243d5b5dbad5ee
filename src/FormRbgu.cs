#nullable disable warnings
namespace ConfigurationTool {
	public partial class FormRbgu : Form {
		public delegate void MethodContainer(object sender, EventArgs e);
		public event MethodContainer onApplyRbguParameters = null;

		public FormRbgu() {
			InitializeComponent();
			// Form1 stores the year as two digits (0x0517 is year 23, month 5) and uses it as the
			// index, so item i is the year 2000 + i (2000..2100, 101 items).
			for(int i = 0; i <= 100; i++) {
				year.Items.Add($"{2000 + i}");
			}
		}

		/// <summary>
		/// A user close only hides the form and cancels the close, so the same instance can be
		/// shown again.
		/// </summary>
		private void FormRbgu_FormClosing(object sender, FormClosingEventArgs e) {
			if(e.CloseReason == CloseReason.UserClosing) {
				Hide();
				e.Cancel = true;
			}
		}

		private void buttonApply_Click(object sender, EventArgs e) {
			// Close goes through FormRbgu_FormClosing, which only hides the form, so the handler can still
			// read the fields.
			Close();
			onApplyRbguParameters?.Invoke(sender, e);
		}
	}
}
