namespace telsalia.licensing.enums
{
    /// <summary>
    /// The value of this field may contain one of the following values :<p/>
    /// <UL>
    /// <li> LC_NO_LOCKING - For licenses that aren't locked to anything.
    /// <li> LC_SNTL_LOCK_ID_PROM - For licenses locked to a hardware key (or "dongle").
    /// <li> LC_SNTL_LOCK_IP_ADDR - For licenses locked to a network server by IP address.
    /// <li> LC_SNTL_LOCK_DISK_ID - For licenses locked to a hard disk identifier.
    /// <li> LC_SNTL_LOCK_HOSTNAME - For licenses locked to a network server.
    /// <li> LC_SNTL_LOCK_ETHERNET - For licenses locked to a network server by Ethernet address.
    /// <li> LC_SNTL_LOCK_PORTABLE_SERV - For portable server locking
    /// <li> LC_SNTL_LOCK_CUSTOM - For customized locking.
    /// <li> LC_SNTL_LOCK_CUSTOMEX - For extend customized locking. 
    /// </UL>
    /// </summary>
    public enum LockingCriteria
    {
        /// <summary>
        /// For licenses that aren't locked to anything.
        /// </summary>
        LC_NO_LOCKING = 0x00000000,
        /// <summary>
        /// For licenses locked to a hardware key (or "dongle").
        /// </summary>
        LC_SNTL_LOCK_ID_PROM = 0x00000001,
        /// <summary>
        /// For licenses locked to a network server by IP address.
        /// </summary>
        LC_SNTL_LOCK_IP_ADDR = 0x00000002,
        /// <summary>
        /// For licenses locked to a hard disk identifier.
        /// </summary>
        LC_SNTL_LOCK_DISK_ID = 0x00000004,
        /// <summary>
        /// For licenses locked to a network server.
        /// </summary>
        LC_SNTL_LOCK_HOSTNAME = 0x00000008,
        /// <summary>
        /// For licenses locked to a network server by Ethernet address.
        /// </summary>
        LC_SNTL_LOCK_ETHERNET = 0x00000010,
        /// <summary>
        /// For portable server locking
        /// </summary>
        LC_SNTL_LOCK_PORTABLE_SERV = 0x00000080,
        /// <summary>
        /// For customized locking.
        /// </summary>
        LC_SNTL_LOCK_CUSTOM = 0x00000200,
        /// <summary>
        /// For extend customized locking.
        /// </summary>
        LC_SNTL_LOCK_CUSTOMEX = 0x00000400,
        /// <summary>
        /// For licenses locked to a hard disk serial number
        /// </summary>
        LC_SNTL_LOCK_HARD_DISK_SERIAL = 0x00000800,
        /// <summary>
        /// For licenses locked to CPU information.
        /// </summary>
        LC_SNTL_LOCK_CPU_INFO = 0x00001000,
        /// <summary>
        /// For licenses locked to UUID.
        /// </summary>
        LC_SNTL_LOCK_UUID = 0x00002000
    }
}
