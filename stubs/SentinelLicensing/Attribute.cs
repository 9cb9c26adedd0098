// Stand-in for the Sentinel RMS licensing library (SentinelLicensing.dll), written for this project from its
// callers; not the maker's code. It holds no licence and always refuses one (see README.md).
using System.Collections.Generic;

namespace com.sntl.licensing
{
    public class Attribute
    {
        internal readonly Dictionary<string, string> Values = new Dictionary<string, string>();

        public void set(string name, string value)
        {
            Values[name] = value;
        }
    }
}
