using System;
using GarbeVia.BusinessLayer.Model;
using GarbeVia.BusinessLayer.Repositories;
using System.Collections.Generic;

namespace GarbeVia.BusinessLayer.Services
{
    /// <summary>
    /// Rozhranie predpisuje implementáciu servisu pre operácie nad projektantami v aplikácií.
    /// </summary>
    public interface IProjectantService : IService, IProjectantRepository
    {
        /// <summary>
        /// Checks for a projectant by company registration number (ICO) rather than by record ID.
        /// </summary>
        bool Exists(String projectantIco);

        /// <summary>
        /// Writes the given projectants to an Excel file at the path.
        /// </summary>
        void ExportXlsProjectantList(System.Collections.Generic.List<GarbeVia.BusinessLayer.Model.Projectant> projectants, string path);
    }

}
