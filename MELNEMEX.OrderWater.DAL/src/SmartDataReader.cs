/*
 * Wraps an IDataReader that the caller owns and has already advanced with Read; each getter looks
 * up the column's ordinal by name on every call and checks for NULL before the typed read.
 */
using System;
using System.Data;

namespace MELNEMEX.OrderWater.DAL
{
    /// <summary>
    /// Reads the columns of the current row by name; a NULL column gives 0, "" or DateTime.MinValue.
    /// </summary>
    public class SmartDataReader
    {
        private IDataReader reader;

        public SmartDataReader(IDataReader reader)
        {
            this.reader = reader;
        }

        /// <summary>
        /// GetOrdinal throws when the column is absent, and the typed read does no conversion, so
        /// the stored value must already be an integer.
        /// </summary>
        public int GetInt32(string column)
        {
            int i = reader.GetOrdinal(column);
            return reader.IsDBNull(i) ? 0 : reader.GetInt32(i);
        }

        public string GetString(string column)
        {
            int i = reader.GetOrdinal(column);
            return reader.IsDBNull(i) ? "" : reader.GetString(i);
        }

        public DateTime GetDateTime(string column)
        {
            int i = reader.GetOrdinal(column);
            return reader.IsDBNull(i) ? DateTime.MinValue : reader.GetDateTime(i);
        }

        public double GetDouble(string column)
        {
            int i = reader.GetOrdinal(column);
            return reader.IsDBNull(i) ? 0 : reader.GetDouble(i);
        }
    }
}
