/*
 * Holds one set of permission switches identified by id, with one bool per permission and nothing
 * else. Every switch is false on a new instance. A QX built without setting any property therefore
 * has every permission off, and callers set only the switches to enable.
 */
namespace torrorel.common
{
    /// <summary>
    /// 操作员权限
    /// </summary>
    public class QX
    {
        public string id { get; set; }
        public bool CX { get; set; }
        public bool ZFCX { get; set; }
        public bool MFCX { get; set; }
        public bool FYDJ { get; set; }
        public bool KHDJ { get; set; }
        public bool FYGL { get; set; }
        public bool FYCX { get; set; }
        public bool FYGJ { get; set; }
        public bool QYCJ { get; set; }
        public bool KHGL { get; set; }
        public bool KHCX { get; set; }
        public bool KHGJ { get; set; }
        public bool XGQY { get; set; }
        public bool TCMX { get; set; }
        public bool TCHZ { get; set; }
        public bool GJCX { get; set; }
        public bool ZHTJ { get; set; }
        public bool GSXXSZ { get; set; }
        public bool QDWZSZ { get; set; }
        public bool YGGL { get; set; }
        public bool HTWJGL { get; set; }
        public bool CSHSJ { get; set; }
        public bool SJWH { get; set; }
        public bool XGDQMM { get; set; }
        public bool CZYSZ { get; set; }
        public bool CSXXSZ { get; set; }
        public bool XTRZ { get; set; }
    }
}
