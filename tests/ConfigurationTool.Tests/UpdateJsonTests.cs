/*
 * 2 of 3 bytes is 66.67 percent, which must round to 67.
 */
using ConfigurationTool.User;
using Xunit;

namespace ConfigurationTool.Tests
{
    public class UpdateJsonTests
    {
        [Fact]
        public void PercentageIsTheRoundedShareOfTheTotal() =>
            Assert.Equal(67, new Update.HttpDownloadProgress { BytesReceived = 2, TotalBytesToReceive = 3 }.Percentage);
    }
}
