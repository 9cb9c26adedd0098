namespace telsalia.licensing.enums
{
    /// <summary>
    /// The value of this field may contain one of the following values. <p/>
    /// <UL>
    /// <li> SC_NO_SHARING
    /// <li> SC_USER_NAME
    /// <li> SC_SYSTEM 
    /// <li> SC_X_DISPLAY_ID
    /// <li> SC_CUSTOM - It is intended for customer-defined values. 
    /// </UL>
    /// </summary>
    public enum SharingCriteria
    {
        /// <summary>
        /// XML text "0" to "4" matches each implicit value. Inserting a member mid-list shifts the
        /// values after it, while their XML strings stay put.
        /// </summary>
        [System.Xml.Serialization.XmlEnum("0")]
        SC_NO_SHARING,
        [System.Xml.Serialization.XmlEnum("1")]
        SC_USER_NAME,
        [System.Xml.Serialization.XmlEnum("2")]
        SC_SYSTEM,
        [System.Xml.Serialization.XmlEnum("3")]
        SC_X_DISPLAY_ID,
        [System.Xml.Serialization.XmlEnum("4")]
        SC_CUSTOM
    }
}
