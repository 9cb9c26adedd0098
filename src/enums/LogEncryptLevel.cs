namespace telsalia.licensing.enums
{
    /// <summary>
    /// The value of this field may contain one of the following values. <p/>
    /// <UL>
    /// <li> LEL_ADMINISTRATOR
    /// <li> LEL_NOTING_TO_DO
    /// <li> LEL_DETECT_TAMPER
    /// <li> LEL_ENCRYPT
    /// <li> LEL_WITHOUT_TAMPER
    /// </UL>
    /// </summary>
    public enum LogEncryptLevel
    {
        /// <summary>
        /// Each XmlEnum string equals the member's implicit value by position. Add new members at
        /// the end so the two stay aligned.
        /// </summary>
        [System.Xml.Serialization.XmlEnum("0")]
        LEL_ADMINISTRATOR,
        [System.Xml.Serialization.XmlEnum("1")]
        LEL_NOTING_TO_DO,
        [System.Xml.Serialization.XmlEnum("2")]
        LEL_DETECT_TAMPER,
        [System.Xml.Serialization.XmlEnum("3")]
        LEL_ENCRYPT,
        [System.Xml.Serialization.XmlEnum("4")]
        LEL_WITHOUT_TAMPER
    }
}
