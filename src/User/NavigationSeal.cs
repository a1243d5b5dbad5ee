/*
 * Decodes one seal's packed telemetry record into Russian display text and colours. Each text
 * property extracts a bit field from status or errors on every read, and most of them also store a
 * matching colour in a cl* field as a side effect. Those colours change only when their getter
 * runs, so a caller must read a text property before its cl* colour; otherwise the colour is the
 * default red or a value left over from an earlier read.
 */
using System;
using System.Text.Json.Serialization;
using System.Drawing;

namespace ConfigurationTool.User;

public class NavigationSeal
{
   
	/// <summary>
	/// Zero means there is no base board serial, and mainBoard then shows a placeholder instead of
	/// the number.
	/// </summary>
	public ulong baseSerialNumber;
	/// <summary>
	/// Bit map used by the getters below: bit 4 mode, 5 radio enabled, 6 connection, 7-10 motor
	/// state, 11 rope, 12 cover, 13-15 shock axes, 16 NFC active, 17 low battery, 18-21 wake-up
	/// reason.
	/// </summary>
	public UInt32 status;
	public UInt16 revision;
	public SByte rssi;
	public SByte temperature;
	public UInt16 period;
	public UInt16 ropeValue;
	public UInt16 ropeLimit;
	public Int32 unixtime;
	/// <summary>
	/// Fault and alarm bits: 0x01 radio, 0x02 motor, 0x04 accelerometer, 0x08 NFC, and 0x10, 0x20
	/// and 0x40 for the rope, case and lock alarms. A fault bit overrides the status-based text of
	/// its property.
	/// </summary>
	public byte errors;
	public byte fullScale;
	public byte ropeScale;


	public string mainBoard {
		get {
			if (baseSerialNumber > 0)
				return String.Format("{0}", baseSerialNumber);
			else
				return "Нет";
		}
	}

	public string scale {
		get {
			var text = String.Empty;
			switch (fullScale) {
				case 0:text = "2g"; break;
				case 1:text = "4g"; break;
				case 2:text = "8g"; break;
				case 3:text = "16g"; break;
			}
			return text;
		}
	}

	public string ropeSensitivity {
		get {
			var text = String.Empty;
			switch (ropeScale) {
				case 0:text = "Низкая"; break;
				case 1:text = "Средняя"; break;
				case 2:text = "Высокая"; break;
			}
			return text;
		}
	}

	public string mode {
		get {
			var value = ((int)status >> 4) & 1;
			clMode = value == 1 ? Color.Green : Color.Red;
			return value == 1 ? "Активирована" : "Деактивирована";
		}
		set { }
	}

	public string mode_short {
		get {
			var value = ((int)status >> 4) & 1;
			return value == 1 ? "Акт." : "Деакт.";
		}
		set { }
	}

	public string radio {
		get {
			string value = string.Empty;

			// The radio fault bit wins, and the enable bit 5 is consulted only when that fault bit
			// is clear.
			if ((errors & 0x01) == 1) {
				clRadio = Color.Red;
				value = "Неисправен";
			}
			else {
				var enabled = ((int)status >> 5) & 1;
				clRadio = enabled == 1 ? Color.Green : Color.Red;
				value = enabled == 1 ? "Включен" : "Отключен";
			}
			return value;
		}
		set { }
	}

	public string connection {
		get {
			var value = ((int)status >> 6) & 1;
			clConnection = value == 1 ? Color.Green : Color.Red;
			return value == 1 ? "Установлено" : "Нет";
		}
		set { }
	}

	public string signal {
		get {
			// Exactly -100 dBm already counts as weak and turns red.
			clSignal = rssi > -100 ? Color.Green : Color.Red;
			return String.Format("{0} dBm", rssi);
		}
	}

	public string motor {
		get {
			string text = string.Empty;
			// Later checks overwrite earlier ones, so when several bits are set the highest one
			// decides, and the fault bit 0x02 overrides all of them. If no bit is set, the text is
			// empty and clMotor keeps its previous colour. Example: status bits 7 and 9 give
			// nibble 0b0101, which is reported as opening, in blue.
			var value = ((int)status >> 7) & 15;
			if ((value & 1) == 1) {
				text = "Открыт";
				clMotor = Color.Red;
			}
			if ((value & 2) == 2) {
				text = "Закрыт";
				clMotor = Color.Green;
			}
			if ((value & 4) == 4) {
				text = "Открывается";
				clMotor = Color.Blue;
			}
			if ((value & 8) == 8) {
				text = "Закрывается";
				clMotor = Color.Blue;
			}
			if ((errors & 0x02) == 2) {
				text = "Неисправен";
				clMotor = Color.Red;
			}
			return text;
		}
		set { }
	}

