// Stand-in for the Sentinel RMS licensing library (SentinelLicensing.dll), written for this project from its
// callers; not the maker's code. It holds no licence and always refuses one (see README.md).
using System;

namespace com.sntl.licensing
{
    public class ApplicationContext
    {
        private string _syncJob;

        internal string ContactServer { get; }

        public ApplicationContext(Attribute attrs)
        {
            attrs.Values.TryGetValue("appcontext_contact_server", out string server);
            attrs.Values.TryGetValue("appcontext_server_port", out string port);

            if (!int.TryParse(port, out int portNumber) || portNumber < 1 || portNumber > 65535)
            {
                throw new LicensingException(210011, "Calling error: invalid server port " + port + ".");
            }

            ContactServer = server;
        }

        public string getInfo(string scope, string query)
        {
            if (query == LicensingConstants.SNTL_QUERY_FEATURE_INFO_LATEST)
            {
                throw new LicensingException(210010, "No more features.");
            }

            if (query == LicensingConstants.SNTL_QUERY_SYNC_LICENSE_JOB_INFO_LATEST && _syncJob != null)
            {
                return _syncJob;
            }

            throw new LicensingException(210011, "Calling error: nothing to answer this query.");
        }

        public void transfer(string xml)
        {
            if (xml != "<sync />")
            {
                throw new LicensingException(210011, "Calling error: unknown transfer request.");
            }

            long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            _syncJob = "<sentinelInfo><syncLeaseLicenseJob><startTime>" + now + "</startTime><endTime>" + now
                + "</endTime><statusCode>1039</statusCode><statusDescription>License does not exist.</statusDescription></syncLeaseLicenseJob></sentinelInfo>";
        }
    }
}
