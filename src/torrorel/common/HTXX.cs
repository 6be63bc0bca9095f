/*
 * Holds one contract with float amounts, and FYBH and KHBH carry listing and client ids such as
 * F001 and K001. Updates take the old id, so id itself can be renamed. Commission shares are
 * stored under this id and joined back to it for YJZE and FYBH.
 */
using System;

namespace torrorel.common
{
    /// <summary>
    /// 合同信息
    /// </summary>
    public class HTXX
    {
        public string id { get; set; }
        public string FYBH { get; set; }
        public string WYMC { get; set; }
        public string YZMC { get; set; }
        public string KHBH { get; set; }
        public string KHMC { get; set; }
        public string SFZH { get; set; }
        public string Phone { get; set; }
        public string CellPhone { get; set; }
        public string Address { get; set; }
        public float JYJE { get; set; }
        public string FKFS { get; set; }
        public float KHYJ { get; set; }
        public float YZYJ { get; set; }
        public float YJZE { get; set; }
        public string TCBL { get; set; }
        public float TCJE { get; set; }
        public string SLR { get; set; }
        public DateTime SLRQ { get; set; }
        public DateTime DQR { get; set; }
        public string Remark { get; set; }
        public string ZS { get; set; }
    }
}
