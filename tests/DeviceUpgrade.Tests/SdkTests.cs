using System.Runtime.InteropServices;
using Xunit;
using ZENNEVAN.CS.LIB.NetLibrary;

namespace DeviceUpgrade.Tests
{
    /// <summary>The SDK's structs, laid out as netmanager.dll reads them.</summary>
    public class SdkTests
    {
        [Fact]
        public void ReservedByteArraysAreMarshaledInline()
        {
            Assert.Equal(176, Marshal.SizeOf(typeof(STU_NET_PARAM)));
            Assert.Equal(32, Marshal.SizeOf(typeof(STU_TIME_EX)));
        }
    }
}
