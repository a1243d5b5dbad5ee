/*
 * Shows a base station's telemetry records as a virtual, sortable table and turns user actions
 * into events for the code that owns this form. SetList builds one styled row per record into
 * lv_list in the chosen sort order. The ListView then pulls rows through CacheVirtualItems and
 * RetrieveVirtualItem, which share a cache window over lv_list. Clicks and hovers find a row by
 * its number text, read the board serial back from the ID column, and either raise a command event
 * or show a status tooltip. Column clicks only change the sort state and ask the owner to reload.
 */
using System.ComponentModel;

namespace ConfigurationTool
{
    public partial class BaseStation : Form
    {
        /// <summary>
        /// Result of the last mouse click's hit test; the click handler reads its Item inside a try
        /// block.
        /// </summary>
        private ListViewHitTestInfo? hitTest;
        /// <summary>
        /// Deferred LINQ ordering over the last station's records. The tooltip handler enumerates
        /// it again, so it re-sorts whatever the collection holds at that moment.
        /// </summary>
        private IOrderedEnumerable<User.LoRaBaseStation.Item> _orderedItem;
        /// <summary>
        /// Fully built rows in display order. A row's position here is its display index, and its
        /// Text is the 1-based row number that click and hover use as a lookup key.
        /// </summary>
        public List<ListViewItem> lv_list = new List<ListViewItem>();
        /// <summary>
        /// Rows handed to the virtual ListView for the window that starts at _startIndex. It grows
        /// but is never shrunk.
        /// </summary>
        private List<ListViewItem> lv_cache = new List<ListViewItem>();

        /// <summary>
        /// Cache window bounds. They are -1 until the ListView first asks for a range.
        /// </summary>
        private int _startIndex = -1;
        private int _endIndex = -1;
        private int _length = -1;
        /// <summary>
        /// Added after the item's own first subitem, giving 23 cells (0..22) to match the 23
        /// designer columns. The writes to SubItems[22] depend on this count.
        /// </summary>
        private int _listViewSubItems = 22;
        /// <summary>
        /// Index into lv_list of the last clicked row. The context menu handlers index lv_list with
        /// it, and it is set just before the menu is shown.
        /// </summary>
        private int _selectedIndex = -1;

        /// <summary>
        /// Starting sort is column 5, which orders by record time, newest first.
        /// </summary>
        private int _orderIndex = 5;
        private bool _orderByDescending = true;

        /// <summary>
        /// Replaced with a fresh instance whenever the hover text changes.
        /// </summary>
        private ToolTip toolTip1 = new ToolTip();

        public BaseStation()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chooses among three noun forms by the count's last digits, following Russian plural
        /// rules. Example: 21 gives 21%100=21 (not 5..19), then 21%10=1, so cases[1]=0 and
        /// title[0]. 12 gives index 2 from the teens rule. 3 gives cases[3]=1.
        /// </summary>
        private string formatCounterDescription(int src, string[] title)
        {
            // Maps the last digit 0..4 to a form index. Digits 5..9 use the final entry.
            var cases = new[] { 2, 0, 1, 1, 1, 2 };
            var n = (src % 100 > 4 && src % 100 < 20) ? 2 : cases[(src % 10 < 5) ? src % 10 : 5];
            // A count of zero or less returns an empty string, so a status label may show nothing
            // for that part.
            return src <= 0 ? "" : $"{src} {title[n]}";
        }

