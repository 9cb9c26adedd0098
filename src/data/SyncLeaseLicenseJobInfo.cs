/*
 * Job element of a sync answer; only statusCode is read and its other children are skipped.
 */
using System.Xml.Serialization;

namespace telsalia.licensing.data
{
    public class SyncLeaseLicenseJobInfo
    {
        [XmlElement("statusCode")]
        public int StatusCode { get; set; }
    }
}
