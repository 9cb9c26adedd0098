/*
 * Maps a sentinelInfo answer to a feature query. Whichever of the status or feature element is
 * absent stays null, and malformed XML or another root makes Parse throw.
 */
using System.IO;
using System.Xml.Serialization;

namespace telsalia.licensing.data
{
    [XmlRoot("sentinelInfo")]
    public class GetFeatureInfoResult
    {
        [XmlElement("status")]
        public StatusInfo StatusInfo { get; set; }

        [XmlElement("feature")]
        public FeatureInfo FeatureInfo { get; set; }

        public static GetFeatureInfoResult Parse(string xml)
        {
            return (GetFeatureInfoResult)new XmlSerializer(typeof(GetFeatureInfoResult)).Deserialize(new StringReader(xml));
        }
    }
}
