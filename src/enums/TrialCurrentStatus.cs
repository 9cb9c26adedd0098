namespace telsalia.licensing.enums
{
    /// <summary>
    /// The value of this field may contain one of the following values. <p/> 
    /// <UL>
    /// <li> TCS_NOT_YET_BEGUN 
    /// <li> TCS_STILL_LEFT 
    /// <li> TCS_EXHAUSTED
    /// </UL>
    /// </summary>
    public enum TrialCurrentStatus
    {
        /// <summary>
        /// Implicit values 0 to 2 match the XmlEnum strings, and reordering members breaks that
        /// match.
        /// </summary>
        [System.Xml.Serialization.XmlEnum("0")]
        TCS_NOT_YET_BEGUN,
        [System.Xml.Serialization.XmlEnum("1")]
        TCS_STILL_LEFT,
        [System.Xml.Serialization.XmlEnum("2")]
        TCS_EXHAUSTED
    }
}
