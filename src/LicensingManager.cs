/*
 * Single shared manager that owns the application context and the set of active Licensee objects.
 * Initialize must run before Login, the feature queries or Sync, because they all use the context
 * it creates. Login opens a session and wraps it in a Licensee whose events are routed to
 * LicenseeEventHandler. Each of the four handled event types moves the Licensee from the active
 * set to the removed set and starts a one-shot timer that polls until the removed Licensees'
 * threads have all stopped, then completes a task. Finally logs out every active Licensee, waits
 * on that task and then calls the library cleanup.
 */
using com.sntl.licensing;

using telsalia.licensing.data;
using telsalia.licensing.enums;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Timers;

namespace telsalia.licensing
{
    public class LicensingManager
    {
        /// <summary>
        /// Polling period, in milliseconds, for checking whether removed Licensees' threads have
        /// stopped.
        /// </summary>
        public const int ThreadInterval = 500;

        private readonly Timer _timer = new Timer();

        /// <summary>
        /// Pre-incremented in Login, so the first Licensee gets Id 1.
        /// </summary>
        private int _idSeed;

        private ApplicationContext _context;
        private HashSet<Licensee> _licensees = new HashSet<Licensee>();
        /// <summary>
        /// Removed Licensees stay here until their refresh threads stop; this set is also the lock
        /// object for removal and polling.
        /// </summary>
        private HashSet<Licensee> _removedLicensees = new HashSet<Licensee>();
        /// <summary>
        /// A completed task means no cleanup poll is pending; it is completed in the constructor so
        /// Block returns at once when nothing has been removed.
        /// </summary>
        private TaskCompletionSource<bool> _taskCompletionSource = new TaskCompletionSource<bool>();

        private string serverAddress;

        public static LicensingManager Instance { get; private set; } = new LicensingManager();

        private LicensingManager()
        {
            _timer.Elapsed += new ElapsedEventHandler(_timer_Elapsed);
            _taskCompletionSource.SetResult(false);
        }

        /// <summary>
        /// The server string is kept because Login retries only when it equals "no-net"; if the
        /// library fails, the context is set back to null before the exception is rethrown.
        /// </summary>
        public void Initialize(string server = "no-net", int portNumber = 5093)
        {
            try
            {
                serverAddress = server;

                com.sntl.licensing.Attribute attrs = new com.sntl.licensing.Attribute();
                attrs.set("appcontext_contact_server", server);
                attrs.set("appcontext_server_port", portNumber.ToString());
                attrs.set("appcontext_control_remote_session", "allow-terminal-allow-rdp");
                attrs.set("appcontext_network_timeout", "3");

                _context = new ApplicationContext(attrs);
            }
            catch (com.sntl.licensing.LicensingException e)
            {
                _context = null;
                throw new LicensingException(e.getStatusCode(), e.getMessage());
            }
        }

        public void Finally()
        {
            // Each Logout raises Logouted, whose handler removes the Licensee from _licensees, so
            // the loop walks a copy to avoid changing the set it enumerates.
            HashSet<Licensee> licensees = new HashSet<Licensee>(_licensees);

            if (!(_context is null))
            {
                foreach (Licensee licensee in licensees)
                {
                    try
                    {
                        licensee.Logout();
                    }
                    catch (LicensingException)
                    {
                        //こちら側で見えない所でイベントが発生し、セッションが消えている可能性があるので例外を握りつぶす
                    }
                }
            }

            // Waits until every Licensee removed by the logouts above has a stopped thread before
            // the context is dropped and the library is cleaned up.
            Block();
            _context = null;
            LicensingAPI.cleanup();
        }

        /// <summary>
        /// An empty or null version adds no version attribute, so the login is not tied to a
        /// feature version.
        /// </summary>
        public Licensee Login(string name, string version = "")
        {
            try
            {
                com.sntl.licensing.Attribute attrs = new com.sntl.licensing.Attribute();
                if (!string.IsNullOrEmpty(version))
                {
                    attrs.set("login_feature_version", version);
                }

                LoginSession session;

                try
                {
                    session = new LoginSession();
                    session.login(_context, name, attrs);
                }
                catch (com.sntl.licensing.LicensingException e1)
                {
                    // The retry happens only when the server is "no-net" and the status is 210018
                    // or 214109; any other failure is rethrown to the outer catch, which wraps it.
                    if (serverAddress != "no-net") throw e1;
                    if ((e1.getStatusCode() != 210018) && (e1.getStatusCode() != 214109)) throw e1;
                    // After a Sync a second login is tried once; if it fails, that failure goes to
                    // the outer catch.
                    Sync();
                    session = new LoginSession();
                    session.login(_context, name, attrs);

                }
                

                // Refresh period in seconds that the Licensee's background thread waits between
                // refresh calls.
                var interval = 60;
                var licensee = new Licensee(++_idSeed, name, version, _context, session, interval, LicenseeEventHandler);
                AddLicensee(licensee);

                return licensee;
            }
            catch (com.sntl.licensing.LicensingException e)
            {
                throw new LicensingException(e.getStatusCode(), e.getMessage());
            }
        }

