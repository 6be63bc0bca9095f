/*
 * Holds one follow-up entry; id and XH together identify it, and updates and deletes take both.
 */
using System;

namespace torrorel.common
{
    /// <summary>
    /// 跟进记录，房源跟进和客户跟进共用
    /// </summary>
    public class FYGJ
    {
        public string id { get; set; }
        public int XH { get; set; }
        public DateTime Date { get; set; }
        public string Way { get; set; }
        public string Emp { get; set; }
        public string Content { get; set; }
    }
}
