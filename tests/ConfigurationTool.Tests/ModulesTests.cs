/*
 * Unit-tests the decoding properties of the Modules types without a device. Each test fills fields
 * of Modem, Net, Device or Parametres directly, then compares the derived texts, colours and flags
 * with expected values. Each theory row is one case of a table that the property decodes.
 */
using System.Linq;
using ConfigurationTool.User;
using Xunit;

namespace ConfigurationTool.Tests
{
    public class ModulesTests
    {
        [Theory]
        [InlineData(0, 0, 1, 0, "Работает")]
        [InlineData(0, 0, 0, 0, "Выключен")]
        [InlineData(1, 1, 1, 0, "Enter PSM")]
        [InlineData(1, 1, 0, 0, "PSM режим")]
        [InlineData(2, 2, 1, 0, "eDRX mode")]
        [InlineData(2, 1, 1, 1, "Не отвечает")] // the eDRX table has no psm_mode 1
        public void ModemStatusFollowsThePowerSavingTable(int psm, int psmMode, int state, int noAnswer, string expected)
        {
            // The status depends on psm, psm_mode, state and no_answer together, so each row sets
            // all four.
            Assert.Equal(expected, new Modules.Modem { psm = psm, psm_mode = psmMode, state = state, no_answer = noAnswer }.status);
        }

        [Fact]
        public void NetTextsDecodeRegistrationPowerSavingAndMode()
        {
            var net = new Modules.Net { state = 5, psm = 1, psm_tau = 60, psm_active = 10, mode = 3 };
            Assert.Equal(("Зарегистрирован в роуминге", "Включен PSM: TAU<60> ActiveTime<10>", "LTE NB-IOT"), (net.status, net.PSM, net.Mode));
            // Values outside the tables give an empty status and mode, and psm 9 reads as
            // Отключен.
            net = new Modules.Net { state = 9, psm = 9, mode = 9 };
            Assert.Equal(("", "Отключен", ""), (net.status, net.PSM, net.Mode));
        }

        [Theory]
        [InlineData(0, 1, -90, 12, "OrangeRed")] // the worse of RSSI zone 1 and SNR zone 2
        [InlineData(0, 1, -100, 12, "Red")]
        [InlineData(1, 1, -60, -5, "OrangeRed")] // type 1 ignores SNR
        [InlineData(2, 1, -100, 10, "Green")]
        [InlineData(0, 2, -60, 12, "Black")]     // not registered
        [InlineData(1, 1, -60, 0, "Black")]      // SNR 0
        public void SignalColourFollowsTheQualityZone(int type, int state, int rssi, int snr, string colour)
        {
            // rssi and snr are cast to sbyte, the type of these fields, and the colour is compared
            // by its Name.
            Assert.Equal(colour, new Modules.Net { state = state, rssi = (sbyte)rssi, snr = (sbyte)snr }.ZoneColor(type).Name);
        }

        [Theory]
        [InlineData(0, 0, "Норма")]
        [InlineData(1, 0, "Не отвечает")]
        [InlineData(0, 1, " SIM не готов")]
        public void ModemErrorText(int noAnswer, int simState, string expected)
        {
            // When the SIM is not ready, the text begins with a space.
            Assert.Equal(expected, new Modules.Modem { no_answer = noAnswer, sim_state = simState }.error);
        }

        [Theory]
        [InlineData(205123456789UL, 205, "Модуль GSM (изделие 640M)", "640M", "RBGU")]
        [InlineData(123456789UL, 0, "Неизвестное устройство", "Неизвестное устройство", "Device")]
        public void TypeComesFromTheSerialNumberAndPicksTheDescriptions(ulong serial, int type, string description, string model, string shortDescription)
        {
            // The type is the serial's digits above the last nine: 205123456789 gives 205, and
            // 123456789 gives 0, an unknown type.
            var device = new Modules.Device { serial_number = serial };
            Assert.Equal((type, description, model, shortDescription), (device.type, device.description, device.modelDescription, device.typeDescription));
        }

        [Fact]
        public void FlagsComeFromTheModelTable()
        {
            // The flags depend on the type alone: type 205 shows SIM info and the RBGU menu, while
            // type 254 shows WiFi instead.
            var gsm = new Modules.Device { serial_number = 205000000001 };
            Assert.Equal((true, true, true, false, false, false), (gsm.infoSIM, gsm.visibleMenuRBGUParams, gsm.visiblePanelRight, gsm.infoWiFi, gsm.visibleMenuWiFiParams, gsm.visibleMenuHardReset));
            var wifi = new Modules.Device { serial_number = 254000000001 };
            Assert.Equal((false, false, true, true), (wifi.infoSIM, wifi.visibleMenuRBGUParams, wifi.infoWiFi, wifi.visibleMenuWiFiParams));
        }

        [Fact]
        public void AnUnknownTypeHidesEveryPanelAndMenuButTheLeftPanel()
        {
            var device = new Modules.Device { serial_number = 999000000001 };
            // Reflection checks every public bool property named info* or visible*, so any newly
            // added flag is covered too. Only visiblePanelLeft may be true for type 999.
            Assert.Equal(new[] { "visiblePanelLeft" }, typeof(Modules.Device).GetProperties()
                .Where(p => p.PropertyType == typeof(bool) && (p.Name.StartsWith("info") || p.Name.StartsWith("visible")) && (bool)p.GetValue(device))
                .Select(p => p.Name));
        }

        [Theory]
        [InlineData(205000000001UL, 0, 0, "Готово")]
        [InlineData(205000000001UL, 0x11, 0, "Расписание, Включение питания")]
        [InlineData(251000000001UL, 0x18, 0, "Регистрация, ВСС")]
        [InlineData(210000000001UL, 0x3A, 0, "Тревога, ВСС, Расписание, Watchdog")]
        [InlineData(210000000001UL, 0x04, 1, "Reset (LP mode)")]
        public void DeviceStatusDecodesTheFlagLayoutOfTheType(ulong serial, int state, int lowPower, string expected)
        {
            // The same state bits read differently per type: 0x18 on 251 gives Регистрация and
            // ВСС, and low_power changes the wording for 0x04.
            Assert.Equal(expected, new Modules.Device { serial_number = serial, state = state, low_power = lowPower }.status);
        }

        [Fact]
        public void IPAddressParseFallsBackToZeros()
        {
            Assert.Equal(("10.0.0.1", "0.0.0.0"), (new Modules.Parametres().IPAddressParse("10.0.0.1"), new Modules.Parametres().IPAddressParse("no address")));
        }
    }
}
