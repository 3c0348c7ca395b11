/*
 * Holds one patient case as a flat set of mutable fields covering contacts, admission, surgery,
 * specimens, follow-up and chemotherapy. Each field is exposed through a public virtual property
 * that reads and writes only that field, with no checks or side effects. Many values that callers
 * may treat as numbers or flags, such as 入院次数, 身高 and 是否已归档, are kept as strings, so callers do
 * all parsing and validation. Field initializers supply the defaults: empty strings, 0 for the
 * numbers, DateTime.Now for six dates, and a fixed early date for 末次随访日期.
 */
using System;


namespace MELNEMEX.OrderWater.Entity
{
    /// <summary>
    /// Description: 病例数据 
    /// </summary>
    [Serializable]
    public class PatientCaseInfo : BaseEntity
    {
        #region Model
        private int m_ID = 0;
        private string m_姓名 = "";
        private string m_性别 = "";
        /// <summary>
        /// Each DateTime.Now initializer runs at construction in declaration order and gives local
        /// time. For example, an object built at 09:30 starts with 出生日期, 入院日期, 出院日期, 手术日期, 化疗开始日期
        /// and 化疗结束日期 all near 09:30, possibly a few ticks apart. An unset date therefore cannot be
        /// told apart from a real one entered at that moment.
        /// </summary>
        private DateTime m_出生日期 = System.DateTime.Now;
        /// <summary>
        /// A double that defaults to 0. It is stored on its own and never derived from 出生日期, so the
        /// two can disagree.
        /// </summary>
        private double m_发病年龄 = 0;
        private string m_居住地址 = "";
        private string m_邮编 = "";
        /// <summary>
        /// The three contact slots (联系人, 电话 and 手机, each with suffix 1 to 3) are separate fields.
        /// Nothing links or orders them, and an unused slot is just empty strings.
        /// </summary>
        private string m_联系人1 = "";
        private string m_电话1 = "";
        private string m_手机1 = "";
        private string m_联系人2 = "";
        private string m_电话2 = "";
        private string m_手机2 = "";
        private string m_联系人3 = "";
        private string m_电话3 = "";
        private string m_手机3 = "";
        /// <summary>
        /// 病人ID号 and 住院号 are free strings with no format or uniqueness check here; ID is the only
        /// int identifier field.
        /// </summary>
        private string m_病人ID号 = "";
        private string m_住院号 = "";
        private string m_肿瘤部位 = "";
        /// <summary>
        /// Stored as a string, so a value such as "2" is never checked or incremented by this
        /// class.
        /// </summary>
        private string m_入院次数 = "";
        private string m_首发复发 = "";
        private string m_入院诊断 = "";
        private DateTime m_入院日期 = System.DateTime.Now;
        private string m_主管医生 = "";
        private string m_最后诊断 = "";
        /// <summary>
        /// 出院日期 is never compared with 入院日期, so any pair of values is accepted.
        /// </summary>
        private DateTime m_出院日期 = System.DateTime.Now;
        private string m_出院情况 = "";
        private string m_基本信息备注 = "";
        private DateTime m_手术日期 = System.DateTime.Now;
        private string m_手术名称 = "";
        private string m_主刀医生 = "";
        private string m_手术方式 = "";
        private string m_切除程度 = "";
        private string m_病理号 = "";
        private string m_病理诊断 = "";
        /// <summary>
        /// The image, photo and video fields from here through 录像编号 are plain strings. Callers
        /// decide their content format, and nothing checks that anything they refer to exists.
        /// </summary>
        private string m_术前CTMRI = "";
        private string m_术前患者相片 = "";
        private string m_术中相片 = "";
        private string m_术后CTMRI = "";
        private string m_术后患者相片 = "";
        private string m_录像编号 = "";
        /// <summary>
        /// The specimen fields through 其他标本 are independent strings, each empty until set.
        /// </summary>
        private string m_血液标本 = "";
        private string m_脑脊液标本 = "";
        private string m_肿瘤标本 = "";
        private string m_瘤周标本 = "";
        private string m_药敏结果 = "";
        private string m_其他标本 = "";
        private string m_手术备注 = "";
        /// <summary>
        /// The same fixed early date that FollowInfo uses for 随访日期, parsed with the current culture
        /// at construction. An unset 末次随访日期 reads as this date rather than as the creation time.
        /// </summary>
        private DateTime m_末次随访日期 = Convert.ToDateTime("1753-1-1 0:00:00");
        private string m_末次随访状态 = "";
        /// <summary>
        /// Free text, like 进展或死亡时间 in FollowInfo, so no date parsing happens.
        /// </summary>
        private string m_进展或死亡时间 = "";
        private string m_胶片地址 = "";
        /// <summary>
        /// A string rather than a bool, so any text, including empty, is accepted. Code that
        /// branches on it must agree on the exact values used.
        /// </summary>
        private string m_有无化疗项目 = "";
        private string m_第几疗程 = "";
        private string m_一般状况 = "";
        /// <summary>
        /// 身高, 体重 and 体表面积 are three separate strings. Setting one never recalculates another, so
        /// callers must keep them consistent.
        /// </summary>
        private string m_身高 = "";
        private string m_体重 = "";
        private string m_体表面积 = "";
        /// <summary>
        /// Both chemotherapy dates default to the creation time, so a fresh object has start equal
        /// to end to within ticks. No ordering between them is enforced.
        /// </summary>
        private DateTime m_化疗开始日期 = System.DateTime.Now;
        private DateTime m_化疗结束日期 = System.DateTime.Now;
        private string m_化疗方案 = "";
        private string m_化疗不良反应 = "";
        private string m_疗效评价 = "";
        private string m_化疗备注 = "";
        /// <summary>
        /// A string rather than a bool, with the same caveat as 有无化疗项目: this class defines no fixed
        /// set of values.
        /// </summary>
        private string m_是否已归档 = "";

