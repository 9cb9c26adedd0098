/*
 * Maps a sessionInfo answer to its lastErrorStatus number. Parse gives null for a null or empty
 * string instead of letting XmlSerializer throw, and a missing element leaves 0.
 */
using System.IO;
using System.Xml.Serialization;

namespace telsalia.licensing.data
{
    [XmlRoot("sessionInfo")]
    public class SessionInfo
    {
        [XmlElement("lastErrorStatus")]
        public int LastErrorStatus { get; set; }

        public static SessionInfo Parse(string xml)
        {
            if (string.IsNullOrEmpty(xml))
            {
                return null;
            }

            return (SessionInfo)new XmlSerializer(typeof(SessionInfo)).Deserialize(new StringReader(xml));
        }
    }
}
