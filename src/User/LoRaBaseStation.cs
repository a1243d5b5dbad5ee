using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Drawing;

namespace ConfigurationTool.User
{
    /// <summary>
    /// LoRa устройство
    /// </summary>
    public class LoRaBaseStation
    {
        /// <summary>
        /// One sensor record. AddItem keys records by channel and boardId, so the same board
        /// reporting on two channels is kept as two entries.
        /// </summary>
        public class Item : HDC.Sensor
        {
            /// <summary>
            /// Признак обновления данных
            /// </summary>
            public bool upd;
            /// <summary>
            /// Общее количество устройств
            /// </summary>
            public UInt16 totalItems;
            /// <summary>
            /// Количество данных подключенных устройств
            /// </summary>
            public UInt16 countItems;
            /// <summary>
            /// Протокол
            /// </summary>
            public byte protocol { get; set; }
            /// <summary>
            /// Команда
            /// </summary>
            public byte cmd { get; set; }
            /// <summary>
            /// Заголовок (очередь)
            /// </summary>
            public byte queue { get; set; }
            /// <summary>
            /// Рабочий канал
            /// </summary>
            public byte channel { get; set; }
            /// <summary>
            /// Код БС
            /// </summary>
            public ushort code { get; set; }
            /// <summary>
            /// Идентификатор
            /// </summary>
            public UInt64 boardId { get; set; }
            /// <summary>
            /// Состояние блока
            /// </summary>
            public ushort boardStatus { get; set; }
            /// <summary>
            /// Период опроса датчиков
            /// </summary>
            public ushort boardPeriod { get; set; }
            /// <summary>
            /// Интервал
            /// </summary>
            public ushort boardInterval { get; set; }
            /// <summary>
            /// Состояние БП
            /// </summary>
            public byte boardCondition { get; set; }
            /// <summary>
            /// Напряжение
            /// </summary>
            public float boardVoltage { get; set; }
            /// <summary>
            /// Заряд
            /// </summary>
            public byte boardPercent { get; set; }
            /// <summary>
            /// RSSI
            /// </summary>
            public Int16 boardRssi { get; set; }
            /// <summary>
            /// SNR
            /// </summary>
            public sbyte boardSnr { get; set; }
            /// <summary>
            /// Время
            /// </summary>
            public uint utc { get; set; }
            /// <summary>
            /// Время предыдущего обращения
            /// </summary>
            public uint lastUtc { get; set; }
            public Int16 rssiBase { get; set; }
            public sbyte rssi { get; set; }
            public byte cap { get; set; }
            public string utcTime
            {
                get
                {
                    DateTimeOffset dateTimeOffset = DateTimeOffset.FromUnixTimeSeconds(utc);
                    // The Unix seconds are shown at offset zero, not local time; for example, utc
                    // 0 gives "01.01.1970 00:00:00".
                    return utc < 0 ? "-" : dateTimeOffset.ToString("dd.MM.yyyy HH:mm:ss");
                }
            }
            /// <summary>
            /// Показывает подключен ли блок или нет
            /// </summary>
            public bool isOnline { get { return (new DateTimeOffset(DateTime.Now).ToUnixTimeSeconds() - utc) <= hdcPeriod * 120; } }
            /// <summary>
            /// Массив предупредительных сигналов
            /// </summary>
            public UInt16[] boardAlarmPeriods = new UInt16[3];
            /// <summary>
            /// Отклонения температуры
            /// </summary>
            public sbyte[] boardTemperatureDeviations = new sbyte[2];
            /// <summary>
            /// Отклонения влажности
            /// </summary>
            public sbyte[] boardHumidityDeviations = new sbyte[2];
        }

        /// <summary>
        /// Общее количество устройств
        /// </summary>
        public UInt16 totalItems;

        /// <summary>
        /// Количество полученных данных
        /// </summary>
        public UInt16 currentItems;

        /// <summary>
        /// Количество данных подключенных устройств
        /// </summary>
        public UInt16 countItems;

        /// <summary>
        /// Статус режима
        /// </summary>
        public UInt16 rfStatus;

        /// <summary>
        /// Уровень сигнала
        /// </summary>
        public byte rfPwr;

        /// <summary>
        /// Показывает обновлен или нет список устройств
        /// </summary>
        public bool isUpdated;

        /// <summary>
        /// Состояние оборудования
        /// </summary>
        public UInt16 status;
        /// <summary>
        /// Исправность оборудования
        /// </summary>
        public UInt16 issue;

        /// <summary>
        /// Очистить список устройств
        /// </summary>
        public void Clear()
        {
            _itemStatus = String.Empty;
            // The list becomes null here. The status texts handle that, and AddItem starts a new
            // list for the next merge.
            item = null;

            // Общее количество устройств
            totalItems = 0;

            // Количество полученных данных
            currentItems = 0;
        }

