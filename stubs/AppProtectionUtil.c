/* Stand-in for the native AppProtectionUtil and the App Protection service behind it:
   protection does not run until the updater service has been asked. Both exports return
   a 4-byte Win32 BOOL. */
static int updaterServiceAsked = 0;

int isAppProtectionRunning(void)
{
    return updaterServiceAsked;
}

int communicateToUpdaterService(void)
{
    updaterServiceAsked = 1;
    return 1;
}
