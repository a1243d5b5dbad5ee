/*
 * Decodes raw status words from two kinds of leak-protection controllers, a standard one and a
 * Winner, into Russian display strings and matching System.Drawing colors, and holds per-sensor
 * data for the wireless WSR sensors attached to each. Callers fill the public fields
 * (situationFlags, or state and noAnswer, plus the arrays inside wsr) and then read the
 * properties. The properties recompute everything from those fields on every access and cache
 * nothing. Each text property has a Color twin that tests the same bit, so the two agree only
 * while both use the same mask. The two controller kinds lay out both their own flags and the WSR
 * state bytes differently.
 */
namespace ConfigurationTool.User
{
    public class Elmerex
    {
        /// <summary>
        /// Raw per-sensor storage with the same shape for both controller kinds: 10 slots of 7
        /// bytes in adr, and 32 entries each in state and rssi. Standard reads state and rssi for
        /// all 32 entries. Winner reads only the first 10 entries of each and the 10 adr slots.
        /// </summary>
        public class WSR
        {
            /// <summary>
            /// Slot i occupies bytes i*7 to i*7+6, so the 10 slots fill the 70 bytes exactly;
            /// Winner treats a zero sensor number in byte 0 as an empty slot.
            /// </summary>
            public byte[] adr = new byte[70];
            // 7 байт на датчик:
            // Байт 0      - Номер датчика
            // Байт 2      - Версия
            // Байты 3..5  - Адрес трансивера

            // Флаги состояния датчика и время с момента последнего сеанса связи в часах
            public byte[] state = new byte[32];

            // WSR RSSI
            public sbyte[] rssi = new sbyte[32];
        }

        /// <summary>
        /// Standard controller status. The 16-bit situationFlags carries leak, zone, battery and
        /// valve bits. Each WSR state byte uses bit 7 for presence, bit 6 for leak, bit 5 for low
        /// battery and the low 4 bits for hours since the last contact.
        /// </summary>
        public class Standard
        {
            public byte systemFlags;
            public ushort flagsReasonSend;
            // состояние крана
            public ushort situationFlags;
            /// <summary>
            /// Reads bits 8 to 11 as one number and maps only 0, 1, 2, 4 and 8; any other
            /// combination, such as 3, yields an empty string. Example: situationFlags 0x0200 gives
            /// 2, so the text is the closed wording.
            /// </summary>
            public string valveStatus
            {
                get
                {
                    string st = string.Empty;
                    switch (situationFlags >> 8 & 0xF)
                    {
                        case 0: //Не определено
                            st = "Не определено";
                            break;
                        case 1: //Открыто
                            st = "Открыт";
                            break;
                        case 2: //Закрыто
                            st = "Закрыт";
                            break;
                        case 4: //Открывается
                            st = "Открывается";
                            break;
                        case 8: //Закрывается
                            st = "Закрывается";
                            break;
                    }
                    return st;
                }
            }
            /// <summary>
            /// Uses the same nibble as valveStatus: open is green, closed and undetermined are red,
            /// and the moving states and any other combination are black.
            /// </summary>
            public System.Drawing.Color valveColor
            {
                get
                {
                    switch (situationFlags >> 8 & 0xF)
                    {
                        case 0: //Не определено
                            return System.Drawing.Color.Red;
                        case 1: //Открыто
                            return System.Drawing.Color.Green;
                        case 2: //Закрыто
                            return System.Drawing.Color.Red;
                        case 4: //Открывается
                            return System.Drawing.Color.Black;
                        case 8: //Закрывается
                            return System.Drawing.Color.Black;
                        default:
                            return System.Drawing.Color.Black;
                    }
                }
            }

            // состояние батареи
            public string lowBattery
            {
                get
                {
                    // Bit 2 of situationFlags; for example 0x0004 reads as low battery.
                    if ((situationFlags >> 2 & 1) == 1)
                    {
                        return "Да";
                    }
                    return "Нет";
                }
            }
            public System.Drawing.Color lowBatteryColor
            {
                get
                {
                    // Red exactly when lowBattery returns yes; change both bit tests together.
                    if ((situationFlags >> 2 & 1) == 1)
                    {
                        return System.Drawing.Color.Red;
                    }
                    return System.Drawing.Color.Green;
                }
            }
            // состояние протечки
            public string leakage
            {
                get
                {
                    // Bit 0 is the general leak flag, separate from the per-zone bits 3 and 4 read
                    // below.
                    if ((situationFlags & 1) == 1)
                    {
                        return "Да";
                    }
                    return "Нет";
                }
            }
            public System.Drawing.Color leakageColor
            {
                get
                {
                    if ((situationFlags & 1) == 1)
                    {
                        return System.Drawing.Color.Red;
                    }
                    return System.Drawing.Color.Green;
                }
            }

