/*
 * Checks the file side. backupData copies the live database out and back, and ExcelHelper writes a
 * DataTable or a DataGridView as tab-separated lines. copy.mdb serves both as the backup and as
 * the export target.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Xunit;
using QUALERIA.UI;
using torrorel.common;

namespace torrorel.Tests
{
    /// <summary>Backing up and restoring the database file, and the Excel exports.</summary>
    public class FileTests : DatabaseTest
    {
        /// <summary>
        /// live is the file Database opens, so Recover below changes what later queries read.
        /// </summary>
        readonly string live = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "torrorel.mdb");
        readonly string copy = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "copy.mdb");

        [Fact]
        public void RecoverBringsBackTheBackedUpDatabase()
        {
            new Manage().InsertHouse(ListingTests.House("F001", new DateTime(2026, 1, 5)));
            new backupData().Backup(live, copy);
            // F002 is added only after the backup, so recovery must drop it.
            new Manage().InsertHouse(ListingTests.House("F002", new DateTime(2026, 1, 6)));

            new backupData().Recover(live, copy);
            Assert.Single(new ListingQueries().SelectAllHouseOfid().Rows);
        }

        [Fact]
        public void AMissingSourceIsReportedAndTheDestinationLeftAlone()
        {
            // The destination holds known text so the failed calls can be shown to leave it
            // untouched.
            File.WriteAllText(copy, "kept");
            string missing = copy + ".none";
            Assert.Equal("源数据库不存在", Assert.Throws<Exception>(() => new backupData().Backup(missing, copy)).Message);
            // Recover takes the live path first and the backup path second, so here the missing
            // second path is the backup.
            Assert.Equal("备份数据库不存在", Assert.Throws<Exception>(() => new backupData().Recover(copy, missing)).Message);
            Assert.Equal("kept", File.ReadAllText(copy));
        }

        [Fact]
        public void TableExportWritesTheHeaderAndEveryValue()
        {
            DataTable table = new DataTable();
            table.Columns.Add("id");
            table.Columns.Add("Area", typeof(float));
            table.Rows.Add("F001", 85.5f);
            table.Rows.Add("F002", DBNull.Value);

            ExcelHelper.Export(table, copy);
            // The header holds column names, the float prints as 85.5, and DBNull becomes an empty
            // field after the tab.
            Assert.Equal(new[] { "id\tArea", "F001\t85.5", "F002\t" }, File.ReadAllLines(copy));
            Assert.Equal("数据表中无数据", Assert.Throws<Exception>(() => ExcelHelper.Export((DataTable)null, copy)).Message);
        }

        [Fact]
        public void GridExportWritesTheHeaderTextsAndCells()
        {
            // The grid is never shown and keeps its new-row placeholder.
            DataGridView grid = new DataGridView();
            grid.Columns.Add("Name", "来源");
            grid.Columns.Add("Count", "数量");
            grid.Rows.Add("上门", 3);
            grid.Rows.Add("电话");

            // An empty cell, and the new-row placeholder counted in Rows, export as empty cells.
            ExcelHelper.Export(grid, copy);
            Assert.Equal(new[] { "来源\t数量", "上门\t3", "电话\t", "\t" }, File.ReadAllLines(copy));
        }
    }
}
