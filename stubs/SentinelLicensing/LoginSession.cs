// Stand-in for the Sentinel RMS licensing library (SentinelLicensing.dll), written for this project from its
// callers; not the maker's code. It holds no licence and always refuses one (see README.md).
namespace com.sntl.licensing
{
    public class LoginSession
    {
        public void login(ApplicationContext context, string name, Attribute attrs)
        {
            if (context == null)
            {
                throw new LicensingException(210011, "Calling error: no application context.");
            }

            if (string.IsNullOrEmpty(name))
            {
                throw new LicensingException(210002, "Feature name missing.");
            }

            if (context.ContactServer == "no-net")
            {
                throw new LicensingException(210018, "No license is leased on this machine.");
            }

            throw new LicensingException(210001, "No license given for feature " + name + ".");
        }

        public void logout()
        {
            throw new LicensingException(210011, "Calling error: the session is not logged in.");
        }

        public void refresh()
        {
            throw new LicensingException(210011, "Calling error: the session is not logged in.");
        }

        public string getSessionInfo(string query)
        {
            throw new LicensingException(210011, "Calling error: the session is not logged in.");
        }
    }
}
