/*
 * Extends the user repository with registration helpers. UsersService implements it by collecting
 * validation failures into lists of exceptions and asking the beta service whether names and
 * emails are taken.
 */
using System;
using System.Collections.Generic;
using GarbeVia.BusinessLayer.Model;
using GarbeVia.BusinessLayer.Repositories;

namespace GarbeVia.BusinessLayer.Services
{

    /// <summary>
    /// Predpis pre štruktúru service pre registráciu používateľov..
    /// </summary>
    public interface IUsersService : IService, IUserRepository
    { 

        byte[] ComputeHash(String password);
        /// <summary>
        /// An empty list means the user may be saved.
        /// </summary>
        List<Exception> CanUserBeSaved(User user, String password);
        List<Exception> CanCompanyBeSaved(Company company);
        void SaveCompany(Company company);
        List<User> GetUsersForCompany(Company company);
        System.Data.DataSet GetCompaniesAndContacts();
        void ExportCompaniesXls(System.Data.DataTable data, string path);
    }

}
