// Stand-in for the Sentinel RMS licensing library (SentinelLicensing.dll), written for this project from its
// callers; not the maker's code. It holds no licence and always refuses one (see README.md).
namespace com.sntl.licensing
{
    public static class LicensingConstants
    {
        public const string SNTL_QUERY_FEATURE_INFO_LATEST = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><sentinelQuery query=\"featureInfo\" version=\"1.1\"/>";
        public const string SNTL_QUERY_SYNC_LICENSE_JOB_INFO_LATEST = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><sentinelQuery query=\"syncLicenseJobInfo\" version=\"1.0\"/>";
    }
}
