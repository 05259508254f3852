using GarbeVia.BusinessLayer.Model;
using GarbeVia.BusinessLayer.Repositories;

namespace GarbeVia.BusinessLayer.Services
{
    /// <summary>
    /// Data synchronization service interface.
    /// </summary>
    public interface ISynchronizationService : IService
    {
        /// <summary>
        /// Synchronizes the data.
        /// </summary>
        /// <param name="user">The user.</param>
        void SynchronizeData(User user);
    }

}
