/*
 * Holds one commission share; id is the contract's id, so one contract can have several shares.
 */
namespace torrorel.common
{
    /// <summary>
    /// 提成信息
    /// </summary>
    public class TCXX
    {
        public string id { get; set; }
        public string YGMC { get; set; }
        public string FCBL { get; set; }
        public float FCJE { get; set; }
        public string FCSM { get; set; }
    }
}
