/*
 * Unit tests for HDC without a window or a device. They cover how hexParse decodes quoted frames,
 * how LoRaBaseStation takes a new batch after Clear, how a sensor's type name, description and
 * status text are built, and how debug mode widens the status list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ConfigurationTool.User;
using Xunit;

namespace ConfigurationTool.Tests
{
    public class HdcTests
    {
        /// <summary>
        /// Builds a 28-byte frame. Byte 0 is zero, the code sits at offset 1, the id at 3, the
        /// board id at 11, then the channel, cmd and length bytes at 19 to 21, the time at 22 and
        /// the status at 26. BitConverter uses the machine's byte order. The result is 56 uppercase
        /// hex characters.
        /// </summary>
        private static string Frame(ushort code)
        {
            var bytes = new byte[28];
            BitConverter.GetBytes(code).CopyTo(bytes, 1);
            BitConverter.GetBytes(123456UL).CopyTo(bytes, 3);
            BitConverter.GetBytes(0xABCDEFUL).CopyTo(bytes, 11);
            bytes[19] = 2;
            bytes[20] = 0x41;
            bytes[21] = 6;
            BitConverter.GetBytes(1700000000U).CopyTo(bytes, 22);
            BitConverter.GetBytes((ushort)0x0102).CopyTo(bytes, 26);
            return string.Concat(bytes.Select(b => b.ToString("X2")));
        }

        [Fact]
        public void HexParseDecodesTheHeaderOfEveryQuotedFrame()
        {
            // The second frame is cut to 44 hex characters, which is 22 bytes and ends after the
            // length byte. The third is cut to 54 characters, which is 27 bytes and too short for
            // the status. Only the full frame gets the time and status block.
            string input = $"[ TX: AT+NSOSD=0,28,\"{Frame(657)}\" | AT+NSOSD=0,22,\"{Frame(645).Substring(0, 44)}\" | AT+NSOSD=0,27,\"{Frame(657).Substring(0, 54)}\" | OK ]";
            string nl = Environment.NewLine;
            // Code 645 prints the board id in decimal (0xABCDEF is 11259375). Code 657 prints it
            // as 12 hex digits.
            Assert.Equal($"{nl}[ code:657 id:123456 boardId: 0x000000ABCDEF channel: 2 cmd: 0x41 length: 6 ][ time: 1700000000 status: 0x0102 ]" +
                $"{nl}[ code:645 id:123456 boardId: 11259375 channel: 2 cmd: 0x41 length: 6 ]" +
                $"{nl}[ code:657 id:123456 boardId: 0x000000ABCDEF channel: 2 cmd: 0x41 length: 6 ]", new HDC().hexParse(input));
        }

        [Fact]
        public void TheBaseStationTakesTheNextBatchAfterClear()
        {
            var station = new LoRaBaseStation();
            // The item list must accept a new batch after Clear, leaving exactly the one added
            // item.
            station.Clear();
            station.AddItem(new List<LoRaBaseStation.Item> { new LoRaBaseStation.Item { boardId = 7 } });
            Assert.Equal(7UL, station.item.Single().boardId);
        }

        /// <summary>
        /// A non-zero factory number decides the name even with an empty hardware version. With
        /// zero, the hardware version decides.
        /// </summary>
        [Theory]
        [InlineData(252000001234UL, "", "644М2")]
        [InlineData(0UL, "3.0", "644М1")]
        [InlineData(0UL, "6.3", "644М3")]
        [InlineData(0UL, "6.7", "644М2")]
        public void SensorTypeNameComesFromTheFactoryNumberElseTheHardwareVersion(ulong factoryNumber, string hardware, string expected)
        {
            Assert.Equal(expected, new HDC.Sensor { factoryNumber = factoryNumber, hw_version = new DeviceVersion(hardware) }.typeName);
        }

        [Fact]
        public void SensorDescriptionShowsTheChannelState()
        {
            var sensor = new HDC.Sensor
            {
                serialNumber = 0x1A2B, connected = 1, status = 0x12, hdcPeriod = 60, logPeriod = 300, voltage = 3.6f, percent = 80, levelBOR = 10, locked = 1,
                type = 3, temperature = -5.5f, temperatureMin = -10, temperatureMax = 8, humidity = 45, ignored = 2,
                hw_version = new DeviceVersion("6.2"), sw_version = new DeviceVersion("1.5"),
            };
            // The serial number is printed as 12 hex digits and the status as 0x0012. No time is
            // set, so the date shown is the Unix epoch.
            Assert.Equal("644М2 000000001A2B | 01.01.1970 00:00:00 | 0x0012 | 6.2/1.5 ПОЧЭ: 60 сек. ПЛД: 300 сек. АКБ: 3.60В (80%) " +
                "BOR: 2.5V Блок.сенсора ХЦ: 03 t: -5.50 [-10..8]°С h: 45.00%RH", sensor.description);
        }

        [Fact]
        public void StatusListsChannelsWithASerialNumberAndOutsideDebugOnlyConnectedOnes()
        {
            var hdc = new HDC();
            hdc.sensor[0].serialNumber = 1;
            hdc.sensor[0].connected = 1;
            hdc.sensor[2].serialNumber = 2;
            hdc.sensor[3].connected = 1;
            // Split on CRLF, so each channel's text is one line.
            string[] Lines() => hdc.status.Split(new[] { "\r\n" }, StringSplitOptions.None);
            // Channels are numbered from 1. Outside debug mode only index 0 is listed, because it
            // has both a serial number and a connection.
            Assert.Equal(new[] { "Канал: 1 |" }, Lines().Select(l => l.Substring(0, 10)));
            hdc.isDebug = true;
            // Debug mode adds index 2, which has a serial number but no connection. Index 3 is
            // connected but has no serial number, so it is never listed.
            Assert.Equal(new[] { "Канал: 1 |", "Канал: 3 |" }, Lines().Select(l => l.Substring(0, 10)));
        }
    }
}
