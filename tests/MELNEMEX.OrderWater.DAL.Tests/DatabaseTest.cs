using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MELNEMEX.OrderWater.DAL;
using MELNEMEX.OrderWater.Entity;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MELNEMEX.OrderWater.DAL.Tests
{
    /// <summary>
    /// Each test starts on a fresh database file, the one App.config names, made from OrderWater.sql.
    /// </summary>
    public abstract class DatabaseTest
    {
        protected DatabaseTest()
        {
            File.Delete("OrderWater.db");
            Execute(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "OrderWater.sql")));
        }

        /// <summary>For rows the DAL cannot write, such as a NULL column.</summary>
        protected static void Execute(string sql)
        {
            Database database = DatabaseFactory.CreateDatabase();
            database.ExecuteNonQuery(database.GetSqlStringCommand(sql));
        }

        /// <summary>Insert, FindByID gives every value back, Update changes them all.</summary>
        protected static void AssertRecord<T>(BaseDAL<T> dal) where T : BaseEntity, new()
        {
            T inserted = Fill(new T(), 1);
            Assert.True(dal.Insert(inserted));
            AssertSameValues(inserted, dal.FindByID(1));
            T changed = Fill(new T(), 2);
            Assert.True(dal.Update(changed, 1));
            AssertSameValues(changed, dal.FindByID(1));
        }

        private static T Fill<T>(T info, int n)
        {
            foreach (var property in Columns(typeof(T)))
            {
                if (property.PropertyType == typeof(string)) property.SetValue(info, property.Name + n);
                if (property.PropertyType == typeof(double)) property.SetValue(info, n + 0.5);
                if (property.PropertyType == typeof(DateTime)) property.SetValue(info, new DateTime(2020, 1, 2, 3, 4, 5, 678).AddDays(n));
            }
            return info;
        }

        private static void AssertSameValues(object expected, object actual)
        {
            var columns = Columns(expected.GetType());
            Assert.Equal(columns.Select(p => p.GetValue(expected)), columns.Select(p => p.GetValue(actual)));
        }

        private static List<System.Reflection.PropertyInfo> Columns(Type type)
        {
            return type.GetProperties().Where(p => p.Name != "ID").ToList();
        }

        /// <summary>
        /// Each list gives the distinct non-empty values of its own column, sorted: every column
        /// gets its own values, one on two rows, and one row empty and one NULL.
        /// </summary>
        protected static void AssertPickLists<T>(Func<T, bool> insert, Dictionary<string, Func<List<string>>> lists) where T : new()
        {
            foreach (string value in new[] { "2", "1", "2", "", null })
            {
                T info = new T();
                foreach (string column in lists.Keys)
                {
                    typeof(T).GetProperty(column).SetValue(info, string.IsNullOrEmpty(value) ? value : column + value);
                }
                Assert.True(insert(info));
            }
            foreach (var list in lists)
            {
                Assert.Equal(new List<string> { list.Key + "1", list.Key + "2" }, list.Value());
            }
        }
    }
}
