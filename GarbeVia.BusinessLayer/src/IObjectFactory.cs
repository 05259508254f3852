namespace GarbeVia.BusinessLayer
{
    /// <summary>
    /// A Factory interface. This Factory is used to resolve interface types to their concrete types
    /// or singleton instances.
    /// </summary>
    public interface IObjectFactory
    {
        /// <summary>
        /// Returns either a new instance or a shared singleton, depending on how T is registered.
        /// </summary>
        T CreateObject<T>() where T : class;
    }
}