        /// <summary>
        /// Defaults to 0 until assigned, and the setter accepts any int, including 0 and negatives.
        /// </summary>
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
        /// Returns the last assigned value or the construction-time default; no age or range check
        /// is applied.
        /// </summary>
        public virtual DateTime 出生日期
        {
            get { return m_出生日期; }
            set { m_出生日期 = value; }
        }
        public virtual double 发病年龄
        {
            get { return m_发病年龄; }
            set { m_发病年龄 = value; }
        }
        public virtual string 居住地址
        {
            get { return m_居住地址; }
            set { m_居住地址 = value; }
        }
        public virtual string 邮编
        {
            get { return m_邮编; }
            set { m_邮编 = value; }
        }
        public virtual string 联系人1
        {
            get { return m_联系人1; }
            set { m_联系人1 = value; }
        }
        public virtual string 电话1
        {
            get { return m_电话1; }
            set { m_电话1 = value; }
        }
        public virtual string 手机1
        {
            get { return m_手机1; }
            set { m_手机1 = value; }
        }
        public virtual string 联系人2
        {
            get { return m_联系人2; }
            set { m_联系人2 = value; }
        }
        public virtual string 电话2
        {
            get { return m_电话2; }
            set { m_电话2 = value; }
        }
        public virtual string 手机2
        {
            get { return m_手机2; }
            set { m_手机2 = value; }
        }
        public virtual string 联系人3
        {
            get { return m_联系人3; }
            set { m_联系人3 = value; }
        }
        public virtual string 电话3
        {
            get { return m_电话3; }
            set { m_电话3 = value; }
        }
        public virtual string 手机3
        {
            get { return m_手机3; }
            set { m_手机3 = value; }
        }
        public virtual string 病人ID号
        {
            get { return m_病人ID号; }
            set { m_病人ID号 = value; }
        }
        public virtual string 住院号
        {
            get { return m_住院号; }
            set { m_住院号 = value; }
        }
        public virtual string 肿瘤部位
        {
            get { return m_肿瘤部位; }
            set { m_肿瘤部位 = value; }
        }
        public virtual string 入院次数
        {
            get { return m_入院次数; }
            set { m_入院次数 = value; }
        }
        public virtual string 首发复发
        {
            get { return m_首发复发; }
            set { m_首发复发 = value; }
        }
        public virtual string 入院诊断
        {
            get { return m_入院诊断; }
            set { m_入院诊断 = value; }
        }
        public virtual DateTime 入院日期
        {
            get { return m_入院日期; }
            set { m_入院日期 = value; }
        }
        public virtual string 主管医生
        {
            get { return m_主管医生; }
            set { m_主管医生 = value; }
        }
        public virtual string 最后诊断
        {
            get { return m_最后诊断; }
            set { m_最后诊断 = value; }
        }
        public virtual DateTime 出院日期
        {
            get { return m_出院日期; }
            set { m_出院日期 = value; }
        }
        public virtual string 出院情况
        {
            get { return m_出院情况; }
            set { m_出院情况 = value; }
        }
        public virtual string 基本信息备注
        {
            get { return m_基本信息备注; }
            set { m_基本信息备注 = value; }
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
        public virtual string 主刀医生
        {
            get { return m_主刀医生; }
            set { m_主刀医生 = value; }
        }
        public virtual string 手术方式
        {
            get { return m_手术方式; }
            set { m_手术方式 = value; }
        }
        public virtual string 切除程度
        {
            get { return m_切除程度; }
            set { m_切除程度 = value; }
        }
        public virtual string 病理号
        {
            get { return m_病理号; }
            set { m_病理号 = value; }
        }
        public virtual string 病理诊断
        {
            get { return m_病理诊断; }
            set { m_病理诊断 = value; }
        }
        public virtual string 术前CTMRI
        {
            get { return m_术前CTMRI; }
            set { m_术前CTMRI = value; }
        }
        public virtual string 术前患者相片
        {
            get { return m_术前患者相片; }
            set { m_术前患者相片 = value; }
        }
        public virtual string 术中相片
        {
            get { return m_术中相片; }
            set { m_术中相片 = value; }
        }
        public virtual string 术后CTMRI
        {
            get { return m_术后CTMRI; }
            set { m_术后CTMRI = value; }
        }
        public virtual string 术后患者相片
        {
            get { return m_术后患者相片; }
            set { m_术后患者相片 = value; }
        }
        public virtual string 录像编号
        {
            get { return m_录像编号; }
            set { m_录像编号 = value; }
        }
        public virtual string 血液标本
        {
            get { return m_血液标本; }
            set { m_血液标本 = value; }
        }
        public virtual string 脑脊液标本
        {
            get { return m_脑脊液标本; }
            set { m_脑脊液标本 = value; }
        }
        public virtual string 肿瘤标本
        {
            get { return m_肿瘤标本; }
            set { m_肿瘤标本 = value; }
        }
        /// <summary>
        /// From here the property order differs from the field order (药敏结果 comes before 瘤周标本), but
        /// each property still maps to its own field.
        /// </summary>
        public virtual string 药敏结果
        {
            get { return m_药敏结果; }
            set { m_药敏结果 = value; }
        }
        public virtual string 瘤周标本
        {
            get { return m_瘤周标本; }
            set { m_瘤周标本 = value; }
        }
        public virtual string 其他标本
        {
            get { return m_其他标本; }
            set { m_其他标本 = value; }
        }
        public virtual string 手术备注
        {
            get { return m_手术备注; }
            set { m_手术备注 = value; }
        }
        public virtual DateTime 末次随访日期
        {
            get { return m_末次随访日期; }
            set { m_末次随访日期 = value; }
        }
        public virtual string 末次随访状态
        {
            get { return m_末次随访状态; }
            set { m_末次随访状态 = value; }
        }
        public virtual string 进展或死亡时间
        {
            get { return m_进展或死亡时间; }
            set { m_进展或死亡时间 = value; }
        }
        public virtual string 胶片地址
        {
            get { return m_胶片地址; }
            set { m_胶片地址 = value; }
        }
        public virtual string 有无化疗项目
        {
            get { return m_有无化疗项目; }
            set { m_有无化疗项目 = value; }
        }
        public virtual string 第几疗程
        {
            get { return m_第几疗程; }
            set { m_第几疗程 = value; }
        }
        public virtual string 一般状况
        {
            get { return m_一般状况; }
            set { m_一般状况 = value; }
        }
        public virtual string 身高
        {
            get { return m_身高; }
            set { m_身高 = value; }
        }
        public virtual string 体重
        {
            get { return m_体重; }
            set { m_体重 = value; }
        }
        public virtual string 体表面积
        {
            get { return m_体表面积; }
            set { m_体表面积 = value; }
        }
        public virtual DateTime 化疗开始日期
        {
            get { return m_化疗开始日期; }
            set { m_化疗开始日期 = value; }
        }
        public virtual DateTime 化疗结束日期
        {
            get { return m_化疗结束日期; }
            set { m_化疗结束日期 = value; }
        }
        public virtual string 化疗方案
        {
            get { return m_化疗方案; }
            set { m_化疗方案 = value; }
        }
        public virtual string 化疗不良反应
        {
            get { return m_化疗不良反应; }
            set { m_化疗不良反应 = value; }
        }
        public virtual string 疗效评价
        {
            get { return m_疗效评价; }
            set { m_疗效评价 = value; }
        }
        public virtual string 化疗备注
        {
            get { return m_化疗备注; }
            set { m_化疗备注 = value; }
        }
        /// <summary>
        /// Every property in this class follows the same read and write pattern, with no side
        /// effects.
        /// </summary>
        public virtual string 是否已归档
        {
            get { return m_是否已归档; }
            set { m_是否已归档 = value; }
        }
        #endregion Model

    }
}
