namespace GarbeVia.BusinessLayer.Repositories
{
    /// <summary>
    /// Rozhranie predpisuje štruktúru repository pre servisy
    /// </summary>
    public interface IServicesRepository
    {
        /// <summary>
        /// Resolves a registered service by its interface type.
        /// </summary>
        T GetService<T>();
    }

}
