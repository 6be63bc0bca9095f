// The library's one example: a window that does the host program's part for the parameter dialog.
// It shows one parameter list (房屋来源 unless a list title is given) and opens the dialog to add
// or rename an entry; 导出 exports the list through ExcelHelper.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Personnel.UI;
using torrorel;

namespace Example
{
    static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread, which this attribute
        /// gives Main.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // The script below runs only when torrorel.mdb is absent, so an existing database is
            // never replayed over. Each line of torrorel.sql goes to RunSql as one whole
            // statement, so the script must keep one statement per line.
            if (!File.Exists(Path.Combine(dir, "torrorel.mdb")))
            {
                Database data = new Database();
                foreach (string statement in File.ReadAllLines(Path.Combine(dir, "torrorel.sql")))
                {
                    data.RunSql(statement);
                }
            }
            // args[0] must match one of the dictionary's titles exactly.
            Application.Run(new ListForm(args.Length > 0 ? args[0] : "房屋来源"));
        }
    }

    class ListForm : Form
    {
        public ListForm(string title)
        {
            ListingQueries listing = new ListingQueries();
            // The title picks the reader once; an unknown title makes the indexer throw
            // KeyNotFoundException before any control is built. The delegate is kept so that 导出
            // queries again and exports the stored list rather than the grid.
            Func<DataTable> read = new Dictionary<string, Func<DataTable>>
            {
                { "房屋来源", listing.SelectAllSource }, { "房屋状态", listing.SelectAllState },
                { "物业用途", listing.SelectAllWYYT }, { "物业类别", listing.SelectAllWYLB },
                { "装修程度", listing.SelectAllZXCD }, { "所属区域", listing.SelectAllSSQY },
                { "房屋类型", listing.SelectAllFWLX }, { "配套设施", listing.SelectAllPTSS },
                { "客户状态", listing.SelectAllKHZT }, { "跟进方式", listing.SelectAllGJFSByid },
                { "付款方式", listing.SelectAllFKFS }, { "分成说明", listing.SelectAllFCSM }
            }[title];
            Text = title;
            DataGridView grid = new DataGridView
            {
                Dock = DockStyle.Fill, AllowUserToAddRows = false, ReadOnly = true,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect
            };
            grid.Columns.Add("Name", title);
            foreach (DataRow row in read().Rows)
            {
                grid.Rows.Add(row["Name"]);
            }
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34 };
            // 添加 passes only the title with mode TJ, while 修改 passes the title and the selected
            // name with XG. The grid goes along so the dialog can append or rewrite its row.
            AddButton(buttons, "添加", delegate { new ParameterForm(new[] { title }, "TJ", grid).ShowDialog(this); });
            AddButton(buttons, "修改", delegate
            {
                // With no current row, 修改 does nothing.
                if (grid.CurrentRow != null)
                {
                    new ParameterForm(new[] { title, (string)grid.CurrentRow.Cells[0].Value }, "XG", grid).ShowDialog(this);
                }
            });
            AddButton(buttons, "导出", delegate { ExcelHelper.ExportToExcel(read()); });
            // The Fill grid is added before the bottom panel, so it is docked last and takes only
            // the space the panel leaves.
            Controls.Add(grid);
            Controls.Add(buttons);
        }

        static void AddButton(Control parent, string text, EventHandler click)
        {
            Button button = new Button { Text = text, AutoSize = true };
            button.Click += click;
            parent.Controls.Add(button);
        }
    }
}
