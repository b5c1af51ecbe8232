using System;
using AppPUtilDotNetHelper;

namespace Example
{
    /// <summary>
    /// Calls the AppProtectionUtil the way a calling program does. The one argument is the
    /// install folder; without it Init reads the folder from the registry.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            AppPUtilHelper helper = AppPUtilHelper.GetAppPUtilHelper();
            Console.WriteLine(args.Length > 0 ? helper.Init(args[0]) : helper.Init());
            Console.WriteLine(helper.AppPSdkIsAppProtectionRunning());
            Console.WriteLine(helper.AppPSdkCommunicateToUpdaterService());
            Console.WriteLine(helper.AppPSdkIsAppProtectionRunning());
        }
    }
}
