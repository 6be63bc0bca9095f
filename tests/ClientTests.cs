/*
 * Exercises client records and both kinds of follow-up against the database, using Manage for
 * writes and SelectClient and ListingQueries for reads. Each test counts rows from zero, so it
 * expects its tables to start empty. The dates are chosen so the newest-first order shows in the
 * asserts.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;
using torrorel.common;

namespace torrorel.Tests
{
    /// <summary>Clients and the follow-ups of listings and clients.</summary>
    public class ClientTests : DatabaseTest
    {
        readonly Manage manage = new Manage();
        readonly SelectClient select = new SelectClient();
        readonly ListingQueries listing = new ListingQueries();

        /// <summary>
        /// Only id and date vary; the fixed bounds 2-3, 60-90.5 and 2000-2010 are what the joined
        /// columns are checked against.
        /// </summary>
        static Client Client(string id, DateTime date)
        {
            return new Client
            {
                id = id, Source = "电话", State = "求购", Emp = "张三", WYMC = "花园小区", WYYT = "自住", WYLB = "多层",
                ZXCD = "简装", JTDZ = "", SSQY = "城东", FWLX = "住宅", S1 = 2, S2 = 3, M1 = 60f, M2 = 90.5f, N1 = 2000,
                N2 = 2010, JCSS = "", PTSS = "", QZ = false, Z1 = 0f, Z2 = 0f, QZSM = "", QG = true, G1 = 80f, G2 = 120f,
                QGSM = "", KHXXXX = "", KHMC = "王五", Phone = "", CellPhone = "138", LXDZ = "", Remark = "", Date = date
            };
        }

        static FYGJ FollowUp(string id, int xh, DateTime date, string content)
        {
            return new FYGJ { id = id, XH = xh, Date = date, Way = "电话", Emp = "张三", Content = content };
        }

        [Fact]
        public void ClientIsStoredWithRangesJoinedChangedAndDeleted()
        {
            manage.InsertClient(Client("K001", new DateTime(2026, 1, 5)));
            manage.InsertClient(Client("K002", new DateTime(2026, 3, 1)));

            DataTable all = select.SelectAnyClient();
            // K002 is dated March and K001 January, so newest first puts K002 first.
            Assert.Equal(new object[] { "K002", "K001" }, all.AsEnumerable().Select(r => r["id"]));
            Assert.Equal("60-90.5", all.Rows[0][6]);
            Assert.Equal("2-3", all.Rows[0][10]);
            Assert.Equal("2000-2010", all.Rows[0][14]);
            Assert.Equal(true, select.SelectAllClient("[id]='K001'").Rows[0]["QG"]);
            Assert.Equal(2, select.SelectAllClient().Rows.Count);

            // UpdateClient takes the new record and the old id, so K001 becomes K003 with every
            // field rewritten.
            Client changed = Client("K003", new DateTime(2026, 2, 1));
            changed.KHMC = "赵六";
            Assert.Equal(1, manage.UpdateClient(changed, "K001"));
            Assert.Equal(1, manage.UpdateClientOfStateByid("K002", "已购"));
            Assert.Equal("赵六", select.SelectAnyClient("[State]='求购'").Rows[0]["KHMC"]);
            // K002 in March comes before K003, which took the February date.
            Assert.Equal(new object[] { "K002", "K003" }, listing.SelectAnyClient1().AsEnumerable().Select(r => r["id"]));
            Assert.Equal("已购", listing.SelectAnyClient1("[id]='K002'").Rows[0]["State"]);
            // This query accepts a condition that ends in and.
            Assert.Equal("K003", listing.SelectAnyClient("[KHMC]='赵六' and").Rows[0]["id"]);

            Assert.Equal(1, manage.DeleteClientByid("K002"));
            Assert.Equal(new object[] { "K003" }, listing.SelectAllClientOfid().AsEnumerable().Select(r => r["id"]));
        }

        [Fact]
        public void ListingFollowUpsAreKeyedByIdAndXH()
        {
            manage.InsertFYGJ(FollowUp("F001", 1, new DateTime(2026, 1, 5), "看房"));
            manage.InsertFYGJ(FollowUp("F001", 2, new DateTime(2026, 1, 9), "议价"));
            manage.InsertFYGJ(FollowUp("F002", 1, new DateTime(2026, 1, 7), "看房"));

            // The record's XH 0 is not written: the entry keeps XH 1 and only date and content
            // change, as the check below shows.
            Assert.Equal(1, manage.UpdateFYGJ(FollowUp("F001", 0, new DateTime(2026, 1, 6), "复看"), "F001", 1));
            Assert.Equal(1, manage.DeleteFYGJByidAndXH("F001", 2));

            DataTable entries = select.SelectFYGJByid();
            // F002 on 7 January sorts before F001, whose date became 6 January.
            Assert.Equal(new object[] { "F002/1/看房", "F001/1/复看" }, entries.AsEnumerable().Select(r => r["id"] + "/" + r["XH"] + "/" + r["Content"]));
            Assert.Equal(2, listing.SelectFYGJByid().Rows.Count);
        }

        [Fact]
        public void ClientFollowUpsGoToKYGJ()
        {
            manage.InsertKHGJ(FollowUp("K001", 1, new DateTime(2026, 1, 5), "来电"));
            manage.InsertKHGJ(FollowUp("K001", 2, new DateTime(2026, 1, 9), "带看"));

            // The record's id K002 replaces K001, so afterwards no K001/1 entry is left and that
            // delete returns 0.
            Assert.Equal(1, manage.UpdateKHGJ(FollowUp("K002", 0, new DateTime(2026, 1, 10), "签约"), "K001", 1));
            Assert.Equal(0, manage.DeleteKHGJByidAndXH("K001", 1));
            Assert.Equal(1, manage.DeleteKHGJByidAndXH("K001", 2));

            Assert.Equal(new object[] { "K002/1/签约" }, select.SelectAllKHGJ().AsEnumerable().Select(r => r["id"] + "/" + r["XH"] + "/" + r["Content"]));
            // None of these client follow-ups show up among listing follow-ups.
            Assert.Empty(select.SelectFYGJByid().Rows);
        }
    }
}
