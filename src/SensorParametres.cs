#nullable disable warnings
namespace ConfigurationTool {
	public partial class SensorParametres : Form {
		public delegate void MethodContainer(object sender, EventArgs e);
		public event MethodContainer onApplySensorParametres = null;

		public SensorParametres() {
			InitializeComponent();
			// All twelve lists start disabled (see the designer). Form1 enables them when the
			// device reports its sensor parameters, and keeps each limit list disabled while
			// its limit is not controlled.

			// Form1 converts with index = 80 - °C and index = 100 - %RH, so item i of the
			// temperature lists reads 80 - i (80 °C down to -40 °C, 121 items) and item i of the
			// humidity lists reads 100 - i (100 %RH down to 0 %RH, 101 items).
			for(int i = 0; i <= 120; i++) {
				cbMaxTemperature.Items.Add($"{80 - i} °C");
				cbMinTemperature.Items.Add($"{80 - i} °C");
			}
			for(int i = 0; i <= 100; i++) {
				cbMaxHumidity.Items.Add($"{100 - i} %RH");
				cbMinHumidity.Items.Add($"{100 - i} %RH");
			}
		}

		public void SetPosition(Point location, Size size) {
			try {
				Width = 461;
				Height = 461;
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

		/// <summary>
		/// A user close only hides the form, so the lists keep their selections for the next
		/// time the form is shown.
		/// </summary>
		private void SensorParametres_FormClosing(object sender, FormClosingEventArgs e) {
			if(e.CloseReason == CloseReason.UserClosing) {
				Hide();
				e.Cancel = true;
			}
		}

		private void buttonApply_Click(object sender, EventArgs e) {
			// Close goes through SensorParametres_FormClosing, which only hides the form, so the
			// handler can still read the lists.
			Close();
			onApplySensorParametres?.Invoke(sender, e);
		}
	}
}