            // состояние протечки зоны 1
            public string leakageZone1
            {
                get
                {
                    // Bit 3 of situationFlags; 0x0008 reads as a zone 1 leak.
                    if ((situationFlags >> 3 & 1) == 1)
                    {
                        return "Да";
                    }
                    return "Нет";
                }
            }
            public System.Drawing.Color leakageZone1Color
            {
                get
                {
                    if ((situationFlags >> 3 & 1) == 1)
                    {
                        return System.Drawing.Color.Red;
                    }
                    return System.Drawing.Color.Green;
                }
            }
            // состояние протечки зоны 2
            public string leakageZone2
            {
                get
                {
                    // Bit 4 of situationFlags; 0x0010 reads as a zone 2 leak.
                    if ((situationFlags >> 4 & 1) == 1)
                    {
                        return "Да";
                    }
                    return "Нет";
                }
            }
            public System.Drawing.Color leakageZone2Color
            {
                get
                {
                    if ((situationFlags >> 4 & 1) == 1)

                    {
                        return System.Drawing.Color.Red;
                    }
                    return System.Drawing.Color.Green;
                }
            }

            /// <summary>
            /// Per-sensor data for this controller; only wsr.state and wsr.rssi are read, indexed 0
            /// to 31.
            /// </summary>
            public Elmerex.WSR wsr = new Elmerex.WSR();
            public string[] wsrStatusDescription // состояние всех датчиков
            {
                get
                {
                    // Entries stay null until text is appended. C# concatenation treats null as
                    // empty, so a sensor with no flags gets only the contact text.
                    string[] desc = new string[32];
                    for (int i = 0; i < 32; i++)
                    {
                        var leak = (wsr.state[i] >> 6 & 1) == 1 ? "Протечка " : string.Empty;
                        var lowBattery = (wsr.state[i] >> 5 & 1) == 1 ? "Низкое напряжение " : string.Empty;
                        // The low 4 bits give the hours since the last session.
                        var tl = wsr.state[i] & 0xF;

                        // The flag text ends with a space and runs straight into the contact text.
                        // For example, state 0x43 gives the leak word followed by three hours.
                        if (leak != string.Empty || lowBattery != string.Empty)
                        {
                            desc[i] = "Состояние: " + leak + lowBattery;
                        }

                        // These branches pick the Russian plural of hour: 1 and 21 take the
                        // singular; 2 to 4 and 22 to 24 take the few-form; every other nonzero
                        // value takes the many-form.
                        if (tl == 0)
                        {
                            desc[i] += "Сеанс связи: менее часа назад";
                        }
                        else if (tl == 1 || tl == 21)
                        {
                            desc[i] += $"Сеанс связи: {tl} час назад";
                        }
                        else if (tl == 2 || tl == 3 || tl == 4 || tl == 22 || tl == 23 || tl == 24)
                        {
                            desc[i] += $"Сеанс связи: {tl} часа назад";
                        }
                        else
                        {
                            desc[i] += $"Сеанс связи: {tl} часов назад";
                        }
                    }
                    return desc;

                }
            }

            // Пишус количество подключенных датчиков типа WSR
            public string wsrTotal
            {
                get
                {
                    // Counts entries whose bit 7 is set across all 32 state bytes, so presence
                    // here comes only from state and never from adr.
                    int wsrTotal = 0;

                    //Счетчик кол-ва датчиков
                    for (int i = 0; i < 32; i++)
                    {
                        if ((wsr.state[i] >> 7 & 1) > 0) wsrTotal++;
                    }
                    return $"{wsrTotal} шт.";
                }
            }
            public System.Drawing.Color wsrTotalColor
            {
                get
                {
                    return System.Drawing.Color.Black;
                }
            }

