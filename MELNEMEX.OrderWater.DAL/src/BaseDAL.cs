/*
 * Generic data access for one table per subclass: Insert, Update and FindByID build parameterized
 * SQL from the table and key names given to the constructor, while the subclass maps entities to a
 * column Hashtable and reader rows back to entities. Every call asks DatabaseFactory for the
 * database afresh and runs one command, so no connection or transaction is shared between calls.
 * Values travel as parameters named after their columns, typed by GetDbType.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using MELNEMEX.OrderWater.Entity;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace MELNEMEX.OrderWater.DAL
{
    /// <summary>
    /// 数据访问基类:按主键插入、更新、查找记录,子类给出表名、主键和字段映射。
    /// </summary>
    public abstract class BaseDAL<T> where T : BaseEntity
    {
        /// <summary>
        /// Table and key names are spliced into the SQL text unquoted, so they must be plain
        /// identifiers.
        /// </summary>
        protected string tableName;
        protected string primaryKey;
        /// <summary>
        /// Used only by FindByID; "*" reads every column, and DataReaderToEntity must find whatever
        /// columns a subclass narrows this to.
        /// </summary>
        protected string selectedFields = "*";

        public BaseDAL(string tableName, string primaryKey)
        {
            this.tableName = tableName;
            this.primaryKey = primaryKey;
        }

        /// <summary>
        /// 数据库对象转变成业务实体对象
        /// </summary>
        protected abstract T DataReaderToEntity(IDataReader dataReader);

        /// <summary>
        /// 业务实体对象转变成Hashtable对象,键为列名,不含主键列
        /// </summary>
        protected abstract Hashtable GetHashByEntity(T obj);

        /// <summary>
        /// Inserts one row from every column of GetHashByEntity; true when a row was added.
        /// </summary>
        public bool Insert(T obj)
        {
            Hashtable hash = GetHashByEntity(obj);
            List<string> fields = new List<string>();
            foreach (string field in hash.Keys)
            {
                fields.Add(field);
            }
            // Column list and parameter names come from the same key order, e.g. keys A and B give
            // "Insert Into table (A,B) Values (@A,@B)".
            string sqlCmd = string.Format(@"Insert Into {0} ({1}) Values (@{2})", tableName, string.Join(",", fields), string.Join(",@", fields));
            Database database = DatabaseFactory.CreateDatabase();
            System.Data.Common.DbCommand dbCommand = database.GetSqlStringCommand(sqlCmd);
            AddInParameters(database, dbCommand, hash);
            return database.ExecuteNonQuery(dbCommand) > 0;
        }

        /// <summary>
        /// Writes every column of GetHashByEntity to the row whose primary key has this value; true
        /// when a row changed.
        /// </summary>
        public bool Update(T obj, object primaryKeyValue)
        {
            Hashtable hash = GetHashByEntity(obj);
            List<string> sets = new List<string>();
            foreach (string field in hash.Keys)
            {
                sets.Add(string.Format("{0}=@{0}", field));
            }
            // Keys A and B with key ID give "Update table Set A=@A,B=@B Where ID=@ID"; the key
            // parameter is added after the column ones.
            string sqlCmd = string.Format(@"Update {0} Set {1} Where {2}=@{2}", tableName, string.Join(",", sets), primaryKey);
            Database database = DatabaseFactory.CreateDatabase();
            System.Data.Common.DbCommand dbCommand = database.GetSqlStringCommand(sqlCmd);
            AddInParameters(database, dbCommand, hash);
            // The key binds with a type taken from its runtime value, so an int key binds as
            // Int32.
            database.AddInParameter(dbCommand, "@" + primaryKey, GetDbType(primaryKeyValue), primaryKeyValue);
            return database.ExecuteNonQuery(dbCommand) > 0;
        }

        /// <summary>
        /// The row whose primary key has this value, or null when there is none.
        /// </summary>
        public T FindByID(object primaryKeyValue)
        {
            string sqlCmd = string.Format(@"Select {0} From {1} Where {2}=@{2}", selectedFields, tableName, primaryKey);
            T info = null;
            Database database = DatabaseFactory.CreateDatabase();
            System.Data.Common.DbCommand dbCommand = database.GetSqlStringCommand(sqlCmd);
            database.AddInParameter(dbCommand, "@" + primaryKey, GetDbType(primaryKeyValue), primaryKeyValue);
            using (IDataReader dataReader = database.ExecuteReader(dbCommand))
            {
                // Only the first matching row becomes an entity; with no match, info stays null.
                if (dataReader.Read())
                {
                    info = DataReaderToEntity(dataReader);
                }
            }
            return info;
        }

        protected List<string> GetFieldList(string fieldName)
        {
            // The column name is spliced into the SQL text, so fieldName must be one of the fixed
            // column names the subclasses pass and never user input.
            string sqlCmd = string.Format(@"Select distinct {0} From {1} order by {0}", fieldName, tableName);
            List<string> lst = new List<string>();
            Database database = DatabaseFactory.CreateDatabase();
            System.Data.Common.DbCommand dbCommand = database.GetSqlStringCommand(sqlCmd);
            string str = string.Empty;
            using (IDataReader dataReader = database.ExecuteReader(dbCommand))
            {
                while (dataReader.Read())
                {
                    // A NULL column reads as DBNull, whose ToString is empty, so NULL and empty
                    // values are both dropped: rows "2", "1", "2", "" and NULL give ["1","2"].
                    str = dataReader[fieldName].ToString();
                    if (!string.IsNullOrEmpty(str))
                    {
                        lst.Add(str);
                    }
                }
            }
            return lst;
        }

        /// <summary>
        /// Each entry becomes an input parameter "@" plus its column name, so the SQL must name
        /// exactly these columns.
        /// </summary>
        private static void AddInParameters(Database database, DbCommand dbCommand, Hashtable hash)
        {
            foreach (DictionaryEntry entry in hash)
            {
                database.AddInParameter(dbCommand, "@" + entry.Key, GetDbType(entry.Value), entry.Value);
            }
        }

        /// <summary>
        /// DateTime, double and int keep their own type; anything else, including null, bool or
        /// long, is sent as String.
        /// </summary>
        private static DbType GetDbType(object value)
        {
            if (value is DateTime)
            {
                return DbType.DateTime;
            }
            if (value is double)
            {
                return DbType.Double;
            }
            return value is int ? DbType.Int32 : DbType.String;
        }
    }
}
