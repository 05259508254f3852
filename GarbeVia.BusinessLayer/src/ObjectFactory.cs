using System;
using System.Data.Entity.Core.Objects;
using System.Linq;
using GarbeVia.BusinessLayer.Model;

namespace GarbeVia.BusinessLayer
{
    /// <summary>
    /// This class provides methods for creating various objects.
    /// It has a singleton pattern.
    /// </summary>
    public class ObjectFactory : IObjectFactory
    {
        /// <summary>
        /// The default instance
        /// </summary>
        private static IObjectFactory _instance;

        /// <summary>
        /// Gets default instance of object factory.
        /// </summary>
        /// <value>The default.</value>
        public static IObjectFactory Default
        {
            // Double-checked lock: the outer test skips locking once the instance exists, and the
            // inner test stops two threads that both passed the outer test from each building one.
            get
            {
                if (_instance == null)
                {
                    //thread synchronization
                    lock (locker)
                    {
                        if (_instance == null) { _instance = new ObjectFactory(); }
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// Prevents a default instance of the <see cref="ObjectFactory"/> class from being created.
        /// </summary>
        private ObjectFactory()
        { }

        /// <summary>
        /// Creates the object.
        /// </summary>
        /// <typeparam name="T">type of returned object must be class type</typeparam>
        /// <returns>
        /// Instance of specific type
        /// </returns>
        public T CreateObject<T>() where T : class
        {
            // Entity types come from the data context; any type the context rejects falls back to
            // its parameterless constructor.
            T result = CreateObjectViaObjectContext<T>();

            if (result == null) { result = CreateObjectViaActivator<T>(); }

            // Both entities and plain objects reach this point, but only IEntity instances get an
            // Id and a timestamp.
            if (result is IEntity)
            {
                //guid must be created by default, otherwise as primary key is not saved correctly in DB
                (result as IEntity).Id = Guid.NewGuid();

                // LastChange is set one second after the last download or sync of its kind, so the
                // new entity counts as changed since then. For example, a last orders download at
                // 10:00:00 gives 10:00:01.
                if (result is BetaOrder || result is BetaOrderMetadata)
                    (result as IEntity).LastChange = Settings.DefaultSettings.LastOrdersDownloadDate.AddSeconds(1);
                else if (result is Document || result is DocumentMetadata)
                    (result as IEntity).LastChange = Settings.DefaultSettings.LastDocumentsDownloadDate.AddSeconds(1);
                else
                    (result as IEntity).LastChange = Settings.DefaultSettings.LastOthersSynchronizationDate.AddSeconds(1);
            }

            return result;
        }

        /// <summary>
        /// Trying to create a new instance of object. Object is created in data context class of the entity model
        /// </summary>
        /// <typeparam name="T">type of requested object</typeparam>
        /// <returns>
        /// Created instance, otherwise null
        /// </returns>
        private static T CreateObjectViaObjectContext<T>() where T : class
        {
            GarbeViaEntities ent = AppContext.Current.DataContext;
            T result;

            result = null;

            try
            {
                // Throws for types that are not part of the entity model; the exception is
                // swallowed so the method returns null and the activator path is used instead.
                result = ent.CreateObject<T>();
            }
            catch (Exception)
            {
                //encapsulate in try-catch because CreateObject may fail -> typeof(T) is not EntityObject type 
            }

            return result;
        }

        /// <summary>
        /// Creates the object via activator, so with empty constructor
        /// </summary>
        /// <typeparam name="T">type of requested object</typeparam>
        /// <returns>
        /// Created instance
        /// </returns>
        private static T CreateObjectViaActivator<T>() where T : class
        {
            // Throws when T has no public parameterless constructor.
            return (T)Activator.CreateInstance(typeof(T));
        }
        /// <summary>
        /// locker object
        /// </summary>
        private static readonly object locker = new object();

    }

}
