/*
 * Shows timestamped protocol messages in a WinForms TextBox and appends each one to a daily file
 * under Path\logs\<year>\<month>, encoded in code page 1251. Add filters what reaches the screen
 * by message type and debug mode, but it writes every message to the file. Path must be set before
 * the first Add, because each call rebuilds the folder chain from it. The nested
 * ListOfAttachedDevices and ListOfDevices write their own files in the same folder layout, each
 * from its own Path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ConfigurationTool.User
{
    public class Log
    {
        private class item
        {
            public DateTime time;
            public string type;
            public string dir;
            public string data;
            public System.Drawing.Color color;
        }

        private List<item> _items = new List<item>();
        private StringBuilder _sb = new StringBuilder();
        private bool _is_debug = false;
        private bool _showHidden = false;
        private bool _autoscroll = true;

        public bool isDebug
        {
            get { return _is_debug; }
            set { _is_debug = value; }
        }
        public bool showHidden
        {
            get { return _showHidden; }
            set { _showHidden = value; }
        }
        public bool autoScroll
        {
            get { return _autoscroll; }
            set { _autoscroll = value; }
        }
        public string Text
        {
            get { return _sb.ToString(); }
        }

        public string _path;
        private DirectoryInfo _dir;

        public string Path
        {
            get { return _path; }
            set { _path = value; }
        }
        public DirectoryInfo Dir
        {
            get { return _dir; }
            set { _dir = value; }
        }

        /// <summary>
        /// The file line is built first, with the ID as at least eight hex digits and the code. It
        /// is written to disk whether or not the screen filter shows the message.
        /// </summary>
        public void Add(ulong _id, TextBox _rtb, string _type, int code, string _dir, string _data)
        {            
            // The "O" format gives a round-trip ISO 8601 stamp with fractional seconds and offset.
            string text = $"[{DateTime.Now:O}] ID: 0x{_id:X8} [{code}] {_type}: {_dir} {_data}{Environment.NewLine}";
            // The caret position is captured before appending; with autoscroll off it is restored,
            // so ScrollToCaret keeps the view where the user left it instead of jumping to the
            // end.
            var selstart = _rtb.SelectionStart;

            // Debug mode shows every message with its code but without the ID; otherwise types
            // containing Debug, Exception or Serial port are hidden, and the code is dropped.
            if (isDebug)
            {
                _rtb.AppendText($"[{DateTime.Now:O}] [{code}] {_type}: {_dir} {_data}{Environment.NewLine}");
            }
            else
            {
                if(!_type.Contains("Debug") && !_type.Contains("Exception") && !_type.Contains("Serial port"))
                    _rtb.AppendText($"[{DateTime.Now:O}] {_type}: {_dir} {_data}{Environment.NewLine}");
            }
            
            if (!_autoscroll)
            {
                _rtb.SelectionStart = selstart;
            }
            
            _rtb.ScrollToCaret();

            // CreateDirectory does not fail when the folder exists, so the chain is rebuilt on
            // every call and a new year or month folder appears as the date changes.
            var dir_base = Directory.CreateDirectory(Path);
            dir_base.Attributes = FileAttributes.Directory | FileAttributes.Normal;

            var dir_logs = Directory.CreateDirectory(Path + @"\logs");
            var dir_logs_path = dir_logs.FullName + @"\";

            var dir_logs_year = Directory.CreateDirectory(dir_logs_path + DateTime.Now.ToString("yyyy"));
            var dir_logs_year_path = dir_logs_year.FullName + @"\";

            // The month folder name uses the current culture's month name, and the file name uses
            // its short date format with '/' written as '.'. Both depend on the system locale.
            Dir = Directory.CreateDirectory(dir_logs_year_path + DateTime.Now.ToString("MMMM"));
            var dir_log_path = Dir.FullName + @"\";

            var file = new FileInfo(dir_log_path + @"monitoring — " + DateTime.Now.Date.ToShortDateString().Replace('/', '.') + ".log");

            // Append mode adds to the day's file, and FileShare.ReadWrite lets other handles read
            // or write it while it is open.
            using (var fs = file.Open(FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
            {
                byte[] bytes = Encoding.GetEncoding(1251).GetBytes(text);
                fs.Write(bytes, 0, bytes.Length);
                fs.Close();
            }
        }

        /// <summary>
        /// Replaces the box content with Text, the content of the builder.
        /// </summary>
        public void Get(TextBox _rtb)
        {
            _rtb.Text = this.Text;

            _rtb.ScrollToCaret();
            
        }

        public class ListOfAttachedDevices
        {
            private string path;
            private FileInfo file;
            public string Path
            {
                get { return path; }
                set { path = value; }
            }

            /// <summary>
            /// FileMode.Create truncates an existing file, so each call leaves only the latest text
            /// for that type and day.
            /// </summary>
            public void Create(string text, string type)
            {
                var dir_base = Directory.CreateDirectory(path);
                dir_base.Attributes = FileAttributes.Directory | FileAttributes.Normal;

                var dir_logs = Directory.CreateDirectory(path + @"\logs");
                var dir_logs_path = dir_logs.FullName + @"\";

                var dir_logs_year = Directory.CreateDirectory(dir_logs_path + DateTime.Now.ToString("yyyy"));
                var dir_logs_year_path = dir_logs_year.FullName + @"\";

                var dir_logs_month = Directory.CreateDirectory(dir_logs_year_path + DateTime.Now.ToString("MMMM"));
                
                file = new FileInfo(dir_logs_month.FullName + @$"\attached_devices_{type} — " + DateTime.Now.ToShortDateString().Replace('/', '.') + ".log");
                using (var fs = file.Open(FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
                {
                    byte[] bytes = Encoding.GetEncoding(1251).GetBytes(text);
                    fs.Write(bytes, 0, bytes.Length);
                    fs.Close();
                }
            }
        }

        public class ListOfDevices
        {
            private string path;
            private FileInfo file;
            public string Path
            {
                get { return path; }
                set { path = value; }
            }

            private void Create()
            {
                // The file location is computed only while no file is cached or the cached file is
                // missing, so an existing file stays in use after the date changes. When a new
                // location is computed, the header row is written through Append, which skips it
                // if it is already present.
                if (file == null || !System.IO.File.Exists(file.FullName))
                {
                    var dir_base = Directory.CreateDirectory(path);
                    dir_base.Attributes = FileAttributes.Directory | FileAttributes.Normal;

                    var dir_logs = Directory.CreateDirectory(path + @"\logs");
                    var dir_logs_path = dir_logs.FullName + @"\";

                    var dir_logs_year = Directory.CreateDirectory(dir_logs_path + DateTime.Now.ToString("yyyy"));
                    var dir_logs_year_path = dir_logs_year.FullName + @"\";

                    var dir_logs_month = Directory.CreateDirectory(dir_logs_year_path + DateTime.Now.ToString("MMMM"));
                    var dir_log_path = dir_logs_month.FullName + @"\";
                    file = new FileInfo(dir_log_path + @"list_of_devices — " + DateTime.Now.ToShortDateString().Replace('/', '.') + ".csv");
                    Append("SERIALNUM\tIMEI\tICCID" + Environment.NewLine);
                }
            }
            private void Append(string text)
            {
                // Any(text.Contains) is true when any existing line occurs inside the new text,
                // such as a row equal to this one without its newline, so such text is not
                // written; a missing file counts as no match.
                bool isContains = false;
                if (System.IO.File.Exists(file.FullName))
                {
                    isContains = System.IO.File.ReadAllLines(file.FullName, Encoding.GetEncoding(1251)).Any(text.Contains);
                }

                if (!isContains)
                {
                    using (var fs = file.Open(FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
                    {
                        byte[] bytes = Encoding.GetEncoding(1251).GetBytes(text);
                        fs.Write(bytes, 0, bytes.Length);
                        fs.Close();
                    }
                }
            }
            public void Add(ulong _sn, ulong _imei, string _iccid)
            {
                // Rows are written only with a non-zero serial number and IMEI and a non-empty
                // ICCID. Fields are tab-separated despite the .csv extension.
                if (_sn > 0 && _imei > 0 && _iccid != string.Empty)
                {
                    Create();
                    Append($"{_sn}\t{_imei}\t{_iccid}{Environment.NewLine}");
                }
            }
        }

        /// <summary>
        /// Each of these needs its own Path set before use, separately from Log.Path.
        /// </summary>
        public ListOfDevices listOfDevices = new ListOfDevices();
        public ListOfAttachedDevices listOfAttachedDevices = new ListOfAttachedDevices();



    }
}