        /// <summary>
        /// Rebuilds every row only when the form is visible and either reload is set or
        /// bs.isUpdated is true. Otherwise it only clears the loading label. It ends by setting the
        /// virtual size so the ListView requests rows through the cache handlers.
        /// </summary>
        public void SetList(User.LoRaBaseStation bs, bool reload = false)
        {
            toolStripStatusLabel7.Text = "";
            if (Visible)
            {
                if (reload || bs.isUpdated)
                {
                    // Расчет подключенных устройств
                    var boards = bs.item.GroupBy(u => u.boardId).ToList();
                    var sensors = bs.item.GroupBy(u => u.serialNumber).ToList();

                    string[] titleA = { "блок", "блока", "блоков" };                 
                    string[] titleS = { "датчик", "датчика", "датчиков" };
                    
                    string formatBA = formatCounterDescription(boards.Count, titleA);
                    string formatSA = formatCounterDescription(sensors.Count, titleS);

                    toolStripStatusLabel3.Text = "Подключено: " + formatBA + "; " + formatSA;
                    toolStripStatusLabel5.Text = $"Всего записей: {bs.totalItems}";
                    // rfPwr equal to 1 means on. Any other value turns the label red.
                    toolStripStatusLabel2.Text = $"{(bs.rfPwr == 1 ? "LoRa: Включен" : "LoRa: Отключен")} [{bs.rfStatus}]";
                    toolStripStatusLabel2.ForeColor = (bs.rfPwr == 1 ? Color.Black : Color.Red);
                    toolStripStatusLabel7.Text = "Загрузка...";

                    // Сортировка таблицы отображения
                    Color lvcolor = Color.Transparent;
                    ulong lvcolor_id = 0;
                    
                    lv_list.Clear();

                    int n = 0;
                    // Maps the clicked column to a sort key. Column 5 and every unlisted value
                    // sort by utc, because column 5 shows the age of that time.
                    switch (_orderIndex)
                    {
                        default: // дата 
                            _orderedItem = (_orderByDescending ? bs.item.OrderByDescending(u => u.utc) : bs.item.OrderBy(u => u.utc));
                            break;
                        case 2: // модуль
                            _orderedItem = (_orderByDescending ? bs.item.OrderByDescending(u => u.boardId) : bs.item.OrderBy(u => u.boardId));
                            break;
                        case 3: // питание     
                            _orderedItem = (_orderByDescending ? bs.item.OrderByDescending(u => u.boardPercent) : bs.item.OrderBy(u => u.boardPercent));
                            break;
                        case 4: // период
                            _orderedItem = (_orderByDescending ? bs.item.OrderByDescending(u => u.boardInterval) : bs.item.OrderBy(u => u.boardInterval));
                            break;
                        case 5: // таймаут
                            _orderedItem = (_orderByDescending ? bs.item.OrderByDescending(u => u.utc) : bs.item.OrderBy(u => u.utc));
                            break;
                        case 6: // rssi
                            _orderedItem = (_orderByDescending ? bs.item.OrderByDescending(u => u.boardRssi) : bs.item.OrderBy(u => u.boardRssi));
                            break;
                        case 7: // snr
                            _orderedItem = (_orderByDescending ? bs.item.OrderByDescending(u => u.boardSnr) : bs.item.OrderBy(u => u.boardSnr));
                            break;
                    }
                    foreach (var u in _orderedItem)
                    {
                        var lvi = new ListViewItem();
                        lvi.UseItemStyleForSubItems = false;

                        if (u.boardId != lvcolor_id)
                        {
                            lvcolor_id = u.boardId;
                            lvcolor = lvcolor == Color.Transparent ? Color.WhiteSmoke : Color.Transparent;
                        }
                        
                        // Each cell gets its own colours and font. This only takes effect because
                        // UseItemStyleForSubItems is false.
                        for (int i = 0; i < _listViewSubItems; i++) lvi.SubItems.Add(string.Empty, Color.Black, lvcolor, new Font("Segoe", 9F, FontStyle.Regular));
                        lvi.BackColor = lvcolor;

                        // Age of the record. Hours come from total seconds, so 2h05m gives
                        // "02:05". Anything a day or older stays "--:--".
                        var utcTime = DateTimeOffset.FromUnixTimeSeconds(u.utc);
                        var timediff = DateTimeOffset.Now.Subtract(utcTime);
                        var latTx = "--:--";
                        int t4_hour = (int)(timediff.TotalSeconds / 3600);
                        int t4_min = (int)((timediff.TotalSeconds / 60) % 60);
                        if (timediff.Days < 1) latTx = t4_hour.ToString("00") + ":" + t4_min.ToString("00");

                        // The sections are positive;negative;zero, so 0 shows "+0.00" and -3.456
                        // shows "-3.46". The invariant culture keeps a dot as the decimal
                        // separator.
                        var _temperature = u.temperature.ToString("+0.00;-0.00;+0.00", System.Globalization.CultureInfo.InvariantCulture) ?? "";
                        var _humidity = u.humidity.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) ?? "";
                        var _pressure = u.pressure.ToString("0.0", System.Globalization.CultureInfo.InvariantCulture) ?? "";

                        var _boardId = u.boardId.ToString() ?? "";
                        var _sensorId = u.factoryNumber.ToString() ?? "";
                        // A version whose Major and Minor are both 0 is shown blank.
                        var _boardSwVer = (u.boardSw_version.Major == 0 && u.boardSw_version.Minor == 0) ? "" : u.boardSw_version.ToString() ?? "";
                        var _boardHwVer = (u.boardHw_version.Major == 0 && u.boardHw_version.Minor == 0) ? "" : u.boardHw_version.ToString() ?? "";
                        var _sensorSwVer = (u.sw_version.Major == 0 && u.sw_version.Minor == 0) ? "" : u.sw_version.ToString() ?? "";
                        var _sensorHwVer = (u.hw_version.Major == 0 && u.hw_version.Minor == 0) ? "" : u.hw_version.ToString() ?? "";

                        // Pre-increment numbers the rows from 1 in sorted order.
                        lvi.Text = $"{++n}";
                        // IDs longer than 11 digits get spaces inserted one after another.
                        // "123456789012" becomes "123 4 567890 12". The command and tooltip
                        // handlers remove the spaces again before parsing.
                        lvi.SubItems[2].Text = (_boardId.Length > 11) ? _boardId.Insert(3, " ").Insert(5, " ").Insert(12, " ") : _boardId;
                        lvi.SubItems[3].Text = $"{u.boardPercent} %";
                        lvi.SubItems[4].Text = $"{u.boardInterval} мин.";
                        lvi.SubItems[5].Text = latTx;
                        lvi.SubItems[6].Text = $"{u.boardRssi} дБм";
                        lvi.SubItems[7].Text = $"{u.boardSnr} дБ";
                        lvi.SubItems[8].Text = _boardSwVer;
                        lvi.SubItems[9].Text = _boardHwVer;
                        // Bit 2 of boardStatus drives the SD cell and its colour.
                        lvi.SubItems[10].Text = (((u.boardStatus >> 2) & 1) == 1 ? "Есть" : "Нет");
                        // Shown 1-based. The tooltip handler compares against channel + 1 when
                        // matching.
                        lvi.SubItems[11].Text = $"{u.channel + 1}";
                        // A connected sensor shows its factory number if it is positive. Otherwise
                        // it shows serialNumber as 12 hex digits.
                        lvi.SubItems[12].Text = (u.connected == 0 ? "Отключен" : u.factoryNumber > 0 ? (_sensorId.Length > 11 ? _sensorId.Insert(3, " ").Insert(5, " ").Insert(12, " ") : _sensorId) : $"{u.serialNumber:X12}");
                        lvi.SubItems[13].Text = (u.connected == 0 ? "" : u.hw_version.Major != 0 ? u.typeName ?? "" : "");
                        lvi.SubItems[14].Text = (u.connected == 0 ? "" : _sensorSwVer);
                        lvi.SubItems[15].Text = (u.connected == 0 ? "" : _sensorHwVer);
                        // The bits of ignored (1 temperature, 2 humidity, 4 pressure) hide the
                        // min..max range suffix for that quantity.
                        lvi.SubItems[16].Text = (u.connected == 0 ? "" : _temperature + (((u.ignored & 1) > 0) ? "" : $" [{u.temperatureMin}..{u.temperatureMax}]") + "°С ");
                        lvi.SubItems[17].Text = (u.connected == 0 ? "" : _humidity + (((u.ignored & 2) > 0) ? "" : $" [{u.humidityMin}..{u.humidityMax}]") + "%");
                        // Pressure appears only for a connected sensor whose typeName equals this
                        // exact string.
                        lvi.SubItems[18].Text = (u.connected == 1 && u.typeName == "679М" ? _pressure + (((u.ignored & 4) > 0) ? "" : $" [{u.pressureMin}..{u.pressureMax}]") + " mmHg" : "");
                        lvi.SubItems[18].Text = (u.connected == 1 && u.typeName == "679М" ? _pressure + (((u.ignored & 4) > 0) ? "" : $" [{u.pressureMin}..{u.pressureMax}]") + " mmHg" : "");
                        lvi.SubItems[19].Text = (u.connected == 0 ? "" : $"{u.hdcPeriod}");
                        lvi.SubItems[20].Text = (u.connected == 0 ? "" : $"{u.logPeriod}");
                        // Queue and command codes are blank when 0 and otherwise shown as
                        // two-digit hex, for example 10 becomes "0x0a".
                        lvi.SubItems[21].Text = (u.queue == 0 ? "" : $"0x{u.queue:x2}");
                        lvi.SubItems[22].Text = (u.cmd == 0 ? "" : $"0x{u.cmd:x2}");

                        // индикатор достоверности времени записи
                        if (timediff.TotalMinutes > u.boardInterval)
                        {
                            if (timediff.TotalMinutes < (u.boardInterval * 6))
                                lvi.SubItems[1].BackColor = Color.Orange;
                            else
                                lvi.SubItems[1].BackColor = Color.Red;
                        }
                        else
                        {
                            if (timediff.TotalSeconds < 60)
                                lvi.SubItems[1].BackColor = Color.Violet;
                            else
                                lvi.SubItems[1].BackColor = Color.Lime;
                        }
                        // оценка качества сигнала 
                        int rssi_status = 0;
                        // RSSI of -107 or higher rates 2, above -117 rates 1, and anything lower
                        // rates 0.
                        if (u.boardRssi >= -107)
                            rssi_status = 2;
                        else if (u.boardRssi > -117)
                            rssi_status = 1;
                        // оценка качества сигнала 
                        int snr_status = 0;
                        // SNR of 10 or higher rates 2, above 0 rates 1, and 0 or below rates 0.
                        if (u.boardSnr >= 10)
                            snr_status = 2;
                        else if (u.boardSnr > 0)
                            snr_status = 1;
                        // The weaker rating wins. RSSI -110 (1) with SNR 12 (2) gives 1, so both
                        // signal cells turn orange.
                        int signal_status = (snr_status < rssi_status) ? snr_status : rssi_status;

                        // Mask 0x038 covers bits 3..5, which the tooltip describes as reboot
                        // causes. Any of them turns the ID red.
                        lvi.SubItems[2].ForeColor = (u.boardStatus & 0x038) > 0 ? Color.Red : Color.Black;
                        lvi.SubItems[3].ForeColor = (u.boardPercent < 5) ? Color.Red : Color.Black;
                        lvi.SubItems[6].ForeColor = signal_status == 1 ? Color.Orange : (signal_status == 0 ? Color.Red : Color.Green);
                        lvi.SubItems[7].ForeColor = signal_status == 1 ? Color.Orange : (signal_status == 0 ? Color.Red : Color.Green);
                        lvi.SubItems[10].ForeColor = (((u.boardStatus >> 2) & 1) == 1 ? Color.Green : Color.Red);

                        // Sensor columns 12..19 turn red when the sensor is disconnected or has no
                        // serial, and gray when it has no factory number.
                        for (int index = 12; index <= 19; ++index)
                        {
                            lvi.SubItems[index].ForeColor = (u.connected == 0 || u.serialNumber == 0) ? Color.Red : (u.factoryNumber == 0 ? Color.Gray : Color.Black);
                        }
                        lvi.SubItems[21].ForeColor = (u.queue > 0) ? Color.Purple : Color.Black;
                        lvi.SubItems[22].ForeColor = (u.cmd > 0) ? Color.Purple : Color.Black;

                        lv_list.Add(lvi);
                    }
                    // Setting the size makes the ListView request rows again through
                    // CacheVirtualItems and RetrieveVirtualItem.
                    list_APs.VirtualListSize = lv_list.Count;
                    list_APs.Refresh();
                }
            }
        }

