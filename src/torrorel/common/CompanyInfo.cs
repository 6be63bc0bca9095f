/*
 * Holds one company's contact details; updates find the stored row by its old Name, so Name itself
 * can change.
 */
namespace torrorel.common
{
    /// <summary>
    /// 公司信息
    /// </summary>
    public class CompanyInfo
    {
        public string Name { get; set; }
        public string Phone { get; set; }
        public string Fax { get; set; }
        public string Web { get; set; }
        public string Address { get; set; }
    }
}
