/*
 * Maps rows of the patient table to PatientInfo objects and back, and adds queries specific to
 * that table. The constructor gives the generic base class the table name and the "ID" key.
 * DataReaderToEntity turns one reader row into an entity, and GetHashByEntity turns an entity into
 * column-name/value pairs, so both must use the same column names. The lookup methods pass a
 * column name to the inherited GetFieldList. The remaining methods build SQL against the inherited
 * tableName and run it through DatabaseFactory.CreateDatabase; UpdateReminding and GetReminding
 * share the 禁用提醒 column, which neither mapping method reads or writes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.Common;
using MELNEMEX.OrderWater.IDAL;
using MELNEMEX.OrderWater.Entity;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace MELNEMEX.OrderWater.DAL
{
    /// <summary>
    /// 对象"病人信息"数据访问类(继承基类,方法可重载)。
    /// </summary>
    public class Patient : BaseDAL<PatientInfo>, IPatient
    {
        #region 默认方法
        /// <summary>
        /// 静态类
        /// </summary>
        public static Patient Instance
        {
            // Each read creates a new Patient instead of returning a cached one, so callers share
            // no state through this property.
            get { return new Patient(); }
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        public Patient()
            : base("Patient", "ID")
        {
        }


        /// <summary>
        /// 数据库对象转变成业务实体对象
        /// 需要通过扩展方法重载
        /// </summary>
        /// <param name="dataReader">System.Data.IDataReader.</param>
        protected override PatientInfo DataReaderToEntity(IDataReader dataReader)
        {
            PatientInfo info = new PatientInfo();
            // Reads the current row by column name, so the caller must already have called Read on
            // the reader. A renamed column has to change here, in GetHashByEntity and in the SQL
            // strings below together.
            SmartDataReader dr = new SmartDataReader(dataReader);
            info.ID = dr.GetInt32("ID");
            info.床号 = dr.GetString("床号");
            info.留标本 = dr.GetString("留标本");
            info.录像带编号 = dr.GetString("录像带编号");
            info.姓名 = dr.GetString("姓名");
            info.性别 = dr.GetString("性别");
            info.年龄 = dr.GetString("年龄");
            info.住院号 = dr.GetString("住院号");
            info.ID号 = dr.GetString("ID号");
            // 入院时间, 手术时间, 出院时间 and 复诊时间 are read as dates. Every other column except ID is read as
            // a string, including 年龄.
            info.入院时间 = dr.GetDateTime("入院时间");
            info.入院诊断 = dr.GetString("入院诊断");
            info.手术时间 = dr.GetDateTime("手术时间");
            info.出院时间 = dr.GetDateTime("出院时间");
            info.肿瘤部位 = dr.GetString("肿瘤部位");
            info.最后诊断 = dr.GetString("最后诊断");
            info.首发复发 = dr.GetString("首发复发");
            info.外院胶片 = dr.GetString("外院胶片");
            info.术前MRI = dr.GetString("术前MRI");
            info.术前CT = dr.GetString("术前CT");
            info.术前影像 = dr.GetString("术前影像");
            info.术中病理 = dr.GetString("术中病理");
            info.术后CTMRI = dr.GetString("术后CTMRI");
            info.术后相片 = dr.GetString("术后相片");
            info.出院前相片 = dr.GetString("出院前相片");
            info.术后影像 = dr.GetString("术后影像");
            info.主管医生 = dr.GetString("主管医生");
            info.联系地址 = dr.GetString("联系地址");
            info.联系电话 = dr.GetString("联系电话");
            info.胶片地址 = dr.GetString("胶片地址");
            info.备注 = dr.GetString("备注");
            info.复诊时间 = dr.GetDateTime("复诊时间");
            info.汇报 = dr.GetString("汇报");

            return info;
        }


        /// <summary>
        /// 业务实体对象转变成Hashtable对象
        /// 需要通过扩展方法重载
        /// </summary>
        /// <param name="info">PatientInfo.</param>
        protected override Hashtable GetHashByEntity(PatientInfo info)
        {
            // ID is left out, so only the other 31 columns go into the table. Keys must be the
            // exact column names, and each may appear only once, because Hashtable.Add throws on a
            // repeated key.
            Hashtable param = new Hashtable();
            param.Add("床号", info.床号);
            param.Add("留标本", info.留标本);
            param.Add("录像带编号", info.录像带编号);
            param.Add("姓名", info.姓名);
            param.Add("性别", info.性别);
            param.Add("年龄", info.年龄);
            param.Add("住院号", info.住院号);
            param.Add("ID号", info.ID号);
            param.Add("入院时间", info.入院时间);
            param.Add("入院诊断", info.入院诊断);
            param.Add("手术时间", info.手术时间);
            param.Add("出院时间", info.出院时间);
            param.Add("肿瘤部位", info.肿瘤部位);
            param.Add("最后诊断", info.最后诊断);
            param.Add("首发复发", info.首发复发);
            param.Add("外院胶片", info.外院胶片);
            param.Add("术前MRI", info.术前MRI);
            param.Add("术前CT", info.术前CT);
            param.Add("术前影像", info.术前影像);
            param.Add("术中病理", info.术中病理);
            param.Add("术后CTMRI", info.术后CTMRI);
            param.Add("术后相片", info.术后相片);
            param.Add("出院前相片", info.出院前相片);
            param.Add("术后影像", info.术后影像);
            param.Add("主管医生", info.主管医生);
            param.Add("联系地址", info.联系地址);
            param.Add("联系电话", info.联系电话);
            param.Add("胶片地址", info.胶片地址);
            param.Add("备注", info.备注);
            param.Add("复诊时间", info.复诊时间);
            param.Add("汇报", info.汇报);
            return param;
        }
        #endregion

        /// <summary>
        /// 获取所有的主治医生姓名
        /// </summary>
        /// <returns></returns>
        public List<string> GetDoctors()
        {
            // Passes the column name to the inherited GetFieldList. The five methods below do the
            // same for other columns.
            return GetFieldList(@"主管医生");
        }

        /// <summary>
        /// 获取所有的床号
        /// </summary>
        /// <returns></returns>
        public List<string> GetBedNumbers()
        {
            return GetFieldList(@"床号");
        }


        /// <summary>
        /// 获取所有的肿瘤部位
        /// </summary>
        /// <returns></returns>
        public List<string> GetParts()
        {
            return GetFieldList(@"肿瘤部位");
        }

        /// <summary>
        /// 获取所有的术后CTMRI值
        /// </summary>
        /// <returns></returns>
        public List<string> GetCTMRI()
        {
            return GetFieldList(@"术后CTMRI");
        }

        public List<string>  GetSHZP()
        {
            return GetFieldList("术后相片");
        }

        public List<string> GetSQYX()
        {
            return GetFieldList("术前影像");
        }

        /// <summary>
        /// 获取所有未上传胶片的数据
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, PatientInfo> GetAllNoPicture()
        {
            // A row counts as having no film path when 胶片地址 is NULL or the empty string. Both
            // tests are needed because a NULL does not compare equal to ''.
            string sqlCmd = string.Format(@"Select * From {0} where 胶片地址 is null or 胶片地址='' ", tableName);
            Dictionary<string, PatientInfo> dic = new Dictionary<string, PatientInfo>();
            Database database = DatabaseFactory.CreateDatabase();
            System.Data.Common.DbCommand dbCommand = database.GetSqlStringCommand(sqlCmd);
            PatientInfo info = null;
            string str = string.Empty;
            using (IDataReader dataReader = database.ExecuteReader(dbCommand))
            {
                while (dataReader.Read())
                {
                    info = DataReaderToEntity(dataReader);
                    if (info != null)
                    {
                        // Rows are keyed by name and ID number joined with '|', so name A with ID
                        // 1001 becomes "A|1001". When several rows share a key, only the first one
                        // read is kept, so the dictionary can hold fewer entries than the query
                        // returned.
                        str = string.Format("{0}|{1}", info.姓名, info.ID号);
                        if (!dic.ContainsKey(str))
                        {
                            dic.Add(str, info);
                        }
                    }
                }
            }
            return dic;
        }

        public bool UpdatePicturePath(string username, string idnumber, string picturePath)
        {
            // Every row that matches both name and ID number gets the new path. The result is true
            // if at least one row changed and false if none matched.
            string sqlCmd = string.Format(@"Update {0} set 胶片地址=@picturePath where 姓名=@username and ID号=@idnumber", tableName);
            Database database = DatabaseFactory.CreateDatabase();
            System.Data.Common.DbCommand dbCommand = database.GetSqlStringCommand(sqlCmd);
            // Parameters are added in the same order their placeholders appear in the SQL. Keep
            // that order, since providers such as OLE DB bind by position rather than by name.
            database.AddInParameter(dbCommand, "@picturePath", DbType.String, picturePath);
            database.AddInParameter(dbCommand, "@username", DbType.String, username);
            database.AddInParameter(dbCommand, "@idnumber", DbType.String, idnumber);
            return database.ExecuteNonQuery(dbCommand) > 0;
        }

        public bool UpdateReminding(int ID, bool enable)
        {
            // The stored value is the reverse of the argument: enable=true writes 否 and
            // enable=false writes 是. GetReminding maps back the same way, so a value written here
            // reads back as the same bool.
            string state = enable ? "否" : "是";
            // Both values go into the SQL text directly. ID is formatted as its decimal digits,
            // and state is always one of the two fixed strings above.
            string sqlCmd = string.Format(@"Update {0} set 禁用提醒='{1}' where ID={2}", tableName, state, ID);
            Database database = DatabaseFactory.CreateDatabase();
            System.Data.Common.DbCommand dbCommand = database.GetSqlStringCommand(sqlCmd);
            return database.ExecuteNonQuery(dbCommand) > 0;
        }

        public bool GetReminding(int ID)
        {
            // Starts as true. A missing row, a NULL column (DBNull.ToString gives an empty string)
            // or any value other than 是 therefore all report reminders as enabled.
            bool enable = true;
            string sqlCmd = string.Format(@"Select 禁用提醒 from {0} where ID={1} ", tableName, ID);
            Database database = DatabaseFactory.CreateDatabase();
            System.Data.Common.DbCommand dbCommand = database.GetSqlStringCommand(sqlCmd);
            string state = "";
            using (IDataReader dataReader = database.ExecuteReader(dbCommand))
            {
                if (dataReader.Read())
                {
                    state = dataReader[0].ToString();
                }
            }
            if (!string.IsNullOrEmpty(state) && state== "是")
            {
                enable = false;
            }
            return enable;
        }

        public List<PatientInfo> GetRemindingPatient(int reviewDays)
        {
            // The cutoff is now minus reviewDays. With reviewDays=30, only patients discharged 30
            // or more days ago qualify; a negative value moves the cutoff into the future.
            DateTime dtCurrnet = DateTime.Now;
            dtCurrnet = dtCurrnet.AddDays(-reviewDays);
            string currentDateTime =dtCurrnet.ToString();
            // Keeps rows discharged after 1753-01-01 and no later than the cutoff whose 复诊时间 is
            // NULL, newest discharge first, at most 20. The # delimiters are Jet/Access date
            // literals, and the cutoff text comes from DateTime.ToString in the current culture.
            string sqlCmd = string.Format(@"Select top 20 * from {0} where 出院时间 > #1753-01-01# and 出院时间 <= #{1}#  and 复诊时间 is null order by 出院时间 DESC", tableName, currentDateTime);

            Database database = DatabaseFactory.CreateDatabase();
            System.Data.Common.DbCommand dbCommand = database.GetSqlStringCommand(sqlCmd);
            List<PatientInfo> lst = new List<PatientInfo>();
            PatientInfo info = null;
            using (IDataReader dataReader = database.ExecuteReader(dbCommand))
            {
                while (dataReader.Read())
                {
                    // There is no duplicate filtering here, unlike GetAllNoPicture: each row read
                    // becomes one list entry.
                    info = DataReaderToEntity(dataReader);
                    lst.Add(info);
                }
            }
            return lst;
        }

        public bool UpdateReported(int ID, bool reported)
        {
            // Here the mapping is direct, unlike UpdateReminding: reported=true writes 是 and false
            // writes 否. 汇报 is also one of the columns the two mapping methods above read and
            // write.
            string state = reported ? "是" : "否";
            string sqlCmd = string.Format(@"Update {0} set 汇报='{1}' where ID={2}", tableName, state, ID);
            Database database = DatabaseFactory.CreateDatabase();
            System.Data.Common.DbCommand dbCommand = database.GetSqlStringCommand(sqlCmd);
            return database.ExecuteNonQuery(dbCommand) > 0;
        }
    }
}
