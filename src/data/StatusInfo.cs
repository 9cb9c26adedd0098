/*
 * Status child of a sentinelInfo answer: a numeric code and its message, left as 0 and null when
 * absent.
 */
using System.Xml.Serialization;

namespace telsalia.licensing.data
{
    public class StatusInfo
    {
        [XmlElement("statusCode")]
        public int StatusCode { get; set; }

        [XmlElement("statusMessage")]
        public string StatusMessage { get; set; }
    }
}
