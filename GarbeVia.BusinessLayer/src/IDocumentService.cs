using System.Linq;
using GarbeVia.BusinessLayer.Repositories;
using GarbeVia.BusinessLayer.Model;

namespace GarbeVia.BusinessLayer
{
    /// <summary>
    /// Exposes documents through DeleteDocument rather than the repository's Documents set.
    /// </summary>
    public interface IDocumentService : IService, IDocumentRepository
    {
        #region I could not use Documents from IDocumentRepository because of security reaasons

        /// <summary>
        /// Tries to delete specified file from database. If not found, it makes no exception.
        /// </summary>
        /// <param name="metadata">The metadata.</param>
        void DeleteDocument(DocumentMetadata metadata);
        /// <summary>
        /// Writes the company list to the given file path.
        /// </summary>
        void ExportCompanyList(string filePath);

        #endregion
    }
}
