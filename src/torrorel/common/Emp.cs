/*
 * Holds one employee as plain settable properties: JZRQ and CSRQ are DateTime, every other field
 * is a string, and nothing here checks or converts a value.
 */
using System;

namespace torrorel.common
{
    /// <summary>
    /// 员工，Edu存入XL列
    /// </summary>
    public class Emp
    {
        public string id { get; set; }
        public string Name { get; set; }
        public string Sex { get; set; }
        public string Phone { get; set; }
        public DateTime JZRQ { get; set; }
        public string JG { get; set; }
        public string Edu { get; set; }
        public string HYZK { get; set; }
        public DateTime CSRQ { get; set; }
        public string SFZH { get; set; }
        public string Address { get; set; }
        public string Remark { get; set; }
    }
}
