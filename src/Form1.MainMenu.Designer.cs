using System.Drawing;
using System.Windows.Forms;

namespace ConfigurationTool
{
    public partial class Form1
    {
        private void InitializeComponentPart6()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.toolStripMenuItem40.Size = new System.Drawing.Size(116, 22);
            this.toolStripMenuItem40.Text = "57600";
            this.toolStripMenuItem40.Click += new System.EventHandler(this.toolStripMenuItem19_Click);
            // 
            // toolStripMenuItem41
            // 
            this.toolStripMenuItem41.Name = "toolStripMenuItem41";
            this.toolStripMenuItem41.Size = new System.Drawing.Size(116, 22);
            this.toolStripMenuItem41.Text = "115200";
            this.toolStripMenuItem41.Click += new System.EventHandler(this.toolStripMenuItem20_Click);
            // 
            // toolStripMenuItem17
            // 
            this.toolStripMenuItem17.Name = "toolStripMenuItem17";
            this.toolStripMenuItem17.Size = new System.Drawing.Size(116, 22);
            this.toolStripMenuItem17.Text = "230400";
            this.toolStripMenuItem17.Click += new System.EventHandler(this.toolStripMenuItem17_Click_1);
            // 
            // toolStripMenuItem18
            // 
            this.toolStripMenuItem18.Name = "toolStripMenuItem18";
            this.toolStripMenuItem18.Size = new System.Drawing.Size(116, 22);
            this.toolStripMenuItem18.Text = "460800";
            this.toolStripMenuItem18.Click += new System.EventHandler(this.toolStripMenuItem18_Click_1);
            // 
            // toolStripMenuItem19
            // 
            this.toolStripMenuItem19.Name = "toolStripMenuItem19";
            this.toolStripMenuItem19.Size = new System.Drawing.Size(116, 22);
            this.toolStripMenuItem19.Text = "921600";
            this.toolStripMenuItem19.Click += new System.EventHandler(this.toolStripMenuItem19_Click_1);
            // 
            // отключитьМодемToolStripMenuItem
            // 
            this.отключитьМодемToolStripMenuItem.Name = "отключитьМодемToolStripMenuItem";
            this.отключитьМодемToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.отключитьМодемToolStripMenuItem.Text = "Отключить";
            this.отключитьМодемToolStripMenuItem.Click += new System.EventHandler(this.активацияСпящегоРежимаToolStripMenuItem_Click);
            // 
            // перезагрузитьToolStripMenuItem1
            // 
            this.перезагрузитьToolStripMenuItem1.Name = "перезагрузитьToolStripMenuItem1";
            this.перезагрузитьToolStripMenuItem1.Size = new System.Drawing.Size(156, 22);
            this.перезагрузитьToolStripMenuItem1.Text = "Перезагрузить";
            this.перезагрузитьToolStripMenuItem1.Click += new System.EventHandler(this.перезагрузитьМодемToolStripMenuItem_Click);
            // 
            // CommandMenuToolStripSeparator1
            // 
            this.CommandMenuToolStripSeparator1.Name = "CommandMenuToolStripSeparator1";
            this.CommandMenuToolStripSeparator1.Size = new System.Drawing.Size(338, 6);

