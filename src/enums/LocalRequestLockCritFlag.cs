namespace telsalia.licensing.enums
{
    /// <summary>
    /// The value of this field may contain one of the following values. <p/>
    /// <UL>
    /// <li> LRLCF_NOT_USED
    /// <li> LRLCF_USED
    /// </UL>
    /// </summary>
    public enum LocalRequestLockCritFlag
    {
        /// <summary>
        /// XML holds "0" or "1"; keep these strings when renaming members.
        /// </summary>
        [System.Xml.Serialization.XmlEnum("0")]
        LRLCF_NOT_USED,
        [System.Xml.Serialization.XmlEnum("1")]
        LRLCF_USED
    }
}
