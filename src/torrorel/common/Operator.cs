/*
 * Holds one operator's id, Name, Pwd, Duty and QY flag as plain properties with no checks.
 */
namespace torrorel.common
{
    /// <summary>
    /// 操作员，QY存入Flag列
    /// </summary>
    public class Operator
    {
        public string id { get; set; }
        public string Name { get; set; }
        public string Pwd { get; set; }
        public string Duty { get; set; }
        public bool QY { get; set; }
    }
}
