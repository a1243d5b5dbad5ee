/*
 * Models a base station and the seals attached to it. Item extends the seal decoding with per-seal
 * link data. itemsStatus renders every item as one line of a report sorted by id, and while doing
 * so assigns each item's period. The _itemStatus snapshot lets Update detect whether that report
 * changed, and the remaining properties decode the station's own status and issue bit fields.
 */
using System;
using System.Drawing;
using System.Linq;

namespace ConfigurationTool.User;

public class NavigationSealMainBoard {

	public class Item:NavigationSeal {
		public ulong id { get; set; }
		public UInt32 utc { get; set; }
		public UInt16 timeSpan { get; set; }
		public Int16 rssiBase { get; set; }
		public byte cmdQueue { get; set; }
		public byte reserve { get; set; }
		public byte cap { get; set; }
		public Boolean isOnline {
			get {
				var elapsed = new DateTimeOffset(DateTime.Now).ToUnixTimeSeconds() - this.utc;
				// An item is online while the seconds since utc are at most period*120. With 11
				// items, itemsStatus sets period to 3, which gives a 360-second window. A utc of
				// zero makes elapsed equal to the whole current epoch time, so the item reads as
				// offline.
				return elapsed <= (period*120);
			}
		}
		public string time {
			get {
				var time = DateTimeOffset.FromUnixTimeSeconds(this.utc);
				// Formats the stored seconds as UTC, because FromUnixTimeSeconds yields a zero
				// offset. Zero prints a dash.
				return this.utc > 0 ? time.ToString("dd.MM.yyyy HH:mm:ss") : "-";
			}
		}
	}

	public Item[] item;
	public UInt16 total;
	public Boolean isUpdated;
	public UInt16 status;
	public UInt16 issue;

	string _itemStatus;

	public void Clear() {
		this._itemStatus = string.Empty;
		this.item = null;
		this.total = 0;
	}
	public void Update() {
		// The left operand reads the previous snapshot before the itemsStatus getter rebuilds and
		// overwrites it. So isUpdated is true only when the report changed since the last build,
		// and after Clear the empty snapshot makes the next Update report a change.
		isUpdated = _itemStatus != itemsStatus;
	}

	public string itemsStatus {
		get {
			if (item == null) { return "Подключено ЭНП: 0"; }
			string text = $"Подключено ЭНП: {item.Length}";
			// The polling period grows by one for every six items: 0-4 items give 1, 5-10 give 2,
			// and 11 give 3.
			var p = (UInt16)((item.Length+1)/6 + 1);
			foreach (Item i in item.OrderBy(u => u.id)){
				i.period = p;
				// text already holds the header and is never empty here, so each item always
				// starts on a new line.
				text += text != string.Empty ? "\r\n" : "";
				text += $"{i.id} | ";
				if (i.timeSpan > 0)
					text += $"OFFLINE:{i.timeSpan} min | ";
				if (i.cmdQueue > 0)
					text += $"QUEUE:{i.cmdQueue} | ";
				text += $"REV:{i.revision} ";
				text += $"{i.time} ";
				text += String.Format("RSSI:{0,4}dBm ", i.rssiBase);
				text += String.Format("АКБ:{0,3}% ", i.cap);
				text += $"T:{i.temperature,3}°С ";
				text += $"{i.mode_short} ";
				text += $"Замок:{i.motor} ";
				text += $"Трос:{i.rope} ";
				text += $"Корпус:{i.cover} ";
				text += $"ACC:{i.scale}{i.acc_short} ";
				text += $"{i.wakeUpFlags}";
			}
			_itemStatus = text;
			return text;
		}
	}

	/// <summary>
	/// A set issue bit means the unit is faulty, and its colour property returns red.
	/// </summary>
	public string IssueCharge { get { return (issue & 0x01) != 1 ? "Исправна" : "Неисправна"; } }
	public string IssueFlash { get { return (issue & 0x02) != 2 ? "Исправна" : "Неисправна"; } }
	public string IssueAcc { get { return (issue & 0x04) != 4 ? "Исправен" : "Неисправен"; } }
	public string IssueNFC { get { return (issue & 0x08) != 8 ? "Исправен" : "Неисправен"; } }
	public string IssueGSM { get { return (issue & 0x10) != 0x10 ? "Исправен" : "Неисправен"; } }
	public string IssueGPS { get { return (issue & 0x20) != 0x20 ? "Исправен" : "Неисправен"; } }
	public string IssueRF { get { return (issue & 0x40) != 0x40 ? "Исправен" : "Неисправен"; } }
	public Color IssueChargeColor { get { return (issue & 0x01) != 1 ? Color.Green : Color.Red; } }
	public Color IssueFlashColor { get { return (issue & 0x02) != 2 ? Color.Green : Color.Red; } }
	public Color IssueAccColor { get { return (issue & 0x04) != 4 ? Color.Green : Color.Red; } }
	public Color IssueNFCColor { get { return (issue & 0x08) != 8 ? Color.Green : Color.Red; } }
	public Color IssueGSMColor { get { return (issue & 0x10) != 0x10 ? Color.Green : Color.Red; } }
	public Color IssueGPSColor { get { return (issue & 0x20) != 0x20 ? Color.Green : Color.Red; } }
	public Color IssueRFColor { get { return (issue & 0x40) != 0x40 ? Color.Green : Color.Red; } }

	/// <summary>
	/// These are the low two bits. Value 3 has no label, so Mode returns an empty string for it,
	/// and clMode is green only for value 1.
	/// </summary>
	public int mode { get { return (status & 0x03); } }
	public string Mode {
		get {
			var text = String.Empty;
			switch (mode) {
				case 0:text = "Экономичный режим"; break;
				case 1:text = "Штатный режим"; break;
				case 2:text = "Режим монитора"; break;
			}
			return text;
		}
	}
	public Color clMode { get { return ((status & 0x03) != 1) ? Color.Red : Color.Green; } }
	
	public string A_Gps { get { return ((status & 0x04) != 4) ? "Отключен" : "Включен"; } }
	public Color clA_Gps { get { return ((status & 0x04) != 4) ? Color.Red : Color.Green; } }

	public string LowBattery { get { return (status & 0x80) != 0x80 ? "Нет" : "Да"; } }
	public Color clLowBattery { get { return (status & 0x80) != 0x80 ? Color.Green : Color.Red; } }

	public string Cover { get { return (status & 0x100) != 0x100 ? "Нет" : "Да"; } }
	public Color clCover { get { return (status & 0x100) != 0x100 ? Color.Green : Color.Red; } }

	public string SealOffline { get { return (status & 0x200) != 0x200 ? "Нет" : "Да"; } }
	public Color clSealOffline { get { return (status & 0x200) != 0x200 ? Color.Green : Color.Red; } }
}