        /// <summary>
        /// The window moves only when the requested range is not inside the current one. The first
        /// request always moves it, since _startIndex is -1 and the cache is empty.
        /// </summary>
        private void list_APs_CacheVirtualItems(object sender, CacheVirtualItemsEventArgs e)
        {
            // Проверяем кеша на наличие запрашиваемых элементов
            if (lv_cache == null || e.StartIndex < _startIndex || e.EndIndex >= (_startIndex + lv_cache.Count))
            {
                _startIndex = e.StartIndex;
                _endIndex = e.EndIndex;
                _length = _endIndex - _startIndex + 1;

                // When capacity is below the window length, placeholder rows are appended so that
                // every window slot exists before the copy below.
                if (lv_cache.Capacity < _length)
                {
                    var offset = _length - lv_cache.Capacity;
                    lv_cache.Capacity = _length;

                    var list = new List<ListViewItem>();
                    for (var i = 0; i < offset; i++)
                    {
                        var lvi = new ListViewItem();
                        lvi.UseItemStyleForSubItems = false;
                        for (int j = 0; j < _listViewSubItems; j++) lvi.SubItems.Add(string.Empty);
                        list.Add(lvi);
                    }
                    lv_cache.AddRange(list);
                }
            }

            // The copy runs on every call, even when the window has not moved, so rows rebuilt by
            // SetList replace stale ones. Slots past the end of lv_list keep their previous
            // content.
            for (var i = 0; i < lv_cache.Count; i++)
            {
                if ((_startIndex + i) < lv_list.Count)
                    lv_cache[i] = lv_list[_startIndex + i];
            }
        }

