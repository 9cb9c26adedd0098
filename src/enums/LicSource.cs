namespace telsalia.licensing.enums
{
    /// <summary>
    /// The value of this  object can be one of the following values : <p/>
    /// <UL> 
    /// <li> LS_NOT_CLOUD_LEASE
    /// <li> LS_CLOUD_LEASE 
    /// </UL>
    /// </summary>
    public enum LicSource
    {
        /// <summary>
        /// XML holds "0"/"1", not the names; numeric values follow declaration order.
        /// </summary>
        [System.Xml.Serialization.XmlEnum("0")]
        LS_NOT_CLOUD_LEASE,
        [System.Xml.Serialization.XmlEnum("1")]
        LS_CLOUD_LEASE
    }
}
