/*
 * Holds a water meter's readings and alarm settings and formats them for display. state is a bit
 * mask that drives both the status summary and whether consumption is shown as a volume or as
 * pulses. The alarm times are stored as Unix seconds.
 */
using System;

namespace ConfigurationTool.User;

class WaterCounter {
	/// <summary>
	/// Подкоманды навигационной пломбы, которые передаются в кадре FF 03 (0xD0) после
	/// подкоманд счётчика воды (0x01..0x12).
	/// </summary>
	public enum Parameter : byte {
		NavigationSealSetMode = 0x20,
		NavigationSealConnection = 0x21,
		NavigationSealOpenClose = 0x22,
		NavigationSealSetFullScale = 0x23,
		NavigationSealRopeSensitive = 0x24,
	}

	/// <summary>
	/// Bits 0..7, read from bit 7 down: pipe break, leakage, technological mode, pulse mode,
	/// reverse flow, magnet, magnetic button and open case.
	/// </summary>
	public ushort state;
	public Double consumption;
	public Double velocity;
	public double[] coefficient = new double[3];
	public Int32 alarmOpenCaseTime;
	public Int32 alarmMagnitTime;
	public Int32 alarmReverseTime;
	public Byte notifyLeakage;
	public Byte leakageTime;
	public UInt16 velocityMin;
	public Byte notifyPipeBreak;
	public Byte pipeBreakTime;
	public UInt16 velocityMax;
	public Byte isOpenCase;
	public Byte isMagnet;
	public Byte isReverse;
	public Byte isLeakage;
	public Byte isPipeBreak;

	public string status {
		get {
			if (this.state == 0)
				return "Готово";
			// Labels are joined with commas from the highest bit down; for example, state 0xC0
			// gives pipe break and leakage. Zero has already returned the ready text above.
			string text = String.Empty;
			if ((this.state >> 7 & 1) == 1) {
				if (text != string.Empty)
					text += ", ";
				text += "Прорыв";
			}
			if ((this.state >> 6 & 1) == 1) {
				if (text != string.Empty)
					text += ", ";
				text += "Протечка";
			}
			if ((this.state >> 5 & 1) == 1) {
				if (text != string.Empty)
					text += ", ";
				text += "Технологический режим";
			}
			if ((this.state >> 4 & 1) == 1) {
				if (text != string.Empty)
					text += ", ";
				text += "Импульсный режим";
			}
			if ((this.state >> 3 & 1) == 1) {
				if (text != string.Empty)
					text += ", ";
				text += "Противоток ";
			}
			if ((this.state >> 2 & 1) == 1) {
				if (text != string.Empty)
					text += ", ";
				text += "Магнит ";
			}
			if ((this.state >> 1 & 1) == 1) {
				if (text != string.Empty)
					text += ", ";
				text += "Магнитная кнопка ";
			}
			if ((this.state & 1) == 1) {
				if (text != string.Empty)
					text += ", ";
				text += "Открыт корпус ";
			}
			return text;
		}
	}
	public string openCaseTime {
		get {
			if (this.alarmOpenCaseTime <= 0)
				return "Нет";
			// The value is treated as seconds since the Unix epoch with no time zone applied and
			// is formatted with the current culture. Zero or a negative value means there is no
			// alarm time.
			var x = new DateTime(1970, 1, 1, 0, 0, 0, 0);
			x = x.AddSeconds(this.alarmOpenCaseTime);
			return x.ToString();
		}
	}
	public string magnitTime {
		get {
			if (this.alarmMagnitTime <= 0)
				return "Нет";
			var x = new DateTime(1970, 1, 1, 0, 0, 0, 0);
			x = x.AddSeconds(this.alarmMagnitTime);
			return x.ToString();
		}
	}
	public string reverseTime {
		get {
			if (this.alarmReverseTime <= 0)
				return "Нет";
			var x = new DateTime(1970, 1, 1, 0, 0, 0, 0);
			x = x.AddSeconds(this.alarmReverseTime);
			return x.ToString();
		}
	}
	public string Consumption {
		get {
			// Bit 4, pulse mode, switches the output to a whole pulse count; otherwise it shows a
			// volume with four decimals, and Velocity shows a dash.
			if (((this.state >> 4) & 1) != 1)
				return $"{consumption:0.0000} м³";
			return $"{consumption:0} имп.";
		}
	}
	public string Velocity {
		get {
			if (((this.state >> 4) & 1) != 1)
				return $"{velocity:0.0000} м³/ч";
			return $"-";
		}
	}
	public string Leakage {
		get {
			// velocityMin is stored in thousandths, so 1500 shows as 1.500 m³/h, and PipeBreak
			// treats velocityMax the same way.
			return $"{(this.notifyLeakage == 1 ? "Вкл." : "Откл.")} {this.leakageTime} мин. {this.velocityMin/1000d:0.000} м³/ч";
		}
	}
	public string PipeBreak {
		get {
			return $"{(this.notifyPipeBreak == 1 ? "Вкл." : "Откл.")} {this.pipeBreakTime} мин. {this.velocityMax/1000d:0.000} м³/ч";
		}
	}
}
