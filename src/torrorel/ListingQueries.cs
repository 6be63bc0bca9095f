/*
 * Read-only lookups for the listing, client and contract screens. Each method builds a SQL SELECT
 * and hands it to Database.Query, which returns the rows as a DataTable. Methods either overwrite
 * the shared strQuery field or pass literal text straight to Query, so nothing but that string
 * carries from one call to the next. A string parameter is pasted after "where" as the whole
 * predicate, so callers supply full clause text such as "[id]=5", not a bare value. Columns joined
 * with & come back as single computed text columns, and only some queries order rows, newest Date
 * first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;


namespace torrorel
{
    public class ListingQueries
    {
        /// <summary>
        /// Each ListingQueries instance owns its own Database object, created along with the
        /// instance.
        /// </summary>
        Database data = new Database();
        /// <summary>
        /// Holds the query being built; every method that uses it assigns it first, so text from an
        /// earlier call is never executed.
        /// </summary>
        string strQuery = "";
        public DataTable SelectAllOperator()
        {
            // Returns operators whose Flag is true, plus the row named admin whatever its Flag, so
            // that account stays listed even when its Flag is false.
            strQuery = "select * from [Operator] where [Flag]=true or [Name]='admin'";
            return data.Query(strQuery);
        }
        
        //查询皮肤
        public DataTable SelectAllSkin()
        {
            strQuery = "select * from [Skin]";
            return data.Query(strQuery);
        }

        
        //合同信息模块，查询合同信息
        public DataTable SelectAnyHTXXByFYBH()
        {
            strQuery = "select [id],[ZS],[FYBH],[WYMC],[YZMC],[KHBH],[KHMC],[JYJE],[YJZE],[TCJE],[SLR],[SLRQ],[DQR] from [HTXX] ";
            return data.Query(strQuery);
        }

        //楼盘模块中，判断自动编号是否存在
        public DataTable SelectAllHouseOfid()
        {
            // Only the id column is fetched, so the result holds just the existing numbers.
            strQuery = "select [id] from [House]";
            return data.Query(strQuery);
        }

        //楼盘模块中，来源
        public DataTable SelectAllSource()
        {
            strQuery = "select * from [Source]";
            return data.Query(strQuery);
        }

        //楼盘模块中，状态
        public DataTable SelectAllState()
        {
            strQuery = "select * from [State]";
            return data.Query(strQuery);
        }

        //合同信息模块，跟进人
        public DataTable SelectAllEmp()
        {
            strQuery = "select * from [Emp]";
            return data.Query(strQuery);
        }
        //所属区域
        public DataTable SelectAllSSQY()
        {
            strQuery = "select * from [SSQY]";
            return data.Query(strQuery);
        }
        //房屋类型
        public DataTable SelectAllFWLX()
        {
            strQuery = "select * from [FWLX]";
            return data.Query(strQuery);
        }
        //装修程度
        public DataTable SelectAllZXCD()
        {
            strQuery = "select * from [ZXCD]";
            return data.Query(strQuery);
        }
        //物业用途
        public DataTable SelectAllWYYT()
        {
            strQuery = "select * from [WYYT]";
            return data.Query(strQuery);
        }
        //物业类别
        public DataTable SelectAllWYLB()
        {
            strQuery = "select * from [WYLB]";
            return data.Query(strQuery);
        }
        //根据楼盘的id查询图片信息表
        public DataTable SelectAnyImageByid(string Condition)
        {
            // Condition is appended as raw SQL after where; an empty string leaves a bare where
            // with nothing after it, which is not valid SQL.
            strQuery = "select * from [Image] where " + Condition;
            return data.Query(strQuery);
        }
        //楼盘模块中，配套设施
        public DataTable SelectAllPTSS()
        {
            strQuery = "select * from [PTSS]";
            return data.Query(strQuery);
        }

        //客户模块中，判断自动编号是否存在
        public DataTable SelectAllClientOfid()
        {
            strQuery = "select [id] from [Client]";
            return data.Query(strQuery);
        }

        //客户模块中，客户状态
        public DataTable SelectAllKHZT()
        {
            strQuery = "select * from [KHZT]";
            return data.Query(strQuery);
        }

        public DataTable SelectAllXS
        {
            get
            {
                // The getter runs a new query on every access, so each read hits the database and
                // returns a fresh DataTable; only rows with Visable set to true are included.
                return data.Query("select * from [XS] where [Visable]=true");
            }
        }

        //查询楼盘表所有内容，高级搜索时用到
        public DataTable SelectAnyHouse
        {
            get
            {
                // & concatenates text in this SQL dialect, so S, T, W and YT merge with literal
                // separators into one unnamed column, and WY and ZCS are joined by a slash; with
                // no order by, row order is whatever the database yields.
                return data.Query("select [id],[Date],[State],[WYMC],[S]&'室'&[T]&'厅'&[W]&'卫'&[YT]&'阳台',[Area],[SSQY],[WY]&'/'&[ZCS],[Emp],[WYYT],[WYLB],[WYF],[ZXCD],[FWLX],[JCNF],[JTDZ] from [House]");
            }
        }

        /// <summary>
        /// Same columns as SelectAnyHouse, filtered by a condition that may end in a dangling
        /// "and", newest Date first.
        /// </summary>
        public DataTable SelectAnyHouse1(string Condition)
        {
            // Trimming first lets the trailing-and check see the real last characters; a null
            // Condition throws here.
            Condition = Condition.Trim();
            // A Condition shorter than three characters after trimming makes Substring throw
            // ArgumentOutOfRangeException; the match is case-sensitive, so a trailing "AND" is
            // kept.
            if (Condition.Substring(Condition.Length - 3, 3) == "and")
            {
                // Example: "[State]='a' and [SSQY]='b' and" loses its last three characters and
                // becomes "[State]='a' and [SSQY]='b' ", and the trailing space is harmless in the
                // SQL.
                Condition = Condition.Remove(Condition.Length - 3);
            }
            // The order by follows the predicate directly, so the Condition must not carry its own
            // ordering clause.
            return data.Query("select [id],[Date],[State],[WYMC],[S]&'室'&[T]&'厅'&[W]&'卫'&[YT]&'阳台',[Area],[SSQY],[WY]&'/'&[ZCS],[Emp],[WYYT],[WYLB],[WYF],[ZXCD],[FWLX],[JCNF],[JTDZ] from [House] where " + Condition + " order by [Date] desc");
        }

        //客户管理，这条模块根据楼盘编号查询楼盘信息表中的数据
        public DataTable SelectAnyHousebyid(string id)
        {
            // id is the whole predicate, not a value; only the listed detail columns of the
            // matching House rows are returned.
            return data.Query("select [CZ],[CZJG],[CZSM],[CS],[CSJG],[CSSM],[JCSS],[PTSS],[FYXXSM],[YZMC],[Phone],[CellPhone],[JTWZ],[Remark] from [House] where " + id);
        }

        /// <summary>
        /// Strips a trailing "and" the same way as SelectAnyHouse1, with the same exceptions for
        /// null input or input under three characters; rows come back unordered.
        /// </summary>
        public DataTable SelectAnyClient(string Condition)
        {
            Condition = Condition.Trim();
            if (Condition.Substring(Condition.Length - 3, 3) == "and")
            {
                Condition = Condition.Remove(Condition.Length - 3);
            }
            // The pairs S1/S2, M1/M2 and N1/N2 are each joined with a hyphen into one text column,
            // so S1=60 and S2=90 yield "60-90".
            return data.Query("  select [id],[KHMC],[Date],[Emp],[State],[SSQY],[WYMC],[WYYT],[WYLB],[S1]&'-'&[S2],[M1]&'-'&[M2],[ZXCD],[N1]&'-'&[N2],[JTDZ] from [Client]  where " + Condition);
        }

        //楼盘模块，根据id查询楼盘的所有信息
        public DataTable SelectAllHouseByid(string id)
        {
            // Unlike SelectAnyHousebyid, this returns every House column for the rows matching the
            // predicate in id.
            strQuery = "select * from [House] where " + id;
            return data.Query(strQuery);
        }

        public DataTable SelectFYGJByid()
        {
            // Takes no argument and returns every FYGJ row, newest Date first.
            strQuery = "select [id],[XH],[Date],[Way],[Emp],[Content] from [FYGJ] order by  [Date] desc";
            return data.Query(strQuery);
        }


        //客户跟进方式
        public DataTable SelectAllGJFSByid()
        {
            strQuery = "select * from [GJFS]";
            return data.Query(strQuery);
        }

        //按条件查询客户
        public DataTable SelectAnyClient1(string Condition)
        {
            // Condition sits between where and order by, so it must be a bare predicate; unlike
            // SelectAnyClient, a trailing "and" is not removed here.
            strQuery = "select [id],[KHMC],[Date],[State],[Phone],[CellPhone],[LXDZ],[Emp] from [Client] where " + Condition + " order by [Date] desc";
            return data.Query(strQuery);
        }

        //查询客户姓名，一进入客户查询界面就能看到所有的客户
        public DataTable SelectAnyClient1()
        {
            // Same columns and order as the overload above, with no filter.
            strQuery = "select [id],[KHMC],[Date],[State],[Phone],[CellPhone],[LXDZ],[Emp] from [Client] order by [Date] desc";
            return data.Query(strQuery);
        }
        //最大编号
        public DataTable SelectAllHTXXOfid()
        {
            strQuery = " select [id] from [HTXX]";
            return data.Query(strQuery);
        }
        //房款方式
        public DataTable SelectAllFKFS()
        {
            strQuery = " select * from [FKFS]";
            return data.Query(strQuery);
        }
        //付佣说明
        public DataTable SelectAllFCSM()
        {
            strQuery = " select * from [FCSM]";
            return data.Query(strQuery);
        }
        //根据编号合同信息的所有内容
        public DataTable SelectAllHTXXByid(string id)
        {
            // id is the full predicate appended after where, as in the other id-taking methods.
            strQuery = "select * from [HTXX] where "+id;
            return data.Query(strQuery);
        }

        //根据编号提成信息的所有内容
        public DataTable SelectAllTCXXByid(string id)
        {
            // Same pattern as SelectAllHTXXByid, run against TCXX.
            strQuery = "select * from [TCXX] where " + id;
            return data.Query(strQuery);
        }

        //为了在客户管理里装载楼盘表信息
        public DataTable SelectAnyHouse2()
        {
            // Returns the broadest House column list in this class, adding Source, YZMC, Phone,
            // JTWZ, Remark, CZ and CS to what SelectAnyHouse returns, newest Date first.
            strQuery = "select [id],[Date],[Source],[YZMC],[State],[SSQY],[WYMC],[Area],[FWLX],[WY]&'/'&[ZCS],[S]&'室'&[T]&'厅'&[W]&'卫'&[YT]&'阳台',[WYYT],[WYLB],[Emp],[WYF],[ZXCD],[JCNF],[JTDZ],[Phone],[JTWZ],[Remark],[CZ],[CS] from [House] order by [Date] desc ";
            return data.Query(strQuery);
        }
    }
}
