/*
 * Maps a sentinelInfo answer to a sync-job query. For example, an answer whose syncLeaseLicenseJob
 * element holds statusCode 1039 and has no status element parses to a job with StatusCode 1039 and
 * a null StatusInfo.
 */
using System.IO;
using System.Xml.Serialization;

namespace telsalia.licensing.data
{
    [XmlRoot("sentinelInfo")]
    public class GetSyncLeaseLicenseJobInfoResult
    {
        [XmlElement("status")]
        public StatusInfo StatusInfo { get; set; }

        [XmlElement("syncLeaseLicenseJob")]
        public SyncLeaseLicenseJobInfo SyncLeaseLicenseJobInfo { get; set; }

        public static GetSyncLeaseLicenseJobInfoResult Parse(string xml)
        {
            return (GetSyncLeaseLicenseJobInfoResult)new XmlSerializer(typeof(GetSyncLeaseLicenseJobInfoResult)).Deserialize(new StringReader(xml));
        }
    }
}
