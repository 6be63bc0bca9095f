/*
 * Holds one client record as plain settable properties with no checks. S1/S2, M1/M2 and N1/N2 are
 * lower and upper bounds that the client list joins with a hyphen, so M1 60 and M2 90.5 show as
 * 60-90.5. Date orders the lists newest first, and QG comes back from storage as a boolean.
 */
using System;

namespace torrorel.common
{
    /// <summary>
    /// 客户信息
    /// </summary>
    public class Client
    {
        public string id { get; set; }
        public string Source { get; set; }
        public string State { get; set; }
        public string Emp { get; set; }
        public string WYMC { get; set; }
        public string WYYT { get; set; }
        public string WYLB { get; set; }
        public string ZXCD { get; set; }
        public string JTDZ { get; set; }
        public string SSQY { get; set; }
        public string FWLX { get; set; }
        public int S1 { get; set; }
        public int S2 { get; set; }
        /// <summary>
        /// Float bounds print without trailing zeros in the joined text, so 60f shows as 60.
        /// </summary>
        public float M1 { get; set; }
        public float M2 { get; set; }
        public int N1 { get; set; }
        public int N2 { get; set; }
        public string JCSS { get; set; }
        public string PTSS { get; set; }
        public bool QZ { get; set; }
        public float Z1 { get; set; }
        public float Z2 { get; set; }
        public string QZSM { get; set; }
        public bool QG { get; set; }
        public float G1 { get; set; }
        public float G2 { get; set; }
        public string QGSM { get; set; }
        public string KHXXXX { get; set; }
        public string KHMC { get; set; }
        public string Phone { get; set; }
        public string CellPhone { get; set; }
        public string LXDZ { get; set; }
        public string Remark { get; set; }
        public DateTime Date { get; set; }
    }
}
