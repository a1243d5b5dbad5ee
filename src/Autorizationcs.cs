#nullable disable warnings
namespace ConfigurationTool {
	/// <summary>
	/// Device authorization window. It takes the login and password that the 0xF0/0xF1 frames carry
	/// and shows whether the device granted access. It is also the owner of the program's message
	/// boxes.
	/// </summary>
	public partial class Autorizationcs : Form {
		public delegate void MethodContainer(object sender, EventArgs e);
		public event MethodContainer onAutorization = null;

		/// <summary>
		/// True after the device refused access (reply 0xBE), false again once it answers anything
		/// else. Form1 reads it right after AccessConfirm/AccessDenied on the receiving thread.
		/// </summary>
		public bool isDenied = false;

		public Autorizationcs() {
			InitializeComponent();
		}

		public void SetPosition(Point location, Size size) {
			try {
				Width = 341;
				Height = 211;
				Left = location.X + (size.Width - Width) / 2;
				Top = location.Y + (size.Height - Height) / 2;
				if(Visible) {
					Focus();
				}
			} catch(Exception) {
				/* Ignored */
			}
		}

		/// <summary>
		/// The device answered a request. Called for every reply, also from the serial thread.
		/// </summary>
		public void AccessConfirm() {
			isDenied = false;
			ShowStatus("Доступ разрешён", Color.Green);
		}

		/// <summary>
		/// The device refused access (reply 0xBE). Called from the serial thread.
		/// </summary>
		public void AccessDenied() {
			isDenied = true;
			ShowStatus("Доступ запрещён", Color.Red);
		}

		/// <summary>
		/// The label is changed on the window's thread, and only when the answer changed.
		/// </summary>
		private void ShowStatus(string text, Color color) {
			if(!IsHandleCreated || labelStatus.Text == text) {
				return;
			}
			BeginInvoke(new MethodInvoker(delegate {
				labelStatus.Text = text;
				labelStatus.ForeColor = color;
			}));
		}

		private void Autorizationcs_FormClosing(object sender, FormClosingEventArgs e) {
			if(e.CloseReason == CloseReason.UserClosing) {
				Hide();
				e.Cancel = true;
			}
		}

		/// <summary>
		/// The window stays open to show the answer; the label waits for the next reply.
		/// </summary>
		private void buttonLogin_Click(object sender, EventArgs e) {
			labelStatus.Text = "Ожидание ответа устройства…";
			labelStatus.ForeColor = Color.Gray;
			onAutorization?.Invoke(sender, e);
		}
	}
}
