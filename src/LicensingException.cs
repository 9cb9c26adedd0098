/*
 * Exception that pairs a licensing status code with its message, used when library exceptions are
 * rethrown.
 */
using System;

namespace telsalia.licensing
{
    public class LicensingException : Exception
    {
        public int Status
        {
            get;
            private set;
        }

        public LicensingException(int status, string message) : base(message)
        {
            Status = status;
        }
    }
}
