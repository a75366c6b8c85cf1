/*
 * Tests two Module1 helpers directly: ltotx33, which splits a value into bytes, and sendk, both
 * with the device open and after it has been closed.
 */
using Xunit;

namespace CYSABEX.Tests
{
    public class Module1Tests : ScopeTest
    {
        [Fact]
        public void Ltotx33SplitsAValueMostSignificantByteFirst()
        {
            // No UI thread is needed here, because no form is involved. 0x12A4F60B splits into
            // 0x12, 0xA4, 0xF6 and 0x0B, most significant byte first.
            int b3 = 0, b2 = 0, b1 = 0, b0 = 0;
            Module1.ltotx33(0x12A4F60B, ref b3, ref b2, ref b1, ref b0);
            Assert.Equal(new[] { 0x12, 0xA4, 0xF6, 0x0B }, new[] { b3, b2, b1, b0 });
        }

        [Fact]
        public void SendkReadsTheDevicesAcknowledgement()
        {
            OnUi(() =>
            {
                Start();
                int count = 3;
                Module1.CmdData[1] = 1;
                Module1.CmdData[2] = 2;
                // count goes in as 3 and must come back as 3, with CmdData holding 1 and 2 at
                // indexes 1 and 2.
                Assert.True(Module1.sendk(9, Module1.CmdData, ref count, 1000, " SET GAIN "));
                Assert.Equal(3, count);
                Assert.False(Module1.commError);
            });
        }

        [Fact]
        public void SendkWithNoOpenDeviceFailsAndFlagsACommunicationError()
        {
            OnUi(() =>
            {
                Start();
                // After the exit handler closes the device, sendk returns false, resets count to 0
                // and sets commError.
                Program.OnApplicationExit(null, System.EventArgs.Empty);
                int count = 3;
                Assert.False(Module1.sendk(9, Module1.CmdData, ref count, 100, " SET GAIN "));
                Assert.Equal(0, count);
                Assert.True(Module1.commError);
            });
        }
    }
}
