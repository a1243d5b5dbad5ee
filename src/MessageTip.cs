#nullable disable warnings
namespace ConfigurationTool {
	/// <summary>
	/// Update notification shown in the bottom-right corner of the main window. Form1 fills
	/// lHeader, lText, lElapsed and link; a click on link raises onLinkClicked.
	/// </summary>
	public partial class MessageTip : Form {
		public delegate void MethodContainer(object sender, EventArgs e);
		public event MethodContainer onLinkClicked = null;

		/// <summary>
		/// Set once the user closes the tip with its «×» button; Form1 then does not show it again.
		/// A Close() from code only hides it and leaves the flag alone.
		/// </summary>
		public bool manualClosed = false;

		public MessageTip() {
			InitializeComponent();
		}

		/// <summary>
		/// The tip appears without taking the focus from the main window.
		/// </summary>
		protected override bool ShowWithoutActivation {
			get { return true; }
		}

		/// <summary>
		/// Puts the tip in the bottom-right corner of the given rectangle, 16 pixels from its edges.
		/// </summary>
		public void SetPosition(Point location, Size size) {
			try {
				Width = 360;
				Height = 110;
				Left = location.X + size.Width - Width - 16;
				Top = location.Y + size.Height - Height - 16;
			} catch(Exception) {
				/* Ignored */
			}
		}

		private void MessageTip_FormClosing(object sender, FormClosingEventArgs e) {
			if(e.CloseReason == CloseReason.UserClosing) {
				Hide();
				e.Cancel = true;
			}
		}

		private void buttonClose_Click(object sender, EventArgs e) {
			manualClosed = true;
			Hide();
		}

		private void link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			Hide();
			onLinkClicked?.Invoke(sender, e);
		}
	}
}