            public string wsrStatus  // Состояние wsr
            {
                get
                {
                    // Builds one line per present sensor and puts CRLF only before the second and
                    // later lines. It returns an empty string when no state byte has bit 7 set.
                    var wsrStatus = string.Empty;
                    for (int i = 0; i < 32; i++)
                    {
                        if ((wsr.state[i] >> 7 & 1) > 0)
                        {
                            // The label is the array index plus 3, so entry 0 is reported as
                            // sensor 3. wsrStatusDescription rebuilds all 32 texts on each access,
                            // which here happens once per present sensor.
                            wsrStatus += $"{(wsrStatus != string.Empty ? "\r\n" : "")}Датчик: {i + 3}. " +
                                $"{wsrStatusDescription[i]}. " +
                                $"RSSI: {wsr.rssi[i]} dBm.";
                        }
                    }
                    return wsrStatus;
                }
            }
            public System.Drawing.Color wsrStatusColor
            {
                get
                {
                    return System.Drawing.Color.Black;
                }
            }
        }


        /// <summary>
        /// Winner controller status. A nonzero noAnswer marks a controller that did not respond,
        /// and state is a 16-bit flag word. Its WSR state bytes use bit 7 for leak, bit 6 for low
        /// battery and the low 5 bits for hours, over 10 sensor slots.
        /// </summary>
        public class Winner
        {
            public byte noAnswer;
            public ushort state;

            public Elmerex.WSR wsr = new Elmerex.WSR();

            public string valveStatus
            {
                get
                {
                    // A nonzero noAnswer takes priority over the valve bits, whatever state holds.
                    if (noAnswer > 0)
                    {
                        return "Не отвечает";
                    }
                    string st;
                    // Bits 0 and 1 encode the valve: 0 is undetermined, 1 is open, and both 2 and
                    // 3 fall through to the closed text.
                    switch (state & 3)
                    {
                        case 0:
                            st = "Не определено";
                            break;
                        case 1: // Открыт
                            st = "Открыт";
                            break;
                        default: // Закрыт
                            st = "Закрыт";
                            break;
                    }
                    return st;
                }
            }
            public System.Drawing.Color valveColor
            {
                get
                {
                    if (noAnswer > 0)
                    {
                        return System.Drawing.Color.Red;
                    }
                    // Only 1 and 2 get green and red; 0 and 3 fall to the default black, so a
                    // value of 3 shows the closed text in black.
                    switch (state & 3)
                    {
                        default:
                            return System.Drawing.Color.Black;
                        case 1: // Открыт
                            return System.Drawing.Color.Green;
                        case 2: // Закрыт
                            return System.Drawing.Color.Red;
                    }
                }
            }

            public string lowBattery
            {
                get
                {
                    // Bit 9 of state; for example 0x0200 reads as low battery.
                    if ((state >> 9 & 1) == 1)
                    {
                        return "Да";
                    }
                    return "Нет";
                }
            }

            public System.Drawing.Color lowBatteryColor
            {
                get
                {
                    if ((state >> 9 & 1) == 1)
                    {
                        return System.Drawing.Color.Red;
                    }
                    return System.Drawing.Color.Green;
                }
            }

            public string leakage
            {
                get
                {
                    // Bit 6 is the controller's own leak flag; bits 4 and 5 below report WSR and
                    // WSP leaks separately.
                    if ((state >> 6 & 1) == 1)
                    {
                        return "Да";
                    }
                    return "Нет";
                }
            }

            public System.Drawing.Color leakageColor
            {
                get
                {
                    if ((state >> 6 & 1) == 1)
                    {
                        return System.Drawing.Color.Red;
                    }
                    return System.Drawing.Color.Green;
                }
            }

            public string leakageWSR
            {
                get
                {
                    // Bit 4 of state, 0x0010.
                    if ((state >> 4 & 1) == 1)
                    {
                        return "Да";
                    }
                    return "Нет";
                }
            }

            public System.Drawing.Color leakageWSRColor
            {
                get
                {
                    if ((state >> 4 & 1) == 1)
                    {
                        return System.Drawing.Color.Red;
                    }
                    return System.Drawing.Color.Green;
                }
            }

            public string leakageWSP
            {
                get
                {
                    // Bit 5 of state, 0x0020.
                    if ((state >> 5 & 1) == 1)
                    {
                        return "Да";
                    }
                    return "Нет";
                }
            }

            public System.Drawing.Color leakageWSPColor
            {
                get
                {
                    if ((state >> 5 & 1) == 1)
                    {
                        return System.Drawing.Color.Red;
                    }
                    return System.Drawing.Color.Green;
                }
            }

            public string restricted
            {
                get
                {
                    // Bit 15 is the top bit of the ushort, so 0x8000 reads as yes.
                    if ((state >> 15 & 1) == 1)
                    {
                        return "Да";
                    }
                    return "Нет";
                }
            }

