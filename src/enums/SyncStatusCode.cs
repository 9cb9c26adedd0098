namespace telsalia.licensing.enums
{
    /// <summary>
    /// The value of this <b>int</b> can be one of the following values : <p>
    /// <UL>
    ///  <li> SC_NODE_IN_PROGRESS
    ///  <li> SC_JOB_IN_PROGRESS
    ///  <li> SC_COMPLETED 
    ///  <li> SC_SUSPENDED 
    /// </UL>
    /// </summary>
    public enum SyncStatusCode
    {
        /// <summary>
        /// SC_NODE_IN_PROGRESS
        /// </summary>
        SC_NODE_IN_PROGRESS = -2,
        /// <summary>
        /// SC_JOB_IN_PROGRESS
        /// </summary>
        SC_JOB_IN_PROGRESS = -1,
        /// <summary>
        /// SC_COMPLETED
        /// </summary>
        SC_COMPLETED = 0,
        /// <summary>
        /// SC_SUSPENDED
        /// </summary>
        SC_SUSPENDED = 1
    }
}