	public string rope_short {
		get {
			var value = ((int)status >> 11) & 1;
			return value == 1 ? "ON" : "OFF";
		}
		set { }
	}

	public string rope {
		get {
			var value = ((int)status >> 11) & 1;
			clRope = value == 1 ? Color.Green : Color.Red;

			return (value == 1 ? "Установлен" : "Снят") + " / " + ropeSensitivity;
		}
		set { }
	}

	public string cover {
		get {
			var value = ((int)status >> 12) & 1;
			clCover = value == 1 ? Color.Red : Color.Green;
			return value == 1 ? "Открыт" : "Закрыт";
		}
		set { }
	}

	public string acc_short {
		get {
			string text = string.Empty;
			if ((errors & 0x04) == 4) {
				text = "Error";
			}
			else {
				// Each set axis bit appends a space and its letter, so the result starts with a
				// space. For example, bits 13 and 15 give " X Z", which itemsStatus places
				// directly after the scale label.
				var value = ((int)status >> 13) & 7;
				if (value > 0) {
					if ((value & 1) == 1)
						text += " X";
					if ((value & 2) == 2)
						text += " Y";
					if ((value & 4) == 4)
						text += " Z";
				}
			}
			return text;
		}
		set { }
	}

	public string acc {
		get {
			string text = string.Empty;
			if ((errors & 0x04) == 4) {
				text = "Неисправен";
				clAcc = Color.Red;
			}
			else {
				var value = ((int)status >> 13) & 7;
				if (value > 0) {
					text = "Сработал датчик удара по оси";
					if ((value & 1) == 1)
						text += " X";
					if ((value & 2) == 2)
						text += " Y";
					if ((value & 4) == 4)
						text += " Z";
					clAcc = Color.Red;
				}
				else {
					text = "OK";
					clAcc = Color.Green;
				}
			}
			return text + " / " + scale;
		}
		set { }
	}

	public string nfc {
		get {
			string text = string.Empty;
			if ((errors & 0x08) == 8) {
				text = "Неисправен";
				clNfc = Color.Red;
			}
			else {
				var value = ((int)status >> 16) & 1;
				clNfc = value == 1 ? Color.Blue : Color.Green;
				text = value == 1 ? "Активен" : "OK";
			}
			return text;
		}
		set { }
	}

	public string lowBattery {
		get {
			var value = ((int)status >> 17) & 1;
			clLowBattery = value == 1 ? Color.Red : Color.Green;
			return value == 1 ? "Низкий заряд" : "Норма";
		}
		set { }
	}


	public string wakeUpFlags {
		get {
			string text = string.Empty;
			// As in motor, later matches overwrite earlier ones, so only the highest set reason
			// among bits 18-21 is shown.
			var flags = ((int)status >> 18) & 15;
			if ((flags & 1) == 1)
				text = "Регистрация в сети";
			if ((flags & 2) == 2)
				text = "ВСС";
			if ((flags & 4) == 4)
				text = "Расписание";
			if ((flags & 8) == 8)
				text = "Событие";
			return text;
		}
		set { }
	}

	/// <summary>
	/// The alarm texts and their cl* colours are derived from errors on every read and never touch
	/// the colour fields below.
	/// </summary>
	public string alarmRope {
		get {
			if ((errors & 0x10) == 0x10) { return "Да"; }
			else { return "Нет"; }
		}
	}
	public string alarmCase {
		get {
			if ((errors & 0x20) == 0x20) { return "Да"; }
			else { return "Нет"; }
		}
	}
	public string alarmLock {
		get {
			if ((errors & 0x40) == 0x40) { return "Да"; }
			else { return "Нет"; }
		}
	}
	public Color clAlarmRope {
		get {
			if ((errors & 0x10) == 0x10) { return Color.Red; }
			else { return Color.Green; }
		}
	}
	public Color clAlarmCase {
		get {
			if ((errors & 0x20) == 0x20) { return Color.Red; }
			else { return Color.Green; }
		}
	}
	public Color clAlarmLock {
		get {
			if ((errors & 0x40) == 0x40) { return Color.Red; }
			else { return Color.Green; }
		}
	}

	/// <summary>
	/// Each colour stays at this default red until its matching text property is read for the first
	/// time.
	/// </summary>
	public Color clMode = Color.Red;
	public Color clRadio = Color.Red;
	public Color clConnection = Color.Red;
	public Color clSignal = Color.Red;
	public Color clMotor = Color.Red;
	public Color clRope = Color.Red;
	public Color clCover = Color.Red;
	public Color clAcc = Color.Red;
	public Color clLowBattery = Color.Red;
	public Color clNfc = Color.Red;

}