        /// <summary>
        /// Holds the totalItems value seen by the last AddItem. It starts at 0 and Clear does not
        /// reset it.
        /// </summary>
        UInt16 _totalItems;
        /// <summary>
        /// Keeps the last text built by itemsStatus or itemsStatusFull.
        /// </summary>
        string _itemStatus;

        /// <summary>
        /// Consumes one batch from the running count. For example, with countItems 10 and
        /// totalItems 4, countItems becomes 6 and isUpdated is true. With 4 and 4, nothing changes
        /// and isUpdated is false.
        /// </summary>
        public void Update()
        {
            if (countItems > totalItems)
            {
                countItems -= totalItems;
                isUpdated = true;
            }
            else
            {
                isUpdated = false;
            }
        }

        public void AddItem(List<Item> src)
        {
            if (item == null)
                item = new List<Item>();
            // When the station's reported total changes, the stored list is dropped before
            // merging, so records from the earlier total do not survive.
            if (_totalItems != totalItems)
            {
                _totalItems = totalItems;
                item.Clear();
            }
            foreach (var srcItem in src)
            {
                // This must run before the replace below, so it compares against what was stored
                // before this batch. A board with the same id and unixTime already stored is
                // marked not updated.
                var isItem = item.Any(u => (u.boardId == srcItem.boardId) && (u.unixTime == srcItem.unixTime));
                srcItem.upd = !isItem;

                // Найти индекс обновленного элемента
                int n = item.FindIndex(u => ((u.channel == srcItem.channel) && (u.boardId == srcItem.boardId)));
                // Within one batch, a later report for the same channel and board replaces an
                // earlier one.
                if (n == -1)
                {
                    item.Add(srcItem);
                }
                else
                {
                    // The whole record is replaced, so no field of the older report survives.
                    item[n] = srcItem;
                }
            }
        }

        public string itemsStatus
        {
            get
            {
                // The radio power and status come first, even when no list exists.
                string str = $"pwr: {rfPwr} status: {rfStatus}\r\n";
                // A null list means Clear was called; this reports zero instead of failing.
                if (item == null)
                {
                    return str + $"Подключено блоков/датчиков: 0";
                }
                // This shows the station's reported total, which can differ from the number of
                // rows listed.
                str += $"Подключено блоков/датчиков: {totalItems}\r\n";
                // Rows are sorted by boardId so the text keeps a stable order between refreshes.
                foreach (Item row in item.OrderBy(u => u.boardId))
                {
                    str += $"{row.boardId} ";
                    str += $"{row.boardRssi}dBm ";
                    str += $"#{row.channel} ";
                    str += row.short_description;
                    str += "\r\n";
                }
                _itemStatus = str;
                return str;
            }
        }
        public string itemsStatusFull
        {
            get
            {
                string str = $"pwr: {rfPwr} status: {rfStatus}\r\n";
                if (item == null)
                {
                    return str + $"Подключено датчиков: 0";
                }
                // The bracketed number is the count of stored records, shown next to the station's
                // reported total.
                str += $"Подключено датчиков: {totalItems} [{item.Count}]\r\n";
                foreach (Item row in item.OrderBy(u => u.boardId))
                {
                    str += $"{row.boardId} ";
                    str += $"{row.boardInterval}мин ";
                    str += $"{row.boardRssi}/{row.boardSnr}dBm ";
                    // The status bits are printed as four hex digits, for example 0x0081.
                    str += $"0x{row.boardStatus:x4} ";
                    // Hardware and software versions appear only when protocol is above 1; for
                    // protocol 0 or 1 nothing is added.
                    str += row.protocol > 1 ? row.boardHw_version.ToString() + "/" + row.boardSw_version.ToString() + " " : "";
                    str += $"| #{row.channel} ";
                    // The queue and command are shown as two hex digits each.
                    str += $"0x{row.queue:x2}/0x{row.cmd:x2} | ";
                    str += row.description;
                    str += "\r\n";
                }
                _itemStatus = str;
                return str;
            }
        }

