using telsalia.licensing.data;

using Xunit;

namespace telsalia.licensing.tests
{
    // LicensingManager.Instance is a singleton: its tests stay in this one class, which xunit runs serially.
    public class LicensingManagerTests
    {
        private static LicensingManager Manager => LicensingManager.Instance;

        [Fact]
        public void FeatureInfoOfNoFeatureIsRefused()
        {
            Manager.Initialize();

            // Both the single and the list query surface status 210010 as an exception.
            Assert.Equal(210010, Assert.Throws<LicensingException>(() => Manager.GetFeatureInfo("feature")).Status);
            Assert.Equal(210010, Assert.Throws<LicensingException>(() => Manager.GetFeatureInfos()).Status);
        }

        [Fact]
        public void LoginOnNoNetIsRefusedAfterItsSync()
        {
            Manager.Initialize("no-net");

            // On no-net, a login is refused with 210018 rather than the 210001 a named server
            // gives.
            Assert.Equal(210018, Assert.Throws<LicensingException>(() => Manager.Login("feature")).Status);
            Manager.Finally();
        }

        [Fact]
        public void LoginOnNamedServerIsRefused()
        {
            Manager.Initialize("localhost");

            // Passing a version does not skip the server check; the login is still refused with
            // 210001.
            Assert.Equal(210001, Assert.Throws<LicensingException>(() => Manager.Login("feature", "1.0")).Status);
        }

        [Fact]
        public void LoginWithoutNameIsRefused()
        {
            Manager.Initialize();

            Assert.Equal(210002, Assert.Throws<LicensingException>(() => Manager.Login("")).Status);
        }

        [Fact]
        public void InitializeRefusesPortZero()
        {
            // Port 0 lies outside 1 to 65535, so Initialize must throw. The status itself is not
            // checked.
            Assert.Throws<LicensingException>(() => Manager.Initialize("no-net", 0));
        }

        [Fact]
        public void SyncReturnsFinishedJob()
        {
            Manager.Initialize();

            SyncLeaseLicenseJobInfo job = Manager.Sync();

            // The sync job comes back finished with status code 1039.
            Assert.Equal(1039, job.StatusCode);
        }
    }
}
