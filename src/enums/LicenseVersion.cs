namespace telsalia.licensing.enums
{
    /// <summary>
    /// Backed by long, so LV_NOT_DEFINED holds 4294967295, not -1, and an int -1 cast here will not
    /// match it. It is also the largest value, so a greater-than comparison ranks it above every
    /// real version. The other values rise with each later member but do not spell the version
    /// number, so compare members rather than reading the hex. With no XmlEnum, XML uses member
    /// names.
    /// </summary>
    public enum LicenseVersion : long
    {
        /// <summary>
        /// License version was not defined
        /// </summary>
        LV_NOT_DEFINED = 0xFFFFFFFF,

        /// <summary>
        /// Earlier than v7.0
        /// </summary>
        LV_EARLIER_V7 = 0x00000000,

        /// <summary>
        /// License Manager v7.0
        /// </summary>
        LV_LICENSE_V7 = 0x07000000,

        /// <summary>
        /// License Manager v8.0
        /// </summary>
        LV_LICENSE_V8 = 0x07030000,

        /// <summary>
        /// License Manager v9.0
        /// </summary>
        LV_LICENSE_V9 = 0x07030001,

        /// <summary>
        /// License Manager v10.0
        /// </summary>
        LV_LICENSE_V10 = 0x08000000,

        /// <summary>
        /// License Manager v11.0
        /// </summary>
        LV_LICENSE_V11 = 0x08100000,

        /// <summary>
        /// License Manager v12.0
        /// </summary>
        LV_LICENSE_V12 = 0x08230000,

        /// <summary>
        /// License Manager v13.0
        /// </summary>
        LV_LICENSE_V13 = 0x08400000,

        /// <summary>
        /// License Manager v14.0
        /// </summary>
        LV_LICENSE_V14 = 0x08500000,

        /// <summary>
        /// License Manager v15.0
        /// </summary>
        LV_LICENSE_V15 = 0x08600000,

        /// <summary>
        /// License Manager v16.0
        /// </summary>
        LV_LICENSE_V16 = 0x09000000,

        /// <summary>
        /// License Manager v17.0 (LDK v7.6) 
        /// </summary>
        LV_LICENSE_V17 = 0x09100000,

        /// <summary>
        /// License Manager v18.0 (LDK v7.7)
        /// </summary>
        LV_LICENSE_V18 = 0x09200000,

        /// <summary>
        /// License Manager v19.0 (LDK v7.8 &amp; v8.0)
        /// </summary>
        LV_LICENSE_V19 = 0x09410000,

        /// <summary>
        /// License Manager v20.0 (LDK v8.1) 
        /// </summary>
        LV_LICENSE_V20 = 0x09500000
    }
}
