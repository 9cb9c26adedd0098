namespace telsalia.licensing.enums
{
    /// <summary>
    /// The value of this field may contain one of the following values. <p/>
    /// <UL>
    /// <li> MR_OFF
    /// <li> MR_ON 
    /// </UL>
    /// </summary>
    public enum MajorityRule
    {
        /// <summary>
        /// Stored in XML as "0"/"1", so renaming members leaves serialized data readable.
        /// </summary>
        [System.Xml.Serialization.XmlEnum("0")]
        MR_OFF,
        [System.Xml.Serialization.XmlEnum("1")]
        MR_ON
    }
}
