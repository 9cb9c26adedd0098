/*
 * Checks the XML answer classes against sample strings: a feature answer, a status answer and a
 * session answer.
 */
using telsalia.licensing.data;

using Xunit;

namespace telsalia.licensing.tests
{
    public class DataTests
    {
        [Fact]
        public void FeatureAnswerIsParsed()
        {
            // The index attribute and the featureVersion element have no property, so the
            // serializer skips them instead of failing.
            GetFeatureInfoResult result = GetFeatureInfoResult.Parse("<?xml version=\"1.0\" encoding=\"UTF-8\"?><sentinelInfo><feature index=\"0\"><featureName>editor</featureName><featureVersion>1.0</featureVersion></feature></sentinelInfo>");

            Assert.Null(result.StatusInfo);
            Assert.Equal("editor", result.FeatureInfo.FeatureName);
        }

        [Fact]
        public void StatusAnswerIsParsed()
        {
            // No XML declaration is needed; the root element alone is enough.
            GetFeatureInfoResult result = GetFeatureInfoResult.Parse("<sentinelInfo><status><statusCode>19</statusCode><statusMessage>Unknown feature</statusMessage></status></sentinelInfo>");

            Assert.Null(result.FeatureInfo);
            Assert.Equal(19, result.StatusInfo.StatusCode);
            Assert.Equal("Unknown feature", result.StatusInfo.StatusMessage);
        }

        [Fact]
        public void SessionInfoIsParsed()
        {
            Assert.Equal(210001, SessionInfo.Parse("<sessionInfo><lastErrorStatus>210001</lastErrorStatus></sessionInfo>").LastErrorStatus);
            // The empty string hits the guard in Parse; handed to XmlSerializer it would throw.
            Assert.Null(SessionInfo.Parse(""));
        }
    }
}
