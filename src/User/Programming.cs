/*
 * Tracks one firmware transfer: the image bytes, the address window being written and its timing.
 * Init must run first. The caller then advances address, polls progress and done, and sizes each
 * frame with frame_size, while CalculateCRC checks the whole image.
 */
using System.Security.Cryptography;
using System;
using System.Collections.Generic;
using System.IO;

namespace ConfigurationTool.User;

public class Programming {
	public class Bootloader {
		public UInt32 address;
		public UInt32 size;
		public UInt32 errors;
		public UInt16 crc;
	}

	public class Data {
		public List<String> log = new List<String>();
		public List<Byte> firmware = new List<Byte>();
		public String MD5 = string.Empty;
		public TypeOperation type_operation;
		bool _done;
		bool _abort;
		String _filename;
		DateTime time_start;
		DateTime time_end;
		public FileInfo fileinfo;
		public int address;
		public int address_start;
		public int address_end;
		public UInt16 crc;

		public void Init(TypeOperation type, int adr_start, int adr_end) {
			this.type_operation = type;
			this.time_end = this.time_start = DateTime.Now;
			this._done = false;
			this._abort = false;
			this.address = this.address_start = adr_start;
			this.address_end = adr_end;
		}

		/// <summary>
		/// Compares list against the start of firmware. A list longer than firmware throws inside
		/// the loop and counts as a mismatch, while an empty list always matches.
		/// </summary>
		public bool Contains(List<Byte> list) {
			int errors = 0;
			try {
				for (int i = 0;i < list.Count;i++) {
					if (this.firmware[i] != list[i]) { errors++; }
				}
			}
			catch (Exception) { errors++; }
			return errors == 0;
		}

		public string full_filename {
			get {
				return _filename;
			}
			set {
				_filename = value;
				if (value != null && value != string.Empty)
					this.fileinfo = new FileInfo(_filename);
				else
					this.fileinfo = null;
			}
		}
		public string filename {
			get {
				if (this.fileinfo == null)
					return String.Empty;
				else
					return this.fileinfo.Name;
			}
		}
		public int progress {
			get {
				// Example: start 4096, end 8192 and address 6144 give 2048 of 4096, which is 50.
				// An empty window yields 0.
				var value = (double)(this.address - this.address_start);
				var max = (double)(this.address_end - this.address_start);
				var percentage = max > 0 ? (100 * value) / max : 0d;
				if (this.address <= 0) {
					return 0;
				}
				return (int)percentage;
			}
		}
		public bool done {
			get {
				// Reports true only once. The first poll after abort or 100% sets _done and
				// freezes time_end, and later polls return false.
				if (_done)
					return false;
				if (this._abort || this.progress == 100) {
					this._done = true;
					this.time_end = DateTime.Now;
					return true;
				}
				return false;
			}
		}
		public bool abort {
			get {
				return _abort;
			}
			set {
				_abort = value;
			}
		}
		public TimeSpan time_elapsed {
			get {
				if (!this._abort && !this._done)
					this.time_end = DateTime.Now;
				return this.time_end.Subtract(this.time_start);
			}
		}
		public int frame_size {
			get {
				// Frames are 128 bytes except the last one; for example, 50 bytes left gives a
				// frame of 50.
				if ((this.address_end - this.address) < 128)
					return (this.address_end - this.address);
				return 128;
			}
		}
		public int size {
			get {
				return (this.address_end - this.address_start);
			}
		}
		public void CalculateCRC() {
			int inByte;
			// CRC-16 of the Modbus kind: initial value 0xFFFF and reflected polynomial 0xA001,
			// processed least significant bit first. An empty image yields 0xFFFF.
			int CRC = 0xFFFF;

			foreach (Byte b in this.firmware) {
				inByte = b;
				CRC ^= inByte;
				for (byte n = 0;n < 8;n++) {
					CRC = ((CRC & 0x0001) != 0) ? (CRC >> 1) ^ 0xA001 : CRC >> 1;
				}
			}
			this.crc = (UInt16)CRC;
		}
	}
}
