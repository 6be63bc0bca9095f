/*
 * Pairs a contract template's Name with its file Path; Name identifies it.
 */
namespace torrorel.commom
{
    /// <summary>
    /// 合同模板
    /// </summary>
    public class HTInfo
    {
        public string Name { get; set; }
        public string Path { get; set; }
    }
}