        /// <summary>
        /// Исправность зарядного устройства
        /// </summary>
        public string IssueCharge => ((issue & (1 << 0)) == (1 << 0)) ? "Неисправна" : "Исправна";
        /// <summary>
        /// Исправность флэш памяти
        /// </summary>
        public string IssueFlash => ((issue & (1 << 1)) == (1 << 1)) ? "Неисправна" : "Исправна";
        /// <summary>
        /// Исправность акселерометра
        /// </summary>
        public string IssueAcc => ((issue & (1 << 2)) == (1 << 2)) ? "Неисправен" : "Исправен";
        /// <summary>
        /// Исправность модуля связи NFC
        /// </summary>
        public string IssueNFC => ((issue & (1 << 3)) == (1 << 3)) ? "Неисправен" : "Исправен";
        /// <summary>
        /// Исправность модуля связи GSM
        /// </summary>
        public string IssueGSM => ((issue & (1 << 4)) == (1 << 4)) ? "Неисправен" : "Исправен";
        /// <summary>
        /// Исправность модуля связи GPS
        /// </summary>
        public string IssueGPS => ((issue & (1 << 5)) == (1 << 5)) ? "Неисправен" : "Исправен";
        /// <summary>
        /// Исправность модуля связи RF
        /// </summary>
        public string IssueRF => ((issue & (1 << 6)) == (1 << 6)) ? "Неисправен" : "Исправен";

        /// <summary>
        /// Исправность зарядного устройства
        /// </summary>
        public Color IssueChargeColor => ((issue & (1 << 0)) == (1 << 0)) ? Color.Red : Color.Green;
        /// <summary>
        /// Исправность флэш памяти
        /// </summary>
        public Color IssueFlashColor => ((issue & (1 << 1)) == (1 << 1)) ? Color.Red : Color.Green;
        /// <summary>
        /// Исправность акселерометра
        /// </summary>
        public Color IssueAccColor => ((issue & (1 << 2)) == (1 << 2)) ? Color.Red : Color.Green;
        /// <summary>
        /// Исправность модуля связи NFC
        /// </summary>
        public Color IssueNFCColor => ((issue & (1 << 3)) == (1 << 3)) ? Color.Red : Color.Green;
        /// <summary>
        /// Исправность модуля связи GSM
        /// </summary>
        public Color IssueGSMColor => ((issue & (1 << 4)) == (1 << 4)) ? Color.Red : Color.Green;
        /// <summary>
        /// Исправность модуля связи GPS
        /// </summary>
        public Color IssueGPSColor => ((issue & (1 << 5)) == (1 << 5)) ? Color.Red : Color.Green;
        /// <summary>
        /// Исправность модуля связи RF
        /// </summary>
        public Color IssueRFColor => ((issue & (1 << 6)) == (1 << 6)) ? Color.Red : Color.Green;
        /// <summary>
        /// Режим работы
        /// </summary>
        public int mode => (status & (0b0011));
        public string Mode
        {
            get
            {
                string str = String.Empty;
                // Only the two low bits of status are read. A value of 3 has no case and gives an
                // empty string.
                switch (mode)
                {
                    case 0: str = "Экономичный режим"; break;
                    case 1: str = "Штатный режим"; break;
                    case 2: str = "Режим монитора"; break;
                }
                return str;
            }
        }
        /// <summary>
        /// Only the standard mode (1) is green; economy, monitor and 3 are red.
        /// </summary>
        public Color clMode => ((status & (0b0011)) != 1) ? Color.Red : Color.Green;
        /// <summary>
        /// Альтернативная GPS геопозиция
        /// </summary>
        public string A_Gps => ((status & (1 << 2)) == (1 << 2)) ? "Включен" : "Отключен";
        /// <summary>
        /// Unlike the other flags, a set bit here is green and a clear bit is red.
        /// </summary>
        public Color clA_Gps => ((status & (1 << 2)) != (1 << 2)) ? Color.Red : Color.Green;
        /// <summary>
        /// Низкий уровень заряда аккумулятора
        /// </summary>
        public string LowBattery => ((status & (1 << 7)) == (1 << 7)) ? "Да" : "Нет";
        /// <summary>
        /// Bit 7 of status: a set bit means low battery and shows red.
        /// </summary>
        public Color clLowBattery => ((status & (1 << 7)) == (1 << 7)) ? Color.Red : Color.Green;
        /// <summary>
        /// Крышка
        /// </summary>
        public string Cover => ((status & (1 << 8)) == (1 << 8)) ? "Да" : "Нет";
        /// <summary>
        /// Bit 8 of status: a set bit shows red.
        /// </summary>
        public Color clCover => ((status & (1 << 8)) == (1 << 8)) ? Color.Red : Color.Green;
        /// <summary>
        /// Разрыв пломбы офлайн
        /// </summary>
        public string SealOffline => ((status & (1 << 9)) == (1 << 9)) ? "Да" : "Нет";
        /// <summary>
        /// Bit 9 of status: a set bit shows red.
        /// </summary>
        public Color clSealOffline => ((status & (1 << 9)) == (1 << 9)) ? Color.Red : Color.Green;
        /// <summary>
        /// Список устройств
        /// </summary>
        public List<Item> item = new List<Item>();
    }
}
