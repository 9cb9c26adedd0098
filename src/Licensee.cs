/*
 * Keeps one licensing login session alive: the constructor starts a background thread that calls
 * refresh on the session every interval seconds until a stop signal is set or a refresh fails.
 * When a refresh fails, the thread logs out without raising events, raises Expired for status
 * 210001 or CommunicationErrored for any other status, and then exits. Public Logout sets the stop
 * signal, logs out, and raises Logouted or LogoutFailed. Each event goes first to handlers added
 * through AddEventHandler, then to the handler passed to the constructor. Library exceptions are
 * rethrown as the local LicensingException with the same status code and message.
 */
using com.sntl.licensing;

using telsalia.licensing.data;
using telsalia.licensing.enums;

using System;
using System.Threading;

namespace telsalia.licensing
{
    public class Licensee
    {
        private readonly ApplicationContext _context;
        private readonly LoginSession _session;
        /// <summary>
        /// Set by Stop and never reset, so once a Licensee is logged out its refresh loop cannot
        /// run again.
        /// </summary>
        private readonly ManualResetEvent _stopEvent = new ManualResetEvent(false);
        private Thread _thread;

        public int Id { get; }
        public string Name { get; }
        public string Version { get; }

        /// <summary>
        /// Interrupt holds outside subscribers; InterruptManager holds only the handler given to
        /// the constructor.
        /// </summary>
        private event EventHandler<LicenseeEventArgs> Interrupt;
        private event EventHandler<LicenseeEventArgs> InterruptManager;

        internal Licensee(int id, string name, string version, ApplicationContext context, LoginSession session, int interval, EventHandler<LicenseeEventArgs> eventHandler = null)
        {
            Id = id;
            Name = name;
            Version = version;
            _context = context;
            _session = session;

            if (eventHandler != null)
            {
                InterruptManager += eventHandler;
            }

            // The thread starts before the constructor returns, so the first refresh comes one
            // full interval after construction.
            Start(interval);
        }

        /// <summary>
        /// Equality and hash code use only Id, so hash sets treat two instances with the same Id as
        /// one entry.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is Licensee other))
            {
                return false;
            }

            return Id == other.Id;
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        public void AddEventHandler(EventHandler<LicenseeEventArgs> eventHandler)
        {
            Interrupt += eventHandler;
        }

        public void RemoveEventHandler(EventHandler<LicenseeEventArgs> eventHandler)
        {
            Interrupt -= eventHandler;
        }

        /// <summary>
        /// Handlers run on the thread that raised the event, which is the background thread for
        /// Expired and CommunicationErrored.
        /// </summary>
        private void FireEventHandler(LicenseeEventType eventType)
        {
            Interrupt?.Invoke(this, new LicenseeEventArgs(eventType));
            InterruptManager?.Invoke(this, new LicenseeEventArgs(eventType));
        }

        public void Logout()
        {
            Logout(true);
        }

        private void Logout(bool isFireEvent)
        {
            // Setting the stop signal first makes the refresh loop's next wait return true, so the
            // loop ends instead of refreshing a session that is being logged out.
            Stop();

            try
            {
                _session.logout();

                if (isFireEvent)
                {
                    FireEventHandler(LicenseeEventType.Logouted);
                }
            }
            catch (com.sntl.licensing.LicensingException e)
            {
                if (isFireEvent)
                {
                    FireEventHandler(LicenseeEventType.LogoutFailed);
                }

                // The failure event is raised before the exception is thrown, so handlers see it
                // even if the caller does not catch.
                throw new LicensingException(e.getStatusCode(), e.getMessage());
            }
        }

        public void Refresh()
        {
            try
            {
                _session.refresh();
            }
            catch (com.sntl.licensing.LicensingException e)
            {
                throw new LicensingException(e.getStatusCode(), e.getMessage());
            }
        }

        public int GetSessionInfo()
        {
            try
            {
                // Returns -2 when the reply parses to null or when any exception other than the
                // library's licensing exception occurs.
                string xml = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><sentinelQuery query=\"sessionInfo\" version=\"1.1\" />";

                SessionInfo sessionInfo = SessionInfo.Parse(_session.getSessionInfo(xml));

                if (sessionInfo == null)
                {
                    return -2;
                }

                return sessionInfo.LastErrorStatus;
            }
            catch (com.sntl.licensing.LicensingException e)
            {
                throw new LicensingException(e.getStatusCode(), e.getMessage());
            }
            catch (Exception)
            {
                return -2;
            }
        }

        public void Block()
        {
            // Waits for the refresh thread to end, which happens only after Stop or after a failed
            // refresh.
            _thread.Join();
        }

        public bool IsRunning()
        {
            return _thread.IsAlive;
        }

        private void Start(int interval)
        {
            _thread = new Thread(() => Run(interval)) { IsBackground = true };
            _thread.Start();
        }

        private void Stop()
        {
            _stopEvent.Set();
        }

        private void Run(int interval)
        {
            // The wait is interval seconds converted to milliseconds, for example 60 becomes
            // 60000; a true result means Stop was called and the loop ends.
            while (!_stopEvent.WaitOne(interval * 1000))
            {
                try
                {
                    _session.refresh();
                }
                catch (com.sntl.licensing.LicensingException e)
                {
                    try
                    {
                        // Passing false suppresses Logouted and LogoutFailed, and a logout failure
                        // is swallowed, so exactly one event is raised below.
                        Logout(false);
                    }
                    catch (LicensingException)
                    {
                    }

                    FireEventHandler(e.getStatusCode() == 210001 ? LicenseeEventType.Expired : LicenseeEventType.CommunicationErrored);
                    return;
                }
            }
        }
    }
}
