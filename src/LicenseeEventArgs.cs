/*
 * Carries the LicenseeEventType that a Licensee raises, set once at construction.
 */
using telsalia.licensing.enums;

using System;

namespace telsalia.licensing
{
    public class LicenseeEventArgs : EventArgs
    {
        public LicenseeEventType EventType { get; }

        public LicenseeEventArgs(LicenseeEventType eventType)
        {
            EventType = eventType;
        }
    }
}
