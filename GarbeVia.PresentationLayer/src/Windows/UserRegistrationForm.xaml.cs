using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using GarbeVia.BusinessLayer;
using AppContext = GarbeVia.BusinessLayer.AppContext;
using GarbeVia.BusinessLayer.BetaService;
using GarbeVia.BusinessLayer.Model;
using GarbeVia.BusinessLayer.Repositories;
using GarbeVia.BusinessLayer.Services;
using GarbeVia.PresentationLayer.Components.Menus;

namespace GarbeVia.PresentationLayer.Windows
{
    /// <summary>
    /// Interaction logic for UserRegistrationForm.xaml
    /// </summary>
    public partial class UserRegistrationForm : Window
    {
        #region Constructor
        /// <summary>
        /// Konstruktor
        /// </summary>
        public UserRegistrationForm()
        {
            InitializeComponent();
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets whether tis window is in mode of adding a new employee
        /// </summary>
        public bool IsNewEmployeeRegistration { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Register event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRegister_Click(object sender, RoutedEventArgs e)
        {
            // Errors while showing or hiding the wait window are ignored, so they never stop the
            // registration.
            HomeScreenWide waitHandler = new HomeScreenWide();
            try
            {
                waitHandler.ShowWaitingWindow();
            }
            catch
            {
            }

            // Registration needs the remote service, so connectivity is checked before any
            // validation.
            if (!ServicesRepository.Current.GetService<IOrderService>().IsConnectedToInternet())
            {
                HideWaitingWindow(waitHandler);

                MessageBox.Show(this.FindResource("RegistrationFailedInternet").ToString());
                return;
            }

            IUsersService usersService = ServicesRepository.Current.GetService<IUsersService>();

            Company company = ObjectFactory.Default.CreateObject<Company>();
            // Only a new-company registration reads the company fields. Employee registration
            // reuses the logged-in user's company, so a user must be logged in.
            if (!this.IsNewEmployeeRegistration)
            {
                company.City = this.tbCompanyCity.Text;
                company.DIC = this.tbCompanyDIC.Text;
                company.Email = this.tbCompanyEmail.Text;
                company.ICO = this.tbCompanyICO.Text;
                company.Name = this.tbCompanyName.Text;
                company.Phone = this.tbCompanyPhone.Text;
                company.PostalCode = this.tbCompanyPostalCode.Text;
                company.Street = this.tbCompanyStreetName.Text;

                List<Exception> companyErrors = usersService.CanCompanyBeSaved(company);
                if (companyErrors.Count > 0)
                {
                    HideWaitingWindow(waitHandler);

                    MessageBox.Show(this.FindResource("RegistrationCompanyError") + this.GetErrorMessage(companyErrors));
                    return;
                }
            }
            else
            {
                company = AppContext.Current.User.Company;
            }

            User user = ObjectFactory.Default.CreateObject<User>();
            // The person who registers a company becomes its administrator; employees added later
            // do not.
            user.IsCompanyAdmin = !this.IsNewEmployeeRegistration;
            user.UserName = this.tbUserName.Text.Trim();
            user.CompanyId = company.Id;
            user.Email = this.tbEmail.Text;
            user.Name = this.tbName.Text;
            user.Surname = this.tbSurname.Text;
            user.PhoneNumber = this.tbPhone.Text;

            // The password is trimmed the same way for validation, hashing and CreateUserV2;
            // trimming it in only one place would make them disagree.
            List<Exception> userErrors = usersService.CanUserBeSaved(user, this.tbPassword.Text.Trim());
            if (userErrors.Count > 0)
            {
                HideWaitingWindow(waitHandler);

                MessageBox.Show(this.FindResource("RegistrationUserError") + this.GetErrorMessage(userErrors));
                return;
            }
            
            // The plain password goes to CreateUserV2, while the hash is stored locally and used
            // for Login.
            user.UserPassword = usersService.ComputeHash(this.tbPassword.Text.Trim());

            ServiceUser serviceUser = new ServiceUser()
            {
                CompanyId = user.CompanyId,
                Deleted = user.Deleted,
                Email = user.Email,
                IsBetaUser = user.IsBetaUser,
                IsCompanyAdministrator = user.IsCompanyAdmin,
                LastChange = user.LastChange,
                Name = user.Name,
                PhoneNumber = user.PhoneNumber,
                Surname = user.Surname,
                UserId = user.Id,
                UserName = user.UserName,
                UserPassword = user.UserPassword
            };

            ServiceCompany serviceCompany = new ServiceCompany()
            {
                Id = company.Id,
                City = company.City,
                Deleted = company.Deleted,
                DIC = company.DIC,
                Email = company.Email,
                ICO = company.ICO,
                LastChange = company.LastChange,
                Name = company.Name,
                Phone = company.Phone,
                PostalCode = company.PostalCode,
                Street = company.Street
            };

            try
            {
                // The remote account is created first, so a failure here saves nothing locally. A
                // failure in a later local save leaves the remote account already created.
                AppContext.Current.BetaService.CreateUserV2(serviceUser, serviceCompany, this.tbPassword.Text.Trim());
                if (!this.IsNewEmployeeRegistration)
                    usersService.SaveCompany(company);

                usersService.Save(user);

                AppContext.Current.BetaService.Login(user.UserName, user.UserPassword);

                SynchronizationWindow synch = new SynchronizationWindow()
                {
                    Silent = true
                };

                // Hidden before the modal synchronization dialog. The second call after the catch
                // is harmless because HideWaitingWindow ignores errors.
                HideWaitingWindow(waitHandler);

                synch.ShowDialog();

                MessageBox.Show(this.FindResource("RegistrationComplete").ToString());
            }
            catch (Exception exc)
            {
                MessageBox.Show(this.FindResource("RegistrationFailed").ToString() + "\n\n" + exc.Message);
            }

            HideWaitingWindow(waitHandler);

            // The form closes after both success and failure, once the message box has been
            // dismissed.
            this.Close();
        }

        private void HideWaitingWindow(HomeScreenWide handler)
        {
            try
            {
                handler.HideWaitingWindow();
            }
            catch
            {

            }
        }

        private string GetErrorMessage(IEnumerable<Exception> exceptions)
        {
            // An empty list gives an empty string, and errors "A" and "B" give "\n\n - A\n\n - B".
            string result = exceptions.Aggregate(System.String.Empty,
                                        (current, exception) =>
                                        current + ("\n\n - " + exception.Message));
            return result;
        }

        /// <summary>
        /// Event handler for Loaded event
        /// </summary>
        /// <param name="sender">Event source</param>
        /// <param name="e">Event information</param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.IsNewEmployeeRegistration)
            {
                // Only the company group is hidden; its fields are never read in employee mode.
                this.grbCompany.Visibility = Visibility.Collapsed;
                this.tblHeader.Text = this.FindResource("UserRegistrationFormHeaderEmployee").ToString();
            }
        }
        #endregion
    }
}
