/*
 * Authenticates a user against the local database and, when an internet connection is reported,
 * against the online Beta service, keeping the two in step. If the user is unknown locally, it is
 * looked up online; when accepted there, it is copied with its company into the local data context
 * and local validation is retried. A locally known user is rechecked online, refreshed when its
 * remote change stamp differs, and removed locally if the service reports it deleted. The outcome
 * is published through AppContext.Current, whose User is set to the validated user or to null.
 */
using System;
using System.Linq;
using GarbeVia.BusinessLayer.BetaService;
using GarbeVia.BusinessLayer.Model;
using GarbeVia.BusinessLayer.Exceptions;
using System.Windows;

namespace GarbeVia.BusinessLayer.Services
{
    /// <summary>
    /// Service for logging users in or out.
    /// </summary>
    public class LoginService : ILoginService
    {
        #region IService Members

        /// <summary>
        /// Gets the name of the service.
        /// </summary>
        /// <value>The name of the service.</value>
        public string Name
        {
            get { return "LoginService"; }
        }

        #endregion

        #region ILoginService Members

        /// <summary>
        /// Logins the specified user with the required password.
        /// </summary>
        /// <param name="username">The username.</param>
        /// <param name="password">The password.</param>
        /// <returns></returns>
        public bool Login(string username, string password)
        {
            // Any exception from the local check or either online path is rethrown as a
            // GarbeViaException, so callers get false only for a failed or refused login, never
            // for an error.
            try
            {
                // The users service from the shared repository is reused below both for local
                // validation and to hash the password sent online.
                var userService = Repositories.ServicesRepository.Current.GetService<IUsersService>();
                // Validate returns null when the local database has no matching user and password,
                // and that null selects the online lookup branch.
                User user = userService.Validate(username, password);

                //if user is not in local database, check if user is in Beta
                if (user == null)
                {
                    try
                    {
                        // The connectivity check lives on the order service; when offline, a user
                        // unknown locally stays null and the login fails.
                        if (Repositories.ServicesRepository.Current.GetService<IOrderService>().IsConnectedToInternet())
                        {
                            BetaServiceClient betaService = AppContext.Current.BetaService;

                            // The online login receives the hash computed by the users service
                            // rather than the plain password.
                            byte[] passwordHash = userService.ComputeHash(password);
                            ServiceUser onlineUser = betaService.Login(username, passwordHash);

                            if (onlineUser != null)
                            {
                                ServiceCompany onlineCompany = betaService.GetUserCompany(onlineUser);

                                // When no local company has the online company's id, that company
                                // is inserted and saved before the user; an existing company is
                                // left as it is, even if its remote data differs.
                                if (AppContext.Current.DataContext.Companies.Where(item => item.CompanyId == onlineCompany.Id).ToList().Count == 0)
                                {
                                    //company not in local DB yet
                                    var company = ObjectFactory.Default.CreateObject<Company>();
                                    company.City = onlineCompany.City;
                                    company.CompanyId = onlineCompany.Id;
                                    company.LastChange = onlineCompany.LastChange;
                                    company.Name = onlineCompany.Name;
                                    company.Phone = onlineCompany.Phone;
                                    company.PostalCode = onlineCompany.PostalCode;
                                    company.Street = onlineCompany.Street;

                                    AppContext.Current.DataContext.Companies.AddObject(company);
                                    AppContext.Current.DataContext.SaveChanges();
                                }

                                //refresh user
                                user = AppContext.Current.DataContext.Users.Where(item => item.UserName == username).FirstOrDefault();

                                // The user was looked up by name rather than through Validate,
                                // because a row stored locally with a different password also
                                // fails Validate; such a row only gets its password replaced
                                // below.
                                if (user == null)
                                {
                                    //user not in local database yet
                                    user = ObjectFactory.Default.CreateObject<User>();
                                    user.CompanyId = onlineCompany.Id;
                                    user.Deleted = onlineUser.Deleted;
                                    user.Email = onlineUser.Email;
                                    user.Id = onlineUser.UserId;
                                    user.IsAuthenticated = true;
                                    user.IsBetaUser = onlineUser.IsBetaUser;
                                    user.IsCompanyAdmin = onlineUser.IsCompanyAdministrator;
                                    user.LastChange = onlineUser.LastChange;
                                    user.Name = onlineUser.Name;
                                    user.PhoneNumber = onlineUser.PhoneNumber;
                                    user.Surname = onlineUser.Surname;
                                    user.UserName = onlineUser.UserName;

                                    // The password is stored as the service returns it, so the
                                    // local Validate call below has to accept that value for the
                                    // new user to log in.
                                    user.UserPassword = onlineUser.UserPassword;

                                    AppContext.Current.DataContext.Users.AddObject(user);
                                    AppContext.Current.DataContext.SaveChanges();
                                }
                                else
                                {
                                    //update password
                                    user.UserPassword = onlineUser.UserPassword;
                                    AppContext.Current.DataContext.SaveChanges();
                                }
                            }

                            // Local validation is retried with the plain password after syncing;
                            // if the online login refused the user, nothing was stored, so this
                            // still returns null and the login gives false.
                            user = userService.Validate(username, password);
                            if (user != null)
                                user.IsAuthenticated = true;
                        }
                    }
                    catch (TimeoutException timeoutException)
                    {
                        // Only timeouts get this message; any other error from the online path
                        // reaches the outer catch.
                        throw new GarbeViaException(timeoutException, "Fatal error while verifying beta user.");
                    }
                }
                else
                {
                    // The local match is marked authenticated before the online recheck, which can
                    // still reject it.
                    user.IsAuthenticated = true;

                    if (Repositories.ServicesRepository.Current.GetService<IOrderService>().IsConnectedToInternet())
                    {
                        // Errors in the online recheck are caught below. One whose message is
                        // USER_DELETED removes the local row and fails the login; any other is
                        // swallowed, so the locally validated user still logs in.
                        try
                        {
                            BetaServiceClient betaService = AppContext.Current.BetaService;

                            byte[] passwordHash = userService.ComputeHash(password);
                            ServiceUser onlineUser = betaService.Login(username, passwordHash);

                            // When the service is reachable, its answer overrides the local
                            // result: a refused online login clears the current user and fails
                            // even though the local password matched.
                            if (onlineUser == null)
                            {
                                AppContext.Current.User = null;
                                return false;
                            }
                            else
                            {
                                // Profile fields are copied only when the remote LastChange
                                // differs down to the tick; the password is not updated on this
                                // path.
                                if (onlineUser != null && onlineUser.LastChange.Ticks != user.LastChange.Ticks)
                                {
                                    user.Email = onlineUser.Email;
                                    user.IsBetaUser = onlineUser.IsBetaUser;
                                    user.IsCompanyAdmin = onlineUser.IsCompanyAdministrator;
                                    user.LastChange = onlineUser.LastChange;
                                    user.Name = onlineUser.Name;
                                    user.PhoneNumber = onlineUser.PhoneNumber;
                                    user.Surname = onlineUser.Surname;
                                    user.UserName = onlineUser.UserName;
                                    AppContext.Current.DataContext.SaveChanges();
                                }
                            }
                        }
                        catch (Exception webEx)
                        {
                            //if user is deleted, delete user locally. Forbidden.
                            if (webEx.Message == "USER_DELETED")
                            {
                                // Failures while deleting the local row are ignored, so the login
                                // still ends in a plain false.
                                try
                                {
                                    AppContext.Current.DataContext.Users.DeleteObject(user);
                                    AppContext.Current.DataContext.SaveChanges();
                                }
                                catch
                                { }

                                AppContext.Current.User = null;
                                return false;
                            }
                        }
                    }


                }

                // Reached both on success and with a null user, so after a failed lookup User
                // becomes null while UserPassword still holds the password just entered.
                AppContext.Current.User = user;
                AppContext.Current.UserPassword = password;

                return user != null ? true : false;
            }
            catch (Exception ex)
            {
                throw new GarbeViaException(ex, "Fatal error while verifying user.");
            }

        }

        #endregion
    }
}
