/*
 * Maps rows of the registration table to RegistrationInfo objects and back for the generic base
 * class, which is given the table name and "ID" key. DataReaderToEntity reads one row by column
 * name; GetHashByEntity lists the same columns except ID. Two lookups pass a column name to the
 * inherited GetFieldList.
 */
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
    /// 对象"臀皮瓣注册"数据访问类(继承基类,方法可重载)。
    /// </summary>
    public class Registration : BaseDAL<RegistrationInfo>, IRegistration
    {
        public static Registration Instance
        {
            // Each read creates a new Registration, so no state is shared between callers through
            // this property.
            get { return new Registration(); }
        }

        public Registration()
            : base("Registration", "ID")
        {
        }

        /// <summary>
        /// 数据库对象转变成业务实体对象
        /// 需要通过扩展方法重载
        /// </summary>
        /// <param name="dataReader">System.Data.IDataReader.</param>
        protected override RegistrationInfo DataReaderToEntity(IDataReader dataReader)
        {
            RegistrationInfo info = new RegistrationInfo();
            SmartDataReader dr = new SmartDataReader(dataReader);
            info.ID = dr.GetInt32("ID");
            info.姓名 = dr.GetString("姓名");
            info.性别 = dr.GetString("性别");
            // 年龄 is read as a double here, while the Patient class reads a column of the same name
            // as a string. Dates are read with GetDateTime and the remaining columns as strings.
            info.年龄 = dr.GetDouble("年龄");
            info.ID号 = dr.GetString("ID号");
            info.住院号 = dr.GetString("住院号");
            info.入院日期 = dr.GetDateTime("入院日期");
            info.出院日期 = dr.GetDateTime("出院日期");
            info.诊断 = dr.GetString("诊断");
            info.详细诊断 = dr.GetString("详细诊断");
            info.病理诊断 = dr.GetString("病理诊断");
            info.病理号 = dr.GetString("病理号");
            info.手术日期 = dr.GetDateTime("手术日期");
            info.手术名称 = dr.GetString("手术名称");
            info.家庭住址 = dr.GetString("家庭住址");
            info.联系人 = dr.GetString("联系人");
            info.邮编 = dr.GetString("邮编");
            info.联系电话 = dr.GetString("联系电话");
            info.图像储存 = dr.GetString("图像储存");
            info.手术评价 = dr.GetString("手术评价");
            info.主治医生 = dr.GetString("主治医生");
            info.并发症 = dr.GetString("并发症");
            info.备注 = dr.GetString("备注");
            return info;
        }


        /// <summary>
        /// 业务实体对象转变成Hashtable对象
        /// 需要通过扩展方法重载
        /// </summary>
        /// <param name="info">RegistrationInfo.</param>
        protected override Hashtable GetHashByEntity(RegistrationInfo info)
        {
            // ID is left out, so only the other 22 columns are written. Keys must match column
            // names exactly and stay unique, since Hashtable.Add throws on a repeated key.
            Hashtable param = new Hashtable();
            param.Add("姓名", info.姓名);
            param.Add("性别", info.性别);
            param.Add("年龄", info.年龄);
            param.Add("ID号", info.ID号);
            param.Add("住院号", info.住院号);
            param.Add("入院日期", info.入院日期);
            param.Add("出院日期", info.出院日期);
            param.Add("诊断", info.诊断);
            param.Add("详细诊断", info.详细诊断);
            param.Add("病理诊断", info.病理诊断);
            param.Add("病理号", info.病理号);
            param.Add("手术日期", info.手术日期);
            param.Add("手术名称", info.手术名称);
            param.Add("家庭住址", info.家庭住址);
            param.Add("联系人", info.联系人);
            param.Add("邮编", info.邮编);
            param.Add("联系电话", info.联系电话);
            param.Add("图像储存", info.图像储存);
            param.Add("手术评价", info.手术评价);
            param.Add("主治医生", info.主治医生);
            param.Add("并发症", info.并发症);
            param.Add("备注", info.备注);
            return param;
        }

        /// <summary>
        /// 获取所有的主治医生姓名
        /// </summary>
        /// <returns></returns>
        public List<string> GetDoctors()
        {
            // Reads 主治医生, not the 主管医生 column used by the Patient and PatientCase classes.
            return GetFieldList("主治医生");
        }

        /// <summary>
        /// 获取图像储存及标本的所有值
        /// </summary>
        /// <returns></returns>
        public List<string> GetPictureStored()
        {
            // Returns whatever the inherited GetFieldList yields for the 图像储存 column.
            return GetFieldList(@"图像储存");
        }
    }
}
