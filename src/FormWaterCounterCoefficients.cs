#nullable disable warnings
namespace ConfigurationTool {
	public partial class FormWaterCounterCoefficients : Form {
		public delegate void MethodContainer(object sender, EventArgs e);
		public event MethodContainer onApplyCoefficients = null;

		public FormWaterCounterCoefficients() {
			InitializeComponent();
		}

		/// <summary>
		/// A user close only hides the form and cancels the close, so the same instance can be
		/// shown again.
		/// </summary>
		private void FormWaterCounterCoefficients_FormClosing(object sender, FormClosingEventArgs e) {
			if(e.CloseReason == CloseReason.UserClosing) {
				Hide();
				e.Cancel = true;
			}
		}

		private void buttonApply_Click(object sender, EventArgs e) {
			// Close goes through FormWaterCounterCoefficients_FormClosing, which only hides the form, so
			// the handler can still read the fields.
			Close();
			onApplyCoefficients?.Invoke(sender, e);
		}
	}
}
