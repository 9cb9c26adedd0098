// Stand-in for the Sentinel RMS licensing library (SentinelLicensing.dll), written for this project from its
// callers; not the maker's code. It holds no licence and always refuses one (see README.md).
namespace com.sntl.licensing
{
    public static class LicensingAPI
    {
        public static void cleanup()
        {
        }
    }
}