            public System.Drawing.Color restrictedColor
            {
                get
                {
                    if ((state >> 15 & 1) == 1)
                    {
                        return System.Drawing.Color.Red;
                    }
                    return System.Drawing.Color.Green;
                }
            }

            public string caseStatus
            {
                get
                {
                    // Bit 10 of state. Unlike the other flags, its color property shows green when
                    // the bit is set and red when it is clear.
                    if ((state >> 10 & 1) == 1)
                    {
                        return "Да";
                    }
                    return "Нет";
                }
            }

            public System.Drawing.Color caseStatusColor
            {
                get
                {
                    if ((state >> 10 & 1) == 1)
                    {
                        return System.Drawing.Color.Green;
                    }
                    return System.Drawing.Color.Red;
                }
            }

            public string wsrTotal
            {
                get
                {
                    // Counts slots whose sensor-number byte, at offsets 0, 7, ... 63 of adr, is
                    // nonzero. State bits play no part, unlike Standard.wsrTotal.
                    int wsrTotal = 0;
                    for (int i = 0; i < 10; i++)
                    {
                        var c = wsr.adr[0 + i * 7];
                        if (c > 0) wsrTotal++;
                    }

                    return $"{wsrTotal} шт.";
                }
            }
            public System.Drawing.Color wsrTotalColor
            {
                get
                {
                    return System.Drawing.Color.Black;
                }
            }
            public string[] wsrStatusDescription
            {
                get
                {
                    // Only the first 10 state entries are described, one per adr slot.
                    string[] desc = new string[10];
                    for (int i = 0; i < 10; i++)
                    {
                        var leak = (wsr.state[i] >> 7 & 1) == 1 ? "Протечка " : string.Empty;
                        var lowBattery = (wsr.state[i] >> 6 & 1) == 1 ? "Низкое напряжение " : string.Empty;
                        // The low 5 bits give hours from 0 to 31, so values above 24 take the
                        // many-form. For example, 0x96 is a leak plus 22 hours, shown with the
                        // few-form.
                        var tl = wsr.state[i] & 0x1F;
                        if (leak != string.Empty || lowBattery != string.Empty)
                        {
                            desc[i] = "Состояние: " + leak + lowBattery;
                        }

                        if (tl == 0)
                        {
                            desc[i] += "Сеанс связи: менее часа назад";
                        }
                        else if (tl == 1 || tl == 21)
                        {
                            desc[i] += $"Сеанс связи: {tl} час назад";
                        }
                        else if (tl == 2 || tl == 3 || tl == 4 || tl == 22 || tl == 23 || tl == 24)
                        {
                            desc[i] += $"Сеанс связи: {tl} часа назад";
                        }
                        else
                        {
                            desc[i] += $"Сеанс связи: {tl} часов назад";
                        }
                    }
                    return desc;
                }
            }
            public string wsrStatus
            {
                get
                {
                    var wsrStatus = string.Empty;
                    for (int i = 0; i < 10; i++)
                    {
                        // Each slot gives the sensor number at offset 0, the version at offset 2,
                        // and a 3-byte address at offsets 3 to 5.
                        var c = wsr.adr[0 + i * 7];
                        var ver = wsr.adr[2 + i * 7];
                        // The three address bytes go into a 4-byte buffer whose last byte stays
                        // zero, so ToUInt32 reads a 24-bit value in the host's byte order. On a
                        // little-endian machine, bytes 01 02 03 become 0x030201. X4 pads to at
                        // least four hex digits.
                        var wsradr = new byte[4];
                        System.Array.Copy(wsr.adr, 3 + i * 7, wsradr, 0, 3);
                        var adr = System.BitConverter.ToUInt32(wsradr, 0);
                        // Slots with number 0 are skipped after decoding. The label uses the
                        // stored number c, not the index, while the description and RSSI are taken
                        // by index.
                        if (c > 0)
                        {
                            wsrStatus += $"{(wsrStatus != string.Empty ? "\r\n" : "")}Датчик: {c}. " +
                                $"Версия: {ver}. " +
                                $"Адрес: 0x{adr:X4}. " +
                                $"{wsrStatusDescription[i]}. " +
                                $"RSSI: {wsr.rssi[i]} dBm.";
                        }
                    }
                    return wsrStatus;
                }
            }
            public System.Drawing.Color wsrStatusColor
            {
                get
                {
                    return System.Drawing.Color.Black;
                }
            }
        }
    }
}
