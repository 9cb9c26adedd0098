/*
 * Runs a Licensee over a session that never logged in and checks the event raised and that its
 * loop stops, once for a refused refresh and once for a refused logout.
 */
using com.sntl.licensing;

using telsalia.licensing.enums;

using System.Threading;

using Xunit;

namespace telsalia.licensing.tests
{
    // A session that never logged in: the stand-in refuses its refresh and its logout with 210011.
    public class LicenseeTests
    {
        [Fact]
        public void RefusedRefreshRaisesCommunicationErroredAndEndsTheLoop()
        {
            Licensee licensee = new Licensee(1, "feature", "", null, new LoginSession(), 1);
            ManualResetEventSlim raised = new ManualResetEventSlim();
            licensee.AddEventHandler((sender, e) =>
            {
                if (e.EventType == LicenseeEventType.CommunicationErrored)
                {
                    raised.Set();
                }
            });

            // The refused refresh must be reported within 10 seconds, or this assertion fails.
            Assert.True(raised.Wait(10000));
            licensee.Block();
            Assert.False(licensee.IsRunning());
        }

        [Fact]
        public void RefusedLogoutRaisesLogoutFailedAndEndsTheLoop()
        {
            Licensee licensee = new Licensee(2, "feature", "", null, new LoginSession(), 60);
            LicenseeEventType? raised = null;
            // The handler keeps only the latest event type, so the check below sees whichever
            // event came last.
            licensee.AddEventHandler((sender, e) => raised = e.EventType);

            // Logout throws with the session's refusal status 210011 as well as raising
            // LogoutFailed.
            Assert.Equal(210011, Assert.Throws<LicensingException>(() => licensee.Logout()).Status);
            Assert.Equal(LicenseeEventType.LogoutFailed, raised);
            licensee.Block();
            Assert.False(licensee.IsRunning());
        }
    }
}
