namespace telsalia.licensing.enums
{
    /// <summary>
    /// The value of this  object can be one of the following values : <p/>
    /// <UL>  
    /// <li> LT_NORMAL 
    /// <li> LT_TRIAL
    /// </UL>
    /// </summary>
    public enum LicType
    {
        /// <summary>
        /// Serialized as "0"/"1"; inserting a member above shifts numeric values but not the XML
        /// text.
        /// </summary>
        [System.Xml.Serialization.XmlEnum("0")]
        LT_NORMAL,
        [System.Xml.Serialization.XmlEnum("1")]
        LT_TRIAL
    }
}
