/*
 * Exercises the settings records through Manage and ManageEmp, reading results straight from the
 * tables with Data.Query. Updates are keyed by an old name, except for the front-page text, which
 * has no key.
 */
using System.Data;
using System.Linq;
using Xunit;
using torrorel.common;

namespace torrorel.Tests
{
    /// <summary>Company details, front-page text, contract templates and shown columns.</summary>
    public class SettingsTests : DatabaseTest
    {
        readonly Manage manage = new Manage();

        [Fact]
        public void CompanyDetailsAreRenamedByTheOldName()
        {
            manage.InsertCompanyInfo(new CompanyInfo { Name = "甲地产", Phone = "1", Fax = "2", Web = "w", Address = "a" });
            // The old name 甲地产 selects the row, and every field, the name included, is replaced.
            Assert.Equal(1, manage.UpdateCompanyInfo(new CompanyInfo { Name = "乙地产", Phone = "3", Fax = "4", Web = "w", Address = "b" }, "甲地产"));
            DataRow row = Data.Query("select * from [CompanyInfo]").Rows.Cast<DataRow>().Single();
            Assert.Equal("乙地产/3/b", row["Name"] + "/" + row["Phone"] + "/" + row["Address"]);
        }

        [Fact]
        public void FrontPageTextIsStoredAndReplaced()
        {
            manage.InsertQDWZ("欢迎");
            // UpdateQDWZ takes no key and rewrites the stored text, leaving one row.
            Assert.Equal(1, manage.UpdateQDWZ("新年好"));
            Assert.Equal(new object[] { "新年好" }, Data.Query("select [Name] from [QDWZ]").AsEnumerable().Select(r => r[0]));
        }

        [Fact]
        public void ContractTemplatesAreAddedRenamedAndDeleted()
        {
            manage.InsertHTInfo(new torrorel.commom.HTInfo { Name = "买卖", Path = @"D:\ht\mm.doc" });
            manage.InsertHTInfo(new torrorel.commom.HTInfo { Name = "租赁", Path = @"D:\ht\zl.doc" });
            // The template found by its old name 买卖 gets both a new name and a new path.
            Assert.Equal(1, manage.UpdateHTInfo(new torrorel.commom.HTInfo { Name = "出售", Path = @"D:\ht\cs.doc" }, "买卖"));
            Assert.Equal(1, manage.DeleteHTInfo("租赁"));
            Assert.Equal(new object[] { @"出售 D:\ht\cs.doc" }, Data.Query("select * from [HTInfo]").AsEnumerable().Select(r => r["Name"] + " " + r["Path"]));
        }

        [Fact]
        public void ShownColumnsAreAllShownOrNone()
        {
            var manageEmp = new ManageEmp();
            // XS rows carry a Visable flag, and SelectAllXS returns only the rows where it is
            // true.
            manageEmp.InsertXX("insert into [XS]([Name],[Visable]) values(@Name,false)", "房源编号");
            manageEmp.InsertXX("insert into [XS]([Name],[Visable]) values(@Name,true)", "物业名称");
            var listing = new ListingQueries();
            Assert.Single(listing.SelectAllXS.Rows);
            // UpdateXS makes every row visible and UpdateXS1 hides every row; each touches both
            // rows.
            Assert.Equal(2, manage.UpdateXS());
            Assert.Equal(2, listing.SelectAllXS.Rows.Count);
            Assert.Equal(2, manage.UpdateXS1());
            Assert.Empty(listing.SelectAllXS.Rows);
        }
    }
}
