#nullable disable warnings
namespace ConfigurationTool {
	/// <summary>
	/// Wi-Fi access-point dialog. It lists the access points the device reported (reply 0x05), holds
	/// the settings to write (SSID, password, MAC) and raises one event per device command; Form1
	/// turns them into 0xA7 (reload list), 0xA8 (write access point), 0xA9 (disconnect) and 0xAA
	/// (toggle scanning).
	/// </summary>
	public partial class Wifi : Form {
		public delegate void MethodContainer(object sender, EventArgs e);
		public event MethodContainer onReloadAccessPointList = null;
		public event MethodContainer onConnectToAccessPoint = null;
		public event MethodContainer onDisconnectFromAccessPoint = null;
		public event MethodContainer onConfigurateAP = null;
		public event MethodContainer onManualControl = null;

		/// <summary>
		/// Slot sizes of the 0xA8 payload. They repeat the layout in which reply 0x04 reports the
		/// saved settings (ssid char[32], password char[32], mac char[18]).
		/// </summary>
		public const int SsidSlot = 32;
		public const int PasswordSlot = 32;
		public const int MacSlot = 18;

		/// <summary>
		/// The access point to write. User.WiFi_AP.AccessPoint has no password, so the dialog keeps
		/// its own small type. The fields are never null.
		/// </summary>
		public class SelectedAccessPoint {
			public string ssid = string.Empty;
			public string password = string.Empty;
			public string mac = string.Empty;
		}

		public SelectedAccessPoint selectedAccessPoint = new SelectedAccessPoint();

		/// <summary>
		/// Payload of command 0xA8, built from selectedAccessPoint: ssid, password and mac, each
		/// padded with '\0' to its fixed slot (32 + 32 + 18 = 82 characters). Form1.Transmit.cs copies the
		/// string as raw ASCII with no slot of its own, so the layout has to be in the string. Every
		/// character outside ASCII becomes '?', so the length always equals the ASCII byte count.
		/// </summary>
		public string access_point {
			get {
				return Slot(selectedAccessPoint.ssid, SsidSlot) +
					Slot(selectedAccessPoint.password, PasswordSlot) +
					Slot(selectedAccessPoint.mac, MacSlot);
			}
		}

		/// <summary>
		/// The last state passed to SetButtonsState; the text boxes use it to recheck the buttons.
		/// </summary>
		private User.WiFi_AP wifiState = null;
		private bool fillingList = false;

		public Wifi() {
			InitializeComponent();
			SetButtonsState(null);
		}