            this.elmerexToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.состояниеПриводаToolStripMenuItem,
            this.toolStripMenuItem5,
            this.открытьКранToolStripMenuItem,
            this.закрытьКранToolStripMenuItem,
            this.toolStripMenuItem8,
            this.разрешитьОткрываниеКранаToolStripMenuItem,
            this.запретитьОткрываниеКранаToolStripMenuItem,
            this.toolStripMenuItem7,
            this.инфоОВыходеНаСвязьWSRToolStripMenuItem,
            this.инфоОRSSIWSRToolStripMenuItem});
            this.elmerexToolStripMenuItem.Name = "elmerexToolStripMenuItem";
            this.elmerexToolStripMenuItem.Size = new System.Drawing.Size(341, 22);
            this.elmerexToolStripMenuItem.Text = "Elmerex";
            // 
            // состояниеПриводаToolStripMenuItem
            // 
            this.состояниеПриводаToolStripMenuItem.Name = "состояниеПриводаToolStripMenuItem";
            this.состояниеПриводаToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.состояниеПриводаToolStripMenuItem.Text = "Состояние привода";
            this.состояниеПриводаToolStripMenuItem.Click += new System.EventHandler(this.состояниеПриводаToolStripMenuItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(240, 6);
            // 
            // открытьКранToolStripMenuItem
            // 
            this.открытьКранToolStripMenuItem.Name = "открытьКранToolStripMenuItem";
            this.открытьКранToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.открытьКранToolStripMenuItem.Text = "Открыть кран";
            this.открытьКранToolStripMenuItem.Click += new System.EventHandler(this.открытьКранToolStripMenuItem_Click);
            // 
            // закрытьКранToolStripMenuItem
            // 
            this.закрытьКранToolStripMenuItem.Name = "закрытьКранToolStripMenuItem";
            this.закрытьКранToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.закрытьКранToolStripMenuItem.Text = "Закрыть кран";
            this.закрытьКранToolStripMenuItem.Click += new System.EventHandler(this.закрытьКранToolStripMenuItem_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(240, 6);
            // 
            // разрешитьОткрываниеКранаToolStripMenuItem
            // 
            this.разрешитьОткрываниеКранаToolStripMenuItem.Name = "разрешитьОткрываниеКранаToolStripMenuItem";
            this.разрешитьОткрываниеКранаToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.разрешитьОткрываниеКранаToolStripMenuItem.Text = "Разрешить открывание крана";
            this.разрешитьОткрываниеКранаToolStripMenuItem.Click += new System.EventHandler(this.разрешитьОткрываниеКранаToolStripMenuItem_Click);
            // 
            // запретитьОткрываниеКранаToolStripMenuItem
            // 
            this.запретитьОткрываниеКранаToolStripMenuItem.Name = "запретитьОткрываниеКранаToolStripMenuItem";
            this.запретитьОткрываниеКранаToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.запретитьОткрываниеКранаToolStripMenuItem.Text = "Запретить открывание крана";
            this.запретитьОткрываниеКранаToolStripMenuItem.Click += new System.EventHandler(this.запретитьОткрываниеКранаToolStripMenuItem_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(240, 6);
            // 
            // инфоОВыходеНаСвязьWSRToolStripMenuItem
            // 
            this.инфоОВыходеНаСвязьWSRToolStripMenuItem.Name = "инфоОВыходеНаСвязьWSRToolStripMenuItem";
            this.инфоОВыходеНаСвязьWSRToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.инфоОВыходеНаСвязьWSRToolStripMenuItem.Text = "Инфо о выходе на связь WSR";
            this.инфоОВыходеНаСвязьWSRToolStripMenuItem.Click += new System.EventHandler(this.инфоОВыходеНаСвязьWSRToolStripMenuItem_Click);
            // 
            // инфоОRSSIWSRToolStripMenuItem
            // 
            this.инфоОRSSIWSRToolStripMenuItem.Name = "инфоОRSSIWSRToolStripMenuItem";
            this.инфоОRSSIWSRToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.инфоОRSSIWSRToolStripMenuItem.Text = "Инфо о RSSI WSR";
            this.инфоОRSSIWSRToolStripMenuItem.Click += new System.EventHandler(this.инфоОRSSIWSRToolStripMenuItem_Click);
            // 
            // standardNBIoTToolStripMenuItem
            // 
            this.standardNBIoTToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.открытьКранToolStripMenuItem1,
            this.закрытьКранToolStripMenuItem1,
            this.toolStripMenuItem24,
            this.запросОбщихДанныхToolStripMenuItem,
            this.запросДанныхСостоянияРадиодатчиковToolStripMenuItem,
            this.запросУровняСигналаДатчиковToolStripMenuItem,
            this.toolStripMenuItem28,
            this.сбросДоЗаводскихНастроекToolStripMenuItem});
            this.standardNBIoTToolStripMenuItem.Name = "standardNBIoTToolStripMenuItem";
            this.standardNBIoTToolStripMenuItem.Size = new System.Drawing.Size(341, 22);
            this.standardNBIoTToolStripMenuItem.Text = "Elmerex STANDARD NB-IoT";
            // 
            // открытьКранToolStripMenuItem1
            // 
            this.открытьКранToolStripMenuItem1.Name = "открытьКранToolStripMenuItem1";
            this.открытьКранToolStripMenuItem1.Size = new System.Drawing.Size(312, 22);
            this.открытьКранToolStripMenuItem1.Text = "Открыть кран";
            this.открытьКранToolStripMenuItem1.Click += new System.EventHandler(this.открытьКранToolStripMenuItem1_Click);
            // 
            // закрытьКранToolStripMenuItem1
            // 
            this.закрытьКранToolStripMenuItem1.Name = "закрытьКранToolStripMenuItem1";
            this.закрытьКранToolStripMenuItem1.Size = new System.Drawing.Size(312, 22);
            this.закрытьКранToolStripMenuItem1.Text = "Закрыть кран";
            this.закрытьКранToolStripMenuItem1.Click += new System.EventHandler(this.закрытьКранToolStripMenuItem1_Click);
            // 
            // toolStripMenuItem24
            // 
            this.toolStripMenuItem24.Name = "toolStripMenuItem24";
            this.toolStripMenuItem24.Size = new System.Drawing.Size(309, 6);
            // 
            // запросОбщихДанныхToolStripMenuItem
            // 
            this.запросОбщихДанныхToolStripMenuItem.Name = "запросОбщихДанныхToolStripMenuItem";
            this.запросОбщихДанныхToolStripMenuItem.Size = new System.Drawing.Size(312, 22);
            this.запросОбщихДанныхToolStripMenuItem.Text = "Запрос общих данных";
            this.запросОбщихДанныхToolStripMenuItem.Click += new System.EventHandler(this.запросОбщихДанныхToolStripMenuItem_Click);
            // 
            // запросДанныхСостоянияРадиодатчиковToolStripMenuItem
            // 
            this.запросДанныхСостоянияРадиодатчиковToolStripMenuItem.Name = "запросДанныхСостоянияРадиодатчиковToolStripMenuItem";
            this.запросДанныхСостоянияРадиодатчиковToolStripMenuItem.Size = new System.Drawing.Size(312, 22);
            this.запросДанныхСостоянияРадиодатчиковToolStripMenuItem.Text = "Запрос данных состояния радиодатчиков";
            this.запросДанныхСостоянияРадиодатчиковToolStripMenuItem.Click += new System.EventHandler(this.запросДанныхСостоянияРадиодатчиковToolStripMenuItem_Click);
            // 
            // запросУровняСигналаДатчиковToolStripMenuItem
            // 
            this.запросУровняСигналаДатчиковToolStripMenuItem.Name = "запросУровняСигналаДатчиковToolStripMenuItem";
            this.запросУровняСигналаДатчиковToolStripMenuItem.Size = new System.Drawing.Size(312, 22);
            this.запросУровняСигналаДатчиковToolStripMenuItem.Text = "Запрос уровня сигнала датчиков";
            this.запросУровняСигналаДатчиковToolStripMenuItem.Click += new System.EventHandler(this.запросУровняСигналаДатчиковToolStripMenuItem_Click);
            // 
            // toolStripMenuItem28
            // 
            this.toolStripMenuItem28.Name = "toolStripMenuItem28";
            this.toolStripMenuItem28.Size = new System.Drawing.Size(309, 6);
            // 
            // сбросДоЗаводскихНастроекToolStripMenuItem
            // 
            this.сбросДоЗаводскихНастроекToolStripMenuItem.Name = "сбросДоЗаводскихНастроекToolStripMenuItem";
            this.сбросДоЗаводскихНастроекToolStripMenuItem.Size = new System.Drawing.Size(312, 22);
            this.сбросДоЗаводскихНастроекToolStripMenuItem.Text = "Сброс до заводских настроек";
            this.сбросДоЗаводскихНастроекToolStripMenuItem.Click += new System.EventHandler(this.сбросДоЗаводскихНастроекToolStripMenuItem_Click);
            // 
            // waterCounterToolStripMenuItem
            // 
            this.waterCounterToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.сбросКоэффициентовToolStripMenuItem,
            this.сбросПоказанийToolStripMenuItem,
            this.сбросТревогToolStripMenuItem,
            this.toolStripMenuItem10,
            this.полнаяОчисткаПамятиToolStripMenuItem,
            this.toolStripMenuItem21,
            this.записьКоэффициентовToolStripMenuItem,
            this.записьОбъёмаСчётчикаToolStripMenuItem,
            this.записьСерийногоНомераToolStripMenuItem,
            this.записьПараметровСчётчикаToolStripMenuItem,
            this.toolStripMenuItem22,
            this.переводВМетрологическийРежимToolStripMenuItem,
            this.toolStripMenuItem23,
            this.технологическийРежимToolStripMenuItem,
            this.синхронизацияВремениToolStripMenuItem1});
            this.waterCounterToolStripMenuItem.Name = "waterCounterToolStripMenuItem";
            this.waterCounterToolStripMenuItem.Size = new System.Drawing.Size(341, 22);
            this.waterCounterToolStripMenuItem.Text = "Счётчик воды";
            // 
            // сбросКоэффициентовToolStripMenuItem
            // 
            this.сбросКоэффициентовToolStripMenuItem.Name = "сбросКоэффициентовToolStripMenuItem";
            this.сбросКоэффициентовToolStripMenuItem.Size = new System.Drawing.Size(281, 22);
            this.сбросКоэффициентовToolStripMenuItem.Text = "Сброс коэффициентов";
            this.сбросКоэффициентовToolStripMenuItem.Click += new System.EventHandler(this.сбросКоэффициентовToolStripMenuItem_Click);
            // 
            // сбросПоказанийToolStripMenuItem
            // 
            this.сбросПоказанийToolStripMenuItem.Name = "сбросПоказанийToolStripMenuItem";
            this.сбросПоказанийToolStripMenuItem.Size = new System.Drawing.Size(281, 22);
            this.сбросПоказанийToolStripMenuItem.Text = "Сброс показаний";
            this.сбросПоказанийToolStripMenuItem.Click += new System.EventHandler(this.сбросПоказанийToolStripMenuItem_Click);
            // 
            // сбросТревогToolStripMenuItem
            // 
            this.сбросТревогToolStripMenuItem.Name = "сбросТревогToolStripMenuItem";
            this.сбросТревогToolStripMenuItem.Size = new System.Drawing.Size(281, 22);
            this.сбросТревогToolStripMenuItem.Text = "Сброс тревог";
            this.сбросТревогToolStripMenuItem.Click += new System.EventHandler(this.сбросТревогToolStripMenuItem_Click);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(278, 6);
            // 
            // полнаяОчисткаПамятиToolStripMenuItem
            // 
            this.полнаяОчисткаПамятиToolStripMenuItem.Name = "полнаяОчисткаПамятиToolStripMenuItem";
            this.полнаяОчисткаПамятиToolStripMenuItem.Size = new System.Drawing.Size(281, 22);
            this.полнаяОчисткаПамятиToolStripMenuItem.Text = "Полная очистка памяти";
            this.полнаяОчисткаПамятиToolStripMenuItem.Click += new System.EventHandler(this.полнаяОчисткаПамятиToolStripMenuItem_Click);
            // 
            // toolStripMenuItem21
            // 
            this.toolStripMenuItem21.Name = "toolStripMenuItem21";
            this.toolStripMenuItem21.Size = new System.Drawing.Size(278, 6);
            // 
            // записьКоэффициентовToolStripMenuItem
            // 
            this.записьКоэффициентовToolStripMenuItem.Name = "записьКоэффициентовToolStripMenuItem";
            this.записьКоэффициентовToolStripMenuItem.Size = new System.Drawing.Size(281, 22);
            this.записьКоэффициентовToolStripMenuItem.Text = "Запись коэффициентов";
            this.записьКоэффициентовToolStripMenuItem.Click += new System.EventHandler(this.записьКоэффициентовToolStripMenuItem_Click);
            // 
            // записьОбъёмаСчётчикаToolStripMenuItem
            // 
            this.записьОбъёмаСчётчикаToolStripMenuItem.Name = "записьОбъёмаСчётчикаToolStripMenuItem";
            this.записьОбъёмаСчётчикаToolStripMenuItem.Size = new System.Drawing.Size(281, 22);
            this.записьОбъёмаСчётчикаToolStripMenuItem.Text = "Запись объёма счётчика";
            this.записьОбъёмаСчётчикаToolStripMenuItem.Click += new System.EventHandler(this.записьОбъёмаСчётчикаToolStripMenuItem_Click);
            // 
            // записьСерийногоНомераToolStripMenuItem
            // 
            this.записьСерийногоНомераToolStripMenuItem.Name = "записьСерийногоНомераToolStripMenuItem";
            this.записьСерийногоНомераToolStripMenuItem.Size = new System.Drawing.Size(281, 22);
            this.записьСерийногоНомераToolStripMenuItem.Text = "Запись серийного номера";
            this.записьСерийногоНомераToolStripMenuItem.Click += new System.EventHandler(this.записьСерийногоНомераToolStripMenuItem_Click);
            // 
            // записьПараметровСчётчикаToolStripMenuItem
            // 
            this.записьПараметровСчётчикаToolStripMenuItem.Name = "записьПараметровСчётчикаToolStripMenuItem";
            this.записьПараметровСчётчикаToolStripMenuItem.Size = new System.Drawing.Size(281, 22);
            this.записьПараметровСчётчикаToolStripMenuItem.Text = "Запись параметров счётчика";
            this.записьПараметровСчётчикаToolStripMenuItem.Click += new System.EventHandler(this.записьПараметровСчётчикаToolStripMenuItem_Click);
            // 
            // toolStripMenuItem22
            // 
            this.toolStripMenuItem22.Name = "toolStripMenuItem22";
            this.toolStripMenuItem22.Size = new System.Drawing.Size(278, 6);
            // 
            // переводВМетрологическийРежимToolStripMenuItem
            // 
            this.переводВМетрологическийРежимToolStripMenuItem.Name = "переводВМетрологическийРежимToolStripMenuItem";
            this.переводВМетрологическийРежимToolStripMenuItem.Size = new System.Drawing.Size(281, 22);
            this.переводВМетрологическийРежимToolStripMenuItem.Text = "Перевод в метрологический режим";
            this.переводВМетрологическийРежимToolStripMenuItem.Click += new System.EventHandler(this.переводВМетрологическийРежимToolStripMenuItem_Click);
            // 
            // toolStripMenuItem23
            // 
            this.toolStripMenuItem23.Name = "toolStripMenuItem23";
            this.toolStripMenuItem23.Size = new System.Drawing.Size(278, 6);
            // 
            // технологическийРежимToolStripMenuItem
            // 
            this.технологическийРежимToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.включитьToolStripMenuItem,
            this.отключитьToolStripMenuItem1});
            this.технологическийРежимToolStripMenuItem.Name = "технологическийРежимToolStripMenuItem";
            this.технологическийРежимToolStripMenuItem.Size = new System.Drawing.Size(281, 22);
            this.технологическийРежимToolStripMenuItem.Text = "Технологический режим";
            // 
            // включитьToolStripMenuItem
            // 
            this.включитьToolStripMenuItem.Name = "включитьToolStripMenuItem";
            this.включитьToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.включитьToolStripMenuItem.Text = "Включить";
            this.включитьToolStripMenuItem.Click += new System.EventHandler(this.включитьToolStripMenuItem_Click);
            // 
            // отключитьToolStripMenuItem1
            // 
            this.отключитьToolStripMenuItem1.Name = "отключитьToolStripMenuItem1";
            this.отключитьToolStripMenuItem1.Size = new System.Drawing.Size(137, 22);
            this.отключитьToolStripMenuItem1.Text = "Отключить";
            this.отключитьToolStripMenuItem1.Click += new System.EventHandler(this.отключитьToolStripMenuItem1_Click);
            // 
            // синхронизацияВремениToolStripMenuItem1
            // 
            this.синхронизацияВремениToolStripMenuItem1.Name = "синхронизацияВремениToolStripMenuItem1";
            this.синхронизацияВремениToolStripMenuItem1.Size = new System.Drawing.Size(281, 22);
            this.синхронизацияВремениToolStripMenuItem1.Text = "Синхронизация времени";
            this.синхронизацияВремениToolStripMenuItem1.Click += new System.EventHandler(this.синхронизацияВремениToolStripMenuItem1_Click);
            // 
            // rBGUToolStripMenuItem
            // 
            this.rBGUToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.записьДатыВыпускаСчётчикаToolStripMenuItem});
            this.rBGUToolStripMenuItem.Name = "rBGUToolStripMenuItem";
            this.rBGUToolStripMenuItem.Size = new System.Drawing.Size(341, 22);
            this.rBGUToolStripMenuItem.Text = "Счётчик РБГУ";
            this.rBGUToolStripMenuItem.Click += new System.EventHandler(this.rBGUToolStripMenuItem_Click);
            // 
            // записьДатыВыпускаСчётчикаToolStripMenuItem
            // 
            this.записьДатыВыпускаСчётчикаToolStripMenuItem.Name = "записьДатыВыпускаСчётчикаToolStripMenuItem";
            this.записьДатыВыпускаСчётчикаToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.записьДатыВыпускаСчётчикаToolStripMenuItem.Text = "Запись даты выпуска счётчика";
            this.записьДатыВыпускаСчётчикаToolStripMenuItem.Click += new System.EventHandler(this.записьДатыВыпускаСчётчикаToolStripMenuItem_Click);
            // 
            // навигационнаяПломбаToolStripMenuItem
            // 
            this.навигационнаяПломбаToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.активироватьToolStripMenuItem,
            this.деактивироватьToolStripMenuItem,
            this.toolStripMenuItem14,
            this.радиоToolStripMenuItem,
            this.toolStripMenuItem13,
            this.открытьЗамокToolStripMenuItem,
            this.закрытьЗамокToolStripMenuItem,
            this.toolStripMenuItem12,
            this.установитьЧувстительностьДатчикаУдараToolStripMenuItem,
            this.чувствительностьТросаToolStripMenuItem,
            this.toolStripMenuItem15,
            this.калибровкаToolStripMenuItem});
            this.навигационнаяПломбаToolStripMenuItem.Name = "навигационнаяПломбаToolStripMenuItem";
            this.навигационнаяПломбаToolStripMenuItem.Size = new System.Drawing.Size(341, 22);
            this.навигационнаяПломбаToolStripMenuItem.Text = "Навигационная пломба";
            // 
            // активироватьToolStripMenuItem
            // 
            this.активироватьToolStripMenuItem.Name = "активироватьToolStripMenuItem";
            this.активироватьToolStripMenuItem.Size = new System.Drawing.Size(256, 22);
            this.активироватьToolStripMenuItem.Text = "Активировать";
            this.активироватьToolStripMenuItem.Click += new System.EventHandler(this.активироватьToolStripMenuItem_Click);
            // 
            // деактивироватьToolStripMenuItem
            // 
            this.деактивироватьToolStripMenuItem.Name = "деактивироватьToolStripMenuItem";
            this.деактивироватьToolStripMenuItem.Size = new System.Drawing.Size(256, 22);
            this.деактивироватьToolStripMenuItem.Text = "Деактивировать";
            this.деактивироватьToolStripMenuItem.Click += new System.EventHandler(this.деактивироватьToolStripMenuItem_Click);
            // 
            // toolStripMenuItem14
            // 
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            this.toolStripMenuItem14.Size = new System.Drawing.Size(253, 6);
            // 
            // радиоToolStripMenuItem
            // 
            this.радиоToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.отключитьToolStripMenuItem2,
            this.установитьToolStripMenuItem});
            this.радиоToolStripMenuItem.Name = "радиоToolStripMenuItem";
            this.радиоToolStripMenuItem.Size = new System.Drawing.Size(256, 22);
            this.радиоToolStripMenuItem.Text = "Сопряжение с базовым блоком";
            // 
            // отключитьToolStripMenuItem2
            // 
            this.отключитьToolStripMenuItem2.Name = "отключитьToolStripMenuItem2";
            this.отключитьToolStripMenuItem2.Size = new System.Drawing.Size(138, 22);
            this.отключитьToolStripMenuItem2.Text = "Отключить";
            this.отключитьToolStripMenuItem2.Click += new System.EventHandler(this.отключитьToolStripMenuItem2_Click);
            // 
            // установитьToolStripMenuItem
            // 
            this.установитьToolStripMenuItem.Name = "установитьToolStripMenuItem";
            this.установитьToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.установитьToolStripMenuItem.Text = "Установить";
            this.установитьToolStripMenuItem.Click += new System.EventHandler(this.установитьToolStripMenuItem_Click);
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Size = new System.Drawing.Size(253, 6);
            // 
            // открытьЗамокToolStripMenuItem
            // 
            this.открытьЗамокToolStripMenuItem.Name = "открытьЗамокToolStripMenuItem";
            this.открытьЗамокToolStripMenuItem.Size = new System.Drawing.Size(256, 22);
            this.открытьЗамокToolStripMenuItem.Text = "Открыть замок";
            this.открытьЗамокToolStripMenuItem.Click += new System.EventHandler(this.открытьЗамокToolStripMenuItem_Click);
            // 
            // закрытьЗамокToolStripMenuItem
            // 
            this.закрытьЗамокToolStripMenuItem.Name = "закрытьЗамокToolStripMenuItem";
            this.закрытьЗамокToolStripMenuItem.Size = new System.Drawing.Size(256, 22);
            this.закрытьЗамокToolStripMenuItem.Text = "Закрыть замок";
            this.закрытьЗамокToolStripMenuItem.Click += new System.EventHandler(this.закрытьЗамокToolStripMenuItem_Click);
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new System.Drawing.Size(253, 6);
            // 
            // установитьЧувстительностьДатчикаУдараToolStripMenuItem
            // 
            this.установитьЧувстительностьДатчикаУдараToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gToolStripMenuItem,
            this.gToolStripMenuItem1,
            this.gToolStripMenuItem2,
            this.gToolStripMenuItem3});
            this.установитьЧувстительностьДатчикаУдараToolStripMenuItem.Name = "установитьЧувстительностьДатчикаУдараToolStripMenuItem";
            this.установитьЧувстительностьДатчикаУдараToolStripMenuItem.Size = new System.Drawing.Size(256, 22);
            this.установитьЧувстительностьДатчикаУдараToolStripMenuItem.Text = "Чувстительность датчика удара";
            // 
            // gToolStripMenuItem
            // 
            this.gToolStripMenuItem.Name = "gToolStripMenuItem";
            this.gToolStripMenuItem.Size = new System.Drawing.Size(95, 22);
            this.gToolStripMenuItem.Text = "2g";
            this.gToolStripMenuItem.Click += new System.EventHandler(this.gToolStripMenuItem_Click);
            // 
            // gToolStripMenuItem1
            // 
            this.gToolStripMenuItem1.Name = "gToolStripMenuItem1";
            this.gToolStripMenuItem1.Size = new System.Drawing.Size(95, 22);
            this.gToolStripMenuItem1.Text = "4g";
            this.gToolStripMenuItem1.Click += new System.EventHandler(this.gToolStripMenuItem1_Click);
            // 
            // gToolStripMenuItem2
            // 
            this.gToolStripMenuItem2.Name = "gToolStripMenuItem2";
            this.gToolStripMenuItem2.Size = new System.Drawing.Size(95, 22);
            this.gToolStripMenuItem2.Text = "8g";
            this.gToolStripMenuItem2.Click += new System.EventHandler(this.gToolStripMenuItem2_Click);
            // 
            // gToolStripMenuItem3
            // 
            this.gToolStripMenuItem3.Name = "gToolStripMenuItem3";
            this.gToolStripMenuItem3.Size = new System.Drawing.Size(95, 22);
            this.gToolStripMenuItem3.Text = "16g";
            this.gToolStripMenuItem3.Click += new System.EventHandler(this.gToolStripMenuItem3_Click);
            // 
            // чувствительностьТросаToolStripMenuItem
            // 
            this.чувствительностьТросаToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.высокаяToolStripMenuItem,
            this.средняяToolStripMenuItem,
            this.низкаяToolStripMenuItem});
            this.чувствительностьТросаToolStripMenuItem.Name = "чувствительностьТросаToolStripMenuItem";
            this.чувствительностьТросаToolStripMenuItem.Size = new System.Drawing.Size(256, 22);
            this.чувствительностьТросаToolStripMenuItem.Text = "Чувствительность троса";
            // 
            // высокаяToolStripMenuItem
            // 
            this.высокаяToolStripMenuItem.Name = "высокаяToolStripMenuItem";
            this.высокаяToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.высокаяToolStripMenuItem.Text = "Высокая";
            this.высокаяToolStripMenuItem.Click += new System.EventHandler(this.высокаяToolStripMenuItem_Click);
            // 
            // средняяToolStripMenuItem
            // 
            this.средняяToolStripMenuItem.Name = "средняяToolStripMenuItem";
            this.средняяToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.средняяToolStripMenuItem.Text = "Средняя";
            this.средняяToolStripMenuItem.Click += new System.EventHandler(this.средняяToolStripMenuItem_Click);
            // 
            // низкаяToolStripMenuItem
            // 
            this.низкаяToolStripMenuItem.Name = "низкаяToolStripMenuItem";
            this.низкаяToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.низкаяToolStripMenuItem.Text = "Низкая";
            this.низкаяToolStripMenuItem.Click += new System.EventHandler(this.низкаяToolStripMenuItem_Click);
            // 
            // toolStripMenuItem15
            // 
            this.toolStripMenuItem15.Name = "toolStripMenuItem15";
            this.toolStripMenuItem15.Size = new System.Drawing.Size(253, 6);
            // 
            // калибровкаToolStripMenuItem
            // 
            this.калибровкаToolStripMenuItem.Name = "калибровкаToolStripMenuItem";
            this.калибровкаToolStripMenuItem.Size = new System.Drawing.Size(256, 22);
            this.калибровкаToolStripMenuItem.Text = "Калибровка";
            this.калибровкаToolStripMenuItem.Click += new System.EventHandler(this.калибровкаToolStripMenuItem_Click);
            // 
            // wiFiToolStripMenuItem
            // 
            this.wiFiToolStripMenuItem.Name = "wiFiToolStripMenuItem";
            this.wiFiToolStripMenuItem.Size = new System.Drawing.Size(341, 22);
            this.wiFiToolStripMenuItem.Text = "Настройка подключения к Wi-Fi точке доступа";
            this.wiFiToolStripMenuItem.Click += new System.EventHandler(this.wiFiToolStripMenuItem_Click);
            // 
            // параметрыДатчиковToolStripMenuItem
            // 
            this.параметрыДатчиковToolStripMenuItem.Name = "параметрыДатчиковToolStripMenuItem";
            this.параметрыДатчиковToolStripMenuItem.Size = new System.Drawing.Size(341, 22);
            this.параметрыДатчиковToolStripMenuItem.Text = "Параметры датчиков";
            this.параметрыДатчиковToolStripMenuItem.Click += new System.EventHandler(this.параметрыДатчиковToolStripMenuItem_Click);
            // 
            // термогигрометрыКвантToolStripMenuItem
            // 
            this.термогигрометрыКвантToolStripMenuItem.Name = "термогигрометрыКвантToolStripMenuItem";
            this.термогигрометрыКвантToolStripMenuItem.Size = new System.Drawing.Size(341, 22);
            this.термогигрометрыКвантToolStripMenuItem.Text = "Термогигрометры Квант";
            this.термогигрометрыКвантToolStripMenuItem.Click += new System.EventHandler(this.термогигрометрыКвантToolStripMenuItem_Click_1);
            // 
            // справкаToolStripMenuItem
            // 
            this.справкаToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.техническаяПоддержкаToolStripMenuItem,
            this.проверкаОбновленийToolStripMenuItem,
            this.toolStripMenuItem29,
            this.оПрограммеToolStripMenuItem1});
            this.справкаToolStripMenuItem.Name = "справкаToolStripMenuItem";
            this.справкаToolStripMenuItem.Size = new System.Drawing.Size(64, 24);
            this.справкаToolStripMenuItem.Text = "Справка";
            // 
            // техническаяПоддержкаToolStripMenuItem
            // 
            this.техническаяПоддержкаToolStripMenuItem.Name = "техническаяПоддержкаToolStripMenuItem";
            this.техническаяПоддержкаToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
            this.техническаяПоддержкаToolStripMenuItem.Text = "Техническая поддержка";
            this.техническаяПоддержкаToolStripMenuItem.Click += new System.EventHandler(this.техническаяПоддержкаToolStripMenuItem_Click);
            // 
            // проверкаОбновленийToolStripMenuItem
            // 
            this.проверкаОбновленийToolStripMenuItem.Name = "проверкаОбновленийToolStripMenuItem";
            this.проверкаОбновленийToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
            this.проверкаОбновленийToolStripMenuItem.Text = "Проверка обновлений";
            this.проверкаОбновленийToolStripMenuItem.Click += new System.EventHandler(this.проверкаОбновленийToolStripMenuItem_Click);
            // 
            // toolStripMenuItem29
            // 
            this.toolStripMenuItem29.Name = "toolStripMenuItem29";
            this.toolStripMenuItem29.Size = new System.Drawing.Size(213, 6);
            // 
            // оПрограммеToolStripMenuItem1
            // 
            this.оПрограммеToolStripMenuItem1.Name = "оПрограммеToolStripMenuItem1";
            this.оПрограммеToolStripMenuItem1.Size = new System.Drawing.Size(216, 22);
            this.оПрограммеToolStripMenuItem1.Text = "О программе";
            this.оПрограммеToolStripMenuItem1.Click += new System.EventHandler(this.оПрограммеToolStripMenuItem1_Click);
            // 
            // debugToolStripMenuItem
            // 
            this.debugToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.encryptToolStripMenuItem1,
            this.toolStripMenuItem6,
            this.loadGPSTrackToolStripMenuItem,
            this.googleMapToolStripMenuItem,
            this.toolStripMenuItem9,
            this.updateJsonFilesToolStripMenuItem});
            this.debugToolStripMenuItem.Name = "debugToolStripMenuItem";
            this.debugToolStripMenuItem.Size = new System.Drawing.Size(55, 24);
            this.debugToolStripMenuItem.Text = "Debug";
            this.debugToolStripMenuItem.Visible = false;
            // 
            // encryptToolStripMenuItem1
            // 
            this.encryptToolStripMenuItem1.Name = "encryptToolStripMenuItem1";
            this.encryptToolStripMenuItem1.Size = new System.Drawing.Size(164, 22);
            this.encryptToolStripMenuItem1.Text = "Encrypt";
            this.encryptToolStripMenuItem1.Click += new System.EventHandler(this.encryptToolStripMenuItem_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(161, 6);
            // 
            // loadGPSTrackToolStripMenuItem
            // 
            this.loadGPSTrackToolStripMenuItem.Name = "loadGPSTrackToolStripMenuItem";
            this.loadGPSTrackToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.loadGPSTrackToolStripMenuItem.Text = "Load GPS track";
            this.loadGPSTrackToolStripMenuItem.Click += new System.EventHandler(this.loadGPSTrackToolStripMenuItem_Click);
            // 
            // googleMapToolStripMenuItem
            // 
            this.googleMapToolStripMenuItem.Name = "googleMapToolStripMenuItem";
            this.googleMapToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.googleMapToolStripMenuItem.Text = "Google map";
            this.googleMapToolStripMenuItem.Click += new System.EventHandler(this.googleMapToolStripMenuItem_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(161, 6);
            // 
            // updateJsonFilesToolStripMenuItem
            // 
            this.updateJsonFilesToolStripMenuItem.Name = "updateJsonFilesToolStripMenuItem";
            this.updateJsonFilesToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.updateJsonFilesToolStripMenuItem.Text = "Update json files";
            this.updateJsonFilesToolStripMenuItem.Click += new System.EventHandler(this.updateJsonFilesToolStripMenuItem_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 1;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // backgroundDownload
            // 
            this.backgroundDownload.WorkerReportsProgress = true;
            this.backgroundDownload.WorkerSupportsCancellation = true;
            this.backgroundDownload.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundDownload_DoWork);
            this.backgroundDownload.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundDownload_ProgressChanged);
            this.backgroundDownload.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundDownload_RunWorkerCompleted);
            // 
            // backgroundCheckUpdate
            // 
            this.backgroundCheckUpdate.WorkerReportsProgress = true;
            this.backgroundCheckUpdate.WorkerSupportsCancellation = true;
            this.backgroundCheckUpdate.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundCheckUpdate_DoWork);
            this.backgroundCheckUpdate.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundCheckUpdate_ProgressChanged);
            this.backgroundCheckUpdate.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundCheckUpdate_RunWorkerCompleted);
            // 
            // backgroundFirmwareUpload
            // 
            this.backgroundFirmwareUpload.WorkerReportsProgress = true;
            this.backgroundFirmwareUpload.WorkerSupportsCancellation = true;
            this.backgroundFirmwareUpload.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundFirmwareUpload_DoWork);
            this.backgroundFirmwareUpload.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundFirmwareUpload_ProgressChanged);
            this.backgroundFirmwareUpload.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundFirmwareUpload_RunWorkerCompleted);
            // 
            // backgroundFirmwareDownload
            // 
            this.backgroundFirmwareDownload.WorkerReportsProgress = true;
            this.backgroundFirmwareDownload.WorkerSupportsCancellation = true;
            this.backgroundFirmwareDownload.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundFirmwareDownload_DoWork);
            this.backgroundFirmwareDownload.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundFirmwareDownload_ProgressChanged);
            this.backgroundFirmwareDownload.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundFirmwareDownload_RunWorkerCompleted);
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.BackColor = System.Drawing.Color.Transparent;
            this.label84.Location = new System.Drawing.Point(11, 25);
            this.label84.Margin = new System.Windows.Forms.Padding(0);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(123, 14);
            this.label84.TabIndex = 37;
            this.label84.Text = "Ревизия приёмника:";
            // 
            // label86
            // 
            this.label86.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label86.BackColor = System.Drawing.Color.Transparent;
            this.label86.Location = new System.Drawing.Point(64, 23);
            this.label86.Margin = new System.Windows.Forms.Padding(0);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(571, 20);
            this.label86.TabIndex = 38;
            this.label86.Text = "-";
            this.label86.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.BackColor = System.Drawing.Color.Transparent;
            this.label88.Location = new System.Drawing.Point(11, 200);
            this.label88.Margin = new System.Windows.Forms.Padding(0);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(74, 14);
            this.label88.TabIndex = 35;
            this.label88.Text = "Eco режим:";
            // 
            // label89
            // 
            this.label89.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label89.BackColor = System.Drawing.Color.Transparent;
            this.label89.Location = new System.Drawing.Point(105, 198);
            this.label89.Margin = new System.Windows.Forms.Padding(0);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(530, 20);
            this.label89.TabIndex = 36;
            this.label89.Text = "-";
            this.label89.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label90
            // 
            this.label90.AutoSize = true;
            this.label90.BackColor = System.Drawing.Color.Transparent;
            this.label90.Location = new System.Drawing.Point(11, 175);
            this.label90.Margin = new System.Windows.Forms.Padding(0);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(94, 14);
            this.label90.TabIndex = 33;
            this.label90.Text = "Акселерометр:";
            // 
            // label95
            // 
            this.label95.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label95.BackColor = System.Drawing.Color.Transparent;
            this.label95.Location = new System.Drawing.Point(106, 173);
            this.label95.Margin = new System.Windows.Forms.Padding(0);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(529, 20);
            this.label95.TabIndex = 34;
            this.label95.Text = "-";
            this.label95.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label97
            // 
            this.label97.AutoSize = true;
            this.label97.BackColor = System.Drawing.Color.Transparent;
            this.label97.Location = new System.Drawing.Point(11, 150);
            this.label97.Margin = new System.Windows.Forms.Padding(0);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(170, 14);
            this.label97.TabIndex = 31;
            this.label97.Text = "Высота, скорость, точность:";
            // 
            // label100
            // 
            this.label100.AutoSize = true;
            this.label100.BackColor = System.Drawing.Color.Transparent;
            this.label100.Location = new System.Drawing.Point(11, 125);
            this.label100.Margin = new System.Windows.Forms.Padding(0);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(80, 14);
            this.label100.TabIndex = 26;
            this.label100.Text = "Координаты:";
            // 
            // label108
            // 
            this.label108.AutoSize = true;
            this.label108.BackColor = System.Drawing.Color.Transparent;
            this.label108.Location = new System.Drawing.Point(11, 100);
            this.label108.Margin = new System.Windows.Forms.Padding(0);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(64, 14);
            this.label108.TabIndex = 25;
            this.label108.Text = "Спутники:";
            // 
            // label109
            // 
            this.label109.AutoSize = true;
            this.label109.BackColor = System.Drawing.Color.Transparent;
            this.label109.Location = new System.Drawing.Point(11, 75);
            this.label109.Margin = new System.Windows.Forms.Padding(0);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(113, 14);
            this.label109.TabIndex = 24;
            this.label109.Text = "UTC дата и время:";
            // 
            // label110
            // 
            this.label110.AutoSize = true;
            this.label110.BackColor = System.Drawing.Color.Transparent;
            this.label110.Location = new System.Drawing.Point(11, 50);
            this.label110.Margin = new System.Windows.Forms.Padding(0);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(48, 14);
            this.label110.TabIndex = 23;
            this.label110.Text = "Статус:";
            // 
            // label111
            // 
            this.label111.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label111.BackColor = System.Drawing.Color.Transparent;
            this.label111.Location = new System.Drawing.Point(181, 148);
            this.label111.Margin = new System.Windows.Forms.Padding(0);
            this.label111.Name = "label111";
            this.label111.Size = new System.Drawing.Size(454, 20);
            this.label111.TabIndex = 32;
            this.label111.Text = "-";
            this.label111.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label112
            // 
            this.label112.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label112.BackColor = System.Drawing.Color.Transparent;
            this.label112.Location = new System.Drawing.Point(91, 123);
            this.label112.Margin = new System.Windows.Forms.Padding(0);
            this.label112.Name = "label112";
            this.label112.Size = new System.Drawing.Size(544, 20);
            this.label112.TabIndex = 30;
            this.label112.Text = "-";
            this.label112.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label113
            // 
            this.label113.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label113.BackColor = System.Drawing.Color.Transparent;
            this.label113.Location = new System.Drawing.Point(76, 98);
            this.label113.Margin = new System.Windows.Forms.Padding(0);
            this.label113.Name = "label113";
            this.label113.Size = new System.Drawing.Size(559, 20);
            this.label113.TabIndex = 29;
            this.label113.Text = "-";
            this.label113.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label114
            // 
            this.label114.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label114.BackColor = System.Drawing.Color.Transparent;
            this.label114.Location = new System.Drawing.Point(127, 73);
            this.label114.Margin = new System.Windows.Forms.Padding(0);
            this.label114.Name = "label114";
            this.label114.Size = new System.Drawing.Size(508, 20);
            this.label114.TabIndex = 28;
            this.label114.Text = "-";
            this.label114.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label115
            // 
            this.label115.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label115.BackColor = System.Drawing.Color.Transparent;
            this.label115.Location = new System.Drawing.Point(64, 48);
            this.label115.Margin = new System.Windows.Forms.Padding(0);
            this.label115.Name = "label115";
            this.label115.Size = new System.Drawing.Size(571, 20);
            this.label115.TabIndex = 27;
            this.label115.Text = "-";
            this.label115.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // backgroundAuthorization
            // 
            this.backgroundAuthorization.WorkerReportsProgress = true;
            this.backgroundAuthorization.WorkerSupportsCancellation = true;
            this.backgroundAuthorization.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundAuthorization_DoWork);
            this.backgroundAuthorization.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundAuthorization_ProgressChanged);
            this.backgroundAuthorization.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundAuthorization_RunWorkerCompleted);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1363, 770);
            this.Controls.Add(this.panel_fill);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Конфигуратор «Квант»";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.Move += new System.EventHandler(this.Form1_Move);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.panel_fill.ResumeLayout(false);
            this.panel_top.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPageMonitor.ResumeLayout(false);
            this.panel_right.ResumeLayout(false);
            this.gb_HDC_Info.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.contextMenuStrip2.ResumeLayout(false);
            this.gb_WSR_Info.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gb_LoraWan_Info.ResumeLayout(false);
            this.gb_LoraWan_Info.PerformLayout();
            this.gb_WaterCounter_Info.ResumeLayout(false);
            this.gb_WaterCounter_Info.PerformLayout();
            this.gb_GNSS_Info.ResumeLayout(false);
            this.gb_GNSS_Info.PerformLayout();
            this.gb_SIM_Info.ResumeLayout(false);
            this.gb_SIM_Info.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.gb_Modem_Info.ResumeLayout(false);
            this.gb_Modem_Info.PerformLayout();
            this.panel_middle.ResumeLayout(false);
            this.panel_middle.PerformLayout();
            this.gb_NavigationMainBoard.ResumeLayout(false);
            this.gb_NavigationMainBoard.PerformLayout();
            this.gb_Issues.ResumeLayout(false);
            this.gb_Issues.PerformLayout();
            this.gb_NavigationSeal_Info.ResumeLayout(false);
            this.gb_NavigationSeal_Info.PerformLayout();
            this.gb_Elmerex_Info.ResumeLayout(false);
            this.gb_Elmerex_Info.PerformLayout();
            this.gb_ElmerexStandard_Info.ResumeLayout(false);
            this.gb_ElmerexStandard_Info.PerformLayout();
            this.gb_Emergency_Info.ResumeLayout(false);
            this.gb_Emergency_Info.PerformLayout();
            this.gb_Server_Info.ResumeLayout(false);
            this.gb_Server_Info.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbHostName)).EndInit();
            this.gb_Lora_Info.ResumeLayout(false);
            this.gb_Lora_Info.PerformLayout();
            this.gb_WiFi_Info.ResumeLayout(false);
            this.gb_WiFi_Info.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbWifi)).EndInit();
            this.gb_Network_Info.ResumeLayout(false);
            this.panel_Network_Info_part2.ResumeLayout(false);
            this.panel_Network_Info_part2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPSMAttention)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbApn)).EndInit();
            this.panel_Network_Info_part1.ResumeLayout(false);
            this.panel_Network_Info_part1.PerformLayout();
            this.panel_left.ResumeLayout(false);
            this.gb_Service_Info.ResumeLayout(false);
            this.gb_Service_Info.PerformLayout();
            this.gb_Tuya_Info.ResumeLayout(false);
            this.gb_Tuya_Info.PerformLayout();
            this.gb_Device_Info.ResumeLayout(false);
            this.gb_Device_Info.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbFirmwareAttention)).EndInit();
            this.tabControl2.ResumeLayout(false);
            this.tabPageConsole.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
