using System;
using System.Collections.Generic;
using System.Linq;
using GarbeVia.BusinessLayer.Model;
using GarbeVia.BusinessLayer.Repositories;
using GarbeVia.BusinessLayer.Themes;

namespace GarbeVia.BusinessLayer.Services
{
    /// <summary>
    /// Implements the user repository contract against the local data context and adds registration
    /// checks that call the central web service.
    /// </summary>
    public class UsersService : IUsersService
    {

        #region IService implementation

        /// <summary>
        /// Názov servisu. Slúži na jeho registráciu v kontajneri. Povinná implementácia, ináč servis nebude
        /// registrovaný v objektovom kontajneri.
        /// </summary>
        public String Name
        {
            // The container registers the service under this exact string, so renaming it changes
            // the key callers resolve it by.
            get { return "UsersService"; }
        }

        #endregion

        #region IUserRepository implementation

        /// <summary>
        /// Vytvorí a vráti novú inštanciu regulárneho používateľa (<see cref="GarbeVia.BusinessLayer.Model.User"/>).
        /// </summary>
        /// <returns>Nová inštancia regulárneho používateľa (<see cref="GarbeVia.BusinessLayer.Model.User"/>).</returns>
        public User Create()
        {
            return ObjectFactory.Default.CreateObject<User>();
        }

        /// <summary>
        /// Vráti užívateľa na základe jeho ID pre dátový kontext.
        /// </summary>
        /// <param name="id">ID používateľa.</param>
        /// <returns>Používateľ alebo null, ak nie je nájdený.</returns>
        public User Get(Guid id)
        {
            // An empty Guid is rejected with ArgumentNullException, so callers get an exception
            // rather than null for Guid.Empty.
            if(id == Guid.Empty) throw new ArgumentNullException("id");
            var context = AppContext.Current.DataContext;
            return context.Users.FirstOrDefault(u => u.UserId == id);
        }

        /// <summary>
        /// Vráti užívateľa na základe jeho prihlasovacieho mena pre dátový kontext.
        /// </summary>
        /// <param name="login">Prihlasovacie meno používateľa.</param>
        /// <returns>Používateľ alebo null, ak nie je nájdený.</returns>
        public User Get(String login)
        {
            // Both null and an empty login throw; a whitespace login passes through to the query.
            if(String.IsNullOrEmpty(login)) throw new ArgumentNullException("login");
            var context = AppContext.Current.DataContext;
            return context.Users.FirstOrDefault(u => u.UserName == login);
        }

        /// <summary>
        /// Vráti všetky entity <see cref="GarbeVia.BusinessLayer.Model.User"/> v databáze.
        /// </summary>
        /// <returns>Všetky entity <see cref="GarbeVia.BusinessLayer.Model.User"/> v databáze.</returns>
        public IQueryable<User> GetAll()
        {
            var context = AppContext.Current.DataContext;
            return context.Users;
        }

        /// <summary>
        /// Pridá/aktualizuje použivateľa do/v dátovom kontexte.
        /// </summary>
        /// <param name="user">Inštancia používateľa pre uloženie do kontextu.</param>
        /// <exception cref="ArgumentNullException">Ak používateľ nemôže byť uložený.</exception>
        public void Save(User user)
        {
            if (user == null) throw new ArgumentNullException("user");
            var context = AppContext.Current.DataContext;
            // Adds the user only when no row with the same UserId exists; otherwise the attached
            // entity's changes are saved as they stand.
            if (!context.Users.Any(u => u.UserId == user.UserId)) context.Users.AddObject(user);
            context.SaveChanges();
        }

        /// <summary>
        /// Pridá zákaznícku firmu do dátového kontextu.
        /// </summary>
        /// <param name="company">Inštancia zákazníckej firmy pre uloženie do kontextu.</param>
        public void SaveCompany(Company company)
        {
            // Always adds, so saving a company that is already in the context fails or duplicates
            // instead of updating.
            AppContext.Current.DataContext.Companies.AddObject(company);
            AppContext.Current.DataContext.SaveChanges();
        }

        /// <summary>
        /// Odstráni používateľa z dátového kontextu.
        /// </summary>
        /// <param name="user">Inštancia používateľa pre odstránenie z kontextu.</param>
        /// <exception cref="ArgumentNullException">Ak používateľ nemôže byť odstránený.</exception>
        public void Remove(User user)
        {
            if (user == null) throw new ArgumentNullException("user");
            var context = AppContext.Current.DataContext;
            context.Users.DeleteObject(user);
            context.SaveChanges();
        }

