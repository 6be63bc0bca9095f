/*
 * Exercises the twelve parameter lists, listing records with their derived columns,
 * condition-based search and stored pictures. House is shared with FileTests. Each test expects
 * empty tables at the start, as its row counts show.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;
using torrorel.common;

namespace torrorel.Tests
{
    /// <summary>Parameter lists, listings and their pictures.</summary>
    public class ListingTests : DatabaseTest
    {
        readonly Manage manage = new Manage();
        readonly ListingQueries listing = new ListingQueries();

        /// <summary>
        /// Fixed values except id and date; WY, ZCS, S, T, W and YT feed the derived columns
        /// checked below.
        /// </summary>
        internal static House House(string id, DateTime date)
        {
            return new House
            {
                id = id, Source = "上门", State = "在售", Emp = "张三", WYMC = "花园小区", Area = 85.5f, ZCS = "18",
                WY = "5", WYF = "2元", JTDZ = "人民路1号", SSQY = "城东", JCNF = 2008, S = 3, T = "2", W = "1", YT = "1",
                FWLX = "住宅", ZXCD = "精装", CK = true, CKMJ = "10", CX = "南", WYYT = "自住", WYLB = "多层", JCSS = "",
                PTSS = "车位", CZ = false, CZJG = 0f, CZSM = "", CS = true, CSJG = 120.5f, CSSM = "满五", FYXXSM = "",
                YZMC = "李四", Phone = "123", CellPhone = "139", JTWZ = "", Remark = "", Date = date
            };
        }

        [Fact]
        public void EachParameterListIsReadAndAnEntryDeleted()
        {
            // Pairs each table name with the reader for that list; GJFS is read through
            // SelectAllGJFSByid.
            var lists = new (string table, Func<DataTable> read)[]
            {
                ("Source", listing.SelectAllSource), ("State", listing.SelectAllState), ("SSQY", listing.SelectAllSSQY),
                ("FWLX", listing.SelectAllFWLX), ("ZXCD", listing.SelectAllZXCD), ("WYYT", listing.SelectAllWYYT),
                ("WYLB", listing.SelectAllWYLB), ("PTSS", listing.SelectAllPTSS), ("KHZT", listing.SelectAllKHZT),
                ("GJFS", listing.SelectAllGJFSByid), ("FKFS", listing.SelectAllFKFS), ("FCSM", listing.SelectAllFCSM)
            };
            var manageEmp = new ManageEmp();
            foreach (var list in lists)
            {
                // InsertXX and DeleteXX take SQL with one @Name placeholder and the value bound to
                // it.
                manageEmp.InsertXX("insert into [" + list.table + "]([Name]) values(@Name)", list.table + "甲");
                manageEmp.InsertXX("insert into [" + list.table + "]([Name]) values(@Name)", list.table + "乙");
                Assert.Equal(1, manageEmp.DeleteXX("delete from [" + list.table + "] where [Name]=@Name", list.table + "甲"));
                // Only the 乙 entry may remain, so each reader must return exactly its own table's
                // Name column.
                Assert.Equal(new object[] { list.table + "乙" }, list.read().AsEnumerable().Select(r => r["Name"]));
            }
        }

        [Fact]
        public void ListingIsStoredJoinedChangedAndDeleted()
        {
            manage.InsertHouse(House("F001", new DateTime(2026, 1, 5)));
            manage.InsertHouse(House("F002", new DateTime(2026, 3, 1)));

            DataTable all = new SelectClient().SelectAnyHouse();
            Assert.Equal(new object[] { "F002", "F001" }, all.AsEnumerable().Select(r => r["id"]));
            // Column 6 joins WY and ZCS with a slash, so 5 and 18 give 5/18. Column 10 joins S, T,
            // W and YT with 室, 厅, 卫 and 阳台.
            Assert.Equal("5/18", all.Rows[0][6]);
            Assert.Equal("3室2厅1卫1阳台", all.Rows[0][10]);
            DataRow stored = listing.SelectAllHouseByid("[id]='F001'").Rows[0];
            // Convert.ToSingle keeps the check independent of the column's numeric type.
            Assert.Equal(85.5f, Convert.ToSingle(stored["Area"]));
            Assert.Equal(true, stored["CS"]);
            Assert.Equal(new DateTime(2026, 1, 5), stored["Date"]);
            Assert.Equal(120.5f, Convert.ToSingle(listing.SelectAnyHousebyid("[id]='F001'").Rows[0]["CSJG"]));

            House changed = House("F003", new DateTime(2026, 2, 1));
            changed.S = 4;
            // F001 is renamed to F003 with S changed to 4, so its room text becomes 4室2厅1卫1阳台.
            Assert.Equal(1, manage.UpdateHouse(changed, "F001"));
            Assert.Equal(1, manage.UpdateHouseOfStateByid("F002", "已售"));
            Assert.Equal("已售", new SelectClient().SelectAllHouseByid("[id]='F002'").Rows[0]["State"]);
            // SelectAnyHouse is a property returning a table, filtered here with DataTable.Select;
            // its column 4 holds the room text.
            Assert.Equal("4室2厅1卫1阳台", listing.SelectAnyHouse.Select("[id]='F003'")[0][4]);
            // F002 in March comes before F003 with its February date.
            Assert.Equal(new object[] { "F002", "F003" }, listing.SelectAnyHouse2().AsEnumerable().Select(r => r["id"]));

            // After the delete only F003 is left.
            Assert.Equal(1, manage.DeleteHousebyid("F002"));
            Assert.Equal(new object[] { "F003" }, listing.SelectAllHouseOfid().AsEnumerable().Select(r => r["id"]));
        }

        [Fact]
        public void SearchDropsATrailingAndAndKeepsNewestFirst()
        {
            manage.InsertHouse(House("F001", new DateTime(2026, 1, 5)));
            manage.InsertHouse(House("F002", new DateTime(2026, 3, 1)));
            manage.InsertHouse(House("F003", new DateTime(2026, 2, 1)));
            manage.UpdateHouseOfStateByid("F003", "已售");

            // The condition keeps a leading space and a trailing and. F003 is excluded by its
            // state, and the rest come newest first.
            DataTable found = listing.SelectAnyHouse1(" [State]='在售' and [S]=3 and ");
            Assert.Equal(new object[] { "F002", "F001" }, found.AsEnumerable().Select(r => r["id"]));
            // A condition with no trailing and works too, and state is filtered only when asked,
            // so F003 is found despite its 已售 state.
            Assert.Single(listing.SelectAnyHouse1("[id]='F003'").Rows);
        }

        [Fact]
        public void PictureBytesComeBackAndDeleteNeedsIdAndName()
        {
            // The stored bytes must come back unchanged, byte for byte.
            byte[] bytes = { 0x89, 0x50, 0x00, 0xFF, 0x0A };
            manage.InsertImage(new Image { id = 7, Name = "front.jpg", Path = @"C:\pic\front.jpg", File = bytes });
            manage.InsertImage(new Image { id = 7, Name = "back.jpg", Path = @"C:\pic\back.jpg", File = new byte[] { 1 } });

            // The condition may carry its own order by; descending names put front.jpg first.
            DataTable pictures = listing.SelectAnyImageByid("[id]=7 order by [Name] desc");
            Assert.Equal(bytes, pictures.Rows[0]["File"]);
            Assert.Equal(@"C:\pic\front.jpg", pictures.Rows[0]["Path"]);

            // Deletion matches id and Name together, so the right name under id 8 deletes nothing.
            Assert.Equal(0, manage.DeleteImage(8, "front.jpg"));
            Assert.Equal(1, manage.DeleteImage(7, "front.jpg"));
            Assert.Equal(new object[] { "back.jpg" }, listing.SelectAnyImageByid("[id]=7").AsEnumerable().Select(r => r["Name"]));
        }
    }
}
