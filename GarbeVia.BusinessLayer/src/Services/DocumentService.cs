/*
 * Reads and writes documents and their metadata through the shared data context that each method
 * fetches from AppContext.Current when it runs. Save, Delete and DeleteDocument commit straight
 * away with SaveChanges, while Get and GetAll only query the Documents set. Listing metadata
 * leaves out rows flagged as Deleted, and the company export is handed to the users service taken
 * from ServicesRepository.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Entity;
using System.Windows;
using System.Data.SqlServerCe;
using GarbeVia.BusinessLayer;
using GarbeVia.BusinessLayer.Model;
using GarbeVia.BusinessLayer.Repositories;
using GarbeVia.BusinessLayer.Services;
using System.ServiceModel.Channels;

namespace GarbeVia.BusinessLayer.Services
{
    public class DocumentService : IDocumentService
    {
        #region IService Members

        public string Name
        {
            get { return "DocumentService"; }
        }

        #endregion

        #region IDocumentService Members

        public ICollection<DocumentMetadata> GetAllMetadata()
        {
            var context = AppContext.Current.DataContext;            
            // ToList runs the query now, so the caller gets a filled list rather than a deferred
            // query.
            return context.DocumentMetadata.Where(item => item.Deleted == false).ToList();
        }

        #endregion

        #region IDocumentRepository Members

        public IQueryable<Document> GetAll()
        {
            var context = AppContext.Current.DataContext;
            // The query stays deferred and runs only when the caller enumerates it.
            return context.Documents;
        }

        public Document Create()
        {
            return ObjectFactory.Default.CreateObject<Document>();
        }

        public Document Get(Guid id)
        {
            var context = AppContext.Current.DataContext;
            // FirstOrDefault yields null when no document has this id.
            return context.Documents.Where(d => d.DocumentId == id).FirstOrDefault();
        }

        public void Save(Document document)
        {
            if (document == null)
            {
                throw new ArgumentNullException("document");
            }

            var context = AppContext.Current.DataContext;
            // The document is always added to the set as a new object before the commit.
            context.Documents.AddObject(document);
            context.SaveChanges();
        }

        public void Delete(Document document)
        {
            var context = AppContext.Current.DataContext;
            context.Documents.DeleteObject(document);
            context.SaveChanges();
        }

        public void DeleteDocument(DocumentMetadata metadata)
        {
            // Soft delete: the row is flagged rather than removed, and LastChange is set one
            // second after the last documents download date so it is later than that date.
            metadata.LastChange = Settings.DefaultSettings.LastDocumentsDownloadDate.AddSeconds(1);
            metadata.Deleted = true;
            AppContext.Current.DataContext.SaveChanges();
        }

        #endregion


        public void ExportCompanyList(string filePath)
        {
            var usersService = ServicesRepository.Current.GetService<IUsersService>();
            // Only the first table of the companies-and-contacts data set is exported.
            usersService.ExportCompaniesXls(usersService.GetCompaniesAndContacts().Tables[0], filePath);
        }
    }
}
