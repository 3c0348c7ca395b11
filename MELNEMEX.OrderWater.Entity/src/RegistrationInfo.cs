/*
 * Holds one registration record as mutable state. Each private field has a public virtual property
 * that reads and writes only that field, without validation. Field initializers give empty
 * strings, 0 for 年龄 and DateTime.Now for the three dates, so a new instance holds no nulls until a
 * caller assigns one.
 */
using System;


namespace MELNEMEX.OrderWater.Entity
{
    /// <summary>
    /// Description: 病人登记 
    /// </summary>
    [Serializable]
    public class RegistrationInfo : BaseEntity
    {
        #region Model
        private int m_ID = 0;
        private string m_姓名 = "";
        private string m_性别 = "";
        /// <summary>
        /// A double, so fractional values such as 0.5 are kept as given. Because 0 is both the
        /// default and a valid value, an unset age cannot be told apart from an assigned 0.
        /// </summary>
        private double m_年龄 = 0;
        private string m_ID号 = "";
        private string m_住院号 = "";
        /// <summary>
        /// 入院日期, 出院日期 and 手术日期 all take the creation time. For example, an object built at 14:00
        /// reports admission, discharge and surgery all at 14:00, and no check puts them in order.
        /// </summary>
        private DateTime m_入院日期 = System.DateTime.Now;
        private DateTime m_出院日期 = System.DateTime.Now;
        /// <summary>
        /// 诊断, 详细诊断 and 病理诊断 are stored separately, and none is derived from another.
        /// </summary>
        private string m_诊断 = "";
        private string m_详细诊断 = "";
        private string m_病理诊断 = "";
        private string m_病理号 = "";
        private DateTime m_手术日期 = System.DateTime.Now;
        private string m_手术名称 = "";
        private string m_家庭住址 = "";
        /// <summary>
        /// A single contact with one phone field, unlike the three contact slots in
        /// PatientCaseInfo.
        /// </summary>
        private string m_联系人 = "";
        private string m_邮编 = "";
        private string m_联系电话 = "";
        /// <summary>
        /// A plain string whose content format is left to callers.
        /// </summary>
        private string m_图像储存 = "";
        private string m_手术评价 = "";
        private string m_主治医生 = "";
        private string m_并发症 = "";
        private string m_备注 = "";

        public virtual int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
        public virtual string 姓名
        {
            get { return m_姓名; }
            set { m_姓名 = value; }
        }
        public virtual string 性别
        {
            get { return m_性别; }
            set { m_性别 = value; }
        }
        /// <summary>
        /// Returns the stored double unchanged, with no rounding or range check.
        /// </summary>
        public virtual double 年龄
        {
            get { return m_年龄; }
            set { m_年龄 = value; }
        }
        public virtual string ID号
        {
            get { return m_ID号; }
            set { m_ID号 = value; }
        }
        public virtual string 住院号
        {
            get { return m_住院号; }
            set { m_住院号 = value; }
        }
        public virtual DateTime 入院日期
        {
            get { return m_入院日期; }
            set { m_入院日期 = value; }
        }
        public virtual DateTime 出院日期
        {
            get { return m_出院日期; }
            set { m_出院日期 = value; }
        }
        public virtual string 诊断
        {
            get { return m_诊断; }
            set { m_诊断 = value; }
        }
        public virtual string 详细诊断
        {
            get { return m_详细诊断; }
            set { m_详细诊断 = value; }
        }
        public virtual string 病理诊断
        {
            get { return m_病理诊断; }
            set { m_病理诊断 = value; }
        }
        public virtual string 病理号
        {
            get { return m_病理号; }
            set { m_病理号 = value; }
        }
        public virtual DateTime 手术日期
        {
            get { return m_手术日期; }
            set { m_手术日期 = value; }
        }
        public virtual string 手术名称
        {
            get { return m_手术名称; }
            set { m_手术名称 = value; }
        }
        public virtual string 家庭住址
        {
            get { return m_家庭住址; }
            set { m_家庭住址 = value; }
        }
        public virtual string 联系人
        {
            get { return m_联系人; }
            set { m_联系人 = value; }
        }
        public virtual string 邮编
        {
            get { return m_邮编; }
            set { m_邮编 = value; }
        }
        public virtual string 联系电话
        {
            get { return m_联系电话; }
            set { m_联系电话 = value; }
        }
        public virtual string 图像储存
        {
            get { return m_图像储存; }
            set { m_图像储存 = value; }
        }
        public virtual string 手术评价
        {
            get { return m_手术评价; }
            set { m_手术评价 = value; }
        }
        public virtual string 主治医生
        {
            get { return m_主治医生; }
            set { m_主治医生 = value; }
        }
        public virtual string 并发症
        {
            get { return m_并发症; }
            set { m_并发症 = value; }
        }
        public virtual string 备注
        {
            get { return m_备注; }
            set { m_备注 = value; }
        }
        #endregion Model

    }
}
