/*
 * Exercises contracts and their commission shares: storing and renaming a contract, joining shares
 * with it, summing them by employee and deleting every share of one contract. Each test expects
 * empty tables at the start.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;
using torrorel.common;

namespace torrorel.Tests
{
    /// <summary>Contracts and the commission shares drawn from them.</summary>
    public class ContractTests : DatabaseTest
    {
        readonly Manage manage = new Manage();
        readonly SelectClient select = new SelectClient();
        readonly ListingQueries listing = new ListingQueries();

        /// <summary>
        /// Every field is fixed except id; these amounts and dates are what the joined and
        /// round-trip checks compare against.
        /// </summary>
        static HTXX Contract(string id)
        {
            return new HTXX
            {
                id = id, FYBH = "F001", WYMC = "花园小区", YZMC = "李四", KHBH = "K001", KHMC = "王五", SFZH = "110",
                Phone = "", CellPhone = "138", Address = "", JYJE = 900000f, FKFS = "按揭", KHYJ = 9000f, YZYJ = 9000f,
                YJZE = 18000f, TCBL = "50%", TCJE = 9000f, SLR = "张三", SLRQ = new DateTime(2026, 5, 1),
                DQR = new DateTime(2026, 6, 1), Remark = "", ZS = "正式"
            };
        }

        [Fact]
        public void ContractIsStoredAndItsKeyRenamed()
        {
            manage.InsertHTXX(Contract("H001"));
            HTXX changed = Contract("H002");
            changed.JYJE = 950000f;
            // The old id H001 selects the row, and the new record's H002 and JYJE replace its
            // values.
            Assert.Equal(1, manage.UpdateHTXX(changed, "H001"));

            DataRow stored = select.SelectAllHTXX().Rows.Cast<DataRow>().Single();
            Assert.Equal("H002", stored["id"]);
            // Read through Convert.ToSingle so the check holds whatever numeric type the column
            // returns.
            Assert.Equal(950000f, Convert.ToSingle(stored["JYJE"]));
            Assert.Equal(new DateTime(2026, 6, 1), stored["DQR"]);
            Assert.Equal("F001", select.SelectAnyHTXXByFYBH().Rows[0]["FYBH"]);
            Assert.Equal("138", select.SelectAnyHTXX().Rows[0]["CellPhone"]);
            Assert.Equal("正式", listing.SelectAnyHTXXByFYBH().Rows[0]["ZS"]);
            Assert.Equal("H002", listing.SelectAllHTXXOfid().Rows[0]["id"]);
            // After the rename nothing answers to H001.
            Assert.Empty(listing.SelectAllHTXXByid("[id]='H001'").Rows);
        }

        [Fact]
        public void SharesAreJoinedWithTheirContractAndDeletedTogether()
        {
            manage.InsertHTXX(Contract("H001"));
            manage.InsertTCXX(new TCXX { id = "H001", YGMC = "张三", FCBL = "60%", FCJE = 5400f, FCSM = "主办" });
            manage.InsertTCXX(new TCXX { id = "H001", YGMC = "李四", FCBL = "40%", FCJE = 3600f, FCSM = "协办" });

            Assert.Equal(2, select.SelectAllTCXX().Rows.Count);
            DataTable detail = select.SelectAllTCMX();
            // Each share is joined with its contract, so both rows carry YJZE 18000 and FYBH F001.
            Assert.Equal(new object[] { "张三/18000/F001", "李四/18000/F001" },
                detail.AsEnumerable().Select(r => r["YGMC"] + "/" + r["YJZE"] + "/" + r["FYBH"]));
            // SelectTCHZ runs the SQL it is given; grouping by YGMC gives one row per employee.
            DataTable total = select.SelectTCHZ("select [YGMC],sum([FCJE]) from [TCXX] group by [YGMC] order by [YGMC]");
            Assert.Equal(2, total.Rows.Count);
            Assert.Single(listing.SelectAllTCXXByid("[YGMC]='李四'").Rows);

            // Both shares sit under H001, so deleting by that id removes two rows.
            Assert.Equal(2, manage.DeleteTCXXByid("H001"));
            Assert.Empty(select.SelectAllTCXX().Rows);
        }
    }
}
