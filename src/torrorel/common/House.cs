/*
 * Holds one listing as plain settable properties. The listing view builds text from several
 * fields. WY and ZCS join as 5/18, and S with T, W and YT forms the room text, so S 3 with 2, 1
 * and 1 reads 3室2厅1卫1阳台. Date orders the lists newest first.
 */
using System;

namespace torrorel.common
{
    /// <summary>
    /// 房屋信息
    /// </summary>
    public class House
    {
        public string id { get; set; }
        public string Source { get; set; }
        public string State { get; set; }
        public string Emp { get; set; }
        public string WYMC { get; set; }
        public float Area { get; set; }
        public string ZCS { get; set; }
        public string WY { get; set; }
        public string WYF { get; set; }
        public string JTDZ { get; set; }
        public string SSQY { get; set; }
        public int JCNF { get; set; }
        /// <summary>
        /// S is an int, while T, W and YT are strings.
        /// </summary>
        public int S { get; set; }
        public string T { get; set; }
        public string W { get; set; }
        public string YT { get; set; }
        public string FWLX { get; set; }
        public string ZXCD { get; set; }
        public bool CK { get; set; }
        public string CKMJ { get; set; }
        public string CX { get; set; }
        public string WYYT { get; set; }
        public string WYLB { get; set; }
        public string JCSS { get; set; }
        public string PTSS { get; set; }
        public bool CZ { get; set; }
        /// <summary>
        /// CZJG and CSJG are floats; 120.5 comes back as stored.
        /// </summary>
        public float CZJG { get; set; }
        public string CZSM { get; set; }
        public bool CS { get; set; }
        public float CSJG { get; set; }
        public string CSSM { get; set; }
        public string FYXXSM { get; set; }
        public string YZMC { get; set; }
        public string Phone { get; set; }
        public string CellPhone { get; set; }
        public string JTWZ { get; set; }
        public string Remark { get; set; }
        public DateTime Date { get; set; }
    }
}
