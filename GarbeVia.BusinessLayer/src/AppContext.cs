/*
 * Holds process-wide application state behind one lazily created instance reached through Current:
 * the entity data context, the beta service client, the culture, and the logged-in user with their
 * password. Current and DataContext share one lock for lazy creation. BetaService rebuilds its
 * client when the old one is no longer usable, and logs in again with the stored credentials.
 */
using GarbeVia.BusinessLayer.BetaService;
using GarbeVia.BusinessLayer.Model;
using GarbeVia.BusinessLayer.Repositories;
using GarbeVia.BusinessLayer.Services;
using System.Globalization;

namespace GarbeVia.BusinessLayer
{
    public class AppContext : System.IDisposable
    {
        /// <summary>
        /// Backing field for Current; it stays null until Current is first read.
        /// </summary>
        private static AppContext current;

		private GarbeViaEntities dataContext;
        private BetaServiceClient betaService;
        
        private bool isWizardOpen = false;
        
        #region Access data contect and services

        static readonly object Locker = new object();
        private int accessCounter = 0;

        public static AppContext Current
        {
            get
            {
                // Double-checked locking: the outer test skips the lock once the instance exists,
                // and the inner test stops two threads that both saw null from each creating an
                // instance.
                if (current == null)
                {
                    lock(Locker)
                    {
                        if(current == null)
                        {
                            current = new AppContext();
                        }
                    }
                }
                return current;
            }
        }

		public void Dispose()
		{
			if(dataContext != null)
			{
				dataContext.Dispose();
				// Clearing the field lets a later DataContext read build a fresh context instead
				// of returning the disposed one.
				dataContext = null;
			}
		}
        #endregion
        #region Properties
        public bool IsWizardOpen
        {
            get { return isWizardOpen; }
            set { isWizardOpen = value; }
        }

		public GarbeViaEntities DataContext
		{
			get
			{
				if (dataContext == null)
				{
					lock(Locker)
					{
						if(dataContext == null)
						{
							// Created on first read with the configured SQL CE connection string,
							// then reused until Dispose.
							dataContext = new GarbeViaEntities(Settings.EntityFrameworkSqlCeConnectionString);
						}
					}
				}
				return dataContext;
			}
		}
        private CultureInfo cultureInfo;
        public CultureInfo CultureInfo
        {
            get { return cultureInfo; }
            set { cultureInfo = value; }
        }
        private User user;
        public User User
        {
            get { return user; }
            set { user = value; }
        }
		private string userPassword;
		public string UserPassword
		{
			get { return userPassword; }
			set { userPassword = value; }
		}
        /// <summary>
        /// Gets the beta service.
        /// </summary>
        /// <value>The beta service.</value>
        public BetaServiceClient BetaService
        {
            get
            {
                // A client in any state other than Opened or Created, such as Faulted or Closed,
                // is replaced.
                if (betaService == null || (betaService.State != System.ServiceModel.CommunicationState.Opened && betaService.State != System.ServiceModel.CommunicationState.Created))
                {
                    betaService = new BetaServiceClient();
                    // Login runs only when both User and UserPassword were set earlier; otherwise
                    // the new client is returned without logging in.
                    if (User != null && UserPassword != null)
						ServicesRepository.GetService<ILoginService>().Login(User.UserName, UserPassword);
                }
                return betaService;
            }
        }

        public IServicesRepository ServicesRepository
        {
            get
            {
                return GarbeVia.BusinessLayer.Repositories.ServicesRepository.Current;
            }
        }
        #endregion
    }
}
