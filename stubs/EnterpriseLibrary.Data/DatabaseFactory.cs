// Stand-in for Enterprise Library's Data Access block (DatabaseFactory), on SQLite.
using System.Configuration;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    /// <summary>
    /// Gives the default database of the calling application.
    /// </summary>
    public static class DatabaseFactory
    {
        /// <summary>
        /// The database named by the application's own connection string in its config file.
        /// ConfigurationManager lists the machine-wide entries first, so the last entry is taken.
        /// </summary>
        public static Database CreateDatabase()
        {
            ConnectionStringSettingsCollection settings = ConfigurationManager.ConnectionStrings;
            return new Database(settings[settings.Count - 1].ConnectionString);
        }
    }
}
