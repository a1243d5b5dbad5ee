/*
 * Holds one snapshot of the device's Wi-Fi station state and up to 16 scanned access points, and
 * turns raw numeric codes into display text. The Status and Signal getters also set clStatus and
 * clRssi, so reading a colour is only current after reading its matching text property. Each
 * nested AccessPoint maps its own connect and ecn codes to text in the same switch-based way, and
 * the MAC and IP getters upper-case their strings and turn null into an empty string.
 */
namespace ConfigurationTool.User
{
    public class WiFi_AP
    {
        /// <summary>
        /// One scanned network entry. Its fields are set from outside, and the getters only format
        /// them.
        /// </summary>
        public class AccessPoint
        {
            public byte ecn;
            public sbyte connect;       // Статус подключения к точке get_ap_connect_status
            public sbyte rssi;          // уровень сигнала
            public byte channel;        // канал
            public string ssid;
            public string mac;

            /// <summary>
            /// A connect value of -1 gives an empty string on purpose, which is different from the
            /// default branch. For example, connect = 7 gives "Ошибка", while connect = -1 gives
            /// "".
            /// </summary>
            public string ConnectionStatus
            {
                get
                {
                    string result = string.Empty;

                    switch (connect)
                    {
                        case 0:
                            result = "Отключено";
                            break;
                        case 1:
                            result = "Подключено";
                            break;
                        case 2:
                            result = "Подключение";
                            break;
                        case 3:
                            result = "Таймаут";
                            break;
                        case 4:
                            result = "Неверный пароль";
                            break;
                        case 5:
                            result = "Не найдена точка доступа";
                            break;
                        case 6:
                            result = "Ошибка подключения";
                            break;
                        case -1:
                            break;
                        default:
                            result = "Ошибка";
                            break;
                    }

                    return result;
                }
            }

            /// <summary>
            /// Codes 0 to 7 map to names. Any other ecn value gives an empty string, because there
            /// is no default text.
            /// </summary>
            public string EncryptionMethod
            {
                get
                {
                    string result = string.Empty;

                    switch (ecn)
                    {
                        case 0:
                            result = "Open";
                            break;
                        case 1:
                            result = "WEP";
                            break;
                        case 2:
                            result = "WPA_PSK";
                            break;
                        case 3:
                            result = "WPA2_PSK";
                            break;
                        case 4:
                            result = "WPA_WPA2_PSK";
                            break;
                        case 5:
                            result = "WPA2_Enterprose";
                            break;
                        case 6:
                            result = "WPA3_PSK";
                            break;
                        case 7:
                            result = "WAPI_PSK";
                            break;
                    }

                    return result;
                }
            }

            /// <summary>
            /// Gives only formatted text, with no colour side effect. For example, rssi = -67 gives
            /// "-67 dBm".
            /// </summary>
            public string Quality
            {
                get
                {
                    return $"{rssi} dBm";
                }
            }
        }

        public byte count;
        public byte state;          //sta_state
        public byte manual;         // need_reconnect
        public short channel;

        public short rssi;

        public string status;
        public string ssidSettings;
        public string pwdSettings;
        public string macSettings;
        public string ssidCurrent;
        public string macCurrent;
        public string ipLocal;
        public string macLocal;

        public System.Drawing.Color clStatus;
        public System.Drawing.Color clRssi;

        /// <summary>
        /// The array length is fixed at 16, but its elements stay null until they are assigned.
        /// Code reading it must handle null slots.
        /// </summary>
        public AccessPoint[] accessPoints = new AccessPoint[16];

        /// <summary>
        /// clStatus is reset to Red on every read and turns Green only for state 4. A state outside
        /// 1 to 7, including 0, gives empty text with Red.
        /// </summary>
        public string Status
        {
            get
            {
                string result = string.Empty;

                clStatus = System.Drawing.Color.Red;
                switch (state)
                {
                    case 1:
                        result = "Поиск сети Wi-Fi";
                        break;
                    case 2:
                        result = "Готов";
                        break;
                    case 3:
                        result = "Подключение к сети Wi-Fi";
                        break;
                    case 4:
                        result = "Подключен к сети Wi-Fi";
                        clStatus = System.Drawing.Color.Green;
                        break;
                    case 5:
                        result = "Отключение от сети Wi-Fi";
                        break;
                    case 6:
                        result = "Отключен от сети Wi-Fi";
                        break;
                    case 7:
                        result = "Ошибка подключения к сети Wi-Fi";
                        break;
                }

                return result;
            }
        }

        /// <summary>
        /// The threshold is inclusive. An rssi of -80 sets clRssi to Green, and -81 sets it to Red.
        /// The short field is shown as it is, for example "-80 dBm".
        /// </summary>
        public string Signal
        {
            get
            {
                clRssi = rssi >= -80 ? System.Drawing.Color.Green : System.Drawing.Color.Red;
                return $"{rssi} dBm";
            }
        }

        /// <summary>
        /// If macCurrent is null, the result is an empty string instead of an exception. Otherwise
        /// the letters are upper-cased, so "ab:cd" becomes "AB:CD".
        /// </summary>
        public string CurrentMacAddress
        {
            get
            {
                string result = string.Empty;

                if (macCurrent != null) result = macCurrent.ToUpper();

                return result;
            }
        }

        /// <summary>
        /// Uses the same null-to-empty and upper-case rule as CurrentMacAddress, but applies it to
        /// macLocal.
        /// </summary>
        public string LocalMacAddress
        {
            get
            {
                string result = string.Empty;

                if (macLocal != null) result = macLocal.ToUpper();

                return result;
            }
        }

        /// <summary>
        /// Upper-casing leaves a dotted-digit address unchanged. The getter still applies the same
        /// null-to-empty handling as the MAC getters.
        /// </summary>
        public string LocalIpAddress
        {
            get
            {
                string result = string.Empty;

                if (ipLocal != null) result = ipLocal.ToUpper();

                return result;
            }
        }
    }
}
