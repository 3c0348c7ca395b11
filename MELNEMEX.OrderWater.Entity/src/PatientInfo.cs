/*
 * Holds one inpatient record as mutable fields behind public properties, each reading and writing
 * a single backing field with no checks. Most properties are virtual and map to a field of the
 * same name. The exception is 最后诊断, which stores into m_病理诊断, while 胶片地址 and 复诊时间 are not virtual,
 * so a subclass cannot override them. Strings default to empty and dates to DateTime.Now at
 * construction.
 */
using System;


namespace MELNEMEX.OrderWater.Entity
{
    /// <summary>
    /// Description: 个人基本信息 
    /// </summary>
    [Serializable]
    public class PatientInfo: BaseEntity
    {
        #region Model
        private int m_ID=0;
        private string m_床号="";
		private string m_留标本="";
		private string m_录像带编号="";
		private string m_姓名="";
		private string m_性别="";
		/// <summary>
		/// 年龄 is a string here, while RegistrationInfo keeps 年龄 as a double, so copying between the
		/// two needs an explicit conversion.
		/// </summary>
		private string m_年龄="";
		private string m_住院号="";
		private string m_ID号="";
		/// <summary>
		/// These DateTime.Now defaults, and those of 复诊时间 and 更新时间, are evaluated at construction
		/// in local time. An unset date therefore equals roughly the moment the object was created.
		/// </summary>
		private DateTime m_入院时间=System.DateTime.Now;
		private string m_入院诊断="";
		private DateTime m_手术时间=System.DateTime.Now;
		private DateTime m_出院时间=System.DateTime.Now;
		private string m_肿瘤部位="";
        /// <summary>
        /// No property carries this field's name. 最后诊断 below reads and writes it, so this one field
        /// is the storage behind that property.
        /// </summary>
        private string m_病理诊断 = ""; 
		private string m_首发复发="";
		/// <summary>
		/// The imaging and photo fields through 术后影像 are independent strings with no format rules.
		/// </summary>
		private string m_外院胶片="";
		private string m_术前MRI="";
		private string m_术前CT="";
		private string m_术前影像="";
		private string m_术中病理="";
		private string m_术后CTMRI="";
		private string m_术后相片="";
		private string m_出院前相片="";
		private string m_术后影像="";
		private string m_主管医生="";
		private string m_联系地址="";
		private string m_联系电话="";
		private string m_胶片地址="";
		private string m_备注="";
		private DateTime m_复诊时间=System.DateTime.Now;
		private string m_汇报="";
		private DateTime m_更新时间=System.DateTime.Now;

		public virtual int ID
		{
			get{ return m_ID; }
			set{  m_ID=value; }
		}		
				
		public virtual string 床号
		{
			get{ return m_床号; }
			set{  m_床号=value; }
		}		
						
		public virtual string 留标本
		{
			get{ return m_留标本; }
			set{  m_留标本=value; }
		}		
						
		public virtual string 录像带编号
		{
			get{ return m_录像带编号; }
			set{  m_录像带编号=value; }
		}		
						
		public virtual string 姓名
		{
			get{ return m_姓名; }
			set{  m_姓名=value; }
		}		
						
		public virtual string 性别
		{
			get{ return m_性别; }
			set{  m_性别=value; }
		}		
						
		public virtual string 年龄
		{
			get{ return m_年龄; }
			set{  m_年龄=value; }
		}		
						
		public virtual string 住院号
		{
			get{ return m_住院号; }
			set{  m_住院号=value; }
		}		
						
		public virtual string ID号
		{
			get{ return m_ID号; }
			set{  m_ID号=value; }
		}		
						
		public virtual DateTime 入院时间
		{
			get{ return m_入院时间; }
			set{  m_入院时间=value; }
		}		
						
		public virtual string 入院诊断
		{
			get{ return m_入院诊断; }
			set{  m_入院诊断=value; }
		}		
						
		public virtual DateTime 手术时间
		{
			get{ return m_手术时间; }
			set{  m_手术时间=value; }
		}		
						
		public virtual DateTime 出院时间
		{
			get{ return m_出院时间; }
			set{  m_出院时间=value; }
		}		
						
		public virtual string 肿瘤部位
		{
			get{ return m_肿瘤部位; }
			set{  m_肿瘤部位=value; }
		}		
                
        /// <summary>
        /// Backed by m_病理诊断, not by a field named after the property. Setting 最后诊断 therefore
        /// changes the value that anything reading the fields sees in m_病理诊断.
        /// </summary>
        public virtual string 最后诊断
        {
            get{ return m_病理诊断; }
			set{  m_病理诊断=value; }
        }

		public virtual string 首发复发
		{
			get{ return m_首发复发; }
			set{  m_首发复发=value; }
		}		
						
		public virtual string 外院胶片
		{
			get{ return m_外院胶片; }
			set{  m_外院胶片=value; }
		}		
						
		public virtual string 术前MRI
		{
			get{ return m_术前MRI; }
			set{  m_术前MRI=value; }
		}		
						
		public virtual string 术前CT
		{
			get{ return m_术前CT; }
			set{  m_术前CT=value; }
		}		
						
		public virtual string 术前影像
		{
			get{ return m_术前影像; }
			set{  m_术前影像=value; }
		}		
						
		public virtual string 术中病理
		{
			get{ return m_术中病理; }
			set{  m_术中病理=value; }
		}		
						
		public virtual string 术后CTMRI
		{
			get{ return m_术后CTMRI; }
			set{  m_术后CTMRI=value; }
		}		
						
		public virtual string 术后相片
		{
			get{ return m_术后相片; }
			set{  m_术后相片=value; }
		}		
						
		public virtual string 出院前相片
		{
			get{ return m_出院前相片; }
			set{  m_出院前相片=value; }
		}		
						
		public virtual string 术后影像
		{
			get{ return m_术后影像; }
			set{  m_术后影像=value; }
		}		
						
		public virtual string 主管医生
		{
			get{ return m_主管医生; }
			set{  m_主管医生=value; }
		}		
						
		public virtual string 联系地址
		{
			get{ return m_联系地址; }
			set{  m_联系地址=value; }
		}		
						
		public virtual string 联系电话
		{
			get{ return m_联系电话; }
			set{  m_联系电话=value; }
		}		
						
		/// <summary>
		/// Not virtual, unlike its neighbours, so a derived type cannot override it.
		/// </summary>
		public string 胶片地址
		{
			get{ return m_胶片地址; }
			set{  m_胶片地址=value; }
		}		
						
		public virtual string 备注
		{
			get{ return m_备注; }
			set{  m_备注=value; }
		}		
						
		/// <summary>
		/// Also non-virtual, and it defaults to the creation time like the other dates.
		/// </summary>
		public DateTime 复诊时间
		{
			get{ return m_复诊时间; }
			set{  m_复诊时间=value; }
		}		
						
		public virtual string 汇报
		{
			get{ return m_汇报; }
			set{  m_汇报=value; }
		}		
						
	
		#endregion Model

    }
}
