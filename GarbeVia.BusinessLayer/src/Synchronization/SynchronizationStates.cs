namespace GarbeVia.BusinessLayer.Synchronization
{
    /// <summary>
    /// Enumeration of synchronization states.
    /// </summary>
    public enum SynchronizationStates { Server, Queued, Downloading, Downloaded }

}
