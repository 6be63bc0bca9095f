/*
 * Tests for staff records, operators, per-operator permission flags, the log, the CZ list and
 * skins. Each test writes through ManageEmp or raw SQL on Data, then reads back through
 * ListingQueries or a direct query. Assertions that use Single or Rows[0] assume each test starts
 * with empty tables.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;
using torrorel.common;

namespace torrorel.Tests
{
    /// <summary>Staff, operators, their permissions, the log, the CZ list and skins.</summary>
    public class StaffTests : DatabaseTest
    {
        readonly ManageEmp manageEmp = new ManageEmp();
        readonly ListingQueries listing = new ListingQueries();

        /// <summary>
        /// Every field except id and name is fixed, so tests differ only in those two.
        /// </summary>
        static Emp Emp(string id, string name)
        {
            return new Emp
            {
                id = id, Name = name, Sex = "男", Phone = "139", JZRQ = new DateTime(2020, 3, 1), JG = "江苏", Edu = "本科",
                HYZK = "已婚", CSRQ = new DateTime(1990, 8, 8), SFZH = "320", Address = "", Remark = ""
            };
        }

        [Fact]
        public void StaffAreStoredWithEduInXLChangedAndDeleted()
        {
            manageEmp.InsertEmp(Emp("E01", "张三"));
            manageEmp.InsertEmp(Emp("E02", "李四"));
            // The update is keyed by the old id "E01", so it also changes the stored id to "E03".
            Emp changed = Emp("E03", "张三");
            changed.Edu = "硕士";
            Assert.Equal(1, manageEmp.UpdateEmp(changed, "E01"));
            Assert.Equal(1, manageEmp.DeleteEmp("E02"));

            // Single fails if the delete left E02 behind or the update added a row instead of
            // replacing one.
            DataRow row = listing.SelectAllEmp().Rows.Cast<DataRow>().Single();
            // Edu is read back from the XL column.
            Assert.Equal("E03/硕士", row["id"] + "/" + row["XL"]);
            Assert.Equal(new DateTime(1990, 8, 8), row["CSRQ"]);
        }

        [Fact]
        public void OnlyEnabledOperatorsAndAdminAreListed()
        {
            manageEmp.InsertOperator(new Operator { id = "1", Name = "admin", Pwd = "a", Duty = "管理员", QY = false });
            manageEmp.InsertOperator(new Operator { id = "2", Name = "张三", Pwd = "b", Duty = "经纪人", QY = true });
            manageEmp.InsertOperator(new Operator { id = "3", Name = "李四", Pwd = "c", Duty = "经纪人", QY = false });
            // admin is listed even though QY is false, while 李四, who is disabled, is not.
            Assert.Equal(new object[] { "admin", "张三" }, listing.SelectAllOperator().AsEnumerable().Select(r => r["Name"]));

            Assert.Equal(1, manageEmp.UpdateOperator(new Operator { id = "3", Name = "李四", Pwd = "c", Duty = "店长", QY = true }));
            // The password change is keyed by operator name, not id.
            Assert.Equal(1, manageEmp.UpdateXGMM("张三", "new"));
            Assert.Equal(1, manageEmp.DeleteOperator("1"));
            // For id "2" the selector shows Pwd and for any other id it shows Duty, giving
            // "张三/new" and "李四/店长".
            Assert.Equal(new object[] { "张三/new", "李四/店长" },
                listing.SelectAllOperator().AsEnumerable().Select(r => r["Name"] + "/" + (r["id"].Equals("2") ? r["Pwd"] : r["Duty"])));
        }

        [Fact]
        public void PermissionsHold27FlagsPerOperator()
        {
            // The count is pinned at 27, so adding or removing a bool property on QX fails this
            // test.
            var flags = typeof(QX).GetProperties().Where(p => p.PropertyType == typeof(bool)).ToList();
            Assert.Equal(27, flags.Count);
            QX qx = new QX { id = "2" };
            // Even indexes are true and odd ones false, so flag 0 is true and flag 1 is false. A
            // property saved to a neighbouring column would then be caught.
            for (int i = 0; i < flags.Count; i++) flags[i].SetValue(qx, i % 2 == 0);
            manageEmp.InsertQX(qx);
            DataRow row = Data.Query("select * from [QX]").Rows[0];
            Assert.All(flags.Select((f, i) => (f, i)), x => Assert.Equal(x.i % 2 == 0, row[x.f.Name]));

            // The pattern is inverted so that every column must change on update.
            for (int i = 0; i < flags.Count; i++) flags[i].SetValue(qx, i % 2 == 1);
            Assert.Equal(1, manageEmp.UpdateQX(qx));
            row = Data.Query("select * from [QX]").Rows[0];
            Assert.All(flags.Select((f, i) => (f, i)), x => Assert.Equal(x.i % 2 == 1, row[x.f.Name]));
        }

        [Fact]
        public void LogRowIsDeletedCZRowAddedAndSkinsRead()
        {
            Data.RunSql("insert into [Log]([id]) values(1)");
            Data.RunSql("insert into [Log]([id]) values(2)");
            Data.RunSql("insert into [Skin]([Name]) values('蓝色')");
            // Only the log row with id 1 is removed, which leaves row 2.
            Assert.Equal(1, manageEmp.DeleteLog(1));
            Assert.Equal(1, manageEmp.InsertCZ("出租"));

            Assert.Equal(new object[] { 2 }, Data.Query("select [id] from [Log]").AsEnumerable().Select(r => r[0]));
            Assert.Equal(new object[] { "出租" }, Data.Query("select [Name] from [CZ]").AsEnumerable().Select(r => r[0]));
            Assert.Equal("蓝色", listing.SelectAllSkin().Rows[0]["Name"]);
        }
    }
}
