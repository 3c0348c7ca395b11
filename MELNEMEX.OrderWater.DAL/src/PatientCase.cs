/*
 * Maps rows of the case table to PatientCaseInfo objects and back for the generic base class, and
 * adds lookups and targeted updates. DataReaderToEntity turns one reader row into an entity, and
 * GetHashByEntity produces column-name/value pairs with the same names, minus ID. Lookup methods
 * hand a column name to the inherited GetFieldList. The other queries build SQL from the inherited
 * tableName (and selectedFields in FindByHospitalNo), bind values as parameters, and run through
 * DatabaseFactory.CreateDatabase. Rows are matched by 姓名 with 病人ID号, by 住院号, or by 住院号 with 姓名,
 * depending on the method.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.Common;
using MELNEMEX.OrderWater.IDAL;
using MELNEMEX.OrderWater.Entity;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace MELNEMEX.OrderWater.DAL
{
    /// <summary>
    /// 对象"病例"数据访问类(继承基类,方法可重载)。
    /// </summary>
    public class PatientCase : BaseDAL<PatientCaseInfo>, IPatientCase
    {
        #region 默认方法
        /// <summary>
        /// 静态类
        /// </summary>
        public static PatientCase Instance
        {
            // Each read creates a new PatientCase, so callers share no state through this
            // property.
            get { return new PatientCase(); }
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        public PatientCase()
            : base("PatientCase", "ID")
        {
        }


        /// <summary>
        /// 数据库对象转变成业务实体对象
        /// 需要通过扩展方法重载
        /// </summary>
        /// <param name="dataReader">System.Data.IDataReader.</param>
        protected override PatientCaseInfo DataReaderToEntity(IDataReader dataReader)
        {
            PatientCaseInfo info = new PatientCaseInfo();
            // Reads the current row by column name, so the caller must already have called Read.
            // Any column renamed here must also change in GetHashByEntity and in the SQL strings
            // below.
            SmartDataReader dr = new SmartDataReader(dataReader);
            info.ID = dr.GetInt32("ID");
            info.姓名 = dr.GetString("姓名");
            info.性别 = dr.GetString("性别");
            info.出生日期 = dr.GetDateTime("出生日期");
            // 发病年龄 is read as a double. 出生日期, 入院日期, 出院日期, 手术日期, 末次随访日期, 化疗开始日期 and 化疗结束日期 are read
            // as dates, and every other column except ID as a string.
            info.发病年龄 = dr.GetDouble("发病年龄");
            info.居住地址 = dr.GetString("居住地址");
            info.邮编 = dr.GetString("邮编");
            info.联系人1 = dr.GetString("联系人1");
            info.电话1 = dr.GetString("电话1");
            info.手机1 = dr.GetString("手机1");
            info.联系人2 = dr.GetString("联系人2");
            info.电话2 = dr.GetString("电话2");
            info.手机2 = dr.GetString("手机2");
            info.联系人3 = dr.GetString("联系人3");
            info.电话3 = dr.GetString("电话3");
            info.手机3 = dr.GetString("手机3");
            // This table names the patient ID column 病人ID号, not ID号 as the Patient class does.
            // GetAllNoPicture and UpdatePicturePath match on this column.
            info.病人ID号 = dr.GetString("病人ID号");
            info.住院号 = dr.GetString("住院号");
            info.肿瘤部位 = dr.GetString("肿瘤部位");
            info.入院次数 = dr.GetString("入院次数");
            info.首发复发 = dr.GetString("首发复发");
            info.入院诊断 = dr.GetString("入院诊断");
            info.入院日期 = dr.GetDateTime("入院日期");
            info.主管医生 = dr.GetString("主管医生");
            info.最后诊断 = dr.GetString("最后诊断");
            info.出院日期 = dr.GetDateTime("出院日期");
            info.出院情况 = dr.GetString("出院情况");
            info.基本信息备注 = dr.GetString("基本信息备注");
            info.手术日期 = dr.GetDateTime("手术日期");
            info.手术名称 = dr.GetString("手术名称");
            info.主刀医生 = dr.GetString("主刀医生");
            info.手术方式 = dr.GetString("手术方式");
            info.切除程度 = dr.GetString("切除程度");
            info.病理号 = dr.GetString("病理号");
            info.病理诊断 = dr.GetString("病理诊断");
            info.术前CTMRI = dr.GetString("术前CTMRI");
            info.术前患者相片 = dr.GetString("术前患者相片");
            info.术中相片 = dr.GetString("术中相片");
            info.术后CTMRI = dr.GetString("术后CTMRI");
            info.术后患者相片 = dr.GetString("术后患者相片");
            info.录像编号 = dr.GetString("录像编号");
            info.血液标本 = dr.GetString("血液标本");
            info.脑脊液标本 = dr.GetString("脑脊液标本");
            info.肿瘤标本 = dr.GetString("肿瘤标本");
            info.瘤周标本 = dr.GetString("瘤周标本");
            info.药敏结果 = dr.GetString("药敏结果");
            info.其他标本 = dr.GetString("其他标本");
            info.手术备注 = dr.GetString("手术备注");
            // These three follow-up columns are also written on their own by UpdateLastSFData,
            // which sets them for every row with a given 住院号.
            info.末次随访日期 = dr.GetDateTime("末次随访日期");
            info.末次随访状态 = dr.GetString("末次随访状态");
            info.进展或死亡时间 = dr.GetString("进展或死亡时间");
            info.胶片地址 = dr.GetString("胶片地址");
            info.有无化疗项目 = dr.GetString("有无化疗项目");
            info.第几疗程 = dr.GetString("第几疗程");
            info.一般状况 = dr.GetString("一般状况");
            info.身高 = dr.GetString("身高");
            info.体重 = dr.GetString("体重");
            info.体表面积 = dr.GetString("体表面积");
            info.化疗开始日期 = dr.GetDateTime("化疗开始日期");
            info.化疗结束日期 = dr.GetDateTime("化疗结束日期");
            info.化疗方案 = dr.GetString("化疗方案");
            info.化疗不良反应 = dr.GetString("化疗不良反应");
            info.疗效评价 = dr.GetString("疗效评价");
            info.化疗备注 = dr.GetString("化疗备注");
            info.是否已归档 = dr.GetString("是否已归档");

            return info;
        }


        /// <summary>
        /// 业务实体对象转变成Hashtable对象
        /// 需要通过扩展方法重载
        /// </summary>
        /// <param name="info">PatientCaseInfo.</param>
        protected override Hashtable GetHashByEntity(PatientCaseInfo info)
        {
            // ID is left out, so the table holds the other 64 columns. Keys must be the exact
            // column names and unique, because Hashtable.Add throws on a repeated key.
            Hashtable param = new Hashtable();
            param.Add("姓名", info.姓名);
            param.Add("性别", info.性别);
            param.Add("出生日期", info.出生日期);
            // Values keep their entity types when boxed into the table, so 发病年龄 goes in as a
            // double and the date fields as DateTime values.
            param.Add("发病年龄", info.发病年龄);
            param.Add("居住地址", info.居住地址);
            param.Add("邮编", info.邮编);
            param.Add("联系人1", info.联系人1);
            param.Add("电话1", info.电话1);
            param.Add("手机1", info.手机1);
            param.Add("联系人2", info.联系人2);
            param.Add("电话2", info.电话2);
            param.Add("手机2", info.手机2);
            param.Add("联系人3", info.联系人3);
            param.Add("电话3", info.电话3);
            param.Add("手机3", info.手机3);
            param.Add("病人ID号", info.病人ID号);
            param.Add("住院号", info.住院号);
            param.Add("肿瘤部位", info.肿瘤部位);
            param.Add("入院次数", info.入院次数);
            param.Add("首发复发", info.首发复发);
            param.Add("入院诊断", info.入院诊断);
            param.Add("入院日期", info.入院日期);
            param.Add("主管医生", info.主管医生);
            param.Add("最后诊断", info.最后诊断);
            param.Add("出院日期", info.出院日期);
            param.Add("出院情况", info.出院情况);
            param.Add("基本信息备注", info.基本信息备注);
            param.Add("手术日期", info.手术日期);
            param.Add("手术名称", info.手术名称);
            param.Add("主刀医生", info.主刀医生);
            param.Add("手术方式", info.手术方式);
            param.Add("切除程度", info.切除程度);
            param.Add("病理号", info.病理号);
            param.Add("病理诊断", info.病理诊断);
            param.Add("术前CTMRI", info.术前CTMRI);
            param.Add("术前患者相片", info.术前患者相片);
            param.Add("术中相片", info.术中相片);
            param.Add("术后CTMRI", info.术后CTMRI);
            param.Add("术后患者相片", info.术后患者相片);
            param.Add("录像编号", info.录像编号);
            param.Add("血液标本", info.血液标本);
            param.Add("脑脊液标本", info.脑脊液标本);
            param.Add("肿瘤标本", info.肿瘤标本);
            param.Add("瘤周标本", info.瘤周标本);
            param.Add("药敏结果", info.药敏结果);
            param.Add("其他标本", info.其他标本);
            param.Add("手术备注", info.手术备注);
            param.Add("末次随访日期", info.末次随访日期);
            param.Add("末次随访状态", info.末次随访状态);
            param.Add("进展或死亡时间", info.进展或死亡时间);
            param.Add("胶片地址", info.胶片地址);
            param.Add("有无化疗项目", info.有无化疗项目);
            param.Add("第几疗程", info.第几疗程);
            param.Add("一般状况", info.一般状况);
            param.Add("身高", info.身高);
            param.Add("体重", info.体重);
            param.Add("体表面积", info.体表面积);
            param.Add("化疗开始日期", info.化疗开始日期);
            param.Add("化疗结束日期", info.化疗结束日期);
            param.Add("化疗方案", info.化疗方案);
            param.Add("化疗不良反应", info.化疗不良反应);
            param.Add("疗效评价", info.疗效评价);
            param.Add("化疗备注", info.化疗备注);
            param.Add("是否已归档", info.是否已归档);
            return param;
        }
        #endregion

        /// <summary>
        /// 获取所有的主治医生姓名
        /// </summary>
        /// <returns></returns>
        public List<string> GetDoctors()
        {
            // Passes the column name to the inherited GetFieldList. The seven methods below do the
            // same for other columns.
            return GetFieldList(@"主管医生");
        }

        /// <summary>
        /// 获取所有的主刀医生姓名
        /// </summary>
        /// <returns></returns>
        public List<string> GetSurgeonDoctors()
        {
            // Reads 主刀医生, a separate column from the 主管医生 that GetDoctors reads.
            return GetFieldList(@"主刀医生");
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
        /// 获取所有的术前CTMRI值
        /// </summary>
        /// <returns></returns>
        public List<string> GetBeforeCTMRI()
        {
            return GetFieldList(@"术前CTMRI");
        }

        /// <summary>
        /// 获取所有的术后CTMRI
        /// </summary>
        /// <returns></returns>
        public List<string> GetAfterCTMRI()
        {
            return GetFieldList(@"术后CTMRI");
        }

        public List<string>  GetSHZP()
        {
            return GetFieldList("术后患者相片");
        }

        public List<string> GetSQZP()
        {
            return GetFieldList("术前患者相片");
        }

        public List<string> GetYMJG()
        {
            return GetFieldList("药敏结果");
        }

        /// <summary>
        /// 获取所有未上传胶片的数据
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, PatientCaseInfo> GetAllNoPicture()
        {
            // A row counts as having no film path when 胶片地址 is NULL or the empty string. Both
            // tests are needed because NULL does not compare equal to ''.
            string sqlCmd = string.Format(@"Select * From {0} where 胶片地址 is null or 胶片地址='' ", tableName);
            Dictionary<string, PatientCaseInfo> dic = new Dictionary<string, PatientCaseInfo>();
            Database database = DatabaseFactory.CreateDatabase();
            System.Data.Common.DbCommand dbCommand = database.GetSqlStringCommand(sqlCmd);
            PatientCaseInfo info = null;
            string str = string.Empty;
            using (IDataReader dataReader = database.ExecuteReader(dbCommand))
            {
                while (dataReader.Read())
                {
                    info = DataReaderToEntity(dataReader);
                    if (info != null)
                    {
                        // Keys join name and 病人ID号 with '|', so name A with ID 1001 gives
                        // "A|1001". For repeated keys, only the first row read is kept.
                        str = string.Format("{0}|{1}", info.姓名, info.病人ID号);
                        if (!dic.ContainsKey(str))
                        {
                            dic.Add(str, info);
                        }
                    }
                }
            }
            return dic;
        }

        /// <summary>
        /// 上传胶片信息
        /// </summary>
        /// <param name="username"></param>
        /// <param name="idnumber"></param>
        /// <param name="picturePath"></param>
        /// <returns></returns>
        public bool UpdatePicturePath(string username, string idnumber, string picturePath)
        {
            // Updates every row that matches both name and 病人ID号. The result is true when at least
            // one row changed.
            string sqlCmd = string.Format(@"Update {0} set 胶片地址=@picturePath where 姓名=@username and 病人ID号=@idnumber", tableName);
            Database database = DatabaseFactory.CreateDatabase();
            System.Data.Common.DbCommand dbCommand = database.GetSqlStringCommand(sqlCmd);
            // Parameters are added in the order their placeholders appear in the SQL. Keep that
            // order, since providers such as OLE DB bind by position.
            database.AddInParameter(dbCommand, "@picturePath", DbType.String, picturePath);
            database.AddInParameter(dbCommand, "@username", DbType.String, username);
            database.AddInParameter(dbCommand, "@idnumber", DbType.String, idnumber);
            return database.ExecuteNonQuery(dbCommand) > 0;
        }


        /// <summary>
        /// 更新最后一次随访情况
        /// </summary>
        /// <param name="HospitalNo"></param>
        /// <param name="sfDate"></param>
        /// <param name="sfStatus"></param>
        /// <param name="sfProgress"></param>
        /// <returns></returns>
        public bool UpdateLastSFData(string HospitalNo, string sfDate, string sfStatus, string sfProgress)
        {
            // Every row with that 住院号 is updated, whatever its admission date. Several admissions
            // sharing one number all receive the same follow-up values, while FindByHospitalNo
            // returns only the latest of them.
            string sqlCmd = string.Format(@"Update {0} Set 末次随访日期=@sfDate,末次随访状态=@sfStatus,进展或死亡时间=@sfProgress where 住院号=@HospitalNo ", tableName);

            Database database = DatabaseFactory.CreateDatabase();
            System.Data.Common.DbCommand dbCommand = database.GetSqlStringCommand(sqlCmd);
            // sfDate is sent as a string, but DataReaderToEntity reads 末次随访日期 back as a date. The
            // text must therefore be in a form the database converts to a date. The four
            // parameters follow placeholder order.
            database.AddInParameter(dbCommand, "@sfDate", DbType.String, sfDate);
            database.AddInParameter(dbCommand, "@sfStatus", DbType.String, sfStatus);
            database.AddInParameter(dbCommand, "@sfProgress", DbType.String, sfProgress);
            database.AddInParameter(dbCommand, "@HospitalNo", DbType.String, HospitalNo);
            return database.ExecuteNonQuery(dbCommand) > 0;
        }

        /// <summary>
        /// 根据住院号获取对象
        /// </summary>
        /// <param name="hospitalNo"></param>
        /// <returns></returns>
        public PatientCaseInfo FindByHospitalNo(string hospitalNo)
        {
            // Among rows with this 住院号, returns the one with the latest 入院日期. For admissions on
            // two dates, the later one wins. The column list comes from the inherited
            // selectedFields, so it must include every column DataReaderToEntity reads.
            string sqlCmd = string.Format(@"Select top 1 {0} From {1} WHERE 住院号=@hospitalNo Order by 入院日期 Desc", selectedFields, tableName);
            PatientCaseInfo info = null;
            Database database = DatabaseFactory.CreateDatabase();
            System.Data.Common.DbCommand dbCommand = database.GetSqlStringCommand(sqlCmd);
            database.AddInParameter(dbCommand, "@hospitalNo", DbType.String, hospitalNo);
            using (IDataReader dataReader = database.ExecuteReader(dbCommand))
            {
                // When no row matches, info stays null and the caller receives null.
                if (dataReader.Read())
                {
                    info = DataReaderToEntity(dataReader);
                }
            }
            return info;
        }


        /// <summary>
        /// 更新当前住院号下的病人主要联系人信息
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public bool UpdateReleatedContact(PatientCaseInfo info)
        {
            // The verbatim string spans several lines, so its line breaks and indentation become
            // whitespace inside the SQL. Only the nine contact columns change, and only in rows
            // matching both 住院号 and 姓名.
            string sqlCmd = string.Format(@"Update {0} set 联系人1=@contact1,电话1=@phone1,手机1=@mobile1,
                                                        联系人2=@contact2,电话2=@phone2,手机2=@mobile2,
                                                        联系人3=@contact3,电话3=@phone3,手机3=@mobile3 where 住院号=@hospitalNo and 姓名=@name ", tableName);

            Database database = DatabaseFactory.CreateDatabase();
            System.Data.Common.DbCommand dbCommand = database.GetSqlStringCommand(sqlCmd);
            // The eleven parameters are added in the same order as their placeholders, ending with
            // the two WHERE values, so position-bound providers still match them.
            database.AddInParameter(dbCommand, "@contact1", DbType.String, info.联系人1);
            database.AddInParameter(dbCommand, "@phone1", DbType.String, info.电话1);
            database.AddInParameter(dbCommand, "@mobile1", DbType.String, info.手机1);
            database.AddInParameter(dbCommand, "@contact2", DbType.String, info.联系人2);
            database.AddInParameter(dbCommand, "@phone2", DbType.String, info.电话2);
            database.AddInParameter(dbCommand, "@mobile2", DbType.String, info.手机2);
            database.AddInParameter(dbCommand, "@contact3", DbType.String, info.联系人3);
            database.AddInParameter(dbCommand, "@phone3", DbType.String, info.电话3);
            database.AddInParameter(dbCommand, "@mobile3", DbType.String, info.手机3);
            database.AddInParameter(dbCommand, "@hospitalNo", DbType.String, info.住院号);
            database.AddInParameter(dbCommand, "@name", DbType.String, info.姓名);
            // Returns true if at least one row was updated, and false when no row has that 住院号 and
            // 姓名 pair.
            return database.ExecuteNonQuery(dbCommand) > 0;
        }
    }
}
