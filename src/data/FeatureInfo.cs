/*
 * XML mapping of a feature entry, reading only its featureName child.
 */
using System.Xml.Serialization;

namespace telsalia.licensing.data
{
    public class FeatureInfo
    {
        [XmlElement("featureName")]
        public string FeatureName { get; set; }
    }
}
