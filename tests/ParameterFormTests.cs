/*
 * Drives ParameterForm through its own controls for every list title, in add mode TJ and rename
 * mode XG. It then reads the target table and the grid the dialog was given. Each case checks that
 * the dialog closes and disposes itself after 保存, and that an unknown title changes nothing.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Personnel.UI;

namespace torrorel.Tests
{
    /// <summary>The parameter dialog, driven as a user drives it: a name typed, 保存 clicked.</summary>
    public class ParameterFormTests : DatabaseTest
    {
        /// <summary>
        /// Each pair maps a dialog title to the table it writes.
        /// </summary>
        static readonly string[][] Lists =
        {
            new[] { "房屋来源", "Source" }, new[] { "房屋状态", "State" }, new[] { "物业用途", "WYYT" },
            new[] { "物业类别", "WYLB" }, new[] { "装修程度", "ZXCD" }, new[] { "所属区域", "SSQY" },
            new[] { "房屋类型", "FWLX" }, new[] { "配套设施", "PTSS" }, new[] { "客户状态", "KHZT" },
            new[] { "跟进方式", "GJFS" }, new[] { "付款方式", "FKFS" }, new[] { "分成说明", "FCSM" }
        };

        // A one-column grid on a shown window, as the program's list page holds it.
        static DataGridView Grid(params string[] names)
        {
            // The grid sits on a shown form and has no new-row placeholder, so RowCount counts
            // real rows only.
            Form host = new Form();
            DataGridView grid = new DataGridView { AllowUserToAddRows = false, Parent = host };
            grid.Columns.Add("Name", "名称");
            foreach (string name in names) grid.Rows.Add(name);
            host.Show();
            return grid;
        }

        static ParameterForm Save(ParameterForm form, string typed)
        {
            // Button.PerformClick raises Click only when the button can be selected, so the form
            // is shown first.
            form.Show();
            form.Controls.OfType<TextBox>().Single().Text = typed;
            form.Controls.OfType<Button>().Single(b => b.Text == "保存(&S)").PerformClick();
            return form;
        }

        string[] Names(string table)
        {
            // Reads every Name in a table straight from the database through the base class's
            // Data.
            return Data.Query("select [Name] from [" + table + "]").Rows.Cast<System.Data.DataRow>().Select(r => (string)r[0]).ToArray();
        }

        [Fact]
        public void AddingStoresTheTrimmedNameInTheTitlesListAndAppendsItToTheGrid()
        {
            foreach (string[] list in Lists)
            {
                DataGridView grid = Grid("已有");
                // Surrounding spaces are trimmed before storing, and the trimmed name is appended
                // after the grid's existing row.
                Assert.True(Save(new ParameterForm(new[] { list[0] }, "TJ", grid), "  学区房 ").IsDisposed);
                Assert.Equal(new[] { "学区房" }, Names(list[1]));
                Assert.Equal(new object[] { "已有", "学区房" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
            }
        }

        [Fact]
        public void RenamingChangesTheRowsOfTheOldNameAndTheGridsCurrentRow()
        {
            foreach (string[] list in Lists)
            {
                // Two 学区房 rows check that a rename changes every row holding the old name.
                foreach (string name in new[] { "学区房", "学区房", "别墅" })
                    new torrorel.common.ManageEmp().InsertXX("insert into [" + list[1] + "]([Name]) values(@Name)", name);
                DataGridView grid = Grid("别墅", "学区房");
                // The current row is the one holding the old name, which the dialog overwrites.
                grid.CurrentCell = grid.Rows[1].Cells[0];
                ParameterForm form = new ParameterForm(new[] { list[0], "学区房" }, "XG", grid);
                form.Show();
                // In XG mode the box starts with the old name passed in.
                Assert.Equal("学区房", form.Controls.OfType<TextBox>().Single().Text);

                Assert.True(Save(form, "学位房 ").IsDisposed);
                Assert.Equal(new[] { "学位房", "学位房", "别墅" }, Names(list[1]));
                Assert.Equal(new object[] { "别墅", "学位房" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
            }
        }

        [Fact]
        public void ATitleOfNoListStoresNothingAndCloses()
        {
            DataGridView grid = Grid("已有");
            // An unknown title still closes the dialog but writes no row and leaves the grid at
            // one row.
            Assert.True(Save(new ParameterForm(new[] { "无此参数" }, "TJ", grid), "学区房").IsDisposed);
            Assert.Equal(1, grid.RowCount);
            Assert.All(Lists, list => Assert.Empty(Names(list[1])));
        }
    }
}
