#nullable disable warnings
namespace ConfigurationTool {
	public partial class FormWaterCounterConsumption : Form {
		public delegate void MethodContainer(object sender, EventArgs e);
		public event MethodContainer onApplyParametersConsumption = null;

		public FormWaterCounterConsumption() {
			InitializeComponent();
		}

		/// <summary>
		/// A user close only hides the form and cancels the close, so the same instance can be
		/// shown again.
		/// </summary>
		private void FormWaterCounterConsumption_FormClosing(object sender, FormClosingEventArgs e) {
			if(e.CloseReason == CloseReason.UserClosing) {
				Hide();
				e.Cancel = true;
			}
		}

		private void buttonApply_Click(object sender, EventArgs e) {
			// Close goes through FormWaterCounterConsumption_FormClosing, which only hides the form, so
			// the handler can still read the fields.
			Close();
			onApplyParametersConsumption?.Invoke(sender, e);
		}
	}
}
