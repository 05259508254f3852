namespace GarbeVia.BusinessLayer
{
    /// <summary>
    /// Rozhranie predpisuje implementáciu servisu
    /// </summary>
    public interface IService
    {
        /// <summary>
        /// Key under which the service is registered in the container.
        /// </summary>
        string Name { get; }
    }

}
