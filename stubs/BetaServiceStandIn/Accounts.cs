// Stand-in for the remote service behind IBetaService: the user accounts and their companies, kept as XML files in the data folder.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using GarbeVia.BusinessLayer.BetaService;

namespace BetaServiceStandIn
{
    public class Accounts
    {
        private readonly object locker = new object();
        private readonly StandInSettings settings;
        private readonly string usersFile;
        private readonly string companiesFile;
        private readonly List<ServiceUser> users;
        private readonly List<ServiceCompany> companies;

        public Accounts(StandInSettings settings)
        {
            this.settings = settings;
            usersFile = Path.Combine(settings.DataFolder, "users.xml");
            companiesFile = Path.Combine(settings.DataFolder, "companies.xml");
            users = Load<ServiceUser>(usersFile);
            companies = Load<ServiceCompany>(companiesFile);
        }

        /// <summary>
        /// The account whose name and password hash match, or null; a deleted account is refused with the
        /// fault USER_DELETED, which the client's LoginService looks for.
        /// </summary>
        public ServiceUser Login(string userName, byte[] passwordHash)
        {
            lock (locker)
            {
                var user = users.FirstOrDefault(item => item.UserName == userName && passwordHash != null
                                                        && item.UserPassword != null && item.UserPassword.SequenceEqual(passwordHash));
                if (user == null) return null;
                if (user.Deleted) throw new FaultException("USER_DELETED");
                user.IsBetaUser = settings.IsBetaUser(user.UserName);
                return user;
            }
        }

        public ServiceCompany GetCompany(Guid companyId)
        {
            lock (locker) return companies.FirstOrDefault(item => item.Id == companyId);
        }

        /// <summary>
        /// The company of the account, Guid.Empty for an unknown account.
        /// </summary>
        public Guid CompanyOf(Guid userId)
        {
            lock (locker)
            {
                var user = users.FirstOrDefault(item => item.UserId == userId);
                return user == null ? Guid.Empty : user.CompanyId;
            }
        }

        public bool UserExists(string userName)
        {
            lock (locker) return users.Any(item => string.Equals(item.UserName, userName, StringComparison.OrdinalIgnoreCase));
        }

        public bool EmailExists(string email)
        {
            lock (locker) return !string.IsNullOrWhiteSpace(email) && users.Any(item => string.Equals(item.Email, email.Trim(), StringComparison.OrdinalIgnoreCase));
        }

