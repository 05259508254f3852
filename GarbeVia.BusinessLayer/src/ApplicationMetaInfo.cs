using System;

namespace GarbeVia.BusinessLayer
{
    /// <summary>
    /// Informatiom about application version.
    /// </summary>
    [Serializable]
    public class ApplicationMetaInfo
    {
        private ApplicationMetaInfo lowestCompatibleVersion;

        private int applicationMajorVersion;
        private int applicationMinorVersion;

        /// <summary>
        /// Application stage (full, beta-test...)
        /// Use setter to set the correct value!
        /// </summary>
        private ApplicationStages applicationStage;

        /// <summary>
        /// User-friendly application version (for UI).
        /// </summary>
        public string ApplicationVersion 
        {
            // Minor is printed as a number, so 1.10 is shown as "1.10", not "1.1".
            get { return String.Format("{0}.{1}", applicationMajorVersion, applicationMinorVersion); }
        }

        /// <summary>
        /// User-friendly long application version (for UI and About box).
        /// </summary>
        public string LongApplicationVersion
        {
            get
            {
                // Stages other than Demo show the plain version.
                if (ApplicationStage == ApplicationStages.Demo)
                    return String.Format("{0} {1}", ApplicationVersion, "(DEMO)");
                if (ApplicationStage == ApplicationStages.Full)
                    return ApplicationVersion;
                return ApplicationVersion;
            }
        }

        /// <summary>
        /// Returns the lowest version of the application this version of the app is compatible with.
        /// </summary>
        public ApplicationMetaInfo LowestCompatibleVersion
        {
            get { return lowestCompatibleVersion; }
        }

        /// <summary>
        /// Information about the application version from the point of view (from the code) of this application version.
        /// </summary>
        public static ApplicationMetaInfo GetCurrentApplicationMetaInfo()
        {
            // The version of this build is 1.10 Full, and the lowest compatible version is 0.9
            // Demo.
            return new ApplicationMetaInfo()
            {
                ApplicationStage = ApplicationStages.Full,
                applicationMajorVersion = 1,
                applicationMinorVersion = 10,
                lowestCompatibleVersion = GetCurrentApplicationLowestCompatibleVersionMetaInfo()
            };
        }

        /// <summary>
        /// The lowest compatible version has no lowest compatible version of its own.
        /// </summary>
        private static ApplicationMetaInfo GetCurrentApplicationLowestCompatibleVersionMetaInfo()
        {
            return new ApplicationMetaInfo()
            {
                ApplicationStage = ApplicationStages.Demo,
                applicationMajorVersion = 0,
                applicationMinorVersion = 9
            };
        }

        /// <summary>
        /// Application stage (full, beta-test...)
        /// Use setter to set the correct value!
        /// </summary>
        public ApplicationStages ApplicationStage
        {
            get
            {
                return applicationStage;
            }
            set
            {
                applicationStage = value;
            }
        }

        /// <summary>
        /// Checks if the foreign application version is compatible with this app version.
        /// </summary>
        public static bool IsVersionCompatible(ApplicationMetaInfo foreignVersion)
        {
            if (foreignVersion == null)
                return false;
            ApplicationMetaInfo thisAppMinCompVersion = GetCurrentApplicationLowestCompatibleVersionMetaInfo();
            ApplicationMetaInfo thisAppVersion = GetCurrentApplicationMetaInfo();
            // The stage is compared only against the minimum; there is no upper bound on stage.
            if (foreignVersion.ApplicationStage < thisAppMinCompVersion.ApplicationStage)
                return false;
            if (foreignVersion.applicationMajorVersion < thisAppMinCompVersion.applicationMajorVersion)
                return false;
            if ((foreignVersion.applicationMajorVersion == thisAppMinCompVersion.applicationMajorVersion) && (foreignVersion.applicationMinorVersion < thisAppMinCompVersion.applicationMinorVersion))
                return false;
            // Major and minor are compared separately, so 1.9 is below 1.10.
            if (foreignVersion.applicationMajorVersion > thisAppVersion.applicationMajorVersion)
                return false;
            if ((foreignVersion.applicationMajorVersion == thisAppVersion.applicationMajorVersion) && (foreignVersion.applicationMinorVersion > thisAppVersion.applicationMinorVersion))
                return false;

            return true;
        }
    }
}
