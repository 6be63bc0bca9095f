/*
 * Writes rows to the [Emp], [CZ], [Operator], [Log] and [QX] tables through one Database helper
 * held by each instance. Each method either fills the shared strSql field or takes SQL from the
 * caller. It then builds an OleDbParameter array with data.MakeInParam, hands both to data.RunSql
 * and returns that integer unchanged. No method reads rows back. The Insert statements name no
 * columns, so they depend on each table's column order.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace torrorel.common
{
    public class ManageEmp
    {
        /// <summary>
        /// Each method that builds its own statement overwrites this just before running it, so it
        /// holds only the most recent SQL; the XX methods run the caller's string and leave it
        /// unchanged.
        /// </summary>
        string strSql = "";

        /// <summary>
        /// Every method builds its parameters with MakeInParam and executes through RunSql on this
        /// same instance.
        /// </summary>
        Database data = new Database();
        public ManageEmp()
        {
        }
        #region Emp模型操作
        /// <summary>
        /// 插入列
        /// </summary>
        /// <param name="model">插入的数据模型</param>
        /// <returns></returns>
        public int InsertEmp(Emp model)
        {
            // No column list is given, so the twelve values must match the [Emp] table's column
            // count and order exactly; a new table column breaks this insert until a value is
            // added at the same position here and in the array.
            strSql = "insert into [Emp] values(@id,@Name,@Sex,@Phone,@JZRQ,@JG,@XL,@HYZK,@CSRQ,@SFZH,@Address,@Remark)";
            // OLE DB binds parameters by position, not by name, so this array must follow the
            // placeholder order in strSql; the XL column is filled from model.Edu, and the two
            // date fields go as OleDbType.Date.
            OleDbParameter[] parameters = 
            {										 
                  data.MakeInParam("@id",OleDbType.VarChar, model.id),
 data.MakeInParam("@Name",OleDbType.VarChar, model.Name),
 data.MakeInParam("@Sex",OleDbType.VarChar, model.Sex),
 data.MakeInParam("@Phone",OleDbType.VarChar, model.Phone),
 data.MakeInParam("@JZRQ",OleDbType.Date, model.JZRQ),
 data.MakeInParam("@JG",OleDbType.VarChar, model.JG),
 data.MakeInParam("@XL",OleDbType.VarChar, model.Edu),
 data.MakeInParam("@HYZK",OleDbType.VarChar, model.HYZK),
 data.MakeInParam("@CSRQ",OleDbType.Date, model.CSRQ),
 data.MakeInParam("@SFZH",OleDbType.VarChar, model.SFZH),
 data.MakeInParam("@Address",OleDbType.VarChar, model.Address),
 data.MakeInParam("@Remark",OleDbType.VarChar, model.Remark),
            };
            return data.RunSql(strSql, parameters);
        }
        /// <summary>
        /// 根据id,更新列
        /// </summary>
        /// <param name="model">数据模型</param>
        /// <param name="id">更新Emp的id</param>
        /// <returns></returns>
        public int UpdateEmp(Emp model, string id)
        {
            // @id sets the new id from the model, while @id1, the last placeholder, selects the
            // row by the id argument; passing the old id here and a new one in model.id changes
            // the row's key.
            strSql = "update  [Emp] set [id]=@id,[Name]=@Name,[Sex]=@Sex,[Phone]=@Phone,[JZRQ]=@JZRQ,[JG]=@JG,[XL]=@XL,[HYZK]=@HYZK,[CSRQ]=@CSRQ,[SFZH]=@SFZH,[Address]=@Address,[Remark]=@Remark where [id]=@id1";
            OleDbParameter[] parameters = 
            {
                  data.MakeInParam("@id",OleDbType.VarChar, model.id),
 data.MakeInParam("@Name",OleDbType.VarChar, model.Name),
 data.MakeInParam("@Sex",OleDbType.VarChar, model.Sex),
 data.MakeInParam("@Phone",OleDbType.VarChar, model.Phone),
 data.MakeInParam("@JZRQ",OleDbType.Date, model.JZRQ),
 data.MakeInParam("@JG",OleDbType.VarChar, model.JG),
 data.MakeInParam("@XL",OleDbType.VarChar, model.Edu),
 data.MakeInParam("@HYZK",OleDbType.VarChar, model.HYZK),
 data.MakeInParam("@CSRQ",OleDbType.Date, model.CSRQ),
 data.MakeInParam("@SFZH",OleDbType.VarChar, model.SFZH),
 data.MakeInParam("@Address",OleDbType.VarChar, model.Address),
 data.MakeInParam("@Remark",OleDbType.VarChar, model.Remark),
data.MakeInParam("@id1",OleDbType.VarChar, id),

            };
            return data.RunSql(strSql, parameters);
        }

        /// <summary>
        /// Deletes by exact id match; an id that matches no row is not rejected here, the statement
        /// simply matches nothing.
        /// </summary>
        public int DeleteEmp(string id)
        {
            strSql = "delete from [Emp] where [id]=@id";
            OleDbParameter[] parameters = 
            {
                data.MakeInParam("@id",OleDbType.VarChar, id),
            };
            return data.RunSql(strSql, parameters);
        }
        #endregion

        #region memberList操作
        /// <summary>
        /// Inserts the given name into [CZ].
        /// </summary>
        public int InsertCZ(string Name)
        {
            // The placeholder is named @id but carries the Name value, which works because binding
            // is positional; only [Name] is supplied, so any other columns take the table's
            // defaults.
            strSql = "insert into [CZ]([Name]) values(@id)";
            OleDbParameter[] parameters = 
            {                
                 data.MakeInParam("@id",OleDbType.VarChar, Name),
            };
            return data.RunSql(strSql, parameters);
        }
        #endregion

        #region Operator模型操作

        /// <summary>
        /// 修改操作员密码
        /// </summary>
        /// <param name="Name"></param>
        /// <param name="Pwd"></param>
        /// <returns></returns>
        public int UpdateXGMM(string Name, string Pwd)
        {
            // @Pwd is listed first in the array because it comes first in the SQL. The WHERE
            // matches by Name, so every [Operator] row with that name gets the new password.
            strSql = "update [Operator] set [Pwd]=@Pwd where [Name]=@Name";
            OleDbParameter[] parameters ={
                 data.MakeInParam("@Pwd",OleDbType.VarChar,Pwd),
                 data.MakeInParam("@Name",OleDbType.VarChar,Name)

                                        };
            return data.RunSql(strSql, parameters);
        }

        #endregion

        #region Log模型操作

        /// <summary>
        /// 删除操作员日志
        /// </summary>
        /// <param name="id">要删除操作员日记的ID</param>
        /// <returns></returns>
        public int DeleteLog(int id)
        {
            strSql = "delete from [Log] where [id]=@id";
            OleDbParameter[] parameters = 
            {
                data.MakeInParam("@id",OleDbType.Integer, id),
            };
            return data.RunSql(strSql, parameters);
        }

        #endregion

        #region XX操作


        /// <summary>
        /// The caller supplies the whole statement in str, which must contain exactly one
        /// placeholder; strq fills it whatever it is named, since only position counts.
        /// </summary>
        public int DeleteXX(string str, string strq)
        {
            OleDbParameter[] parameters ={
                 data.MakeInParam("@Name",OleDbType.VarChar,strq)
                                        };
            return data.RunSql(str, parameters);
        }
        /// <summary>
        /// Same contract as DeleteXX: str carries one placeholder, filled from strq.
        /// </summary>
        public int InsertXX(string str, string strq)
        {
            OleDbParameter[] parameters ={
                 data.MakeInParam("@Name",OleDbType.VarChar,strq),
                                        };
            return data.RunSql(str, parameters);
        }
        /// <summary>
        /// str needs two placeholders; the first to appear receives strq and the second receives
        /// strq1.
        /// </summary>
        public int UpdateXX(string str, string strq, string strq1)
        {
            OleDbParameter[] parameters ={
                 data.MakeInParam("@Name",OleDbType.VarChar,strq),
                data.MakeInParam("@Name1",OleDbType.VarChar,strq1),
                                        };
            return data.RunSql(str, parameters);
        }
        #endregion
        #region Operator模型操作
        /// <summary>
        /// 根据条件删除行
        /// </summary>
        /// <param name="id">删除Operator所属行的id</param>
        /// <returns></returns>
        public int DeleteOperator(string id)
        {
            // [Operator] ids are bound as VarChar, like [Emp] ids.
            strSql = "delete from [Operator] where [id]=@id";
            OleDbParameter[] parameters = 
            {
                data.MakeInParam("@id",OleDbType.VarChar, id),
            };
            return data.RunSql(strSql, parameters);
        }

        /// <summary>
        /// 插入列
        /// </summary>
        /// <param name="model">插入的数据模型</param>
        /// <returns></returns>
        public int InsertOperator(Operator model)
        {
            // Five values in table column order with no column list; Flag is stored as a Boolean
            // taken from model.QY.
            strSql = "insert into [Operator] values(@id,@Name,@Pwd,@Duty,@Flag)";
            OleDbParameter[] parameters = 
            {										 
                  data.MakeInParam("@id",OleDbType.VarChar, model.id),
 data.MakeInParam("@Name",OleDbType.VarChar, model.Name),
 data.MakeInParam("@Pwd",OleDbType.VarChar, model.Pwd),
 data.MakeInParam("@Duty",OleDbType.VarChar, model.Duty),
 data.MakeInParam("@Flag",OleDbType.Boolean, model.QY),
            };
            return data.RunSql(strSql, parameters);
        }
        /// <summary>
        /// 根据id,更新列
        /// </summary>
        /// <param name="model">数据模型</param>
        /// <returns></returns>
        public int UpdateOperator(Operator model)
        {
            // Both @id and @id1 take model.id, so the row is found by the model's own id. Unlike
            // UpdateEmp, this method cannot change that id.
            strSql = "update [Operator] set [id]=@id,[Name]=@Name,[Pwd]=@Pwd,[Duty]=@Duty,[Flag]=@Flag where [id]=@id1";
            OleDbParameter[] parameters = 
            {
                  data.MakeInParam("@id",OleDbType.VarChar, model.id),
 data.MakeInParam("@Name",OleDbType.VarChar, model.Name),
 data.MakeInParam("@Pwd",OleDbType.VarChar, model.Pwd),
 data.MakeInParam("@Duty",OleDbType.VarChar, model.Duty),
 data.MakeInParam("@Flag",OleDbType.Boolean, model.QY),
data.MakeInParam("@id1",OleDbType.VarChar, model.id),

            };
            return data.RunSql(strSql, parameters);
        }

        #endregion

        #region QX模型操作

       

        /// <summary>
        /// 插入列
        /// </summary>
        /// <param name="model">插入的数据模型</param>
        /// <returns></returns>
        public int InsertQX(QX model)
        {
            // Twenty-eight values, the id followed by twenty-seven Boolean flags, with no column
            // list, so they must line up with the [QX] table's columns. A new flag needs an entry
            // in this SQL, in the parameter array at the same position, and in UpdateQX.
            strSql = "insert into [QX] values(@id,@CX,@ZFCX,@MFCX,@FYDJ,@KHDJ,@FYGL,@FYCX,@FYGJ,@QYCJ,@KHGL,@KHCX ,@KHGJ,@XGQY,@TCMX,@TCHZ,@GJCX,@ZHTJ,@GSXXSZ,@QDWZSZ,@YGGL,@HTWJGL,@CSHSJ,@SJWH,@XGDQMM,@CZYSZ,@CSXXSZ,@XTRZ)";
            OleDbParameter[] parameters = 
            {										 
                  data.MakeInParam("@id",OleDbType.VarChar, model.id),
 data.MakeInParam("@CX",OleDbType.Boolean, model.CX),
 data.MakeInParam("@ZFCX",OleDbType.Boolean, model.ZFCX),
 data.MakeInParam("@MFCX",OleDbType.Boolean, model.MFCX),
 data.MakeInParam("@FYDJ",OleDbType.Boolean, model.FYDJ),
 data.MakeInParam("@KHDJ",OleDbType.Boolean, model.KHDJ),
 data.MakeInParam("@FYGL",OleDbType.Boolean, model.FYGL),
 data.MakeInParam("@FYCX",OleDbType.Boolean, model.FYCX),
 data.MakeInParam("@FYGJ",OleDbType.Boolean, model.FYGJ),
 data.MakeInParam("@QYCJ",OleDbType.Boolean, model.QYCJ),
 data.MakeInParam("@KHGL",OleDbType.Boolean, model.KHGL),
 data.MakeInParam("@KHCX",OleDbType.Boolean, model.KHCX),
 data.MakeInParam("@KHGJ",OleDbType.Boolean, model.KHGJ),
 data.MakeInParam("@XGQY",OleDbType.Boolean, model.XGQY),
 data.MakeInParam("@TCMX",OleDbType.Boolean, model.TCMX),
 data.MakeInParam("@TCHZ",OleDbType.Boolean, model.TCHZ),
 data.MakeInParam("@GJCX",OleDbType.Boolean, model.GJCX),
 data.MakeInParam("@ZHTJ",OleDbType.Boolean, model.ZHTJ),
 data.MakeInParam("@GSXXSZ",OleDbType.Boolean, model.GSXXSZ),
 data.MakeInParam("@QDWZSZ",OleDbType.Boolean, model.QDWZSZ),
 data.MakeInParam("@YGGL",OleDbType.Boolean, model.YGGL),
 data.MakeInParam("@HTWJGL",OleDbType.Boolean, model.HTWJGL),
 data.MakeInParam("@CSHSJ",OleDbType.Boolean, model.CSHSJ),
 data.MakeInParam("@SJWH",OleDbType.Boolean, model.SJWH),
 data.MakeInParam("@XGDQMM",OleDbType.Boolean, model.XGDQMM),
 data.MakeInParam("@CZYSZ",OleDbType.Boolean, model.CZYSZ),
 data.MakeInParam("@CSXXSZ",OleDbType.Boolean, model.CSXXSZ),
 data.MakeInParam("@XTRZ",OleDbType.Boolean, model.XTRZ),
            };
            return data.RunSql(strSql, parameters);
        }
        /// <summary>
        /// 根据id,更新列
        /// </summary>
        /// <param name="model">数据模型</param>
        /// <returns></returns>
        public int UpdateQX(QX model)
        {
            // Twenty-nine placeholders: the twenty-eight SET values in the same order as InsertQX,
            // plus @id1 at the end for the WHERE. As in UpdateOperator, both ids come from
            // model.id, so the row keeps its id.
            strSql = "update [QX] set [id]=@id,[CX]=@CX,[ZFCX]=@ZFCX,[MFCX]=@MFCX,[FYDJ]=@FYDJ,[KHDJ]=@KHDJ,[FYGL]=@FYGL,[FYCX]=@FYCX,[FYGJ]=@FYGJ,[QYCJ]=@QYCJ,[KHGL]=@KHGL,[KHCX]=@KHCX ,[KHGJ]=@KHGJ,[XGQY]=@XGQY,[TCMX]=@TCMX,[TCHZ]=@TCHZ,[GJCX]=@GJCX,[ZHTJ]=@ZHTJ ,[GSXXSZ]=@GSXXSZ,[QDWZSZ]=@QDWZSZ,[YGGL]=@YGGL,[HTWJGL]=@HTWJGL,[CSHSJ]=@CSHSJ,[SJWH]=@SJWH ,[XGDQMM]=@XGDQMM,[CZYSZ]=@CZYSZ,[CSXXSZ]=@CSXXSZ,[XTRZ]=@XTRZ where [id]=@id1";
            // Order must mirror the SET list exactly, ending with @id1, because the provider
            // matches values to placeholders by position.
            OleDbParameter[] parameters = 
            {
                  data.MakeInParam("@id",OleDbType.VarChar, model.id),
 data.MakeInParam("@CX",OleDbType.Boolean, model.CX),
 data.MakeInParam("@ZFCX",OleDbType.Boolean, model.ZFCX),
 data.MakeInParam("@MFCX",OleDbType.Boolean, model.MFCX),
 data.MakeInParam("@FYDJ",OleDbType.Boolean, model.FYDJ),
 data.MakeInParam("@KHDJ",OleDbType.Boolean, model.KHDJ),
 data.MakeInParam("@FYGL",OleDbType.Boolean, model.FYGL),
 data.MakeInParam("@FYCX",OleDbType.Boolean, model.FYCX),
 data.MakeInParam("@FYGJ",OleDbType.Boolean, model.FYGJ),
 data.MakeInParam("@QYCJ",OleDbType.Boolean, model.QYCJ),
 data.MakeInParam("@KHGL",OleDbType.Boolean, model.KHGL),
 data.MakeInParam("@KHCX",OleDbType.Boolean, model.KHCX),
 data.MakeInParam("@KHGJ",OleDbType.Boolean, model.KHGJ),
 data.MakeInParam("@XGQY",OleDbType.Boolean, model.XGQY),
 data.MakeInParam("@TCMX",OleDbType.Boolean, model.TCMX),
 data.MakeInParam("@TCHZ",OleDbType.Boolean, model.TCHZ),
 data.MakeInParam("@GJCX",OleDbType.Boolean, model.GJCX),
 data.MakeInParam("@ZHTJ",OleDbType.Boolean, model.ZHTJ),
 data.MakeInParam("@GSXXSZ",OleDbType.Boolean, model.GSXXSZ),
 data.MakeInParam("@QDWZSZ",OleDbType.Boolean, model.QDWZSZ),
 data.MakeInParam("@YGGL",OleDbType.Boolean, model.YGGL),
 data.MakeInParam("@HTWJGL",OleDbType.Boolean, model.HTWJGL),
 data.MakeInParam("@CSHSJ",OleDbType.Boolean, model.CSHSJ),
 data.MakeInParam("@SJWH",OleDbType.Boolean, model.SJWH),
 data.MakeInParam("@XGDQMM",OleDbType.Boolean, model.XGDQMM),
 data.MakeInParam("@CZYSZ",OleDbType.Boolean, model.CZYSZ),
 data.MakeInParam("@CSXXSZ",OleDbType.Boolean, model.CSXXSZ),
 data.MakeInParam("@XTRZ",OleDbType.Boolean, model.XTRZ),
data.MakeInParam("@id1",OleDbType.VarChar, model.id),

            };
            return data.RunSql(strSql, parameters);
        }

        #endregion

    }
}
