using System;
using System.IO;
using System.Runtime.InteropServices;
using Xunit;

namespace AppPUtilDotNetHelper.Tests
{
    /// <summary>
    /// Tests through the real AppPUtilHelper and the stand-ins that stubs/build.sh builds.
    /// One class, so that xunit runs its tests one after another on the shared singleton.
    /// </summary>
    public class AppPUtilHelperTests
    {
        static readonly string StubsFolder = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../stubs/out"));

        [Fact]
        public void DllNameFollowsProcessArchitecture()
        {
            string expected = RuntimeInformation.ProcessArchitecture == Architecture.Arm64 ? "AppProtectionUtilarm64.dll" : "AppProtectionUtil64.dll";
            Assert.Equal(expected, AppPUtilHelper.AppProtectionUtilDll);
        }

        [Fact]
        public void GetAppPUtilHelperReturnsOneHelper()
        {
            Assert.Same(AppPUtilHelper.GetAppPUtilHelper(), AppPUtilHelper.GetAppPUtilHelper());
        }

        [Fact]
        public void InitLoadsTheUtilityAndCallsReachIt()
        {
            AppPUtilHelper helper = AppPUtilHelper.GetAppPUtilHelper();
            Assert.False(helper.AppPSdkIsAppProtectionRunning());
            Assert.False(helper.AppPSdkCommunicateToUpdaterService());

            // No registry here, so no install folder; then a folder without the DLL.
            Assert.False(helper.Init(""));
            Assert.False(helper.Init(AppContext.BaseDirectory));

            Assert.True(helper.Init(StubsFolder));
            Assert.False(helper.AppPSdkIsAppProtectionRunning());
            Assert.True(helper.AppPSdkCommunicateToUpdaterService());
            Assert.True(helper.AppPSdkIsAppProtectionRunning());
            Assert.True(helper.Init(StubsFolder));
        }
    }
}
