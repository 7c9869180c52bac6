// Stand-in for the vendor's licence server. It is never reached: every request is refused, and
// nothing (setting, date, key or flag) makes it answer otherwise.
public static class LicenseServer
{
    public static bool Verify(string serviceAddress, string request, string productCode, string licenseKey, out string message)
    {
        message = string.Format("The licence server at '{0}' refused the {1} request for product '{2}' with key '{3}': this build has only a stand-in for the licence server, which refuses every request.", serviceAddress, request, productCode, licenseKey);
        return false;
    }
}
