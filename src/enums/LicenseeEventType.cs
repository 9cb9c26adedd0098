namespace telsalia.licensing.enums
{
    /// <summary>
    /// Contains event types of the Event Handling mechanism
    /// </summary>
    public enum LicenseeEventType
    {
        /// <summary>
        /// The value of the constant in decimal format <b>0</b>
        /// </summary>
        Logouted,
        /// <summary>
        /// The value of the constant in decimal format <b>1</b>
        /// </summary>
        LogoutFailed,
        /// <summary>
        /// The value of the constant in decimal format <b>2</b>
        /// </summary>
        CommunicationErrored,
        /// <summary>
        /// The value of the constant in decimal format <b>3</b>
        /// </summary>
        Expired
    }
}
