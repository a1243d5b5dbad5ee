/*
 * Pins down two pieces of Programming.Data arithmetic: the firmware checksum, and the progress and
 * frame size derived from the current address within a range.
 */
using System.Text;
using ConfigurationTool.User;
using Xunit;

namespace ConfigurationTool.Tests
{
    public class ProgrammingTests
    {
        private const int Start = 0x08000000;

        [Theory]
        [InlineData("123456789", 0x4B37)] // CRC-16/MODBUS check value
        [InlineData("", 0xFFFF)]
        public void CalculateCRCIsCrc16Modbus(string text, int expected)
        {
            var data = new Programming.Data();
            data.firmware.AddRange(Encoding.ASCII.GetBytes(text));
            data.CalculateCRC();
            Assert.Equal((ushort)expected, data.crc);
        }

        [Fact]
        public void ProgressAndFrameSizeFollowTheAddress()
        {
            var data = new Programming.Data();
            data.Init(TypeOperation.Writing, Start, Start + 0x400);
            // A range from Start to Start + 0x400 gives size 1024, progress 0 and the default
            // frame of 128 bytes.
            Assert.Equal((0x400, 0, 128), (data.size, data.progress, data.frame_size));
            data.address = Start + 0x200;
            // Halfway through the range, 0x200 of 0x400 bytes, reads as 50 percent.
            Assert.Equal(50, data.progress);
            data.address = Start + 0x400 - 40;
            // With only 40 bytes left before the end, the frame shrinks to those 40 bytes instead
            // of running past the range.
            Assert.Equal(40, data.frame_size);
            data.address = 0; // below the start: no negative percentage
            Assert.Equal(0, data.progress);
            // A zero-length range must still report 0 percent.
            data.Init(TypeOperation.Reading, Start, Start);
            Assert.Equal(0, data.progress);
        }
    }
}
