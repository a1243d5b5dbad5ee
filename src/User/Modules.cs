/*
 * Keeps the in-memory picture of a connected device that a configuration tool shows. Other code
 * fills plain public fields, and read-only properties turn those raw numbers into Russian or
 * English status text, time strings, colours and visibility flags. Modem, Net, LoraWan, Server and
 * Parametres each cover one area. Device also builds, in its constructor, a catalogue of supported
 * models keyed by the type number taken from serial_number, and every Device info* and visible*
 * property looks up that entry, so the serial number decides which panels, info groups and menu
 * items are reported as visible. Some getters change state: reading Modem.sim_state rewrites
 * sim_status, and reading Server.Log.text removes the packet it returns. Clear methods reset only
 * some fields, and Device.time_zone, time and isValidTime all derive from the one unixtime value.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Text;
using static ConfigurationTool.User.Modules.Device.CollectionItem;
using Menu = ConfigurationTool.User.Modules.Device.CollectionItem.Menu;

namespace ConfigurationTool.User
{
    /// <summary>
    /// Modules has no fields or methods of its own. It only groups the nested classes, and each one
    /// is created and cleared on its own.
    /// </summary>
    public class Modules
    {
        /// <summary>
        /// Raw modem readings plus getters that turn them into display strings. status combines
        /// state, psm, psm_mode and no_answer, while error and sim_status report SIM and response
        /// problems.
        /// </summary>
        public class Modem
        {
            public string model = string.Empty;
            public string revision = string.Empty;
            /// <summary>
            /// Zero means "not known yet": the IMEI property shows it as "-" instead of a number.
            /// </summary>
            public ulong imei;
            /// <summary>
            /// Index into the fixed table in tuyaStatus; values outside 0..6 print as "None [n]"
            /// with the raw number.
            /// </summary>
            public int tuya;
            /// <summary>
            /// Only the value 1 counts as powered on in status; every other value takes the "off"
            /// text of whichever branch applies.
            /// </summary>
            public int state;
            public string iccid = string.Empty;
            /// <summary>
            /// Picks the table in status: 1 uses the PSM table, 2 and 3 share the eDRX/sleep table,
            /// and any other value gives only the plain on/off text.
            /// </summary>
            public int psm;
            /// <summary>
            /// Second key into the table chosen by psm. Each table has its own set of valid values,
            /// and a value with no entry leaves status at its starting text.
            /// </summary>
            public int psm_mode;
            public ulong imsi;
            public ushort lastErrorCode;
            /// <summary>
            /// Any nonzero value marks the modem as not answering in status, error and sim_status.
            /// error tests it with "&gt; 0", so a negative value is ignored there.
            /// </summary>
            public int no_answer;
            /// <summary>
            /// Has no initializer. Within this class only the sim_state getter writes it, so here
            /// it stays null until sim_state has been read at least once.
            /// </summary>
            public string sim_status;

            /// <summary>
            /// Resets identity and run-state fields to empty or zero so a new session starts blank.
            /// tuya, psm, lastErrorCode, _sim_state and sim_status are not touched, so tuyaStatus
            /// and the SIM text keep their old values after a Clear.
            /// </summary>
            public void Clear()
            {
                model = string.Empty;
                revision = string.Empty;
                imei = 0UL;
                state = 0;
                psm_mode = 0;
                iccid = string.Empty;
                imsi = 0UL;
                state = 0;
                no_answer = 0;
            }

            /// <summary>
            /// Builds a one-line modem state. The switch on psm selects a table, psm_mode selects
            /// the row, and state picks the "on" or "off" text of that row.
            /// </summary>
            public string status
            {
                get
                {
                    // Starts as "not answering" when the modem is on but silent. Every matched
                    // inner case overwrites it, so this text survives only when psm is 1, 2 or 3
                    // and psm_mode has no matching case, for example psm 2 with psm_mode 1. When
                    // both conditions fail it stays empty.
                    string text = string.Empty;
                    if (state == 1 & no_answer != 0)
                        text = "Не отвечает";
                    // Example: psm 1, psm_mode 1 and state 1 give "Enter PSM"; the same with state
                    // 0 gives "PSM режим". psm 1 with psm_mode 2 and state 1 gives "Exit PSM".
                    switch (psm)
                    {
                        case 1:
                            {
                                switch (psm_mode)
                                {
                                    case 0:
                                        {
                                            text = state != 1 ? "Выключен" : "Работает";
                                            break;
                                        }

                                    case 1:
                                        {
                                            text = state != 1 ? "PSM режим" : "Enter PSM";
                                            break;
                                        }

                                    case 2:
                                        {
                                            text = state != 1 ? "Выключен" : "Exit PSM";
                                            break;
                                        }

                                    case 3:
                                        {
                                            text = state != 1 ? "Выключен" : "Sleep mode";
                                            break;
                                        }
                                }

                                break;
                            }

                        // eDRX and sleep settings share one table. psm_mode 1 has no row here, so
                        // for psm 2 or 3 it leaves the starting text unchanged.
                        case 2:
                        case 3:
                            {
                                switch (psm_mode)
                                {
                                    case 0:
                                        {
                                            text = state != 1 ? "Выключен" : "Работает";
                                            break;
                                        }

                                    case 2:
                                        {
                                            text = state != 1 ? "Выключен" : "eDRX mode";
                                            break;
                                        }

                                    case 3:
                                        {
                                            text = state != 1 ? "Выключен" : "Sleep mode";
                                            break;
                                        }
                                }

                                break;
                            }

                        // psm 0, or any value outside 1..3, ignores psm_mode and reports only on
                        // ("Работает") or off ("Выключен") from state.
                        default:
                            {
                                text = state != 1 ? "Выключен" : "Работает";
                                break;
                            }
                    }

                    return text;
                }
            }

            /// <summary>
            /// Backing value for sim_state. It is kept separate so the getter can derive sim_status
            /// each time it is read.
            /// </summary>
            private int _sim_state;

            /// <summary>
            /// Reading this property, not writing it, refreshes sim_status. With no_answer 0, a
            /// value of 1 gives the SIM read-error text and any other value gives the ready text.
            /// While the modem is not answering, sim_status becomes "-". Setting it only stores the
            /// value.
            /// </summary>
            public int sim_state
            {
                get
                {
                    sim_status = no_answer == 0 ? _sim_state == 1 ? "Ошибка чтения SIM" : "SIM готов" : "-";
                    return _sim_state;
                }

                set
                {
                    _sim_state = value;
                }
            }

            /// <summary>
            /// Shows "-" for the unset value 0, otherwise the decimal digits of imei, with no
            /// padding or grouping.
            /// </summary>
            public string IMEI
            {
                get
                {
                    if (imei == 0UL)
                        return "-";
                    return imei.ToString();
                }
            }

            /// <summary>
            /// Maps the tuya code 0..6 to a fixed English description of the Wi-Fi pairing or
            /// connection stage. Any other value, negative ones included, returns "None [n]" with
            /// the raw number, so a new code never throws.
            /// </summary>
            public string tuyaStatus
            {
                get
                {
                    switch (tuya)
                    {
                        case 0:
                            {
                                return "Pairing in EZ mode.";
                            }

                        case 1:
                            {
                                return "Pairing in AP mode";
                            }

                        case 2:
                            {
                                return "The Wi-Fi network is set up, but the device is not connected to the router.";
                            }

                        case 3:
                            {
                                return "The Wi-Fi network is set up, and the device is connected to the router";
                            }

                        case 4:
                            {
                                return "The device is connected to the router and the cloud";
                            }

                        case 5:
                            {
                                return "The device is in low power mode";
                            }

                        case 6:
                            {
                                return "EZ mode and AP mode coexist";
                            }

                        default:
                            {
                                return $"None [{tuya}]";
                            }
                    }
                }
            }

            /// <summary>
            /// Summarises faults from no_answer and sim_state. Reading sim_state here also
            /// refreshes sim_status. Example: no_answer 1 and sim_state 1 give "Не отвечает SIM не
            /// готов"; no_answer 0 and sim_state 2 give " SIM не готов", keeping the leading space.
            /// Negative values fall through every branch, so no_answer 0 with sim_state -1 returns
            /// an empty string.
            /// </summary>
            public string error
            {
                get
                {
                    if (no_answer == 0 && sim_state == 0)
                        return "Норма";
                    string text = string.Empty;
                    if (no_answer > 0)
                        text += "Не отвечает";
                    if (sim_state > 0)
                        text += " SIM не готов";
                    return text;
                }
            }
        }

        /// <summary>
        /// Network registration and radio readings plus formatters. Zone and ZoneColor grade signal
        /// quality from rssi and snr into one of three levels and a matching colour.
        /// </summary>
        public class Net
        {
            /// <summary>
            /// Registration code. status maps 0..7 to text, and ZoneColor colours the signal only
            /// when the value is exactly 1.
            /// </summary>
            public int state;
            /// <summary>
            /// Radio technology code shown through Mode; values above 4 show as an empty string.
            /// </summary>
            public byte mode;
            public byte band;
            /// <summary>
            /// Signed byte, so the range is -128..127. ZoneColor passes it to Zone as the rssi
            /// argument.
            /// </summary>
            public sbyte rssi;
            /// <summary>
            /// Signed byte passed to Zone as snr. A value of exactly 0 makes ZoneColor return black
            /// whatever the zone is.
            /// </summary>
            public sbyte snr;
            /// <summary>
            /// Selects the text in PSM. psm_tau and psm_active are shown only when this is 1.
            /// </summary>
            public int psm;
            public int psm_tau;
            public int psm_active;
            public string local_ip = string.Empty;
            public string apn = string.Empty;
            public string primary_dns = string.Empty;
            public string secondary_dns = string.Empty;

            /// <summary>
            /// Resets registration, radio and address fields. mode and psm are left alone, so the
            /// Mode and PSM strings stay the same across a Clear.
            /// </summary>
            public void Clear()
            {
                state = 0;
                band = 0;
                rssi = 0;
                snr = 0;
                psm_tau = 0;
                psm_active = 0;
                local_ip = string.Empty;
                apn = string.Empty;
                primary_dns = string.Empty;
                secondary_dns = string.Empty;
            }

            /// <summary>
            /// Maps the registration code 0..7 to a label. Any other value leaves the text empty
            /// rather than throwing, so callers see a blank field.
            /// </summary>
            public string status
            {
                get
                {
                    string text = string.Empty;
                    switch (state)
                    {
                        case 0:
                            {
                                text = "Не зарегистрирован в сети";
                                break;
                            }

                        case 1:
                            {
                                text = "Зарегистрирован в домашней сети";
                                break;
                            }

                        case 2:
                            {
                                text = "Регистрация в сети";
                                break;
                            }

                        case 3:
                            {
                                text = "Отказано в регистрации";
                                break;
                            }

                        case 4:
                            {
                                text = "Unknown";
                                break;
                            }

                        case 5:
                            {
                                text = "Зарегистрирован в роуминге";
                                break;
                            }

                        case 6:
                            {
                                text = "Registered for \"SMS only\", home network (applicable only when <Act> indicates E-UTRAN) ";
                                break;
                            }

                        case 7:
                            {
                                text = "Registered for \"SMS only\", roaming (applicable only when <Act> indicates E-UTRAN) ";
                                break;
                            }
                    }

                    return text;
                }
            }

            /// <summary>
            /// Band 0 counts as unknown and shows "-"; otherwise the band number prints in decimal.
            /// </summary>
            public string Band
            {
                get
                {
                    if (band == 0)
                        return "-";
                    return band.ToString();
                }
            }

            /// <summary>
            /// Defaults to "Отключен", so psm 0 and any value outside 1..3 read as disabled.
            /// Example: psm 1, psm_tau 10 and psm_active 2 give "Включен PSM: TAU&lt;10&gt;
            /// ActiveTime&lt;2&gt;".
            /// </summary>
            public string PSM
            {
                get
                {
                    var text = "Отключен";
                    switch (psm)
                    {
                        case 1:
                            {
                                text = $"Включен PSM: TAU<{psm_tau}> ActiveTime<{psm_active}>";
                                break;
                            }

                        case 2:
                            {
                                text = "Включен eDRX";
                                break;
                            }

                        case 3:
                            {
                                text = "Включен Sleep mode";
                                break;
                            }
                    }

                    return text;
                }
            }

            /// <summary>
            /// Maps mode 0..4 to the technology name; any other value returns an empty string.
            /// </summary>
            public string Mode
            {
                get
                {
                    string text = string.Empty;
                    switch (mode)
                    {
                        case 0:
                            {
                                text = "Авто";
                                break;
                            }

                        case 1:
                            {
                                text = "GSM";
                                break;
                            }

                        case 2:
                            {
                                text = "LTE CAT-M1";
                                break;
                            }

                        case 3:
                            {
                                text = "LTE NB-IOT";
                                break;
                            }

                        case 4:
                            {
                                text = "WI-FI";
                                break;
                            }
                    }

                    return text;
                }
            }

            /// <summary>
            /// Grades signal quality on a 0..2 scale by scoring rssi and snr separately and
            /// returning the lower score, so one weak reading caps the result. The limits depend on
            /// type, and every type other than 1 and 2 uses the default branch. The rssi and snr
            /// parameters hide the fields of the same names, so callers can grade values other than
            /// the stored ones.
            /// </summary>
            public int Zone(int rssi, int snr, int type)
            {
                int rssiZone = 0;
                int snrZone = 0;
                switch (type)
                {
                    // Only rssi is graded here, because snrZone is fixed at 2 and the result
                    // equals rssiZone. Example: rssi -60 scores 1. rssi -70 scores 0, because the
                    // second test is strict.
                    case 1:
                        {
                            if (rssi >= -50)
                            {
                                rssiZone = 2;
                            }
                            else if (rssi > -70)
                            {
                                rssiZone = 1;
                            }

                            snrZone = 2;
                            break;
                        }

                    // Uses its own rssi limits and the same snr limits as the default branch: snr
                    // 10 or more scores 2, 1 to 9 scores 1, and 0 or less scores 0.
                    case 2:
                        {
                            if (rssi >= -117)
                            {
                                rssiZone = 2;
                            }
                            else if (rssi > -107)
                            {
                                rssiZone = 1;
                            }

                            if (snr >= 10)
                            {
                                snrZone = 2;
                            }
                            else if (snr > 0)
                            {
                                snrZone = 1;
                            }

                            break;
                        }

                    // Example: rssi -90 scores 1 (above -100, below -80) and snr 12 scores 2, so
                    // the method returns 1. rssi exactly -100 scores 0, and snr exactly 0 scores
                    // 0.
                    default:
                        {
                            if (rssi >= -80)
                            {
                                rssiZone = 2;
                            }
                            else if (rssi > -100)
                            {
                                rssiZone = 1;
                            }

                            if (snr >= 10)
                            {
                                snrZone = 2;
                            }
                            else if (snr > 0)
                            {
                                snrZone = 1;
                            }

                            break;
                        }
                }

                // Returns the smaller of the two scores; when they are equal, either one gives the
                // same result.
                if (snrZone >= rssiZone)
                    return rssiZone;
                return snrZone;
            }

            /// <summary>
            /// Colours the stored rssi and snr through Zone: red for 0, orange-red for 1, green for
            /// 2. The result is black when the network is not registered (state other than 1). The
            /// snr check runs last, so snr exactly 0 also forces black, even for type 1 where Zone
            /// ignores snr.
            /// </summary>
            public Color ZoneColor(int type)
            {
                Color color = Color.Black;
                if (state == 1)
                {
                    switch (Zone(rssi, snr, type))
                    {
                        case 0:
                            {
                                color = Color.Red;
                                break;
                            }

                        case 1:
                            {
                                color = Color.OrangeRed;
                                break;
                            }

                        case 2:
                            {
                                color = Color.Green;
                                break;
                            }
                    }
                }

                if (snr == 0)
                {
                    return Color.Black;
                }

                return color;
            }
        }

        /// <summary>
        /// Five LoRaWAN identity and message strings. All start empty and are cleared back to
        /// empty; no formatting or checking is done here.
        /// </summary>
        public class LoraWan
        {
            public string deveui = string.Empty;
            public string appeui = string.Empty;
            public string appkey = string.Empty;
            public string devadr = string.Empty;
            public string message = string.Empty;

            public void Clear()
            {
                deveui = string.Empty;
                appeui = string.Empty;
                appkey = string.Empty;
                devadr = string.Empty;
                message = string.Empty;
            }
        }

        /// <summary>
        /// Server connection state: host names and addresses, raw exchange text, traffic counters
        /// and a packet Log. Getters strip trailing NUL characters and CR/LF so the text fits one
        /// display line, and two static tables turn numeric command and response codes into labels.
        /// </summary>
        public class Server
        {
            /// <summary>
            /// Time-stamped list of sent and received packets. The add methods append to it, and
            /// text hands back one formatted entry per read, oldest first.
            /// </summary>
            public class Log
            {
                /// <summary>
                /// One log entry. time is milliseconds since the Unix epoch as read by getTime;
                /// diff is printed as a duration in ms for RX entries; code holds the formatted
                /// description, not the raw number.
                /// </summary>
                public class Packet
                {
                    public ulong time;
                    public long diff;
                    public ushort bytes;
                    public string type;
                    public string code;
                }

                /// <summary>
                /// Millisecond epoch times that the public add methods copy into new packets; tx
                /// and rx also format them directly.
                /// </summary>
                public ulong transmitTime;
                public ulong receiveTime;
                /// <summary>
                /// Copied into diff of each packet added by AddToListTransmittedData and
                /// AddToListReceivedData.
                /// </summary>
                public long diffTime;
                public ushort transmit;
                public ushort receive;
                public ushort transmitedBytes;
                public ushort receivedBytes;
                public byte code;
                /// <summary>
                /// Filled by the add methods and shortened by one on each read of text. It is
                /// created here, so adding to it never meets null.
                /// </summary>
                public List<Packet> packets = new List<Packet>();

                /// <summary>
                /// Formats an epoch time in milliseconds as UTC text with millisecond precision, or
                /// "-" when the value is not positive.
                /// </summary>
                private string getTime(ulong time)
                {
                    // The cast turns values above long.MaxValue into negative numbers, which the
                    // final check then shows as "-".
                    var milliseconds = (long)time;
                    DateTimeOffset value = default(DateTimeOffset);
                    try
                    {
                        // Reads the value as milliseconds since the Unix epoch at offset zero, so
                        // 1000 shows one second past the epoch on the UTC clock. A positive value
                        // beyond the supported range throws; the exception is caught and the
                        // default DateTimeOffset is formatted instead.
                        value = DateTimeOffset.FromUnixTimeMilliseconds(milliseconds);
                    }
                    catch (Exception)
                    {
                    }

                    // Zero and negative values return "-" without formatting the converted value.
                    return milliseconds > 0L ? value.ToString("dd.MM.yyyy HH:mm:ss.fff") : "-";
                }

                /// <summary>
                /// Records a packet only when _time is positive. A "TX" packet's code is labelled
                /// from the response table and any other type from the command table. diff stays 0
                /// because this path does not copy diffTime.
                /// </summary>
                private void AddToList(string _type, ulong _time, ushort _code, ushort _bytes)
                {
                    if (_time > 0UL)
                    {
                        var packet = new Packet();
                        packet.type = _type;
                        packet.time = _time;
                        packet.code = _type == "TX" ? getResponseDescription(_code) : getCommandDescription(_code);
                        packet.bytes = _bytes;
                        packets.Add(packet);
                    }
                }

                /// <summary>
                /// Snapshots the current transmit fields as a "TX" packet. Unlike AddToList it adds
                /// even when transmitTime is 0, and it copies diffTime. Set transmitTime, transmit,
                /// transmitedBytes and diffTime first, because the values are read at call time.
                /// </summary>
                public void AddToListTransmittedData()
                {
                    var packet = new Packet();
                    packet.type = "TX";
                    packet.time = transmitTime;
                    packet.code = getResponseDescription(transmit);
                    packet.bytes = transmitedBytes;
                    packet.diff = diffTime;
                    packets.Add(packet);
                }

                /// <summary>
                /// Snapshots the current receive fields as an "RX" packet, with the code labelled
                /// from the response table and diffTime copied. Like its TX counterpart it adds
                /// even when receiveTime is 0.
                /// </summary>
                public void AddToListReceivedData()
                {
                    var packet = new Packet();
                    packet.type = "RX";
                    packet.time = receiveTime;
                    packet.code = getResponseDescription(receive);
                    packet.bytes = receivedBytes;
                    packet.diff = diffTime;
                    packets.Add(packet);
                }

                /// <summary>
                /// Returns the earliest packet formatted and removes it, so each read uses up one
                /// entry and repeated reads go through the log oldest first. packets must not be
                /// empty, since list[0] on an empty copy throws. Example: a TX packet at time 1000
                /// with code 129 and 12 bytes gives "[ TX: &lt;UTC time&gt; | 0x0081 "Telemetry" |
                /// 12 bytes ] ". An RX packet also appends " | Code: &lt;code&gt; | Duration:
                /// &lt;diff&gt; ms".
                /// </summary>
                public string text
                {
                    get
                    {
                        // OrderBy is a stable sort, so packets with equal times come out in the
                        // order they were added. The copy leaves packets itself unsorted.
                        List<Packet> list = new List<Packet>(packets.OrderBy(u => u.time).ToList());
                        string header = "[ " + list[0].type + ": " + getTime(list[0].time) + " | " + list[0].code + " | ";
                        string result = header + $"{list[0].bytes} bytes{(list[0].type == "RX" ? $" | Code: {list[0].code} | Duration: {list[0].diff} ms" : "")} ] ";
                        // Packet does not override Equals, so IndexOf finds this exact instance
                        // and RemoveAt drops it from the live list, not from the sorted copy.
                        packets.RemoveAt(packets.IndexOf(list[0]));
                        return result;
                    }
                }

                /// <summary>
                /// One-line summary of the current transmit fields that leaves packets untouched.
                /// The code prints as four upper-case hex digits, so 129 shows as 0x0081.
                /// </summary>
                public string tx
                {
                    get
                    {
                        return $"TX: {getTime(transmitTime)} " + $"0x{transmit:X4} {transmitedBytes} bytes";
                    }
                }

                /// <summary>
                /// Same layout as tx, built from the receive fields: receive 641 with 20 bytes
                /// shows as "0x0281 20 bytes" after the time.
                /// </summary>
                public string rx
                {
                    get
                    {
                        return $"RX: {getTime(receiveTime)} " + $"0x{receive:X4} {receivedBytes} bytes";
                    }
                }
            }

            public byte dnsError;
            private string _address_name = string.Empty;

            /// <summary>
            /// The getter trims trailing '\0' characters, so "host\0\0" reads back as "host". The
            /// setter stores the value unchanged, and NULs followed by other characters are kept.
            /// </summary>
            public string address_name
            {
                get
                {
                    return _address_name.TrimEnd('\0');
                }

                set
                {
                    _address_name = value;
                }
            }

            private string _domain_name = string.Empty;

            /// <summary>
            /// Same trailing-NUL trimming as address_name; the stored value itself is not changed.
            /// </summary>
            public string domain_name
            {
                get
                {
                    return _domain_name.TrimEnd('\0');
                }

                set
                {
                    _domain_name = value;
                }
            }

            private string _ip1 = string.Empty;

            /// <summary>
            /// Same trailing-NUL trimming as address_name. The text is not checked or parsed as an
            /// address here.
            /// </summary>
            public string ip1
            {
                get
                {
                    return _ip1.TrimEnd('\0');
                }

                set
                {
                    _ip1 = value;
                }
            }

            private string _ip2 = string.Empty;

            /// <summary>
            /// Same trailing-NUL trimming as ip1.
            /// </summary>
            public string ip2
            {
                get
                {
                    return _ip2.TrimEnd('\0');
                }

                set
                {
                    _ip2 = value;
                }
            }

            /// <summary>
            /// Formats a response code as four hex digits followed by a quoted label from a fixed
            /// table. An unknown code gives only the hex part: 129 gives 0x0081 "Telemetry", 130
            /// gives 0x0082. The label begins with a space, so the joined string needs no
            /// separator.
            /// </summary>
            private static string getResponseDescription(ushort resp)
            {
                string text = string.Empty;
                switch (resp)
                {
                    case 128:
                        {
                            text = " \"Command request\"";
                            break;
                        }

                    case 129:
                        {
                            text = " \"Telemetry\"";
                            break;
                        }

                    case 385:
                        {
                            text = " \"Close connection\"";
                            break;
                        }

                    case 641:
                        {
                            text = " \"Info\"";
                            break;
                        }

                    case 897:
                        {
                            text = " \"Library\"";
                            break;
                        }

                    case 32899:
                        {
                            text = " \"Time\"";
                            break;
                        }

                    case 33667:
                        {
                            text = " \"Reset\"";
                            break;
                        }

                    case 34179:
                        {
                            text = " \"Period\"";
                            break;
                        }

                    // Two different codes share the "Contract" label, so the hex prefix is the
                    // only way to tell them apart in the output.
                    case 38787:
                    case 34435:
                        {
                            text = " \"Contract\"";
                            break;
                        }

                    case 34691:
                        {
                            text = " \"Hostname reserve\"";
                            break;
                        }

                    case 34947:
                        {
                            text = " \"APN\"";
                            break;
                        }

                    case 35203:
                        {
                            text = " \"Mode\"";
                            break;
                        }

                    case 35459:
                        {
                            text = " \"Timezone\"";
                            break;
                        }

                    case 36995:
                        {
                            text = " \"Restart counter\"";
                            break;
                        }

                    case 37251:
                        {
                            text = " \"Serial number\"";
                            break;
                        }

                    case 37507:
                        {
                            text = " \"Period seal\"";
                            break;
                        }

                    case 37763:
                        {
                            text = " \"period GNSS\"";
                            break;
                        }

                    case 38275:
                        {
                            text = " \"Pri dns\"";
                            break;
                        }

                    case 38531:
                        {
                            text = " \"Sec dns\"";
                            break;
                        }

                    case 39043:
                        {
                            text = " \"Parametres\"";
                            break;
                        }

                    case 39299:
                        {
                            text = " \"Hostname\"";
                            break;
                        }

                    case 39555:
                        {
                            text = " \"Timeouts\"";
                            break;
                        }

                    case 39811:
                        {
                            text = " \"PSM parametres\"";
                            break;
                        }

                    case 40067:
                        {
                            text = " \"Motion sensor\"";
                            break;
                        }
                }

                return $"0x{resp:X4}{text}";
            }

            /// <summary>
            /// Command-side counterpart of getResponseDescription with the same output shape: 1
            /// gives 0x0001 "Telemetry request", and an unlisted code gives only its hex form.
            /// desc_command and Log.AddToList both use it.
            /// </summary>
            private static string getCommandDescription(ushort cmd)
            {
                string text = string.Empty;
                switch (cmd)
                {
                    case 1:
                        {
                            text = " \"Telemetry request\"";
                            break;
                        }

                    case 257:
                        {
                            text = " \"Close connection\"";
                            break;
                        }

                    case 513:
                        {
                            text = " \"Info request\"";
                            break;
                        }

                    case 769:
                        {
                            text = " \"Library request\"";
                            break;
                        }

                    case 32771:
                        {
                            text = " \"Sync time\"";
                            break;
                        }

                    case 33539:
                        {
                            text = " \"Reset\"";
                            break;
                        }

                    case 34051:
                        {
                            text = " \"Set period\"";
                            break;
                        }

                    // Two different codes share "Set contract"; only the hex prefix tells them
                    // apart.
                    case 38659:
                    case 34307:
                        {
                            text = " \"Set contract\"";
                            break;
                        }

                    case 34563:
                        {
                            text = " \"Set hostname reserve\"";
                            break;
                        }

                    case 34819:
                        {
                            text = " \"Set apn\"";
                            break;
                        }

                    case 35075:
                        {
                            text = " \"Set mode\"";
                            break;
                        }

                    case 35331:
                        {
                            text = " \"Set timezone\"";
                            break;
                        }

                    case 36867:
                        {
                            text = " \"Set restart counter\"";
                            break;
                        }

                    case 37123:
                        {
                            text = " \"Set serial number\"";
                            break;
                        }

                    case 37379:
                        {
                            text = " \"Set period seal\"";
                            break;
                        }

                    case 37635:
                        {
                            text = " \"Set period GNSS\"";
                            break;
                        }

                    case 38147:
                        {
                            text = " \"Set pri dns\"";
                            break;
                        }

                    case 38403:
                        {
                            text = " \"Set sec dns\"";
                            break;
                        }

                    case 38915:
                        {
                            text = " \"Send command to device (set parametres)\"";
                            break;
                        }

                    case 39171:
                        {
                            text = " \"Set hostname\"";
                            break;
                        }

                    case 39427:
                        {
                            text = " \"Set timeouts\"";
                            break;
                        }

                    case 39683:
                        {
                            text = " \"Set PSM parametres\"";
                            break;
                        }
                }

                return $"0x{cmd:X4}{text}";
            }

            /// <summary>
            /// Fixed 128-byte receive area; the rx getter reads exactly 128 bytes from it.
            /// </summary>
            public byte[] rxBuffer = new byte[128];
            /// <summary>
            /// Backing text for state, rx and tx. Each starts empty so the trimming getters never
            /// run on null.
            /// </summary>
            private string _state = string.Empty;
            private string _rx = string.Empty;
            private string _tx = string.Empty;
            /// <summary>
            /// Raw command code; desc_command shows it through the command table.
            /// </summary>
            public ushort command;
            public ushort connectCounter;
            /// <summary>
            /// Rates shown by speed with two decimals and a kbps label; no conversion is applied to
            /// them here.
            /// </summary>
            public float upload;
            public float download;
            /// <summary>
            /// Running byte totals that UL, DL and traffic turn into MiB figures.
            /// </summary>
            public ulong transmitedBytes;
            public ulong receivedBytes;
            /// <summary>
            /// Packet log created by the constructor, so every new Server has a Log with an empty
            /// packet list.
            /// </summary>
            public Log log;

            public Server()
            {
                log = new Log();
            }

            /// <summary>
            /// Empties only address_name and state. Counters, the log, the other host strings and
            /// the rx/tx text keep their values. Because state is now empty, status and speed fall
            /// back to "-".
            /// </summary>
            public void Clear()
            {
                address_name = string.Empty;
                state = string.Empty;
            }

            public string rx
            {
                get
                {
                    Encoding.ASCII.GetString(rxBuffer, 0, 128);
                    // Trailing NUL, CR and LF characters go first, then each inner CRLF becomes "
                    // | ", and the length of that result is put in front. Example:
                    // "OK\r\nREADY\r\n" becomes "OK | READY", 10 characters, giving "10, [ RX: OK
                    // | READY ]".
                    string text = _rx.TrimEnd('\0', '\r', '\n').Replace("\r\n", " | ");
                    // Returns an empty string, not an empty bracket pair, when nothing is left
                    // after trimming.
                    if (text.Length != 0)
                    {
                        return $"{text.Length}, [ RX: {text} ]";
                    }

                    return string.Empty;
                }

                set
                {
                    _rx = value;
                }
            }

            /// <summary>
            /// Same cleaning as rx but without the length prefix: "AT\r\n" reads back as "[ TX: AT
            /// ]", and an empty or all-NUL value gives an empty string.
            /// </summary>
            public string tx
            {
                get
                {
                    string text = _tx.TrimEnd('\0', '\r', '\n').Replace("\r\n", " | ");
                    if (text.Length != 0)
                    {
                        return "[ TX: " + text + " ]";
                    }

                    return string.Empty;
                }

                set
                {
                    _tx = value;
                }
            }

            /// <summary>
            /// Each CRLF pair becomes one space, then trailing NULs are trimmed; a lone CR or LF is
            /// kept. Example: "CONNECT\r\n\0\0" reads back as "CONNECT " with the trailing space
            /// kept.
            /// </summary>
            public string state
            {
                get
                {
                    return _state.Replace("\r\n", " ").TrimEnd('\0');
                }

                set
                {
                    _state = value;
                }
            }

            /// <summary>
            /// The cleaned state text, or "-" when it is empty.
            /// </summary>
            public string status
            {
                get
                {
                    if (state.Length != 0)
                    {
                        return state;
                    }

                    return "-";
                }
            }

            /// <summary>
            /// Shown only while state is not empty. The invariant culture keeps the decimal
            /// separator a dot on any system locale, so upload 1.5 prints as "UL &lt;1.50
            /// kbps&gt;".
            /// </summary>
            public string speed
            {
                get
                {
                    if (state.Length != 0)
                    {
                        return $"UL <{upload.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)} kbps> " + $"DL <{download.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)} kbps>";
                    }

                    return "-";
                }
            }

            /// <summary>
            /// Divides by 1048576 (2^20), so 2097152 transmitted bytes read as 2.0.
            /// </summary>
            public double UL
            {
                get
                {
                    return transmitedBytes / 1048576.0;
                }
            }

            /// <summary>
            /// Same 2^20 divisor as UL, applied to receivedBytes.
            /// </summary>
            public double DL
            {
                get
                {
                    return receivedBytes / 1048576.0;
                }
            }

            /// <summary>
            /// UL, DL and their sum, each with three decimals in the invariant culture. Example:
            /// 1048576 sent and 524288 received give "UL: 1.000 Mb | DL: 0.500 Mb | Total: 1.500
            /// Mb".
            /// </summary>
            public string traffic
            {
                get
                {
                    return $"UL: {UL.ToString("0.000", System.Globalization.CultureInfo.InvariantCulture)} Mb | " + $"DL: {DL.ToString("0.000", System.Globalization.CultureInfo.InvariantCulture)} Mb | " + $"Total: {(UL + DL).ToString("0.000", System.Globalization.CultureInfo.InvariantCulture)} Mb";
                }
            }

            /// <summary>
            /// Label of the current command code, e.g. command 513 gives 0x0201 "Info request".
            /// </summary>
            public string desc_command
            {
                get
                {
                    return getCommandDescription(command);
                }
            }
        }

        /// <summary>
        /// The device's own readings plus a catalogue of supported models that the constructor
        /// fills, keyed by the type derived from serial_number. Most getters format one field. The
        /// info*, visiblePanel*, visibleSeparator* and visibleMenu* getters all look up the
        /// catalogue entry for the current type and report false when no entry exists.
        /// </summary>
        public class Device
        {
            /// <summary>
            /// One catalogue entry: a long description, a model code, a short category name, and
            /// two flag sets saying which info groups and menu items apply.
            /// </summary>
            public class CollectionItem
            {
                /// <summary>
                /// Twenty-two flags that Device's info* and visiblePanel* properties expose for the
                /// current model type.
                /// </summary>
                public class Info
                {
                    public bool waterCounter;
                    public bool navigationSeal;
                    public bool elmerex;
                    public bool elmerexStandard;
                    public bool emergency;
                    public bool loraWan;
                    public bool lora;
                    public bool server;
                    public bool sim;
                    public bool network;
                    public bool networkPart1;
                    public bool networkPart2;
                    public bool modem;
                    public bool tuya;
                    public bool wsr;
                    public bool gnss;
                    public bool hdc;
                    public bool issues;
                    public bool navigationMainBoard;
                    public bool wifi;
                    public bool panelMiddle;
                    public bool panelRight;

                    /// <summary>
                    /// The catalogue entries in Device's constructor pass all 22 values by position
                    /// in this order, so inserting or reordering a parameter silently shifts every
                    /// entry. The defaults turn on only networkPart1, networkPart2, panelMiddle and
                    /// panelRight.
                    /// </summary>
                    public Info(
                        bool waterCounter = false,
                        bool navigationSeal = false,
                        bool elmerex = false,
                        bool elmerexStandard = false,
                        bool emergency = false,
                        bool loraWan = false,
                        bool lora = false,
                        bool server = false,
                        bool sim = false,
                        bool network = false,
                        bool networkPart1 = true,
                        bool networkPart2 = true,
                        bool modem = false,
                        bool tuya = false,
                        bool wsr = false,
                        bool gnss = false,
                        bool hdc = false,
                        bool issues = false,
                        bool navigationMainBoard = false,
                        bool wifi = false,
                        bool panelMiddle = true,
                        bool panelRight = true
                    )
                    {
                        this.waterCounter = waterCounter;
                        this.navigationSeal = navigationSeal;
                        this.elmerex = elmerex;
                        this.elmerexStandard = elmerexStandard;
                        this.emergency = emergency;
                        this.loraWan = loraWan;
                        this.lora = lora;
                        this.server = server;
                        this.sim = sim;
                        this.network = network;
                        this.networkPart1 = networkPart1;
                        this.networkPart2 = networkPart2;
                        this.modem = modem;
                        this.tuya = tuya;
                        this.wsr = wsr;
                        this.gnss = gnss;
                        this.hdc = hdc;
                        this.issues = issues;
                        this.navigationMainBoard = navigationMainBoard;
                        this.wifi = wifi;
                        this.issues = issues;
                        this.panelMiddle = panelMiddle;
                        this.panelRight = panelRight;
                    }
                }

                /// <summary>
                /// Menu-item and separator flags that Device's visibleMenu* and visibleSeparator*
                /// properties expose for the current model type.
                /// </summary>
                public class Menu
                {
                    public bool syncTime;
                    public bool hardReset;
                    public bool call;
                    public bool modem;
                    public bool paramsElmerex;
                    public bool paramsElmerexStandart;
                    public bool paramsWaterCounter;
                    public bool paramsRbgu;
                    public bool paramsNavigation;
                    public bool paramsLoraBaseStation;
                    public bool paramsSensor;
                    public bool paramsWiFi;
                    public bool separator1;
                    public bool separator2;

                    /// <summary>
                    /// The defaults enable syncTime, call, modem and both separators. As with Info,
                    /// the catalogue passes all 14 values by position, so this parameter order must
                    /// stay in step with those calls.
                    /// </summary>
                    public Menu(
                        bool syncTime = true,
                        bool hardReset = false,
                        bool call = true,
                        bool modem = true,
                        bool paramsElmerex = false,
                        bool paramsElmerexStandart = false,
                        bool paramsWaterCounter = false,
                        bool paramsRbgu = false,
                        bool paramsNavigation = false,
                        bool paramsLoraBaseStation = false,
                        bool paramsSensor = false,
                        bool paramsWiFi = false,
                        bool separator1 = true,
                        bool separator2 = true
                    )
                    {
                        this.syncTime = syncTime;
                        this.hardReset = hardReset;
                        this.call = call;
                        this.modem = modem;
                        this.paramsElmerex = paramsElmerex;
                        this.paramsElmerexStandart = paramsElmerexStandart;
                        this.paramsWaterCounter = paramsWaterCounter;
                        this.paramsRbgu = paramsRbgu;
                        this.paramsNavigation = paramsNavigation;
                        this.paramsLoraBaseStation = paramsLoraBaseStation;
                        this.paramsSensor = paramsSensor;
                        this.paramsWiFi = paramsWiFi;
                        this.separator1 = separator1;
                        this.separator2 = separator2;
                    }
                }

                public string description;
                public string model;
                public string shortDescription;
                public Info info;
                public Menu menu;

                /// <summary>
                /// Starts with the default Info and Menu, so an entry that replaces only one of
                /// them still has a valid other set. The catalogue entry keyed 206 relies on this
                /// for its menu.
                /// </summary>
                public CollectionItem(string description, string model, string shortDescription)
                {
                    this.description = description;
                    this.model = model;
                    this.shortDescription = shortDescription;
                    menu = new Menu();
                    info = new Info();
                }
            }

            /// <summary>
            /// The part above 10^9 is the model type (see type), so this field drives every
            /// catalogue lookup.
            /// </summary>
            public ulong serial_number;
            /// <summary>
            /// Version objects that Clear resets and revision prints; they start from an empty
            /// string.
            /// </summary>
            public DeviceVersion sw_version = new DeviceVersion("", true);
            public DeviceVersion hw_version = new DeviceVersion("", true);
            public ushort model;
            /// <summary>
            /// Device clock in seconds. time_zone treats it as UTC to estimate the device's offset,
            /// and time and isValidTime shift it back by that offset.
            /// </summary>
            public int unixtime;
            /// <summary>
            /// Connection time in seconds, shown by connect_time using the offset estimated from
            /// unixtime.
            /// </summary>
            public int connect_unixtime;
            public string _boot = string.Empty;
            public ushort storage_counter;
            public ushort metrology_counter;
            public float voltage;
            public float temperature;
            public byte level_battery;
            public byte battery_level;
            public int sd_card;
            public int eeprom;
            public int speaker;
            /// <summary>
            /// Bit field decoded by status; 0 means ready, and bits 3 and up mean different things
            /// for different model types.
            /// </summary>
            public int state;
            public int low_power;
            public ushort max_active_time;
            public ushort max_reg_time;
            public ushort period_read_sensor;
            public ushort activetime;
            public ushort regtime;
            public ushort errors;
            public uint message_counter;
            public uint psm_counter;
            public ushort period;
            public uint sleeptime;
            public short[] motion_sensor_calibration = new short[3];
            public int rng;
            public int upd;
            public int stage;
            public uint total_minutes;
            public uint modem_seconds;
            /// <summary>
            /// Three per-level modem-time counters that modem_seconds_time_zone prints from index 2
            /// down to 0.
            /// </summary>
            public uint[] modem_seconds_by_zone = new uint[3];
            public bool is_uploading;
            /// <summary>
            /// Has no initializer, so it must be assigned before data is read, or Array.ConvertAll
            /// throws.
            /// </summary>
            public byte[] buffer;
            /// <summary>
            /// Model catalogue keyed by type; it is filled once in the constructor and not changed
            /// again by this class.
            /// </summary>
            public Dictionary<int, CollectionItem> collection = new Dictionary<int, CollectionItem>();

            /// <summary>
            /// Fills collection with one entry per supported model type, each built with positional
            /// Info and Menu calls. Dictionary.Add throws on a duplicate key, so a DeviceModel.Type
            /// constant equal to one of the literal keys here would make construction fail. Entries
            /// that never assign menu keep the default Menu from the CollectionItem constructor.
            /// </summary>
            public Device()
            {
                CollectionItem item = new CollectionItem(
                    "Модуль GSM",
                    "640M",
                    "RBGU"
                );
                // By position, flags 8 to 13 (server, sim, network, both network parts, modem) and
                // the two panels are on; all other info groups are off.
                item.info = new Info(
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    true,
                    true,
                    true,
                    true,
                    true,
                    true,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    true,
                    true
                );
                // The default menu plus paramsRbgu, the eighth argument; hardReset stays off.
                item.menu = new Menu(
                    true,
                    false,
                    true,
                    true,
                    false,
                    false,
                    false,
                    true,
                    false,
                    false,
                    false,
                    false,
                    true,
                    true
                );
                // Key 205 is one of the types that status decodes with the delayed-start bit
                // layout.
                collection.Add(205, item);
                item = new CollectionItem(
                    "Модуль LoraWan",
                    "640M1",
                    "RBGU"
                );
                // Turns on loraWan, both network parts, modem and the panels; server, sim and
                // network stay off.
                item.info = new Info(
                    false,
                    false,
                    false,
                    false,
                    false,
                    true,
                    false,
                    false,
                    false,
                    false,
                    true,
                    true,
                    true,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    true,
                    true
                );
                // menu is never assigned for this entry, so it keeps the default Menu: sync time,
                // call, modem and both separators.
                collection.Add(206, item);
                item = new CollectionItem(
                    "Квант СВ-А-15/20М",
                    "642M",
                    "WaterCounter"
                );
                // Same as the 205 entry with the first flag, waterCounter, also on.
                item.info = new Info(
                    true,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    true,
                    true,
                    true,
                    true,
                    true,
                    true,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    true,
                    true
                );
                // The default menu plus paramsWaterCounter, the seventh argument.
                item.menu = new Menu(
                    true,
                    false,
                    true,
                    true,
                    false,
                    false,
                    true,
                    false,
                    false,
                    false,
                    false,
                    false,
                    true,
                    true
                );
                collection.Add(207, item);
                item = new CollectionItem(
                    "Радиомодемный блок термогигрометра LoraWan",
                    "645M",
                    "HDC"
                );
                // Of the default Info, in which only the two network parts and the middle and
                // right panels are on, this entry changes only loraWan.
                item.info = new Info(loraWan: true);
                // Only syncTime and modem are on; call and both separators are off.
                item.menu = new Menu(
                    true,
                    false,
                    false,
                    true,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false
                );
                collection.Add(210, item);
                item = new CollectionItem(
                    "Модуль Elmerex",
                    "646M",
                    "Elmerex"
                );
                // elmerex, sim, network, both network parts, modem and wsr are on, plus the
                // panels; server is off.
                item.info = new Info(
                    false,
                    false,
                    true,
                    false,
                    false,
                    false,
                    false,
                    false,
                    true,
                    true,
                    true,
                    true,
                    true,
                    false,
                    true,
                    false,
                    false,
                    false,
                    false,
                    false,
                    true,
                    true
                );
                // The default menu plus paramsElmerex, the fifth argument.
                item.menu = new Menu(
                    true,
                    false,
                    true,
                    true,
                    true,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    true,
                    true
                );
                // Key comes from a DeviceModel.Type constant rather than a literal; status does
                // not list it, so it uses the default bit layout.
                collection.Add(DeviceModel.Type.ELMEREX_BASIC, item);
                item = new CollectionItem(
                    "Модуль NB-IoT",
                    "647M",
                    "RBGU"
                );
                // Same info flags as the 205 entry.
                item.info = new Info(
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    true,
                    true,
                    true,
                    true,
                    true,
                    true,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    true,
                    true
                );
                // Like the default menu but with separator1 off; only separator2 of the two stays
                // visible.
                item.menu = new Menu(
                    true,
                    false,
                    true,
                    true,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    true
                );
                // Key 215 is not in status's first group, so it uses the default bit layout.
                collection.Add(215, item);
                item = new CollectionItem(
                    "Радиомодемный блок термогигрометра NB-IoT TCP/IP",
                    "648M",
                    "HDC"
                );
                // Same info flags as the 205 entry.
                item.info = new Info(
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    true,
                    true,
                    true,
                    true,
                    true,
                    true,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    true,
                    true
                );
                // Same menu as the 215 entry: separator1 off, separator2 on.
                item.menu = new Menu(
                    true,
                    false,
                    true,
                    true,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    true
                );
                // Key 216 is listed in status's first group.
                collection.Add(216, item);
                item = new CollectionItem(
                    "Датчик протечки NB-IoT",
                    "649M",
                    "LeakageSensor"
                );
                // emergency (fifth flag), sim, network, both network parts, modem and the panels
                // are on; server is off.
                item.info = new Info(
                    false,
                    false,
                    false,
                    false,
                    true,
                    false,
                    false,
                    false,
                    true,
                    true,
                    true,
                    true,
                    true,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    true,
                    true
                );
                item.menu = new Menu(
                    true,
                    false,
                    true,
                    true,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    true
                );
                collection.Add(217, item);
                item = new CollectionItem(
                    "Радиомодемный блок термогигрометра NB-IoT NIDD",
                    "648M1",
                    "HDC"
                );
                // Same info flags as the 216 entry.
                item.info = new Info(
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    true,
                    true,
                    true,
                    true,
                    true,
                    true,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    true,
                    true
                );
                item.menu = new Menu(
                    true,
                    false,
                    true,
                    true,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    true
                );
                collection.Add(221, item);
                item = new CollectionItem(
                    "Elmerex STANDARD NB-IoT",
                    "653M",
                    "Elmerex"
                );
                // elmerexStandard (fourth flag), sim, network, both network parts, modem and the
                // panels are on; server is off.
                item.info = new Info(
                    false,
                    false,
                    false,
                    true,
                    false,
                    false,
                    false,
                    false,
                    true,
                    true,
                    true,
                    true,
                    true,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    true,
                    true
                );
                // The default menu plus paramsElmerexStandart, the sixth argument.
                item.menu = new Menu(
                    true,
                    false,
                    true,
                    true,
                    false,
                    true,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    true,
                    true
                );
                collection.Add(222, item);
                item = new CollectionItem(
                    "Радиомодемный блок термогигрометра NB-IoT TCP/IP",
                    "657M",
                    "HDC"
                );
                // Same as the 205 info with hdc, the seventeenth flag, also on.
                item.info = new Info(
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    true,
                    true,
                    true,
                    true,
                    true,
                    true,
                    false,
                    false,
                    false,
                    true,
                    false,
                    false,
                    false,
                    true,
                    true
                );
                item.menu = new Menu(
                    true,
                    false,
                    true,
                    true,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    true
                );
                collection.Add(DeviceModel.Type.HDC_T001, item);
                item = new CollectionItem(
                    "Датчик температуры и относительной влажности комбинированный КВАНТ",
                    "644M1",
                    "HDC"
                );
                // Only both network parts, hdc and panelRight are on; panelMiddle and the modem
                // group are off.
                item.info = new Info(
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    true,
                    true,
                    false,
                    false,
                    false,
                    false,
                    true,
                    false,
                    false,
                    false,
                    false,
                    true
                );
                // Only the sync-time item is visible; call, modem and both separators are off.
                item.menu = new Menu(
                    true,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false
                );
                collection.Add(DeviceModel.Type.HDC_TO01, item);
                item = new CollectionItem(
                    "Радиомодуль Wi-Fi Tuya",
                    "663M",
                    "Elmerex"
                );
                // elmerexStandard, both network parts, tuya and wsr and the panels are on; server,
                // sim, network and modem are off.
                item.info = new Info(
                    false,
                    false,
                    false,
                    true,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    true,
                    true,
                    false,
                    true,
                    true,
                    false,
                    false,
                    false,
                    false,
                    false,
                    true,
                    true
                );
                // syncTime, call, paramsElmerexStandart and both separators are on; the modem item
                // is off.
                item.menu = new Menu(
                    true,
                    false,
                    true,
                    false,
                    false,
                    true,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    true,
                    true
                );
                collection.Add(DeviceModel.Type.BAIKAL_CONTR, item);
                item = new CollectionItem(
                    "Электронная навигационная пломба",
                    "669M",
                    "NavigationSeal"
                );
                // The 205 group plus gnss, hdc, issues and navigationMainBoard (flags 16 to 19);
                // wifi is off.
                item.info = new Info(
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    true,
                    true,
                    true,
                    true,
                    true,
                    true,
                    false,
                    false,
                    true,
                    true,
                    true,
                    true,
                    false,
                    true,
                    true
                );
                item.menu = new Menu(
                    true,
                    false,
                    true,
                    true,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    true
                );
                collection.Add(DeviceModel.Type.NAVIGATION_SEAL, item);
                item = new CollectionItem(
                    "Электронная навигационная пломба",
                    "670M",
                    "NavigationSeal"
                );
                // navigationSeal, both network parts and panelMiddle are on; panelRight is off,
                // the only such case in the catalogue.
                item.info = new Info(
                    false,
                    true,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    true,
                    true,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    true,
                    false
                );
                // syncTime, call, paramsNavigation (ninth argument) and separator2 are on.
                item.menu = new Menu(
                    true,
                    false,
                    true,
                    false,
                    false,
                    false,
                    false,
                    false,
                    true,
                    false,
                    false,
                    false,
                    false,
                    true
                );
                // Key 251 has its own bit layout in status, listed lowest bit first.
                collection.Add(251, item);
                item = new CollectionItem(
                    "Датчик температуры и относительной влажности комбинированный КВАНТ",
                    "644M2",
                    "HDC"
                );
                // Same info flags as the 644M1 entry.
                item.info = new Info(
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    true,
                    true,
                    false,
                    false,
                    false,
                    false,
                    true,
                    false,
                    false,
                    false,
                    false,
                    true
                );
                // syncTime and paramsSensor (eleventh argument) only.
                item.menu = new Menu(
                    true,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    true,
                    false,
                    false,
                    false
                );
                collection.Add(DeviceModel.Type.HDC_TO02, item);
                item = new CollectionItem(
                    "Радиомодемный блок термогигрометра NB-IoT",
                    "657M2",
                    "HDC"
                );
                // Same info flags as the 657M entry.
                item.info = new Info(
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    true,
                    true,
                    true,
                    true,
                    true,
                    true,
                    false,
                    false,
                    false,
                    true,
                    false,
                    false,
                    false,
                    true,
                    true
                );
                item.menu = new Menu(
                    true,
                    false,
                    true,
                    true,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    true
                );
                collection.Add(DeviceModel.Type.HDC_T005, item);
                item = new CollectionItem(
                    "Радиомодемный блок термогигрометра «Квант»  Wi-Fi",
                    "657M3",
                    "HDC"
                );
                // server, both network parts, modem, hdc, wifi and the panels are on; sim and
                // network are off.
                item.info = new Info(
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    true,
                    false,
                    false,
                    true,
                    true,
                    true,
                    false,
                    false,
                    false,
                    true,
                    false,
                    false,
                    true,
                    true,
                    true
                );
                // The default menu plus paramsWiFi, the twelfth argument.
                item.menu = new Menu(
                    true,
                    false,
                    true,
                    true,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    true,
                    true,
                    true
                );
                collection.Add(DeviceModel.Type.HDC_T006, item);
                item = new CollectionItem(
                    "Датчик температуры и относительной влажности комбинированный ВИТ-ЭЛ",
                    "644M3",
                    "HDC"
                );
                // Same info flags as the 644M1 entry.
                item.info = new Info(
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    true,
                    true,
                    false,
                    false,
                    false,
                    false,
                    true,
                    false,
                    false,
                    false,
                    false,
                    true
                );
                // Only syncTime; the 256 key is not in status's first group.
                item.menu = new Menu(
                    true,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false
                );
                collection.Add(256, item);
                item = new CollectionItem(
                    "Блок термогигрометра «Квант»",
                    "657M4",
                    "HDC"
                );
                // Same info flags as the 644M1 entry.
                item.info = new Info(
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    true,
                    true,
                    false,
                    false,
                    false,
                    false,
                    true,
                    false,
                    false,
                    false,
                    false,
                    true
                );
                // syncTime, hardReset and paramsSensor are on; call, modem and the separators are
                // off.
                item.menu = new Menu(
                    true,
                    true,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    true,
                    false,
                    false,
                    false
                );
                collection.Add(DeviceModel.Type.HDC_T00D, item);
                item = new CollectionItem(
                    "Базовая станция термогигрометра «Квант» LoRa",
                    "677M",
                    "HDC"
                );
                // server, sim, network, both network parts, modem, hdc, wifi and the panels are
                // on.
                item.info = new Info(
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    true,
                    true,
                    true,
                    true,
                    true,
                    true,
                    false,
                    false,
                    false,
                    true,
                    false,
                    false,
                    true,
                    true,
                    true
                );
                // The default menu plus paramsLoraBaseStation (tenth) and paramsWiFi (twelfth).
                item.menu = new Menu(
                    true,
                    false,
                    true,
                    true,
                    false,
                    false,
                    false,
                    false,
                    false,
                    true,
                    false,
                    true,
                    true,
                    true
                );
                collection.Add(DeviceModel.Type.HDC_T00E, item);
                item = new CollectionItem(
                    "Блок термогигрометра «Квант» NB-IoT",
                    "657M5",
                    "HDC"
                );
                // Same info flags as the 657M entry.
                item.info = new Info(
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    true,
                    true,
                    true,
                    true,
                    true,
                    true,
                    false,
                    false,
                    false,
                    true,
                    false,
                    false,
                    false,
                    true,
                    true
                );
                // The default menu plus hardReset and paramsSensor.
                item.menu = new Menu(
                    true,
                    true,
                    true,
                    true,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    true,
                    false,
                    true,
                    true
                );
                collection.Add(DeviceModel.Type.HDC_T00F, item);
                item = new CollectionItem(
                    "Блок термогигрометра «Квант»  Wi-Fi",
                    "657M6",
                    "HDC"
                );
                // Same info flags as the 657M3 entry.
                item.info = new Info(
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    true,
                    false,
                    false,
                    true,
                    true,
                    true,
                    false,
                    false,
                    false,
                    true,
                    false,
                    false,
                    true,
                    true,
                    true
                );
                // The default menu plus hardReset, paramsSensor and paramsWiFi.
                item.menu = new Menu(
                    true,
                    true,
                    true,
                    true,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    true,
                    true,
                    true,
                    true
                );
                collection.Add(DeviceModel.Type.HDC_T010, item);
                item = new CollectionItem(
                    "Блок термогигрометра «Квант»  LoRa",
                    "657M7",
                    "HDC"
                );
                // lora, network, networkPart1, modem, hdc and the panels are on; networkPart2,
                // server and sim are off.
                item.info = new Info(
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    true,
                    false,
                    false,
                    true,
                    true,
                    false,
                    true,
                    false,
                    false,
                    false,
                    true,
                    false,
                    false,
                    false,
                    true,
                    true
                );
                // Same menu as the 657M5 entry.
                item.menu = new Menu(
                    true,
                    true,
                    true,
                    true,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    true,
                    false,
                    true,
                    true
                );
                // Key from DeviceModel.Type.HDC_T011, which status includes in its first group.
                collection.Add(DeviceModel.Type.HDC_T011, item);
                item = new CollectionItem(
                    "Термогигрометр «Квант»",
                    "679M",
                    "HDC"
                );
                // Same info flags as the 657M7 entry.
                item.info = new Info(
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    true,
                    false,
                    false,
                    true,
                    true,
                    false,
                    true,
                    false,
                    false,
                    false,
                    true,
                    false,
                    false,
                    false,
                    true,
                    true
                );
                // Same menu as the 657M7 entry.
                item.menu = new Menu(
                    true,
                    true,
                    true,
                    true,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    true,
                    false,
                    true,
                    true
                );
                // Key from DeviceModel.Type.HDC_T012. status does not list it, so it uses the
                // default bit layout.
                collection.Add(DeviceModel.Type.HDC_T012, item);
            }

            /// <summary>
            /// Resets the clock, counters, power and status fields and both version objects. model,
            /// collection, buffer, the calibration and modem-time arrays, total_minutes,
            /// modem_seconds, errors and low_power keep their values. serial_number becomes 0, so
            /// type is 0 and every catalogue getter returns its unknown-device value.
            /// </summary>
            public void Clear()
            {
                serial_number = 0UL;
                sw_version.Clear();
                hw_version.Clear();
                unixtime = 0;
                connect_unixtime = 0;
                storage_counter = 0;
                voltage = 0f;
                temperature = 0f;
                level_battery = 0;
                state = 0;
                message_counter = 0U;
                psm_counter = 0U;
                period = 0;
                sleeptime = 0U;
                activetime = 0;
                regtime = 0;
                rng = 0;
                upd = 0;
                stage = 0;
            }

            /// <summary>
            /// Joins both version strings, e.g. "SW &lt;x&gt; HW &lt;y&gt;", using DeviceVersion's
            /// own ToString.
            /// </summary>
            public string revision
            {
                get
                {
                    return $"SW <{sw_version.ToString()}> HW <{hw_version.ToString()}>";
                }
            }

            /// <summary>
            /// Leaves serials of up to 11 digits unchanged. Longer ones get spaces inserted one
            /// after another, each index counted in the already-changed string. Example:
            /// "205123456789" becomes "205 123456789", then "205 1 23456789", then "205 1 234567
            /// 89".
            /// </summary>
            public string serial_number_str
            {
                get
                {
                    string text = serial_number.ToString();
                    if (text.Length <= 11)
                        return text;
                    // Each Insert shifts later characters, so the indices 3, 5 and 12 refer to the
                    // string after the earlier spaces are added, not to the original digits.
                    return text.Insert(3, " ").Insert(5, " ").Insert(12, " ");
                }
            }

            /// <summary>
            /// Integer division by 10^9 keeps the leading digits: serial 205000000123 gives 205,
            /// the "Модуль GSM" entry. Any serial below 10^9, including 0, gives type 0, which no
            /// catalogue entry uses.
            /// </summary>
            public int type
            {
                get
                {
                    return (int)(serial_number / 1000000000UL);
                }
            }

            /// <summary>
            /// Estimates the device's UTC offset in whole hours from how far its clock (unixtime
            /// read as UTC) is from the PC's UTC time.
            /// </summary>
            public int time_zone
            {
                get
                {
                    // The rest of Device treats unixtime as local device time (time subtracts this
                    // offset from it), so the gap from UtcNow approximates the device's UTC offset
                    // plus any clock error.
                    DateTimeOffset dateTimeOffset = DateTimeOffset.FromUnixTimeSeconds(unixtime);
                    TimeSpan timeSpan = dateTimeOffset.Subtract(DateTimeOffset.UtcNow);
                    // A gap beyond ±14 hours, such as the huge one when unixtime is 0, falls back
                    // to the PC's standard offset. BaseUtcOffset ignores daylight saving and
                    // .Hours drops minutes, so +5:30 gives 5.
                    if (timeSpan.TotalHours > 14.0 || timeSpan.TotalHours < -14.0)
                    {
                        return TimeZoneInfo.Local.BaseUtcOffset.Hours;
                    }

                    // Rounds to the nearest hour: a device 3 h 02 min ahead gives 3.03 h, so 3. A
                    // clock error of up to half an hour is absorbed into the offset.
                    return (int)Math.Round(timeSpan.TotalSeconds / 3600.0);
                }
            }

            /// <summary>
            /// Long description plus model code, e.g. type 205 gives "Модуль GSM (изделие 640M)".
            /// Types without an entry get the unknown-device text.
            /// </summary>
            public string description
            {
                get
                {
                    if (!collection.ContainsKey(type))
                        return "Неизвестное устройство";
                    return collection[type].description + " (изделие " + collection[type].model + ")";
                }
            }

            /// <summary>
            /// Model code only, e.g. "640M"; null is returned as an empty string.
            /// </summary>
            public string modelDescription
            {
                get
                {
                    if (!collection.ContainsKey(type))
                        return "Неизвестное устройство";
                    return collection[type].model ?? "";
                }
            }

            /// <summary>
            /// Short category name such as "RBGU" or "HDC", falling back to "Device" for unknown
            /// types.
            /// </summary>
            public string typeDescription
            {
                get
                {
                    if (!collection.ContainsKey(type))
                        return "Device";
                    return collection[type].shortDescription;
                }
            }

            /// <summary>
            /// Decodes the state bit field into comma-separated labels. state 0 returns "Готово".
            /// The meaning of bits 3 and up depends on the type group, bits 0 to 2 are the same for
            /// all, and low_power adds a suffix.
            /// </summary>
            public string status
            {
                get
                {
                    if (state == 0)
                        return "Готово";
                    string text = string.Empty;
                    // The default label sits before case 251 but still catches only types not
                    // listed. Unknown types, type 0 included, use the default layout.
                    switch (type)
                    {
                        case 205:
                        case 216:
                        case DeviceModel.Type.HDC_T001:
                        case DeviceModel.Type.NAVIGATION_SEAL:
                        case DeviceModel.Type.HDC_T005:
                        case DeviceModel.Type.HDC_T006:
                        case DeviceModel.Type.HDC_T00D:
                        case DeviceModel.Type.HDC_T00E:
                        case DeviceModel.Type.HDC_T00F:
                        case DeviceModel.Type.HDC_T010:
                        case DeviceModel.Type.HDC_T011:
                            {
                                // Example for type 205: state 260 (bits 8 and 2) gives "Отложенный
                                // старт, Reset". Labels appear from the highest bit down.
                                if (((state >> 8) & 1) == 1)
                                {
                                    if (text != string.Empty)
                                        text += ", ";
                                    text += "Отложенный старт";
                                }

                                if (((state >> 7) & 1) == 1)
                                {
                                    if (text != string.Empty)
                                        text += ", ";
                                    text += "Перезагрузка модема";
                                }

                                if (((state >> 6) & 1) == 1)
                                {
                                    if (text != string.Empty)
                                        text += ", ";
                                    text += "ВСС";
                                }

                                if (((state >> 5) & 1) == 1)
                                {
                                    if (text != string.Empty)
                                        text += ", ";
                                    text += "Событие";
                                }

                                if (((state >> 4) & 1) == 1)
                                {
                                    if (text != string.Empty)
                                        text += ", ";
                                    text += "Расписание";
                                }

                                if (((state >> 3) & 1) == 1)
                                {
                                    if (text != string.Empty)
                                        text += ", ";
                                    text += "Изменение параметра";
                                }

                                break;
                            }

                        // Example: state 33 (bits 5 and 0) gives "Тревога, Включение питания".
                        // Bits 6 to 8 carry no label in this layout.
                        default:
                            {
                                if (((state >> 5) & 1) == 1)
                                {
                                    if (text != string.Empty)
                                        text += ", ";
                                    text += "Тревога";
                                }

                                if (((state >> 4) & 1) == 1)
                                {
                                    if (text != string.Empty)
                                        text += ", ";
                                    text += "ВСС";
                                }

                                if (((state >> 3) & 1) == 1)
                                {
                                    if (text != string.Empty)
                                        text += ", ";
                                    text += "Расписание";
                                }

                                break;
                            }

                        // Bits are read in ascending order here, so labels appear lowest bit
                        // first. The same bits mean different things than in the other two
                        // layouts.
                        case 251:
                            {
                                if (((state >> 3) & 1) == 1)
                                {
                                    if (text != string.Empty)
                                        text += ", ";
                                    text += "Регистрация";
                                }

                                if (((state >> 4) & 1) == 1)
                                {
                                    if (text != string.Empty)
                                        text += ", ";
                                    text += "ВСС";
                                }

                                if (((state >> 5) & 1) == 1)
                                {
                                    if (text != string.Empty)
                                        text += ", ";
                                    text += "Расписание";
                                }

                                if (((state >> 6) & 1) == 1)
                                {
                                    if (text != string.Empty)
                                        text += ", ";
                                    text += "Событие";
                                }
                                break;
                            }
                    }

                    // Checked for every type after the per-group bits, so these labels always come
                    // last, in the order Reset, Watchdog, power-on.
                    if (((state >> 2) & 1) == 1)
                    {
                        if (text != string.Empty)
                            text += ", ";
                        text += "Reset";
                    }

                    if (((state >> 1) & 1) == 1)
                    {
                        if (text != string.Empty)
                            text += ", ";
                        text += "Watchdog";
                    }

                    if ((state & 1) == 1)
                    {
                        if (text != string.Empty)
                            text += ", ";
                        text += "Включение питания";
                    }

                    // Added without a comma. A nonzero state whose set bits have no label, such as
                    // 512, returns only " (LP mode)" or an empty string.
                    if (low_power == 1)
                        text += " (LP mode)";
                    return text;
                }
            }

            /// <summary>
            /// Seconds shown as "N дн. HH:MM:SS", with the day part only when it is at least one
            /// day. Example: 90061 gives "1 дн. 01:01:01".
            /// </summary>
            public string upd_time
            {
                get
                {
                    TimeSpan timeSpan = TimeSpan.FromSeconds(upd);
                    string text = string.Empty;
                    if (timeSpan.Days > 0)
                        text = $"{timeSpan.Days} дн. ";
                    text += $"{timeSpan.Hours:00}:{timeSpan.Minutes:00}:{timeSpan.Seconds:00}";
                    return text;
                }
            }

            /// <summary>
            /// Same format as upd_time, built from rng: 59 gives "00:00:59".
            /// </summary>
            public string rng_time
            {
                get
                {
                    TimeSpan timeSpan = TimeSpan.FromSeconds(rng);
                    string text = string.Empty;
                    if (timeSpan.Days > 0)
                        text = $"{timeSpan.Days} дн. ";
                    text += $"{timeSpan.Hours:00}:{timeSpan.Minutes:00}:{timeSpan.Seconds:00}";
                    return text;
                }
            }

            /// <summary>
            /// True when the device clock, shifted back by time_zone, lags the PC by less than 60
            /// s. The offset is rounded from the same clock, so any lead of up to half an hour
            /// passes. Example: 3 h 02 min ahead gives offset 3, the shifted time is 2 min ahead
            /// and the check passes. 2 h 58 min ahead also rounds to 3, the shifted time is 2 min
            /// behind (120 s) and the check fails.
            /// </summary>
            public bool isValidTime
            {
                get
                {
                    DateTimeOffset dateTimeOffset = DateTimeOffset.FromUnixTimeSeconds(unixtime).AddHours(time_zone * -1.0);
                    TimeSpan timeSpan = DateTimeOffset.Now.Subtract(dateTimeOffset);
                    return timeSpan.TotalSeconds < 60.0;
                }
            }

            /// <summary>
            /// Shows the device clock in the derived offset. Subtracting time_zone hours and then
            /// applying the same offset gives back the raw wall-clock value: with offset 3, the
            /// device's 12:00:00 is shown as 12:00:00 +03:00. A unixtime of 0 or less shows "-".
            /// </summary>
            public string time
            {
                get
                {
                    DateTimeOffset dateTimeOffset = DateTimeOffset.FromUnixTimeSeconds(unixtime).AddHours(time_zone * -1.0);
                    TimeSpan offset = TimeSpan.FromSeconds(time_zone * 3600);
                    return unixtime > 0 ? dateTimeOffset.ToOffset(offset).ToString("dd.MM.yyyy HH:mm:ss zzz") : "-";
                }
            }

            /// <summary>
            /// Converts minutes to seconds and formats them like upd_time: 1500 minutes give "1 дн.
            /// 01:00:00". In the default unchecked context the uint product wraps above about 71.5
            /// million minutes.
            /// </summary>
            public string total_minutes_time
            {
                get
                {
                    TimeSpan timeSpan = TimeSpan.FromSeconds(total_minutes * 60U);
                    string text = string.Empty;
                    if (timeSpan.Days > 0)
                        text = $"{timeSpan.Days} дн. ";
                    text += $"{timeSpan.Hours:00}:{timeSpan.Minutes:00}:{timeSpan.Seconds:00}";
                    return text;
                }
            }

            /// <summary>
            /// modem_seconds in the same day-plus-clock format: 3661 gives "01:01:01".
            /// </summary>
            public string modem_seconds_time
            {
                get
                {
                    TimeSpan timeSpan = TimeSpan.FromSeconds(modem_seconds);
                    string text = string.Empty;
                    if (timeSpan.Days > 0)
                        text = $"{timeSpan.Days} дн. ";
                    text += $"{timeSpan.Hours:00}:{timeSpan.Minutes:00}:{timeSpan.Seconds:00}";
                    return text;
                }
            }

            /// <summary>
            /// Lists the three per-level counters from index 2 (best) down to 0 (worst), each
            /// duration followed by a space. The first two lines end in CRLF and the last does not.
            /// Example: {60, 3600, 0} gives excellent 00:00:00, good 01:00:00, poor 00:01:00 on
            /// three lines.
            /// </summary>
            public string modem_seconds_time_zone
            {
                get
                {
                    string text = string.Empty;
                    for (int i = modem_seconds_by_zone.Length - 1; i >= 0; i--)
                    {
                        string duration = string.Empty;
                        TimeSpan timeSpan = TimeSpan.FromSeconds(modem_seconds_by_zone[i]);
                        if (timeSpan.Days > 0)
                            duration = $"{timeSpan.Days} дн. ";
                        duration += $"{timeSpan.Hours:00}:{timeSpan.Minutes:00}:{timeSpan.Seconds:00} ";
                        switch (i)
                        {
                            case 0:
                                {
                                    text = text + "Плохое качество связи: " + duration;
                                    break;
                                }

                            case 1:
                                {
                                    text = text + "Хорошее качество связи: " + duration + "\r\n";
                                    break;
                                }

                            case 2:
                                {
                                    text = text + "Отличное качество связи: " + duration + "\r\n";
                                    break;
                                }
                        }
                    }

                    return text;
                }
            }

            /// <summary>
            /// Uses the offset derived from unixtime, not from connect_unixtime. A connect time
            /// shows with the device's current offset, and "-" when it is 0 or less.
            /// </summary>
            public string connect_time
            {
                get
                {
                    DateTimeOffset dateTimeOffset = DateTimeOffset.FromUnixTimeSeconds(connect_unixtime).AddHours(time_zone * -1.0);
                    TimeSpan offset = TimeSpan.FromSeconds(time_zone * 3600);
                    return connect_unixtime > 0 ? dateTimeOffset.ToOffset(offset).ToString("dd.MM.yyyy HH:mm:ss zzz") : "-";
                }
            }

            /// <summary>
            /// Has no day part, so hours wrap at 24: 90000 s (25 h) shows as "01:00:00".
            /// </summary>
            public string sleep_time
            {
                get
                {
                    TimeSpan timeSpan = TimeSpan.FromSeconds(sleeptime);
                    return $"{timeSpan.Hours:00}:{timeSpan.Minutes:00}:{timeSpan.Seconds:00}";
                }
            }

            /// <summary>
            /// The same clock format as sleep_time. activetime is a ushort, so its maximum of 65535
            /// s shows as 18:12:15 and never wraps.
            /// </summary>
            public string active_time
            {
                get
                {
                    TimeSpan timeSpan = TimeSpan.FromSeconds(activetime);
                    return $"{timeSpan.Hours:00}:{timeSpan.Minutes:00}:{timeSpan.Seconds:00}";
                }
            }

            /// <summary>
            /// The same clock format for regtime, a ushort, so it also stays below one day.
            /// </summary>
            public string reg_time
            {
                get
                {
                    TimeSpan timeSpan = TimeSpan.FromSeconds(regtime);
                    return $"{timeSpan.Hours:00}:{timeSpan.Minutes:00}:{timeSpan.Seconds:00}";
                }
            }

            /// <summary>
            /// Upper-case hex, two digits per byte and no separators: {0x0A, 0xFF} gives "0AFF",
            /// and an empty buffer gives an empty string.
            /// </summary>
            public string data
            {
                get
                {
                    return string.Concat(Array.ConvertAll(buffer, x => x.ToString("X2")));
                }
            }

            /// <summary>
            /// This and the other info*, visiblePanel*, visibleSeparator* and visibleMenu*
            /// properties share one pattern: find the entry for type and return one flag, or false
            /// when the type is not in the catalogue.
            /// </summary>
            public bool infoWaterCounter
            {
                get
                {
                    if (!collection.ContainsKey(type))
                        return false;
                    return collection[type].info.waterCounter;
                }
            }

            public bool infoNavigationSeal
            {
                get
                {
                    if (!collection.ContainsKey(type))
                        return false;
                    return collection[type].info.navigationSeal;
                }
            }

            public bool infoElmerex
            {
                get
                {
                    if (!collection.ContainsKey(type))
                        return false;
                    return collection[type].info.elmerex;
                }
            }

            public bool infoElmerexStandard
            {
                get
                {
                    if (!collection.ContainsKey(type))
                        return false;
                    return collection[type].info.elmerexStandard;
                }
            }

            public bool infoEmergency
            {
                get
                {
                    if (!collection.ContainsKey(type))
                        return false;
                    return collection[type].info.emergency;
                }
            }

            public bool infoLoRaWAN
            {
                get
                {
                    if (!collection.ContainsKey(type))
                        return false;
                    return collection[type].info.loraWan;
                }
            }

            public bool infoLoRa
            {
                get
                {
                    if (!collection.ContainsKey(type))
                        return false;
                    return collection[type].info.lora;
                }
            }

            public bool infoServer
            {
                get
                {
                    if (!collection.ContainsKey(type))
                        return false;
                    return collection[type].info.server;
                }
            }

            public bool infoSIM
            {
                get
                {
                    if (!collection.ContainsKey(type))
                        return false;
                    return collection[type].info.sim;
                }
            }

            public bool infoNetwork
            {
                get
                {
                    if (!collection.ContainsKey(type))
                        return false;
                    return collection[type].info.network;
                }
            }

            /// <summary>
            /// Unlike the Info constructor default of true, this returns false for an unknown type,
            /// because the lookup check comes first.
            /// </summary>
            public bool infoNetworkPart1
            {
                get
                {
                    if (!collection.ContainsKey(type))
                        return false;
                    return collection[type].info.networkPart1;
                }
            }

            public bool infoNetworkPart2
            {
                get
                {
                    if (!collection.ContainsKey(type))
                        return false;
                    return collection[type].info.networkPart2;
                }
            }

            public bool infoModem
            {
                get
                {
                    if (!collection.ContainsKey(type))
                        return false;
                    return collection[type].info.modem;
                }
            }

            public bool infoTuya
            {
                get
                {
                    if (!collection.ContainsKey(type))
                        return false;
                    return collection[type].info.tuya;
                }
            }

            public bool infoWSR
            {
                get
                {
                    if (!collection.ContainsKey(type))
                        return false;
                    return collection[type].info.wsr;
                }
            }

            public bool infoGNSS
            {
                get
                {
                    if (!collection.ContainsKey(type))
                        return false;
                    return collection[type].info.gnss;
                }
            }

            public bool infoHDC
            {
                get
                {
                    if (!collection.ContainsKey(type))
                        return false;
                    return collection[type].info.hdc;
                }
            }

            public bool infoIssues
            {
                get
                {
                    if (!collection.ContainsKey(type))
                        return false;
                    return collection[type].info.issues;
                }
            }

            public bool infoNavigationMainBoard
            {
                get
                {
                    if (!collection.ContainsKey(type))
                        return false;
                    return collection[type].info.navigationMainBoard;
                }
            }

            public bool infoWiFi
            {
                get
                {
                    if (!collection.ContainsKey(type))
                        return false;
                    return collection[type].info.wifi;
                }
            }

            /// <summary>
            /// Always true, whatever the type, so the left panel shows even for unknown devices.
            /// </summary>
            public bool visiblePanelLeft
            {
                get
                {
                    return true;
                }
            }

            /// <summary>
            /// False for unknown types, even though the Info default for panelMiddle is true.
            /// </summary>
            public bool visiblePanelMiddle
            {
                get
                {
                    if (!collection.ContainsKey(type))
                        return false;
                    return collection[type].info.panelMiddle;
                }
            }

            public bool visiblePanelRight
            {
                get
                {
                    if (!collection.ContainsKey(type))
                        return false;
                    return collection[type].info.panelRight;
                }
            }

            /// <summary>
            /// Separator flags come from the Menu set; the 215, 216, 217 and 221 entries show only
            /// separator2.
            /// </summary>
            public bool visibleSeparator1
            {
                get
                {
                    if (!collection.ContainsKey(type))
                        return false;
                    return collection[type].menu.separator1;
                }
            }

            public bool visibleSeparator2
            {
                get
                {
                    if (!collection.ContainsKey(type))
                        return false;
                    return collection[type].menu.separator2;
                }
            }

            public bool visibleMenuSyncTime
            {
                get
                {
                    if (!collection.ContainsKey(type))
                        return false;
                    return collection[type].menu.syncTime;
                }
            }

            /// <summary>
            /// Only the 657M4 to 657M7 and 679M entries enable this item.
            /// </summary>
            public bool visibleMenuHardReset
            {
                get
                {
                    if (!collection.ContainsKey(type))
                        return false;
                    return collection[type].menu.hardReset;
                }
            }

            public bool visibleMenuCalling
            {
                get
                {
                    if (!collection.ContainsKey(type))
                        return false;
                    return collection[type].menu.call;
                }
            }

            public bool visibleMenuModem
            {
                get
                {
                    if (!collection.ContainsKey(type))
                        return false;
                    return collection[type].menu.modem;
                }
            }

            public bool visibleMenuSensorParams
            {
                get
                {
                    if (!collection.ContainsKey(type))
                        return false;
                    return collection[type].menu.paramsSensor;
                }
            }

            public bool visibleMenuWiFiParams
            {
                get
                {
                    if (!collection.ContainsKey(type))
                        return false;
                    return collection[type].menu.paramsWiFi;
                }
            }

            public bool visibleMenuElmerexParams
            {
                get
                {
                    if (!collection.ContainsKey(type))
                        return false;
                    return collection[type].menu.paramsElmerex;
                }
            }

            public bool visibleMenuElmerexStandartParams
            {
                get
                {
                    if (!collection.ContainsKey(type))
                        return false;
                    return collection[type].menu.paramsElmerexStandart;
                }
            }

            public bool visibleMenuWaterCounterParams
            {
                get
                {
                    if (!collection.ContainsKey(type))
                        return false;
                    return collection[type].menu.paramsWaterCounter;
                }
            }

            public bool visibleMenuRBGUParams
            {
                get
                {
                    if (!collection.ContainsKey(type))
                        return false;
                    return collection[type].menu.paramsRbgu;
                }
            }

            public bool visibleMenuNavigationParams
            {
                get
                {
                    if (!collection.ContainsKey(type))
                        return false;
                    return collection[type].menu.paramsNavigation;
                }
            }

            public bool visibleMenuLoraBaseStationParams
            {
                get
                {
                    if (!collection.ContainsKey(type))
                        return false;
                    return collection[type].menu.paramsLoraBaseStation;
                }
            }
        }

        /// <summary>
        /// Plain settings record with no methods that act on its state. Every field is public and
        /// read or written by other code; IPAddressParse uses only its argument.
        /// </summary>
        public class Parametres
        {
            public uint total_minutes;
            public uint modem_seconds;
            public uint message_counter;
            public uint psm_counter;
            public ushort period;
            public ushort leakage_level;
            public ushort alarmDelay;
            public ushort periodLogSensor;
            /// <summary>
            /// These four start non-zero (300, 240, 5 and 15); every other numeric field starts at
            /// 0.
            /// </summary>
            public ushort max_active_time = 300;
            public ushort max_reg_time = 240;
            public ushort battery_level = 5;
            public ushort period_read_sensor = 15;
            /// <summary>
            /// Fixed-size arrays: three alarm periods, two temperature and two humidity deviations.
            /// Their lengths are set here and are not checked elsewhere in this class.
            /// </summary>
            public ushort[] alarmPeriods = new ushort[3];
            public sbyte temperatureMax;
            public sbyte temperatureMin;
            public sbyte humidityMax;
            public sbyte humidityMin;
            public byte[] temperatureDeviations = new byte[2];
            public byte[] humidityDeviations = new byte[2];
            public byte ignoredLimitsSensor;
            public byte levelBOR;
            public byte lockedSensor;
            public byte beep;
            public byte wirelessArchive;
            public uint modem_baudrate;
            /// <summary>
            /// Signed byte, so it can hold offsets from -128 to 127.
            /// </summary>
            public sbyte time_zone;
            public byte network_mode;
            public byte listen_mode;
            public byte psm;
            public byte psm_tau;
            public byte psm_active_time;
            public string access_point = string.Empty;
            public string IPAddressParse(string ip_address)
            {
                IPAddress.TryParse(ip_address, out var result);
                if (result == null)
                {
                    return "0.0.0.0";
                }

                return result.ToString();
            }

            public string apn = string.Empty;
            public string pri_dns = string.Empty;
            public string sec_dns = string.Empty;
            public string login = string.Empty;
            public string password = string.Empty;
            public string hostname = string.Empty;
            public ulong serial_number;
            public ushort factory_number;
            /// <summary>
            /// Three-byte command buffer, sized here and not filled by this class.
            /// </summary>
            public byte[] device_cmd = new byte[3];
            /// <summary>
            /// Three calibration values, the same length as Device.motion_sensor_calibration.
            /// </summary>
            public short[] motion_sensor_calibration = new short[3];
        }
    }
}