        public bool CompanyEmailExists(string email)
        {
            lock (locker) return !string.IsNullOrWhiteSpace(email) && companies.Any(item => string.Equals(item.Email, email.Trim(), StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Registers the user, and the company unless it is already known (a new employee of a registered company).
        /// </summary>
        public void Create(ServiceUser user, ServiceCompany company)
        {
            lock (locker)
            {
                if (UserExists(user.UserName)) throw new FaultException("USER_EXISTS");
                if (EmailExists(user.Email)) throw new FaultException("EMAIL_EXISTS");
                if (GetCompany(company.Id) == null)
                {
                    if (CompanyEmailExists(company.Email)) throw new FaultException("COMPANY_EMAIL_EXISTS");
                    if (company.Id == Guid.Empty) company.Id = Guid.NewGuid();
                    company.LastChange = DateTime.Now;
                    companies.Add(company);
                }
                if (user.UserId == Guid.Empty) user.UserId = Guid.NewGuid();
                user.CompanyId = company.Id;
                user.IsBetaUser = settings.IsBetaUser(user.UserName);
                user.LastChange = DateTime.Now;
                users.Add(user);
                Save();
            }
        }

        /// <summary>
        /// Sets a new password hash: on one's own account, as the administrator of the account's company, or as a
        /// beta user (the users overview of every company).
        /// </summary>
        public void ChangePassword(ServiceUser changedBy, Guid userId, byte[] passwordHash)
        {
            lock (locker)
            {
                var user = users.FirstOrDefault(item => item.UserId == userId);
                if (user == null) throw new FaultException("USER_NOT_FOUND");
                if (changedBy.UserId != userId && !settings.IsBetaUser(changedBy.UserName) && !(changedBy.IsCompanyAdministrator && changedBy.CompanyId == user.CompanyId))
                    throw new FaultException("FORBIDDEN");
                user.UserPassword = passwordHash;
                user.LastChange = DateTime.Now;
                Save();
            }
        }

        /// <summary>
        /// Takes over the deletion flag of a synchronized Users row (a company administrator deleted the account).
        /// </summary>
        public void SetDeleted(Guid userId, bool deleted)
        {
            lock (locker)
            {
                var user = users.FirstOrDefault(item => item.UserId == userId);
                if (user == null || user.Deleted == deleted) return;
                user.Deleted = deleted;
                user.LastChange = DateTime.Now;
                Save();
            }
        }

        /// <summary>
        /// One row per company that is not deleted, with its administrator (or else its first user) as the
        /// contact: 0 company, 1 name, 2 surname, 3 city, 4 phone, 5 e-mail, 6 street, 7 building number,
        /// 8 postal code, 9 ICO, 10 DIC.
        /// </summary>
        public DataSet CompaniesOverview()
        {
            var table = new DataTable("Companies");
            foreach (var name in new[] { "Company", "Name", "Surname", "City", "Phone", "Email", "Street", "BuildingNumber", "PostalCode", "ICO", "DIC" })
                table.Columns.Add(name, typeof(string));
            lock (locker)
            {
                foreach (var company in companies.Where(item => !item.Deleted))
                {
                    var staff = users.Where(item => item.CompanyId == company.Id && !item.Deleted).ToList();
                    var contact = staff.FirstOrDefault(item => item.IsCompanyAdministrator) ?? staff.FirstOrDefault() ?? new ServiceUser();
                    table.Rows.Add(company.Name, contact.Name, contact.Surname, company.City, company.Phone, company.Email,
                                   company.Street, company.BuildingNumber, company.PostalCode, company.ICO, company.DIC);
                }
            }
            var set = new DataSet();
            set.Tables.Add(table);
            return set;
        }

        /// <summary>
        /// The accounts of one company, or of all companies when companyId is null.
        /// </summary>
        public DataSet UsersOverview(Guid? companyId)
        {
            var table = new DataTable("Users");
            table.Columns.Add("UserId", typeof(Guid));
            foreach (var name in new[] { "UserName", "Name", "Surname", "Email", "PhoneNumber", "CompanyName" })
                table.Columns.Add(name, typeof(string));
            foreach (var name in new[] { "IsCompanyAdministrator", "IsBetaUser", "Deleted" })
                table.Columns.Add(name, typeof(bool));
            table.Columns.Add("LastChange", typeof(DateTime));
            lock (locker)
            {
                foreach (var user in users.Where(item => companyId == null || item.CompanyId == companyId))
                {
                    var company = GetCompany(user.CompanyId);
                    table.Rows.Add(user.UserId, user.UserName, user.Name, user.Surname, user.Email, user.PhoneNumber, company == null ? null : company.Name,
                                   user.IsCompanyAdministrator, settings.IsBetaUser(user.UserName), user.Deleted, user.LastChange);
                }
            }
            var set = new DataSet();
            set.Tables.Add(table);
            return set;
        }

        private void Save()
        {
            Write(usersFile, users);
            Write(companiesFile, companies);
        }

        private static List<T> Load<T>(string file)
        {
            if (!File.Exists(file)) return new List<T>();
            using (var stream = File.OpenRead(file))
                return (List<T>)new DataContractSerializer(typeof(List<T>)).ReadObject(stream);
        }

        private static void Write<T>(string file, List<T> items)
        {
            using (var stream = File.Create(file))
                new DataContractSerializer(typeof(List<T>)).WriteObject(stream, items);
        }
    }
}
