using System;
using IxveliaRetail_Common;
using IxveliaRetail_DAL_Remote;
using Xunit;

namespace QuateBex.Tests
{
    public class RemoteTests
    {
        // The account of stubs/IxveliaRetail_DAL_Remote/DataService.xml.
        [Fact]
        public void LoginRefusesWrongPasswordAndFillsProfileThatNeedsActivation()
        {
            Assert.False(IxveliaRetailDAL_Remote.Login_Five("test", "wrong", new string[0]));

            IxveliaRetailSettings.RemoteNeedActivation = false;
            Assert.True(IxveliaRetailDAL_Remote.Login_Five("test", "test1234", new string[0]));
            Assert.Equal("test", IxveliaRetailSettings.RemoteUsername);
            Assert.Equal(new Guid("8d2f4b63-6a1c-4e7f-8b38-2c9a1d7e5f22"), IxveliaRetailSettings.TerminalId);
            Assert.Equal("T0001", IxveliaRetailSettings.RemoteSerialNumber);
            Assert.Equal("ΠΡΑΤΗΡΙΟ ΔΟΚΙΜΩΝ", IxveliaRetailSettings.TerminalType);
            Assert.True(IxveliaRetailSettings.ACSEnabled);
            Assert.True(IxveliaRetailSettings.RemoteNeedActivation);
        }
    }
}
