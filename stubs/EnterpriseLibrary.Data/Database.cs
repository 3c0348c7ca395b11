// Stand-in for Enterprise Library's Data Access block (Database) and the Access database behind
// it: the work goes to SQLite through Microsoft.Data.Sqlite.
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    /// <summary>
    /// One database, named by its connection string; each call opens its own connection.
    /// </summary>
    public class Database
    {
        private readonly string connectionString;

        public Database(string connectionString)
        {
            this.connectionString = connectionString;
        }

        /// <summary>
        /// A command for the given SQL. The two Access forms the callers use are rewritten for
        /// SQLite: "Select top N ..." becomes "Select ... limit N", and a #...# date literal, as
        /// DateTime.ToString writes it, becomes a quoted 'yyyy-MM-dd HH:mm:ss' text.
        /// </summary>
        public DbCommand GetSqlStringCommand(string query)
        {
            query = Regex.Replace(query, @"^(\s*Select\s+)top\s+(\d+)\s+(.*?)\s*$", "$1$3 limit $2",
                RegexOptions.IgnoreCase | RegexOptions.Singleline);
            query = Regex.Replace(query, "#([^#]*)#", m => "'" + DateTime.Parse(m.Groups[1].Value, CultureInfo.CurrentCulture)
                .ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'");
            return new SqliteCommand(query);
        }

        public void AddInParameter(DbCommand command, string name, DbType dbType, object value)
        {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.DbType = dbType;
            parameter.Value = value ?? DBNull.Value;
            command.Parameters.Add(parameter);
        }

        /// <summary>
        /// Runs the command on a new connection, which closes when the reader is disposed.
        /// </summary>
        public IDataReader ExecuteReader(DbCommand command)
        {
            SqliteConnection connection = new SqliteConnection(connectionString);
            connection.Open();
            command.Connection = connection;
            return command.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Runs the command on a new connection and gives the number of rows affected.
        /// </summary>
        public int ExecuteNonQuery(DbCommand command)
        {
            using (SqliteConnection connection = new SqliteConnection(connectionString))
            {
                connection.Open();
                command.Connection = connection;
                return command.ExecuteNonQuery();
            }
        }
    }
}