        /// <summary>
        /// An unknown id does nothing.
        /// </summary>
        public void Logout(int id)
        {
            Licensee licensee = _licensees.FirstOrDefault(l => l.Id == id);
            licensee?.Logout();
        }

        /// <summary>
        /// Returns -1 for an unknown id, which differs from the -2 that Licensee.GetSessionInfo
        /// returns when parsing fails.
        /// </summary>
        public int GetSessionInfo(int id)
        {
            Licensee licensee = _licensees.FirstOrDefault(l => l.Id == id);

            if (licensee == null)
            {
                return -1;
            }

            return licensee.GetSessionInfo();
        }

        /// <summary>
        /// Queries only index 0 within a scope of the given name and version; a status block in the
        /// reply is thrown as a LicensingException instead of returning a result.
        /// </summary>
        public FeatureInfo GetFeatureInfo(string name, string version = "")
        {
            try
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
                builder.Append("<sentinelScope>");
                builder.Append("<feature index=\"0\">");
                builder.AppendFormat("<name>{0}</name>", name);
                builder.AppendFormat("<version>{0}</version>", version);
                builder.Append("</feature>");
                builder.Append("</sentinelScope>");

                string xml = builder.ToString();

                GetFeatureInfoResult result = GetFeatureInfoResult.Parse(_context.getInfo(xml, LicensingConstants.SNTL_QUERY_FEATURE_INFO_LATEST));

                if (result.StatusInfo != null)
                {
                    throw new LicensingException(result.StatusInfo.StatusCode, result.StatusInfo.StatusMessage);
                }

                return result.FeatureInfo;
            }
            catch (com.sntl.licensing.LicensingException e)
            {
                throw new LicensingException(e.getStatusCode(), e.getMessage());
            }
        }

        public FeatureInfo[] GetFeatureInfos(string name = "")
        {
            return EnumerateFeatureInfos(name).ToArray();
        }

        /// <summary>
        /// Lazy sequence: each step queries the next feature index and yields it unless a non-blank
        /// name filter does not match. Status 210010 ends the sequence only after index 0; at index
        /// 0 it is thrown, so having no features raises an exception instead of giving an empty
        /// sequence. For example, with features at indexes 0 to 2, index 3 returns 210010 and three
        /// items are yielded.
        /// </summary>
        public IEnumerable<FeatureInfo> EnumerateFeatureInfos(string name = "")
        {
            for (int index = 0; ; index++)
            {
                FeatureInfo featureInfo;

                try
                {
                    StringBuilder builder = new StringBuilder();
                    builder.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
                    builder.Append("<sentinelScope>");
                    builder.AppendFormat("<feature index=\"{0}\">", index);
                    builder.Append("</feature>");
                    builder.Append("</sentinelScope>");

                    string xml = builder.ToString();

                    GetFeatureInfoResult result = GetFeatureInfoResult.Parse(_context.getInfo(xml, LicensingConstants.SNTL_QUERY_FEATURE_INFO_LATEST));

                    if (result.StatusInfo != null)
                    {
                        throw new LicensingException(result.StatusInfo.StatusCode, result.StatusInfo.StatusMessage);
                    }

                    // A non-matching name skips the yield and moves to the next index.
                    if (!string.IsNullOrWhiteSpace(name) && result.FeatureInfo.FeatureName != name)
                    {
                        continue;
                    }

                    featureInfo = result.FeatureInfo;
                }
                catch (com.sntl.licensing.LicensingException e)
                {
                    if (e.getStatusCode() == 210010 && index > 0)
                    {
                        yield break;
                    }

                    throw new LicensingException(e.getStatusCode(), e.getMessage());
                }

                yield return featureInfo;
            }
        }

