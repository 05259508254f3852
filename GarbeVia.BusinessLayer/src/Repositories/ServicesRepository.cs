/*
 * Hands out business-layer services through one lazily created shared repository reached via
 * Current. GetService<T> tests the requested type against each known service interface in a fixed
 * order and returns the first match. On the first request it creates the service and caches it in
 * a private field, so later calls get the same instance. The geographic service is the exception
 * and is built anew on every call. A request matching no interface yields default(T).
 */
using GarbeVia.BusinessLayer.Services;

namespace GarbeVia.BusinessLayer.Repositories
{
    /// <summary>
    /// Repository for all NOT MODEL-related services.
    /// </summary>
    public class ServicesRepository : IServicesRepository
    {
        /// <summary>
        /// Backing field for Current; it stays null until the first read of Current creates the
        /// single repository.
        /// </summary>
        private static IServicesRepository current;

        /// <summary>
        /// Gets the current instance.
        /// </summary>
        /// <value>The current instance.</value>
        public static IServicesRepository Current
        {
            // Creates the repository on first access; the constructor is private, so this getter
            // is the only way to obtain an instance.
            get
            {
                if (current == null)
                {
                    current = new ServicesRepository();
                }

                return current;
            }
        }

        private ServicesRepository()
        {
        }

        /// <summary>
        /// Gets Service by Type.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public T GetService<T>()
        {
            var t = typeof(T);
            #region Service Switch Case

            // IsAssignableFrom on the requested type matches when T is the service interface
            // itself or any type that interface converts to, such as object; since the checks run
            // top to bottom, GetService<object>() returns the login service.
            if (t.IsAssignableFrom(typeof(ILoginService)))
            {
                // The double cast through object lets the interface value be returned as the
                // generic T, and the ?? assignment creates the service once and reuses the cached
                // one afterwards.
                return (T)(object)(LoginService ?? (LoginService = new LoginService()));
            }

            if (t.IsAssignableFrom(typeof(IUsersService)))
            {
                return (T)(object)(UsersService ?? (UsersService = new UsersService()));
            }

            if (t.IsAssignableFrom(typeof(IDocumentService)))
            {
                return (T)(object)(this.DocumentService ?? (this.DocumentService = new DocumentService()));
            }

            if (t.IsAssignableFrom(typeof(IProjectantService)))
            {
                return (T)(object)(ProjectantService ?? (ProjectantService = new ProjectantService()));
            }

            if (t.IsAssignableFrom(typeof(IGeographicService)))
            {
                // Not cached: every request for IGeographicService gets a fresh instance.
                return (T)(object)(new GeographicService());
            }

            if (t.IsAssignableFrom(typeof(IOrderService)))
            {
                return (T)(object)(OrderService ?? (OrderService = new OrderService()));
            }

            if (t.IsAssignableFrom(typeof(IProductService)))
            {
                return (T)(object)(ProductsService ?? (ProductsService = new ProductService()));
            }

            if (t.IsAssignableFrom(typeof(ICalculationService)))
            {
                return (T)(object)(CalculationService ?? (CalculationService = new CalculationService()));
            }

            if (t.IsAssignableFrom(typeof(ISynchronizationService)))
            {
                // The synchronization interface is served by SimpleSynchronizationService.
                return (T)(object)(SynchronizationService ?? (SynchronizationService = new SimpleSynchronizationService()));
            }

            #endregion Services Switch Case

            // No interface matched, so reference types get null and value types get their zero
            // value.
            return default(T);
        }

        #region Service Declarations

        /// <summary>
        /// Cache fields for the lazily created services; GetService fills each one on first request
        /// and nothing here clears them, so the instances live as long as the repository.
        /// </summary>
        private ILoginService loginService;
        private ILoginService LoginService
        {
            get { return loginService; }
            set { loginService = value; }
        }
        private IUsersService usersService;
        private IUsersService UsersService
        {
            get { return usersService; }
            set { usersService = value; }
        }
        private IDocumentService documentService;
        private IDocumentService DocumentService
        {
            get { return documentService; }
            set { documentService = value; }
        }
        private IProjectantService projectantService;
        private IProjectantService ProjectantService
        {
            get { return projectantService; }
            set { projectantService = value; }
        }
        private IOrderService orderService;
        private IOrderService OrderService
        {
            get { return orderService; }
            set { orderService = value; }
        }
        private IProductService productsService;
        private IProductService ProductsService
        {
            get { return productsService; }
            set { productsService = value; }
        }
        private ICalculationService calculationService;
        private ICalculationService CalculationService
        {
            get { return calculationService; }
            set { calculationService = value; }
        }
        private ISynchronizationService synchronizationService;
        private ISynchronizationService SynchronizationService
        {
            get { return synchronizationService; }
            set { synchronizationService = value; }
        }
        #endregion Service Declarations
    }
}
