/*
 * Holds one follow-up record as plain mutable state. Each private field backs one public virtual
 * property whose getter returns the field and whose setter overwrites it, with no validation or
 * conversion. Field initializers set the defaults, so a new instance reads empty strings, zeros
 * and a fixed early date. A setter still accepts null, and the getter then returns null.
 */
using System;


namespace MELNEMEX.OrderWater.Entity
{
    /// <summary>
    /// Description: 随访记录 
    /// </summary>
    [Serializable]
    public class FollowInfo : BaseEntity
    {
        #region Model
        private int m_ID = 0;
        private string m_住院号 = "";
        private string m_病人姓名 = "";
        /// <summary>
        /// This string is parsed with the current culture on every construction. An unset 随访日期
        /// reads as this fixed date, not default(DateTime) or the creation time, so a check for "no
        /// date" must compare against this value.
        /// </summary>
        private DateTime m_随访日期 = Convert.ToDateTime("1753-1-1 0:00:00");
        private string m_随访方式 = "";
        private string m_随访状态 = "";
        /// <summary>
        /// Free text, unlike the DateTime field above, so any format is accepted and nothing is
        /// parsed.
        /// </summary>
        private string m_进展或死亡时间 = "";
        private string m_有无影像资料 = "";
        private string m_随访者 = "";
        /// <summary>
        /// An int that defaults to 0; nothing checks its sign or range.
        /// </summary>
        private int m_下次随访期限 = 0;
        private string m_随访备注 = "";

        public virtual int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
        public virtual string 住院号
        {
            get { return m_住院号; }
            set { m_住院号 = value; }
        }
        public virtual string 病人姓名
        {
            get { return m_病人姓名; }
            set { m_病人姓名 = value; }
        }
        public virtual DateTime 随访日期
        {
            get { return m_随访日期; }
            set { m_随访日期 = value; }
        }
        public virtual string 随访方式
        {
            get { return m_随访方式; }
            set { m_随访方式 = value; }
        }
        public virtual string 随访状态
        {
            get { return m_随访状态; }
            set { m_随访状态 = value; }
        }
        public virtual string 进展或死亡时间
        {
            get { return m_进展或死亡时间; }
            set { m_进展或死亡时间 = value; }
        }
        public virtual string 有无影像资料
        {
            get { return m_有无影像资料; }
            set { m_有无影像资料 = value; }
        }
        public virtual string 随访者
        {
            get { return m_随访者; }
            set { m_随访者 = value; }
        }
        public virtual int 下次随访期限
        {
            get { return m_下次随访期限; }
            set { m_下次随访期限 = value; }
        }
        public virtual string 随访备注
        {
            get { return m_随访备注; }
            set { m_随访备注 = value; }
        }
        #endregion Model

    }
}
