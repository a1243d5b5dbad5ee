#nullable disable warnings
namespace ConfigurationTool {
	/// <summary>
	/// GNSS map window. Form1 fills gMapControl1 (position and the marker overlay of User.GNSS).
	/// </summary>
	public partial class Map : Form {
		public Map() {
			InitializeComponent();
		}

		/// <summary>
		/// Centres the window on the given rectangle. The size is left as it is, so a window the
		/// user has resized keeps its size when it is shown again.
		/// </summary>
		public void SetPosition(Point location, Size size) {
			try {
				Left = location.X + (size.Width - Width) / 2;
				Top = location.Y + (size.Height - Height) / 2;
				if(Visible) {
					Focus();
				}
			} catch(Exception) {
				/* Ignored */
			}
		}

		private void Map_FormClosing(object sender, FormClosingEventArgs e) {
			if(e.CloseReason == CloseReason.UserClosing) {
				Hide();
				e.Cancel = true;
			}
		}
	}
}