        /// <summary>
        /// Indexes outside the cached window get a blank 23-cell row instead of being read from
        /// lv_list.
        /// </summary>
        private void list_APs_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            // Check the cache for the Item, otherwise get the Item from the List collection.
            if (lv_cache != null && e.ItemIndex >= _startIndex && e.ItemIndex <= (_startIndex + lv_cache.Count - 1))
                e.Item = lv_cache[e.ItemIndex - _startIndex];
            else
            {
                var lvi = new ListViewItem();
                lvi.UseItemStyleForSubItems = false;
                for (int j = 0; j < _listViewSubItems; j++) lvi.SubItems.Add(string.Empty);
                e.Item = lvi;
            }
        }

        /// <summary>
        /// A user close hides the form and cancels disposal, so the same instance and its event
        /// subscribers can be shown again. Other close reasons, such as application exit, go ahead.
        /// </summary>
        private void BaseStation_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                Hide();
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Fixes the size at 1280×600 and centres it on the given rectangle. With location (100,50)
        /// and size 1920×1080, Left = 100+640/2 = 420 and Top = 50+480/2 = 290. Any exception is
        /// ignored.
        /// </summary>
        public void SetPosition(Point location, Size size)
        {
            try
            {
                Width = 1280;
                Height = 600;
                Left = location.X + (size.Width - Width) / 2;
                Top = location.Y + (size.Height - Height) / 2;
                if (Visible) Focus();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Row commands pass the board serial parsed from the ID column. Main-menu broadcast
        /// commands pass 0 instead.
        /// </summary>
        public delegate void MethodContainer(object sender, EventArgs e);
        public delegate void MethodParContainer(UInt64 sn, object sender, EventArgs e);
        /// <summary>
        /// Each event is raised with Invoke directly, so a subscriber must be attached before the
        /// matching column or menu item is used.
        /// </summary>
        public event MethodContainer onReloadList;
        public event MethodParContainer onReqParams;
        public event MethodParContainer onReqVersions;
        public event MethodParContainer onFactoryParams;
        public event MethodParContainer onDeleteQueue;
        public event MethodParContainer onReboot;

        /// <summary>
        /// Only columns 2..7 sort. A new column starts descending and a repeated click flips the
        /// direction. Rows are rebuilt only when the owner handles onReloadList.
        /// </summary>
        private void list_APs_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column >= 2 && e.Column <= 7)
            {
                if (_orderIndex != e.Column)
                {
                    _orderIndex = e.Column;
                    _orderByDescending = true;
                }
                else
                {
                    _orderByDescending = !_orderByDescending;
                }
                onReloadList.Invoke(sender, e);
            }
        }

        private void запросПараметровToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void запросВерсийToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A hit on a row label stores that row's index by matching its number text in lv_list. A
        /// right click then opens the context menu at the matching screen point. Exceptions from
        /// the hit test are ignored.
        /// </summary>
        private void list_APs_MouseClick(object sender, MouseEventArgs e)
        {
            var listView = (ListView)sender;
            hitTest = listView.HitTest(e.Location);
            try
            {
                if (hitTest.Location == ListViewHitTestLocations.Label)
                {
                    _selectedIndex = lv_list.FindIndex(u => u.Text == hitTest.Item.Text);
                    if (e.Button == MouseButtons.Right)
                    {
                        var global = (sender as Control).PointToScreen(e.Location);
                        contextMenuStrip1.Show(global);
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// The ID cell without spaces is parsed back to the board serial. If parsing fails,
        /// TryParse leaves 0, which is the value the broadcast menu items send.
        /// </summary>
        private void запросПараметровToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ulong sn = 0;
            ulong.TryParse(lv_list[_selectedIndex].SubItems[2].Text.Replace(" ", ""), out sn);
            onReqParams.Invoke(sn, sender, e);
        }

        private void запросВерсийToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ulong sn = 0;
            ulong.TryParse(lv_list[_selectedIndex].SubItems[2].Text.Replace(" ", ""), out sn);
            onReqVersions.Invoke(sn, sender, e);
        }

        private void сбросДоЗаводскихНастроекToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ulong sn = 0;
            ulong.TryParse(lv_list[_selectedIndex].SubItems[2].Text.Replace(" ", ""), out sn);
            onFactoryParams.Invoke(sn, sender, e);
        }

        private void очиститьОчередьКомандToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ulong sn = 0;
            ulong.TryParse(lv_list[_selectedIndex].SubItems[2].Text.Replace(" ", ""), out sn);
            onDeleteQueue.Invoke(sn, sender, e);
        }

        private void обновитьToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void перезагрузкаToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ulong sn = 0;
            ulong.TryParse(lv_list[_selectedIndex].SubItems[2].Text.Replace(" ", ""), out sn);
            onReboot.Invoke(sn, sender, e);
        }

        /// <summary>
        /// Builds a tooltip for the hovered row. It finds the row by number, parses its board id
        /// and channel, and scans the ordered records for the same pair. When several records
        /// match, the last one in sort order supplies the text.
        /// </summary>
        private void list_APs_MouseMove(object sender, MouseEventArgs e)
        {
            var value = String.Empty;
            var listView = (ListView)sender;
            try
            {
                var hitTestInfo = listView.HitTest(e.Location);
                if (hitTestInfo.Location == ListViewHitTestLocations.Label)
                {
                    var item = lv_list.Find(u => u.Text == hitTestInfo.Item.Text);
                    if (item != null)
                    {
                        foreach(var r in _orderedItem)
                        {
                            var boardId = UInt64.Parse(item.SubItems[2].Text.Replace(" ", ""));
                            var channel = byte.Parse(item.SubItems[11].Text);
                            if (r.boardId == boardId && (r.channel + 1) == channel)
                            {
                                // Each set status bit (3..7 and 11..15) adds one descriptive line
                                // under the hex status value.
                                var status = $"Статус: 0x{r.boardStatus:x4}\n";
                                if (((r.boardStatus >> 3) & 1) == 1)
                                    status += "Перезагрузка модуля по питанию\n";
                                if (((r.boardStatus >> 4) & 1) == 1)
                                    status += "Перезагрузка модуля по WATCHDOG\n";
                                if (((r.boardStatus >> 5) & 1) == 1)
                                    status += "Перезагрузка модуля по RESET\n";
                                if (((r.boardStatus >> 6) & 1) == 1)
                                    status += "Низкий уровень заряда батареи\n";
                                if (((r.boardStatus >> 7) & 1) == 1)
                                    status += "Архивная запись\n";
                                if (((r.boardStatus >> 11) & 1) == 1)
                                    status += "Выход на связь по изменению параметра\n";
                                if (((r.boardStatus >> 12) & 1) == 1)
                                    status += "Выход на связь по расписанию\n";
                                if (((r.boardStatus >> 13) & 1) == 1)
                                    status += "Выход на связь по событию\n";
                                if (((r.boardStatus >> 14) & 1) == 1)
                                    status += "Внеочередной сеанс связи\n";
                                if (((r.boardStatus >> 15) & 1) == 1)
                                    status += "Выход на связь по перезагрузке\n";
                                // Converts using the local zone's base offset, which leaves
                                // daylight saving out of the shown time and its offset.
                                var t = DateTimeOffset.FromUnixTimeSeconds(r.utc).ToOffset(TimeZoneInfo.Local.BaseUtcOffset);
                                var time = "Время: " + t.ToString("dd.MM.yyyy HH:mm:ss zzz");
                                value = $"{r.boardId}\n{time}\n{status}";
                            }
                        }
                    }
                }
                else value = string.Empty;
                // An empty result clears the tooltip. Changed text replaces the ToolTip object so
                // the new text is shown without animation or fading.
                if (string.IsNullOrEmpty(value)) toolTip1.RemoveAll();
                else if (toolTip1.GetToolTip(list_APs) != value)
                {
                    toolTip1.Dispose();
                    toolTip1 = new ToolTip();
                    toolTip1.RemoveAll();
                    toolTip1.ShowAlways = true;
                    toolTip1.UseAnimation = false;
                    toolTip1.UseFading = false;
                    toolTip1.SetToolTip(list_APs, value);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Main-menu commands raise the same events as the row menu, with 0 in place of a serial.
        /// </summary>
        private void запросПараметровToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            onReqParams.Invoke(0, sender, e);
        }

        private void запросВерсийToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            onReqVersions.Invoke(0, sender, e);
        }

        private void сбросПараметровToolStripMenuItem_Click(object sender, EventArgs e)
        {
            onFactoryParams.Invoke(0, sender, e);
        }

        private void очиститьОчередьКомандToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            onDeleteQueue.Invoke(0, sender, e);
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {

        }

        private void перезагрузкаToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            onReboot.Invoke(0, sender, e);
        }
    }
}
