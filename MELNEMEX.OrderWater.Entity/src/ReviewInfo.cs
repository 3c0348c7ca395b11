/*
 * Holds one review discussion entry as twelve mutable fields, each behind a public virtual
 * property that reads and writes only that field. Unlike the other entities it has no DateTime
 * fields, so a new instance's state does not depend on when it was built. Strings start empty and
 * ID starts at 0.
 */
using System;


namespace MELNEMEX.OrderWater.Entity
{
    /// <summary>
    /// Description: 科室会讨论 
    /// </summary>
    [Serializable]
    public class ReviewInfo : BaseEntity
    {
        #region Model
        private int m_ID = 0;
        private string m_姓名 = "";
        private string m_性别 = "";
        /// <summary>
        /// ID号 is a string separate from the int ID, and neither is checked.
        /// </summary>
        private string m_ID号 = "";
        private string m_部位 = "";
        private string m_最后诊断 = "";
        private string m_汇报医生 = "";
        private string m_主管教授 = "";
        /// <summary>
        /// 是否重点 and 主任主刀 are strings, not bools, so any text is accepted and callers decide what
        /// each value means.
        /// </summary>
        private string m_是否重点 = "";
        private string m_主任主刀 = "";
        private string m_缺项 = "";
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
        public virtual string ID号
        {
            get { return m_ID号; }
            set { m_ID号 = value; }
        }
        public virtual string 部位
        {
            get { return m_部位; }
            set { m_部位 = value; }
        }
        public virtual string 最后诊断
        {
            get { return m_最后诊断; }
            set { m_最后诊断 = value; }
        }
        public virtual string 汇报医生
        {
            get { return m_汇报医生; }
            set { m_汇报医生 = value; }
        }
        public virtual string 主管教授
        {
            get { return m_主管教授; }
            set { m_主管教授 = value; }
        }
        public virtual string 是否重点
        {
            get { return m_是否重点; }
            set { m_是否重点 = value; }
        }
        public virtual string 主任主刀
        {
            get { return m_主任主刀; }
            set { m_主任主刀 = value; }
        }
        public virtual string 缺项
        {
            get { return m_缺项; }
            set { m_缺项 = value; }
        }
        public virtual string 备注
        {
            get { return m_备注; }
            set { m_备注 = value; }
        }
        #endregion Model

    }
}
