/*
 * Models a device with up to five sensor channels and turns its raw fields into Russian status
 * text for display. Outside code fills the public fields, then reads status_head and status;
 * status is built from each Sensor's description, and status_head from the device-level Limits and
 * BOR properties. Update compares the current text and settings with private snapshot copies and
 * sets isUpdated when any of them differ, so callers can redraw only on change. hexParse and
 * hexParse679 separately turn quoted hex payloads from log lines into short summaries of their
 * byte fields.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text.Json.Nodes;

namespace ConfigurationTool.User
{
    public class HDC
    {
        /// <summary>
        /// Per-channel state: every member is a public field written by outside code, and the
        /// string properties only format those fields.
        /// </summary>
        public class Sensor
        {
            public byte type;
            public byte levelBOR;
            public byte locked;
            public byte ignored;
            public byte percent;
            public byte connected;
            public byte getVersion;
            public byte alarm;
            public byte alarmStart;

            public sbyte temperatureMax;
            public sbyte temperatureMin;
            public sbyte humidityMax;
            public sbyte humidityMin;
            public float pressureMax;
            public float pressureMin;

            public uint status;
            public ushort state;
            public ushort hdcPeriod;
            public ushort logPeriod;

            public float temperature;
            public float humidity;
            public float pressure;
            public float voltage;

            public ulong serialNumber;
            public ulong factoryNumber;
            public int unixTime;

            public DeviceVersion boardSw_version = new DeviceVersion("", true);
            public DeviceVersion boardHw_version = new DeviceVersion("", true);

            /// <summary>
            /// hw_version drives typeName's fallback, the battery part of description and whether
            /// short_description shows the type name.
            /// </summary>
            public DeviceVersion sw_version = new DeviceVersion("", true);
            public DeviceVersion hw_version = new DeviceVersion("", true);

            /// <summary>
            /// Zeroes the flags, limits, periods, readings and identifiers, and clears sw_version
            /// and hw_version in place; the pressure fields and both board versions keep their
            /// values.
            /// </summary>
            public void Clear()
            {
                type = 0;
                levelBOR = 0;
                locked = 0;
                ignored = 0;
                percent = 0;
                connected = 0;
                getVersion = 0;
                alarm = 0;
                alarmStart = 0;

                temperatureMax = 0;
                temperatureMin = 0;
                humidityMax = 0;
                humidityMin = 0;

                status = 0;
                state = 0;
                hdcPeriod = 0;
                logPeriod = 0;

                sw_version.Clear();
                hw_version.Clear();

                temperature = 0;
                humidity = 0;
                voltage = 0;
                serialNumber = 0;
                factoryNumber = 0;
                unixTime = 0;
            }
            
            public string version
            {
                get
                {
                    // A getVersion of exactly 1 shows a fixed label in place of the versions; any
                    // other value prints the hardware version, then the software version, joined
                    // by '/'.
                    if(getVersion == 1)
                    {
                        return "Запрос";
                    }
                    else
                    {
                        return hw_version.ToString() + "/" + sw_version.ToString();
                    }
                }
            }

            public string typeName
            {
                get
                {
                    string name = "";
                    if (factoryNumber > 0)
                    {
                        // Integer division keeps the digits above the ninth as a model prefix,
                        // e.g. 256000001234 / 1000000000 = 256, which selects the third label; a
                        // prefix that matches no case gives the generic label with its trailing
                        // space.
                        switch (factoryNumber / 1000000000)
                        {
                            case DeviceModel.Type.HDC_TO01:
                                name = "644М1";
                                break;
                            case DeviceModel.Type.HDC_TO02:
                                name = "644М2";
                                break;
                            case 256:
                                name = "644М3";
                                break;
                            case DeviceModel.Type.HDC_T012:
                                name = "679М";
                                break;
                            default:
                                name = "644М ";
                                break;
                        }
                    }
                    else
                    {
                        // Without a factory number the model comes from the hardware version:
                        // major 3 gives the first label, major 6 is split by minor (minor 2 or any
                        // unlisted minor falls to the default), and any other major gives the
                        // generic label.
                        switch (hw_version.Major)
                        {
                            case 3: name = "644М1"; break;
                            case 6:
                                switch (hw_version.Minor)
                                {
                                    case 0: name = "644М "; break;
                                    case 1: name = "644М1"; break;
                                    case 3: name = "644М3"; break;
                                    case 4: name = "644М4"; break;
                                    default: name = "644М2"; break;
                                }
                                break;
                            default: name = "644М "; break;
                        }
                    }
                    return name;
                }
            }

            public string BOR
            {
                get
                {
                    string bor = string.Empty;
                    // Levels 8 to 12 map to a voltage label; any other value, including 0 after
                    // Clear, yields an empty string.
                    switch (levelBOR)
                    {
                        case 8: bor = "1.8V"; break;
                        case 9: bor = "2.0V"; break;
                        case 10: bor = "2.5V"; break;
                        case 11: bor = "2.7V"; break;
                        case 12: bor = "3.0V"; break;
                    }
                    return bor;
                }
            }

            public string time
            {
                // FromUnixTimeSeconds yields a zero offset, so this text shows UTC time; unixTime
                // 0 prints 01.01.1970 00:00:00.
                get { return DateTimeOffset.FromUnixTimeSeconds(unixTime).ToString("dd.MM.yyyy HH:mm:ss"); }
            }

            public string short_description
            {
                get
                {
                    DateTimeOffset sensor_date = DateTimeOffset.FromUnixTimeSeconds(unixTime);
                    DateTimeOffset date = DateTimeOffset.Now;
                    // Both values are absolute instants, so the difference does not depend on the
                    // local time zone offset.
                    TimeSpan delta = date.Subtract(sensor_date);

                    string last_date = "--:--";

                    // Only readings less than a full day old show their age as hours:minutes, e.g.
                    // 90 minutes ago gives 01:30; older readings keep the placeholder.
                    if (delta.Days < 1)
                    {
                        last_date = $"{delta.Hours:00}:{delta.Minutes:00}";
                    }

                    // The factory number in decimal is preferred; otherwise the serial number is
                    // printed as at least 12 uppercase hex digits, e.g. 0x1A2B gives 000000001A2B.
                    var num = factoryNumber > 0 ? $"{factoryNumber}" : $"{serialNumber:X12}";

                    // A disconnected sensor shows only the disconnected label. Otherwise the text
                    // is type name, number and age, and the type name is dropped when hw major is
                    // 0, which leaves a leading space. A trailing space is always appended.
                    return (connected == 0 ? "Откл." : $"{(hw_version.Major != 0 ? $"{typeName}" : $"")} {num} {last_date}") + " ";                    
                                        
                }
            }

            public string description
            {
                get
                {
                    // The three-section format gives negatives a minus and both positives and zero
                    // a plus, e.g. -3.456 becomes -3.46 and 0 becomes +0.00; invariant culture
                    // keeps '.' as the decimal separator.
                    var temp = temperature.ToString("+0.00;-0.00;+0.00", CultureInfo.InvariantCulture);
                    var hum = humidity.ToString("0.00", CultureInfo.InvariantCulture);
                    var volt = voltage.ToString("0.00", CultureInfo.InvariantCulture);

                    // Bit 0 of ignored hides the temperature limits and bit 1 hides the humidity
                    // limits. The battery part appears only for hardware 6.2 and the cold-chain
                    // number only when type > 0. Status prints as at least four lowercase hex
                    // digits.
                    string text = $"{typeName} {(factoryNumber > 0 ? $"{factoryNumber} | " : "")}{serialNumber:X12}{(connected == 0 ? " Откл." : "")} | {time} | " +
                        $"0x{status:x4} | {version} " +
                        $"ПОЧЭ: {hdcPeriod} сек. " +
                        $"ПЛД: {logPeriod} сек. {(hw_version.Major == 6 && hw_version.Minor == 2 ? $"АКБ: {volt}В ({percent}%) ": "")}" +
                        $"BOR: {BOR} " +
                        $"{(locked == 1 ? $"Блок.сенсора " : "")}" +
                        $"{(type > 0 ? $"ХЦ: {type:00} " : "")}" +
                        $"t: {temp}{((ignored & 1) == 1 ? "" : $" [{temperatureMin}..{temperatureMax}]")}°С " +
                        $"h: {hum}{((ignored & 2) == 2 ? "" : $" [{humidityMin}..{humidityMax}]")}%RH";

                    return text;
                }
            }
        }
        
        /// <summary>
        /// Device-level settings and counters, written by outside code and read by the string
        /// properties below.
        /// </summary>
        public ushort alarmDelay = 0;
        public ushort alarm = 0;
        public ushort period = 0;
        public ushort periodReadSensor = 0;
        /// <summary>
        /// The underscore-prefixed twins hold the values seen by the last Update call and serve
        /// only for change detection.
        /// </summary>
        public ushort _periodReadSensor = 0;
        public ushort periodLogSensor = 0;
        public ushort _periodLogSensor = 0;
        /// <summary>
        /// Three entries, printed after period in the debug part of status_head.
        /// </summary>
        public ushort[] alarmPeriods = new ushort[3];
        public ushort pendingTime = 0;
        public byte numColdChain = 0;
        public sbyte temperatureMax = 0;
        public sbyte temperatureMin = 0;
        /// <summary>
        /// Two-element ranges, printed as [first..second] in debug output; humidityDeviations below
        /// uses the same layout.
        /// </summary>
        public byte[] temperatureDeviations = new byte[2];
        public sbyte humidityMax = 0;
        public sbyte humidityMin = 0;
        public byte[] humidityDeviations = new byte[2];
        /// <summary>
        /// Bit 0 ignores the temperature limits and bit 1 the humidity limits; 3 means both, see
        /// Limits.
        /// </summary>
        public byte ignoredLimitsSensor = 0;
        public byte levelBOR = 0;
        /// <summary>
        /// Five slots; the constructor fills each one so that status can dereference every element.
        /// </summary>
        public Sensor[] sensor = new Sensor[5];
        public byte lockedSensor = 0;

        public byte beep = 0;
        public byte wirelessArchive = 0;
        private byte _beep = 0;
        private byte _lockedSensor = 0;

        /// <summary>
        /// Channel bit mask; count reports how many of its eight bits are set.
        /// </summary>
        public byte total = 0;
        public byte number = 0;
        private byte _number = 0;
        public byte attempt = 0;
        private byte _attempt = 0;
        public byte received = 0;
        public byte stage = 0;
        private byte _stage = 0;

        public byte callByAlarm = 0;
        public byte callByChangeParameter = 0;

        public bool isUpdated = false;
        public bool isDebug = false;

        /// <summary>
        /// Resets the status snapshot to empty and total to zero, so count becomes 0 and the next
        /// Update reports a change whenever status is non-empty.
        /// </summary>
        public void Clear()
        {
            _itemStatus = string.Empty;
            total = 0;
        }
        private string _itemStatus;
        private string _Limits;
        private string _BOR;

        /// <summary>
        /// Sets isUpdated when any watched value differs from its snapshot, then stores the new
        /// snapshots. The first call always reports a change, because the string snapshots start as
        /// null while status and Limits never return null.
        /// </summary>
        public void Update()
        {
            // Debug mode also watches stage, number and attempt. Their snapshots are refreshed
            // only in this branch, so after a stretch outside debug mode the first debug Update
            // can report a change against stale values.
            if (isDebug)
            {
                isUpdated =
                    _itemStatus != status ||
                    _periodReadSensor != periodReadSensor ||
                    _periodLogSensor != periodLogSensor ||
                    _lockedSensor != lockedSensor ||
                    _Limits != Limits ||
                    _BOR != BOR ||
                    _stage != stage ||
                    _beep != beep ||
                    _number != number ||
                    _attempt != attempt;

                _stage = stage;
                _number = number;
                _attempt = attempt;
            }
            else
            {
                isUpdated = 
                    _itemStatus != status ||
                    _periodReadSensor != periodReadSensor ||
                    _periodLogSensor != periodLogSensor ||
                    _lockedSensor != lockedSensor ||
                    _Limits != Limits ||
                    _beep != beep ||
                    _BOR != BOR;
            }
            // The common snapshots are refreshed after the comparison in both modes, so each call
            // compares against the previous call.
            _itemStatus = status;
            _periodReadSensor = periodReadSensor;
            _periodLogSensor = periodLogSensor;
            _lockedSensor = lockedSensor;
            _Limits = Limits;
            _BOR = BOR;

            _beep = beep;
        }
        
        public HDC()
        {
            for(int i = 0; i < 5; i++)
            {
                sensor[i] = new Sensor();
            }
        }

        /// <summary>
        /// Splits the input on " | ", and in each segment decodes the text between the first two
        /// double quotes as hex, two characters per byte. Each payload needs at least 22 bytes: a
        /// 16-bit code at offset 1, 64-bit ids at offsets 3 and 11, then channel, command and
        /// length bytes at 19 to 21, all read in the platform's byte order. Segments with no
        /// quotes, no closing quote or empty quotes are skipped.
        /// </summary>
        public string hexParse(string input)
        {
            string hex = string.Empty;

            foreach(var line in input.Split(new[] { " | " }, StringSplitOptions.None))
            {
                var idx_start = line.IndexOf('"');
                if (idx_start != -1)
                {
                    idx_start = idx_start + 1;
                    var idx_last = line.Substring(idx_start).IndexOf('"');
                    if(idx_last != -1)
                    {
                        var length = idx_last;
                        if (length > 0)
                        {
                            string sliced = line.Substring(idx_start, length);
                            byte[] bytes = Enumerable.Range(0, sliced.Length)
                               .Where(x => x % 2 == 0)
                               .Select(x => Convert.ToByte(sliced.Substring(x, 2), 16))
                               .ToArray();

                            var code = BitConverter.ToUInt16(bytes, 1);
                            var id = BitConverter.ToUInt64(bytes, 11);

                            // Code 657 prints boardId as at least 12 uppercase hex digits and
                            // other codes print it in decimal; each record starts on a new line.
                            hex += $"{Environment.NewLine}[ code:{code} " +
                                $"id:{BitConverter.ToUInt64(bytes, 3)} " +
                                $"boardId: {(code != 657 ? $"{id}" : $"0x{id:X12}")} " +
                                $"channel: {bytes[19]} " +
                                $"cmd: 0x{bytes[20]:X2} " +
                                $"length: {bytes[21]} ]";

                            // Time and status occupy bytes 22..27. The bytes.Length > 27 test
                            // ensures that the two-byte status at offset 26 fits, because it needs
                            // 28 bytes.
                            if (code == 657 && bytes.Length > 27)
                            {
                                hex += $"[ time: {BitConverter.ToUInt32(bytes, 22)} " +
                                    $"status: 0x{BitConverter.ToUInt16(bytes, 26):X4} ]";
                            }
                        }
                    }
                }
            }
            return hex;
        }

        /// <summary>
        /// Unlike hexParse, takes the text between the first and last quote of the whole input,
        /// splits it on commas and decodes only the second field as hex, so the input needs at
        /// least two fields.
        /// </summary>
        public string hexParse679(string input)
        {
            var idx_start = input.IndexOf('"');
            var idx_last = input.LastIndexOf('"');
            if (idx_start == -1 || idx_last == -1) return string.Empty;
            idx_start = idx_start + 1;
            var length = idx_last - idx_start;
            if(length <= 0) return string.Empty;

            var sliced = input.Substring(idx_start, length);
            var values = sliced.Split(new[] { "," }, StringSplitOptions.None);
            byte[] bytes = Enumerable.Range(0, values[1].Length)
                               .Where(x => x % 2 == 0)
                               .Select(x => Convert.ToByte(values[1].Substring(x, 2), 16))
                               .ToArray();

            // Byte 2 selects the message. Only 0x03 produces text, which carries the 16-bit value
            // at offset 5 and so needs seven bytes; any other id returns an empty string.
            var msg_id = bytes[2];
            string result = string.Empty;
            if(msg_id == 0x03)
            {
                UInt16 idx = BitConverter.ToUInt16(bytes, 5);
                result = $"{Environment.NewLine}Получение метрологического архива [ Указатель на запись в журнале:{idx} ]";
            }

            return result;
        }

        public int count
        {
            get
            {
                int count = 0;
                // Tests bits 0 to 7 of total, e.g. total 0x0B (binary 1011) gives 3.
                for (int i = 0; i < 8; i++)
                {
                    byte channel = (byte)(Math.Pow(2, i));
                    if ((total & channel) == channel) count++;
                }
                return count;
            }
        }

        public int timeout
        {
            get
            {
                // Grows linearly with attempt, e.g. 3 attempts give 600.
                return attempt * 200;
            }
        }

        private string Calling
        {
            get
            {
                // The labels for the two call reasons are joined with ", " when both are set; with
                // neither set the result is empty.
                if (callByAlarm > 0 || callByChangeParameter > 0)
                {
                    string v = (callByAlarm > 0 ? $"Тревога" : "");
                    v += callByChangeParameter > 0 ? ((v.Length>0 ? ", " : "") + "Изм. парам.") : "";

                    return $"ВСС: {v}";
                }
                return "";
            }
        }

        private string AlarmDelay
        {
            get
            {
                if (alarmDelay > 0)
                {
                    return $"Задержка тревоги: {alarmDelay} сек. ";
                }
                return "";
            }
        }

        private string Limits
        {
            get
            {
                // Text is empty when all four limits are zero, whatever ignoredLimitsSensor holds.
                if (temperatureMin == 0 && temperatureMax == 0 && humidityMin == 0 && humidityMax == 0)
                {
                    return "";
                }
                // Value 3 (both bits set) collapses to one label; otherwise bit 0 replaces the
                // temperature range and bit 1 the humidity range with an ignore marker.
                return (ignoredLimitsSensor == 3 ? "Игнор. порогов " : $"Пороги: {((ignoredLimitsSensor & 1) == 1 ? "t[Игнор]" : $" t[{temperatureMin}..{temperatureMax}]")}°С {((ignoredLimitsSensor & 2) == 2 ? "φ[Игнор]" : $" φ[{humidityMin}..{humidityMax}]")}%RH ");
            }
        }

        public string BOR
        {
            get
            {
                string bor = string.Empty;
                switch (levelBOR)
                {
                    case 8: bor = "1.8V"; break;
                    case 9: bor = "2.0V"; break;
                    case 10: bor = "2.5V"; break;
                    case 11: bor = "2.7V"; break;
                    case 12: bor = "3.0V"; break;
                }
                // Unlike Sensor.BOR, this includes the "BOR: " prefix, and only when the level is
                // known, so an unknown level adds only the space that status_head appends.
                return (bor != string.Empty ? "BOR: " : "") + bor;
            }
        }
        public string status_head
        {
            get
            {
                string text = $"Подключено датчиков: {count}\r\n";
                
                text += Limits;
                text += $"{BOR} ";

                // Bit 0 of beep enables the buzzer text and adding bit 1 switches it to the pause
                // label; bit 1 alone shows nothing.
                text += ((beep & 1) == 1 ? ((beep & 2) == 2 ? "Зуммер пауза " : "Зуммер вкл. ") : "");
                text += (lockedSensor == 1 ? $"Блок.регистров " : "");
                text += periodReadSensor > 0 ? $"ПОЧЭ: {periodReadSensor} сек. " : "";
                // The line ends after the log period, or with a bare line break when
                // periodLogSensor is 0.
                text += (periodLogSensor > 0 ? $"ПЛД: {periodLogSensor} сек.\r\n" : "\r\n");

                // Debug mode appends the transfer counters, alarm periods, deviation ranges,
                // delayed start, cold chain, alarm delay and call reasons, followed by a blank
                // line.
                if (isDebug)
                {
                    text += $"number:{number} stage:{stage} attempt:{attempt}\r\n";
                    text += $"ПЗТ: {period}[{alarmPeriods[0]};{alarmPeriods[1]};{alarmPeriods[2]}] мин. ";
                    text += $"Отклонения: t[{temperatureDeviations[0]}..{temperatureDeviations[1]}]°С, ";
                    text += $"φ[{humidityDeviations[0]}..{humidityDeviations[1]}]%RH ";
                    text += pendingTime > 0 ? $"Отл.старт: {pendingTime} сек. " : "";
                    text += numColdChain > 0 ? $"ХЦ: {numColdChain:00} " : "";

                    text += AlarmDelay;

                    text += $"{Calling}" + "\r\n\r\n";
                }

                return text;
            }
        }

        public string status
        {
            get
            {
                string itemStatus = string.Empty;

                // Only channels with a non-zero serial number are listed, and outside debug mode
                // only connected ones. Entries are joined by CRLF and numbered from 1.
                for (int i = 0; i < sensor.Length; i++)
                {
                    if (sensor[i].serialNumber > 0)
                    {
                        if (isDebug || sensor[i].connected == 1)
                        {
                            itemStatus += $"{(itemStatus != string.Empty ? "\r\n" : "")}" +
                                $"Канал: {i + 1} | " +
                                sensor[i].description;
                        }
                    }
                }
                return itemStatus;
            }
        }

        public System.Drawing.Color statusColor
        {
            // Always black, whatever the device state.
            get { return System.Drawing.Color.Black; }
        }
    }
}