		public void SetPosition(Point location, Size size) {
			try {
				Width = 640;
				Height = 480;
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
		/// Accepts 12 hex digits, bare or separated by ':', '-', '.' or spaces, and returns them as
		/// "aa:bb:cc:dd:ee:ff" (17 characters, the form the device reports; the program shows it in
		/// upper case). Anything else, including an empty string, gives an empty string, which
		/// leaves the MAC slot empty.
		/// </summary>
		public string GetValidMacAddress(string mac) {
			if(string.IsNullOrWhiteSpace(mac)) {
				return string.Empty;
			}
			string hex = System.Text.RegularExpressions.Regex.Replace(mac.Trim(), @"[:\-\.\s]", string.Empty);
			if(!System.Text.RegularExpressions.Regex.IsMatch(hex, "^[0-9A-Fa-f]{12}$")) {
				return string.Empty;
			}
			hex = hex.ToLowerInvariant();
			string[] pairs = new string[6];
			for(int i = 0; i < 6; i++) {
				pairs[i] = hex.Substring(i * 2, 2);
			}
			return string.Join(":", pairs);
		}

		/// <summary>
		/// Shows the device state, refills the list from wifi.accessPoints and sets the buttons:
		/// <list type="bullet">
		/// <item>no state yet (state 0 or unknown code): everything but the text boxes is off;</item>
		/// <item>connecting (3) or disconnecting (5): only «Отключить» stays on;</item>
		/// <item>«Обновить список» and «Ручное управление»: state known and not busy;</item>
		/// <item>«Подключить»: state known, not busy, SSID not empty, MAC empty or valid;</item>
		/// <item>«Отключить»: connecting (3) or connected (4);</item>
		/// <item>«Настроить»: state known, not busy, the list has an access point and one is
		/// selected;</item>
		/// <item>«Ручное управление» is ticked while wifi.manual is not 0.</item>
		/// </list>
		/// </summary>
		public void SetButtonsState(User.WiFi_AP wifi) {
			if(InvokeRequired) {
				try {
					BeginInvoke(new MethodInvoker(() => SetButtonsState(wifi)));
				} catch(Exception) {
					/* Ignored */
				}
				return;
			}
			wifiState = wifi;
			FillList(wifi);
			ShowStatus(wifi);
			UpdateButtons();
		}

		private static string Slot(string value, int size) {
			char[] slot = new char[size];
			value = value ?? string.Empty;
			for(int i = 0; i < size; i++) {
				if(i < value.Length) {
					slot[i] = value[i] < 0x80 ? value[i] : '?';
				} else {
					slot[i] = '\0';
				}
			}
			return new string(slot);
		}

		private void FillList(User.WiFi_AP wifi) {
			string selectedMac = null;
			string selectedSsid = null;
			if(listAccessPoints.SelectedItems.Count > 0 && listAccessPoints.SelectedItems[0].Tag is User.WiFi_AP.AccessPoint old) {
				selectedMac = old.mac;
				selectedSsid = old.ssid;
			}

			fillingList = true;
			try {
				listAccessPoints.BeginUpdate();
				listAccessPoints.Items.Clear();
				if(wifi != null && wifi.accessPoints != null) {
					// Strongest signal first, as Form1 logs them.
					foreach(var ap in wifi.accessPoints.Where(u => u != null).OrderByDescending(u => u.rssi)) {
						ListViewItem item = new ListViewItem(ap.ssid ?? string.Empty);
						item.SubItems.Add((ap.mac ?? string.Empty).ToUpper());
						item.SubItems.Add(ap.Quality);
						item.SubItems.Add(ap.channel.ToString());
						item.SubItems.Add(ap.EncryptionMethod);
						item.SubItems.Add(ap.ConnectionStatus);
						item.Tag = ap;
						listAccessPoints.Items.Add(item);
						if(selectedMac != null && ap.mac == selectedMac && ap.ssid == selectedSsid) {
							item.Selected = true;
						}
					}
				}
			} finally {
				listAccessPoints.EndUpdate();
				fillingList = false;
			}
		}

		private void ShowStatus(User.WiFi_AP wifi) {
			if(wifi == null) {
				labelStatus.Text = "Нет данных от устройства";
				labelStatus.ForeColor = Color.Gray;
				return;
			}
			// Status has to be read before clStatus: its getter sets the colour.
			string status = wifi.Status;
			if(status == string.Empty) {
				labelStatus.Text = "Нет данных от устройства";
				labelStatus.ForeColor = Color.Gray;
				return;
			}
			if(wifi.state == 4 && !string.IsNullOrEmpty(wifi.ssidCurrent)) {
				status += ": " + wifi.ssidCurrent;
			}
			labelStatus.Text = status;
			labelStatus.ForeColor = wifi.clStatus;
		}

		private void UpdateButtons() {
			byte state = wifiState == null ? (byte)0 : wifiState.state;
			bool known = state >= 1 && state <= 7;
			bool busy = state == 3 || state == 5;
			bool ready = known && !busy;
			bool macValid = MAC.Text.Trim() == string.Empty || GetValidMacAddress(MAC.Text) != string.Empty;

			buttonReload.Enabled = ready;
			buttonConnect.Enabled = ready &&
				SSID.Text != string.Empty &&
				macValid;
			buttonDisconnect.Enabled = state == 3 || state == 4;
			buttonConfigure.Enabled = ready &&
				listAccessPoints.Items.Count > 0 &&
				listAccessPoints.SelectedItems.Count > 0;
			checkBoxManual.Enabled = ready;
			checkBoxManual.Checked = wifiState != null && wifiState.manual != 0;
		}

		private void Wifi_FormClosing(object sender, FormClosingEventArgs e) {
			if(e.CloseReason == CloseReason.UserClosing) {
				Hide();
				e.Cancel = true;
			}
		}

		private void listAccessPoints_SelectedIndexChanged(object sender, EventArgs e) {
			if(fillingList) {
				return;
			}
			if(listAccessPoints.SelectedItems.Count > 0 && listAccessPoints.SelectedItems[0].Tag is User.WiFi_AP.AccessPoint ap) {
				// The list has no password; Form1 fills it in on «Настроить» when the SSID is the
				// saved one.
				selectedAccessPoint.ssid = ap.ssid ?? string.Empty;
				selectedAccessPoint.mac = ap.mac ?? string.Empty;
				selectedAccessPoint.password = string.Empty;
			}
			UpdateButtons();
		}

		private void listAccessPoints_DoubleClick(object sender, EventArgs e) {
			if(buttonConfigure.Enabled) {
				buttonConfigure_Click(sender, e);
			}
		}

		private void buttonReload_Click(object sender, EventArgs e) {
			onReloadAccessPointList?.Invoke(sender, e);
		}

		private void buttonConnect_Click(object sender, EventArgs e) {
			onConnectToAccessPoint?.Invoke(sender, e);
		}

		private void buttonDisconnect_Click(object sender, EventArgs e) {
			onDisconnectFromAccessPoint?.Invoke(sender, e);
		}

		private void buttonConfigure_Click(object sender, EventArgs e) {
			onConfigurateAP?.Invoke(sender, e);
		}

		/// <summary>
		/// The tick follows the device (wifi.manual), so a click only sends the toggle and the box
		/// changes when the device reports the new state.
		/// </summary>
		private void checkBoxManual_Click(object sender, EventArgs e) {
			onManualControl?.Invoke(sender, e);
		}

		private void SSID_TextChanged(object sender, EventArgs e) {
			UpdateButtons();
		}

		private void Password_TextChanged(object sender, EventArgs e) {
			UpdateButtons();
		}

		private void MAC_TextChanged(object sender, EventArgs e) {
			UpdateButtons();
		}
	}
}
