// Stand-in for the Sentinel RMS licensing library (SentinelLicensing.dll), written for this project from its
// callers; not the maker's code. It holds no licence and always refuses one (see README.md).
using System;

namespace com.sntl.licensing
{
    public class LicensingException : Exception
    {
        private readonly int _status;

        public LicensingException(int status, string message) : base(message)
        {
            _status = status;
        }

        public int getStatusCode()
        {
            return _status;
        }

        public string getMessage()
        {
            return Message;
        }
    }
}
