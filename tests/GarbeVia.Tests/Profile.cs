// Shared test setup: a fresh per-user profile folder and the program's cs-CZ culture.
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using Xunit;

// Settings, AppContext and the services are process-wide singletons, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GarbeVia.Tests
{
    /// <summary>
    /// Call Profile.Use() first in every test class that reaches Settings or the database.
    /// </summary>
    public static class Profile
    {
        private static string folder;

        /// <summary>
        /// On the first call, points the per-user application data folder at a new temporary
        /// folder, which Mono takes from $XDG_CONFIG_HOME (Settings reads it once, in its static
        /// initializer). On every call, sets the cs-CZ culture as the program's start does.
        /// Returns the profile folder.
        /// </summary>
        public static string Use()
        {
            if (folder == null)
            {
                folder = Path.Combine(Path.GetTempPath(), "garbevia-tests-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(folder);
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", folder);
            }

            var culture = new CultureInfo("cs-CZ");
            CultureInfo.DefaultThreadCurrentCulture = culture;
            CultureInfo.DefaultThreadCurrentUICulture = culture;
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;
            return folder;
        }
    }
}
