/*
 * Copies a database file to a backup path and copies a backup back over the working file,
 * overwriting the target file in both directions. Each method first checks that its source exists,
 * then wraps only an IOException from File.Copy in a plain Exception carrying the original text;
 * other exceptions propagate unchanged.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace QUALERIA.UI
{
public class backupData//数据恢复类
    {
        /// <summary>
        /// 备份数据库
        /// </summary>
        /// <param name="mdb1"></param>源数据库绝对路径包括'.mdb'
        /// <param name="mdb2"></param>目的文件绝对路径包括'.mdb'
        public void Backup(string mdb1, string mdb2)
        {
            if (!File.Exists(mdb1))
            {
                throw (new Exception("源数据库不存在"));
            }
            else
            {
                try
                {
                    File.Copy(mdb1, mdb2, true);
                }
                catch (IOException ioe)
                {
                    throw (new Exception(ioe.ToString()));
                }
            }
        }

        /// <summary>
        /// 恢复数据库
        /// </summary>
        /// <param name="mdb1"></param>  当前存有数据的数据库绝对路径
        /// <param name="mdb2"></param>  恢复的数据库绝对路径'备份.mdb'
        public void Recover(string mdb1, string mdb2)
        {
            // The argument order is reversed from Backup: mdb2 is the source that must exist, and
            // mdb1 is the file that gets overwritten.
            if (!File.Exists(mdb2))
            {
                throw (new Exception("备份数据库不存在"));
            }
            else
            {
                try
                {
                    File.Copy(mdb2, mdb1, true);
                }
                catch (IOException ioe)
                {
                    throw (new Exception(ioe.ToString()));
                }
            }
        }
      
    }
}