        /// <summary>
        /// Returns the first user whose name matches and whose stored hash equals the hash of the
        /// given password, or null when none does.
        /// </summary>
        public User Validate(String login, String password)
        {
            var passwordHash = CryptographicExtensions.ComputeHash(password);
            var context = AppContext.Current.DataContext;
            // AsEnumerable pulls all users into memory because CompareHashes cannot be translated
            // into a store query.
            return context.Users.AsEnumerable().Where(u => u.UserName == login && CryptographicExtensions.CompareHashes(u.UserPassword, passwordHash)).FirstOrDefault();
        }

        #endregion

        #region IUsersService implementation

        public byte[] ComputeHash(string password)
        {
            return CryptographicExtensions.ComputeHash(password);
        }

        /// <summary>
        /// Collects every validation failure instead of stopping at the first; an empty list means
        /// the user may be saved.
        /// </summary>
        public List<Exception> CanUserBeSaved(User user, string password)
        {
            var liExceptions = new List<Exception>();
            // user name
            if (string.IsNullOrWhiteSpace(user.UserName) || user.UserName.Length < 4) {
                liExceptions.Add(new Exception(Literals.UserRegistrationUserNameTooShort));
            }
            // user password
            if (string.IsNullOrWhiteSpace(password) || password.Length < 5) {
                liExceptions.Add(new Exception(Literals.UserRegistrationUserPasswordTooShort));
            }
            // user phone
            if (string.IsNullOrWhiteSpace(user.PhoneNumber)) user.PhoneNumber = string.Empty;
            // user email
            if (string.IsNullOrWhiteSpace(user.Email))
                liExceptions.Add(new Exception(Literals.UserRegistrationEmailTooShort));
            // server connection
            try {
                // Both remote checks run even when the local checks have already failed.
                var userExistance = AppContext.Current.BetaService.UserExists(user.UserName);
                var emailExistance = AppContext.Current.BetaService.EmailExists(user.Email);
                if (userExistance)
                    liExceptions.Add(new Exception(Literals.UserRegistrationUserNameTaken));
                if (emailExistance)
                    liExceptions.Add(new Exception(Literals.UserRegistrationEmailTaken));
            } catch {
                liExceptions.Add(new Exception(Literals.UserRegistrationCriticalFail));
            }
            return liExceptions;

        }
        /// <summary>
        /// Returns the list of validation errors for a company; an empty list means it may be
        /// saved.
        /// </summary>
        public List<Exception> CanCompanyBeSaved(Company company)
        {
            var liExceptions = new List<Exception>();
            // name
            if (string.IsNullOrWhiteSpace(company.Name) || company.Name.Length < 4)
            {
                liExceptions.Add(new Exception(Literals.CompanyRegistrationNameTooShort));
            }
            // email
            if (string.IsNullOrWhiteSpace(company.Email))
            {
                liExceptions.Add(new Exception(Literals.CompanyRegistrationEmailTooShort));
            }
            else 
                // server connection
            {
                // The remote email check runs only when an email was given, so a missing email
                // never triggers a service call.
                try
                {
                    var exists = AppContext.Current.BetaService.CompanyEmailExists(company.Email);
                    if (exists)
                        liExceptions.Add(new Exception(Literals.CompanyRegistrationEmailTaken));
                }
                catch
                {
                    liExceptions.Add(new Exception(Literals.CompanyRegistrationCriticalFail));
                }
            }
            return liExceptions;
        }

        /// <summary>
        /// Users flagged as deleted are left out.
        /// </summary>
        public List<User> GetUsersForCompany(Company company)
        {
            return (from item in AppContext.Current.DataContext.Users
                    where item.CompanyId == company.CompanyId && item.Deleted == false
                   select item).ToList();
        }

        public System.Data.DataSet GetCompaniesAndContacts()
        {
            // Only a logged-in user with the beta flag may read the company list; everyone else
            // gets an exception.
            if (AppContext.Current.User == null || AppContext.Current.User.IsBetaUser==false) throw new Exception("You do not have permission to do this.");
            var companies = AppContext.Current.BetaService.GetAllCompanies();
            return companies;
        }

        public void ExportCompaniesXls(System.Data.DataTable data, string filePath)
        {
            try
            {
                DataTable2Excel.Operations.WorkbookProperties properties = new DataTable2Excel.Operations.WorkbookProperties();

                //specify the column width in pixels - the number of inputs must match the number of columns in your datatable
                properties.Style.ColumnWidths = new List<int> { 100, 60, 60, 70, 75, 85, 75, 35, 33, 50 }.ToArray();

                DataTable2Excel.Operations.Operations.ExportDataTable(data, filePath, properties);
            }
            catch (Exception e)
            { throw new Exceptions.GarbeViaException(e, e.Message); }

        }

        #endregion

    }
}
