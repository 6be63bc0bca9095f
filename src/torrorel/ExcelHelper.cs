/*
 * Writes tabular data into a new Excel workbook through COM interop and saves it as a file. Both
 * Export overloads put header text in row 1 and cell text from row 2, set the fonts, auto-fit the
 * columns, save a copy, and quit Excel even when a step throws. ExportToExcel asks for a path
 * ending in "xls", calls the DataTable overload, and offers to open the result. ToExcel2 removes
 * hidden grid columns, then fills a new worksheet in batches of 1000 rows from an array. It also
 * switches the thread culture around the Excel calls.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace torrorel
{
    public class ExcelHelper
    {
        /// <summary>
        /// DataTable导出到Excel文件
        /// </summary>
        /// <param name="dt">DataTable</param>
        /// <param name="filePath">导出Excel文件名</param>
        /// <returns></returns>
        public static void Export(DataTable dt, string filePath)
        {
            // Only null is rejected, and the message is raised as a plain Exception; a table with
            // zero rows still produces a header-only sheet.
            if (dt == null)
            {
                throw new Exception("数据表中无数据");
            }
            int rowIndex = 1;

            int columnIndex = 1;

            int columnCounts = dt.Columns.Count;

            int rowCounts = dt.Rows.Count;

            Excel.Application excelApp = new Excel.ApplicationClass();

            Excel.Workbook excelWork = excelApp.Workbooks.Add(true);
            try
            {
                //给单元格赋值，excel的行列是从1开始的
                for (int columnNum = 0; columnNum < columnCounts; columnNum++)
                {
                    // Excel cells are 1-based, so grid column 0 goes to column 1, with columnIndex
                    // running one ahead of columnNum.
                    excelApp.Cells[rowIndex, columnIndex] = dt.Columns[columnNum].ColumnName;
                    columnIndex++;
                }
                //设置第一行字体
                excelApp.get_Range(excelApp.Cells[rowIndex, 1], excelApp.Cells[rowIndex, columnCounts]).Font.Bold = true;
                // The font range covers the header plus every data row, so with 3 rows and 4
                // columns it spans A1:D4.
                excelApp.get_Range(excelApp.Cells[rowIndex, 1], excelApp.Cells[rowCounts + 1, columnCounts]).Font.Name = "Arial";
                excelApp.get_Range(excelApp.Cells[rowIndex, 1], excelApp.Cells[rowCounts + 1, columnCounts]).Font.Size = "10";
                //行索引需要重新赋值
                rowIndex = 2;

                for (int rowNum = 0; rowNum < rowCounts; rowNum++)
                {
                    columnIndex = 1;
                    for (int colNum = 0; colNum < columnCounts; colNum++)
                    {
                        // Each value is written as its ToString text, so a DBNull cell becomes an
                        // empty string.
                        excelApp.Cells[rowIndex, columnIndex] = dt.Rows[rowNum][colNum].ToString();
                        columnIndex++;
                    }
                    rowIndex++;
                }
                excelApp.Cells.EntireColumn.AutoFit();
                // Turning alerts off before saving and closing keeps Excel from showing prompts
                // that would block the call.
                excelApp.DisplayAlerts = false;
                // SaveCopyAs writes the workbook to filePath without renaming the open workbook,
                // which is then closed unsaved.
                excelWork.SaveCopyAs(filePath);
                excelApp.Workbooks.Close();
            }
            catch
            {
                // The bare rethrow passes the original exception and stack trace on to the caller
                // after the finally block runs.
                throw;
            }
            finally
            {
                excelApp.DisplayAlerts = false;
                ((Excel._Application)excelApp).Quit();
                // Forces a collection after Quit so runtime callable wrappers still held for Excel
                // objects can be finalized.
                GC.Collect();
            }
        }
        /// <summary>
        /// 数据表导出到Excel
        /// </summary>
        /// <param name="dt">数据表</param>
        public static void ExportToExcel(DataTable dt)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "EXCEL文件 (*.xls)|*.xls|所有文件(*.*)|*.*";
            // When the dialog is cancelled, FileName stays empty, which the next check turns into
            // an early return.
            sfd.ShowDialog();
            string filePath = sfd.FileName;
            // The extension check takes the text after the last dot, so "report.XLS" passes and
            // "report.xlsx" returns. A name without a dot is compared whole.
            if (filePath=="" || filePath.Substring(filePath.LastIndexOf('.') + 1).ToLower() != "xls") return;
            try
            {
                Export(dt, filePath);
                if (MessageBox.Show("导出成功！是否现在打开", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    // Starts the saved file through the shell, which opens it with whatever
                    // program is registered for .xls.
                    Process.Start(sfd.FileName);
                }
            }
            catch (System.Exception ex)
            {
                // Any failure from Export, including the null-table exception, is only shown to
                // the user and not rethrown.
                MessageBox.Show(ex.Message );
            }
        }

        /// <summary>
        /// DataGridView导出到Excel文件
        /// </summary>
        /// <param name="dt">DataGridView</param>
        /// <param name="filePath">导出Excel文件名</param>
        /// <returns></returns>
        public static void Export(DataGridView  dt, string filePath)
        {
            if (dt == null)
            {
                throw new Exception("数据表中无数据");
            }
            int rowIndex = 1;

            int columnIndex = 1;

            int columnCounts = dt.Columns.Count;

            int rowCounts = dt.Rows.Count;

            Excel.Application excelApp = new Excel.ApplicationClass();

            Excel.Workbook excelWork = excelApp.Workbooks.Add(true);
            try
            {
                //给单元格赋值，excel的行列是从1开始的
                for (int columnNum = 0; columnNum < columnCounts; columnNum++)
                {
                    // Headers come from HeaderText, the caption shown in the grid, not from the
                    // column name.
                    excelApp.Cells[rowIndex, columnIndex] = dt.Columns[columnNum].HeaderText ;
                    columnIndex++;
                }
                //设置第一行字体
                excelApp.get_Range(excelApp.Cells[rowIndex, 1], excelApp.Cells[rowIndex, columnCounts]).Font.Bold = true;
                excelApp.get_Range(excelApp.Cells[rowIndex, 1], excelApp.Cells[rowCounts + 1, columnCounts]).Font.Name = "Arial";
                excelApp.get_Range(excelApp.Cells[rowIndex, 1], excelApp.Cells[rowCounts + 1, columnCounts]).Font.Size = "10";
                //行索引需要重新赋值
                rowIndex = 2;

                for (int rowNum = 0; rowNum < rowCounts; rowNum++)
                {
                    columnIndex = 1;
                    for (int colNum = 0; colNum < columnCounts; colNum++)
                    {
                        // Convert.ToString turns a null cell value into an empty string instead of
                        // throwing.
                        excelApp.Cells[rowIndex, columnIndex] = Convert.ToString(dt.Rows[rowNum].Cells[colNum].Value);
                        columnIndex++;
                    }
                    rowIndex++;
                }
                excelApp.Cells.EntireColumn.AutoFit();
                excelApp.DisplayAlerts = false;
                excelWork.SaveCopyAs(filePath);
                excelApp.Workbooks.Close();
            }
            catch
            {
                throw;
            }
            finally
            {
                excelApp.DisplayAlerts = false;
                ((Excel._Application)excelApp).Quit();
                GC.Collect();
            }
        }

        /// <summary>
        /// 导出DataGridView内容到Excel
        /// </summary>
        /// <param name="gridView1"></param>
        public static void ToExcel2(DataGridView gridView1)
        {
         
             //删除不可见的列
             for (int i = 0; i < gridView1.Columns.Count; i++)
             {
            
                // This removes hidden columns from the caller's grid itself, so they stay gone
                // after the export.
                if (!gridView1.Columns[i].Visible)
                {
                    gridView1.Columns.Remove(gridView1.Columns[i].Name);
                    // Stepping i back after a removal re-checks the column that has just shifted
                    // into slot i.
                    i--;
                }
            
             }

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Execl files (*.xls)|*.xls";
            saveFileDialog.FilterIndex = 0;
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.Title = "导出文件保存路径";
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            string filename = saveFileDialog.FileName;
            if (filename.Length == 0)
            {
                return;
            }

            // Missing.Value is passed wherever an optional COM argument is left at its default.
            object Nothing = System.Reflection.Missing.Value;

            Microsoft.Office.Interop.Excel.Application excel = new Microsoft.Office.Interop.Excel.ApplicationClass();
            excel.Visible = false;
            System.Globalization.CultureInfo CurrentCI = System.Threading.Thread.CurrentThread.CurrentCulture;
            // The Excel calls run under en-US. The thread's culture is saved first and restored
            // after the completion message, or when the export fails, once Excel has quit.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            try
            {
            Microsoft.Office.Interop.Excel.Workbook xBk = excel.Workbooks.Add(Nothing);
            // A new worksheet is added to the workbook and named "Sheet"; the header and data go
            // only there.
            Microsoft.Office.Interop.Excel.Worksheet xSt = (Microsoft.Office.Interop.Excel.Worksheet)xBk.Worksheets.Add(Nothing, Nothing, Nothing, Nothing);
            xSt.Name = "Sheet";//存储的sheet表名称
            // 填充表头
            for (int i = 0; i < gridView1.ColumnCount; i++)
            {
                xSt.Cells[1, i + 1] = gridView1.Columns[i].HeaderText;
               
            }

            Microsoft.Office.Interop.Excel.Range xCells = null;
            // Rows are copied in blocks so that only one divisor-by-columns array is held at a
            // time.
            int rowCount = gridView1.RowCount, icount = 0, count = 0, divisor = 1000;// rowCount总行数 icount起始行 count本次存储的数量 divisor每次最多存储的数量（前提：保证一次读取的数据不超出内存）
            int columnsCount = gridView1.ColumnCount;
            object[,] obj = new object[divisor, columnsCount];
            count = divisor;
            //分批获取数据 最后一批不足divisor时只获取剩余的行数
            while (icount < rowCount)
            {
                // For 2500 rows the blocks hold 1000, 1000 and then 500 rows.
                if (rowCount - icount < divisor)
                    count = rowCount - icount;
                for (int i = 0; i < count; i++)
                {
                    for (int j = 0; j < columnsCount; j++)
                    {
                        // The leading apostrophe makes Excel store each value as text.
                        // gridView1[j, row] indexes by column first, then row.
                        obj[i, j] = "'" + Convert.ToString(gridView1[j, i + icount].Value);
                    }
                    // Pumping window messages after each row keeps the form responsive during a
                    // long export.
                    Application.DoEvents();
                }
                //为xCells赋值
                xCells = xSt.get_Range(xSt.Cells[icount + 2, 1], xSt.Cells[icount + count + 1, columnsCount]);
                xCells.Value2 = obj;
                icount += count;
            }
            
            xSt.SaveAs(filename, Nothing, Nothing, Nothing, Nothing, Nothing,
            Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, Nothing, Nothing, Nothing);
            // The last range wrapper is released explicitly once the save has finished.
            if (xCells != null)
                Marshal.ReleaseComObject(xCells);
            xCells = null;

            MessageBox.Show("数据已经成功导出到：" + filename, "导出完成", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                // The finally block runs on both success and failure, so Excel is closed and the
                // culture restored either way.
                excel.DisplayAlerts = false;
                excel.Workbooks.Close();
                ((Microsoft.Office.Interop.Excel._Application)excel).Quit();
                System.Threading.Thread.CurrentThread.CurrentCulture = CurrentCI;
            }
            // This collection runs only when the export completes, because an exception leaves the
            // method before reaching it.
            GC.Collect();
        }


       

    }
}
