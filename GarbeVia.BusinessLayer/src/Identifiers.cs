/*
 * Reads two connection strings and an endpoint from the application configuration anew on each
 * access, and exposes a fixed synchronization scope name.
 */
using System;
using System.Configuration;

namespace GarbeVia.BusinessLayer
{
    public static class Identifiers
    {
        public static String ClientConnString
        {
            // If no "client" entry is configured, the indexer returns null and this line throws
            // NullReferenceException.
            get { return ConfigurationManager.ConnectionStrings["client"].ConnectionString; }
        }

        public static String ServerConnString
        {
            get { return ConfigurationManager.ConnectionStrings["server"].ConnectionString; }
        }

        public static String ServerEndpoint
        {
            // An absent key yields null here rather than an exception.
            get { return ConfigurationManager.AppSettings["serverEndpoint"]; }
        }

        /// <summary>
        /// Widely used identificators for synchronization purposes.
        /// </summary>
        public static class Synchronization
        {
            public readonly static string ScopeName = "ProductsScope";
        }
    }
}