        /// <summary>
        /// Sends a sync request, then polls the job status until it is neither SC_JOB_IN_PROGRESS
        /// nor SC_NODE_IN_PROGRESS and returns that final job info. Status 210133 from the query
        /// restarts the loop with no delay between polls.
        /// </summary>
        public SyncLeaseLicenseJobInfo Sync()
        {
            try
            {
                _context.transfer("<sync />");
            }
            catch (com.sntl.licensing.LicensingException e)
            {
                throw new LicensingException(e.getStatusCode(), e.getMessage());
            }

            try
            {
                while (true)
                {
                    string xml;

                    try
                    {
                        xml = _context.getInfo("<sentinelScope/>", LicensingConstants.SNTL_QUERY_SYNC_LICENSE_JOB_INFO_LATEST);
                    }
                    catch (com.sntl.licensing.LicensingException e)
                    {
                        if (e.getStatusCode() == 210133)
                        {
                            continue;
                        }

                        // Rethrown to the outer catch, which wraps it with the same status and
                        // message.
                        throw e;
                    }

                    GetSyncLeaseLicenseJobInfoResult result = GetSyncLeaseLicenseJobInfoResult.Parse(xml);

                    if (result.StatusInfo != null)
                    {
                        throw new LicensingException(result.StatusInfo.StatusCode, result.StatusInfo.StatusMessage);
                    }

                    if (result.SyncLeaseLicenseJobInfo.StatusCode != (int)SyncStatusCode.SC_JOB_IN_PROGRESS && result.SyncLeaseLicenseJobInfo.StatusCode != (int)SyncStatusCode.SC_NODE_IN_PROGRESS)
                    {
                        return result.SyncLeaseLicenseJobInfo;
                    }
                }
            }
            catch (com.sntl.licensing.LicensingException e)
            {
                throw new LicensingException(e.getStatusCode(), e.getMessage());
            }
        }

        /// <summary>
        /// All four handled event types remove the sender; any other type is ignored. The handler
        /// runs on a Licensee's background thread for Expired and CommunicationErrored, or on the
        /// caller's thread for logouts.
        /// </summary>
        private void LicenseeEventHandler(object sender, LicenseeEventArgs e)
        {
            switch (e.EventType)
            {
                case LicenseeEventType.Logouted:
                    RemoveLicensee(sender as Licensee);
                    break;

                case LicenseeEventType.LogoutFailed:
                    RemoveLicensee(sender as Licensee);
                    break;

                case LicenseeEventType.CommunicationErrored:
                    RemoveLicensee(sender as Licensee);
                    break;

                case LicenseeEventType.Expired:
                    RemoveLicensee(sender as Licensee);
                    break;

                default:
                    break;
            }
        }

        private void AddLicensee(Licensee licensee)
        {
            _licensees.Add(licensee);
        }

        private void RemoveLicensee(Licensee licensee)
        {
            lock (_removedLicensees)
            {
                _removedLicensees.Add(licensee);
                _licensees.Remove(licensee);
                // Called inside the lock so that adding to the removed set and starting the poll
                // happen together with the timer callback's check.
                Start();
            }
        }

        /// <summary>
        /// Does nothing while a poll cycle is pending, so at most one cycle runs at a time. A new
        /// task makes Block wait, and AutoReset false means the timer fires once per Start, with
        /// _timer_Elapsed starting it again when needed.
        /// </summary>
        private void Start()
        {
            if (!_taskCompletionSource.Task.IsCompleted)
            {
                return;
            }

            _taskCompletionSource = new TaskCompletionSource<bool>();

            _timer.Interval = ThreadInterval;
            _timer.AutoReset = false;
            _timer.Start();
        }

        private void Block()
        {
            _taskCompletionSource.Task.Wait();
        }

        /// <summary>
        /// Runs on a timer thread and drops removed Licensees whose threads have stopped, then
        /// either restarts the timer or completes the task. For example, if two are removed and one
        /// thread is still alive, the first tick keeps one and restarts; when both have stopped, a
        /// later tick completes the task and Block returns.
        /// </summary>
        private void _timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            lock (_removedLicensees)
            {
                foreach (Licensee licensee in _removedLicensees.Where(l => !l.IsRunning()).ToArray())
                {
                    _removedLicensees.Remove(licensee);
                }

                if (_removedLicensees.Any())
                {
                    _timer.Start();
                }
                else
                {
                    _taskCompletionSource.SetResult(true);
                }
            }
        }
    }
}
