using System.Linq;
using Xunit;

namespace MediaConcierge.Tests
{
    /// <summary>The program's own classes against the engine stand-in.</summary>
    public class StandInTests
    {
        private readonly StandInPrinter m_printer = StandInPrinter.Instance;

        [Fact]
        public void DeviceNameAndSerialComeFromThePrinter()
        {
            var cf = new CommonFunctions();
            Assert.Equal(m_printer.Engine.State.DeviceName, cf.getDeviceName());
            Assert.Equal(m_printer.Engine.State.SerialNumber, cf.getDeviceSerialNumber());
        }
    }
}
