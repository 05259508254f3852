/*
 * Reads and writes Projectant entities through the shared entity context fetched from
 * AppContext.Current.DataContext on each call, and exports a list of them to an Excel XML
 * spreadsheet. Lookups return entities or a live query from that context, while Save and Remove
 * each stage one change and commit it at once with SaveChanges. The export loads a template stored
 * beside the executing assembly, fills its header marks with localized captions, replaces {Rows}
 * with one generated row per projectant and writes the result to the given path.
 */
using System;
using System.Linq;
using GarbeVia.BusinessLayer.Model;
using System.Collections.Generic;
using GarbeVia.BusinessLayer.Comparers;
using GarbeVia.BusinessLayer.Repositories;
using GarbeVia.BusinessLayer.Themes;
using System.Reflection;
using System.IO;
using System.Security;

namespace GarbeVia.BusinessLayer.Services
{
    public class ProjectantService
        : IProjectantService
    {
        public string Name { get { return "ProjectantService"; } }

        public Projectant Create()
        {
            return ObjectFactory.Default.CreateObject<Projectant>();
        }

        public Projectant Get(Guid id)
        {
            GarbeViaEntities context = AppContext.Current.DataContext;
            // Returns null when no projectant has this id, and throws if more than one row
            // matches.
            return context.Projectants.SingleOrDefault(p => p.ProjectantId == id);
        }

        public IQueryable<Projectant> GetAll()
        {
            GarbeViaEntities context = AppContext.Current.DataContext;
            // The query is returned unexecuted, so filters added by callers run in the database
            // when enumerated.
            return context.Projectants;
        }

        /// <summary>
        /// Uloží projektanta.
        /// </summary>
        /// <param name="projectant">Projektant, který má být uložen.</param>
        public void Save(Projectant projectant)
        {
            GarbeViaEntities context = AppContext.Current.DataContext;
            // The entity is added as a new object and committed immediately, so each Save call
            // issues its own SaveChanges.
            context.Projectants.AddObject(projectant);
            context.SaveChanges();
        }

        /// <summary>
        /// Odstraní projektanta.
        /// </summary>
        /// <param name="projectant">Projektant, který má být odstraněn.</param>
        public void Remove(Projectant projectant)
        {
            GarbeViaEntities context = AppContext.Current.DataContext;
            // The deletion is committed immediately by its own SaveChanges.
            context.Projectants.DeleteObject(projectant);
            context.SaveChanges();
        }

        public bool Exists(string projectantIco)
        {
            GarbeViaEntities context = AppContext.Current.DataContext;
            // ICO is compared for exact equality.
            return context.Projectants.Any(p => p.ICO == projectantIco);
        }

        public Projectant GetByICO(string projectantIco)
        {
            GarbeViaEntities context = AppContext.Current.DataContext;
            // Returns null when no projectant has this ICO; if several share it, only one of them
            // is returned.
            return context.Projectants.FirstOrDefault(p => p.ICO == projectantIco);
        }

        #region Export

        public void ExportXlsProjectantList(List<Projectant> projectants, string path)
        {
            const string xmlFilename = @"\Excel.Projectants.xml";
            // The constant starts with a backslash, so plain concatenation gives the directory
            // followed by \Excel.Projectants.xml; reading throws if that file is absent.
            string blankTemplate = File.ReadAllText(new FileInfo(Assembly.GetExecutingAssembly().Location).DirectoryName + xmlFilename);
            // Header marks are replaced before rows are inserted, so projectant data containing
            // text such as {Name} is not overwritten by a caption.
            blankTemplate = this.ResolveXlsMarks(blankTemplate);
            blankTemplate = blankTemplate.Replace("{Rows}", this.ResolveProjectants(projectants));
            File.WriteAllText(path, blankTemplate);
        }

        private string ResolveXlsMarks(string blankTemplate)
        {
            // Each Replace swaps every occurrence of its mark in the template.
            blankTemplate = blankTemplate.Replace("{ICO}", Literals.ProjectantIco);
            blankTemplate = blankTemplate.Replace("{Company}", Literals.ProjectantCompany);
            blankTemplate = blankTemplate.Replace("{Name}", Literals.ProjectantName);
            blankTemplate = blankTemplate.Replace("{Street}", Literals.ProjectantStreet);
            blankTemplate = blankTemplate.Replace("{CityName}", Literals.ProjectantCity);
            blankTemplate = blankTemplate.Replace("{Phone}", Literals.ProjectantPhone);
            blankTemplate = blankTemplate.Replace("{FaxNumber}", Literals.ProjectantFax);
            blankTemplate = blankTemplate.Replace("{Email}", Literals.ProjectantEmail);
            blankTemplate = blankTemplate.Replace("{BetaRegion}", Literals.ProjectantRegion);
            blankTemplate = blankTemplate.Replace("{PostNumber}", Literals.ProjectantPostNumber);
            return blankTemplate;
        }

        private string ResolveProjectants(List<Projectant> projectants)
        {
            string xlsRows = string.Empty;

            // The row has ten cells with slots {0} to {9}, filled in order: ICO, company, name,
            // street, city, postal code, phone, fax, email and region.
            string xlsRow = "<Row ss:AutoFitHeight=\"0\" ss:Height=\"12\" ss:StyleID=\"s63\">";
            xlsRow += "<Cell><Data ss:Type=\"String\">{0}</Data></Cell>";
            xlsRow += " <Cell><Data ss:Type=\"String\">{1}</Data></Cell>";
            xlsRow += " <Cell><Data ss:Type=\"String\">{2}</Data></Cell>";
            xlsRow += " <Cell><Data ss:Type=\"String\">{3}</Data></Cell>";
            xlsRow += " <Cell><Data ss:Type=\"String\">{4}</Data></Cell>";
            xlsRow += " <Cell><Data ss:Type=\"String\">{5}</Data></Cell>";
            xlsRow += " <Cell><Data ss:Type=\"String\">{6}</Data></Cell>";
            xlsRow += " <Cell><Data ss:Type=\"String\">{7}</Data></Cell>";
            xlsRow += " <Cell><Data ss:Type=\"String\">{8}</Data></Cell>";
            xlsRow += " <Cell><Data ss:Type=\"String\">{9}</Data></Cell>";
            xlsRow += "</Row>";

            foreach (Projectant projectant in projectants)
            {
                // Values are XML-escaped so characters like & or < cannot break the spreadsheet
                // markup. The region cell joins BetaIdNumber, " - " and the name from the first
                // LocalizationsTreshold entry with the same BetaRegionId, so number 5 and name X
                // give "5 - X"; First throws if no entry matches.
                xlsRows += string.Format(xlsRow,
                    SecurityElement.Escape(projectant.ICO),
                    SecurityElement.Escape(projectant.CompanyName),
                    SecurityElement.Escape(projectant.Name),
                    SecurityElement.Escape(projectant.StreetName),
                    SecurityElement.Escape(projectant.City),
                    SecurityElement.Escape(projectant.PostalCode),
                    SecurityElement.Escape(projectant.PhoneNumber),
                    SecurityElement.Escape(projectant.FaxNumber),
                    SecurityElement.Escape(projectant.Email),
                    SecurityElement.Escape(projectant.BetaRegion.BetaIdNumber + " - " + BetaRegionComparer.LocalizationsTreshold.Where(item => item.BetaRegionId == projectant.BetaRegionId).First().BetaRegionName));
                // Rows are separated by newlines; an empty list yields an empty string, so {Rows}
                // is simply removed.
                xlsRows += "\n";
            }

            return xlsRows;
        }

        #endregion
    }
}
