using System;
using System.Linq;
using GarbeVia.BusinessLayer.Model;

namespace GarbeVia.BusinessLayer.Repositories
{
    /// <summary>
    /// Rozhranie predpisuje štruktúru repozitáru pre dokumenty dodatkových opisov nahratých na server.
    /// </summary>
    public interface IDocumentRepository
    {
        /// <summary>
        /// Gets all metadata.
        /// </summary>
        /// <returns></returns>
        System.Collections.Generic.ICollection<DocumentMetadata> GetAllMetadata();
        /// <summary>
        /// Gets all.
        /// </summary>
        /// <returns></returns>
        IQueryable<Document> GetAll();
        /// <summary>
        /// Creates this instance.
        /// </summary>
        /// <returns></returns>
        Document Create();
        /// <summary>
        /// Gets the specified id.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns></returns>
        Document Get(Guid id);
        /// <summary>
        /// Saves the specified document.
        /// </summary>
        /// <param name="document">The document.</param>
        void Save(Document document);
        /// <summary>
        /// Deletes the specified document.
        /// </summary>
        /// <param name="document">The document.</param>
        void Delete(Document document);
    }
}
