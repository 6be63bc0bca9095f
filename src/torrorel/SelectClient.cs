/*
 * A second set of read-only queries over House, Client, HTXX, TCXX and the follow-up tables, built
 * like ListingQueries. Each method sets strQuery and passes it to Query on this instance's own
 * Database, returning a DataTable. A string parameter is spliced in as the whole where predicate,
 * and SelectTCHZ runs whatever SQL text it receives.
 */
using System.Data;

namespace torrorel
{
    public class SelectClient
    {
        Database data = new Database();
        string strQuery="";
        public DataTable SelectAnyHouse()
        {
            // The final [S] returns the raw S value as its own column beside the concatenated
            // column built from it.
            strQuery = "select [id],[YZMC],[Date],[State],[WYMC],[Area],[WY]&'/'&[ZCS],[SSQY],[WYYT],[WYLB],[S]&'室'&[T]&'厅'&[W]&'卫'&[YT]&'阳台',[Emp],[ZXCD],[WYF],[FWLX],[JCNF],[JTDZ],[S] from [House] order by [Date] desc";
            return data.Query(strQuery);
        }
        public DataTable SelectAnyClient()
        {
            // The pairs M1/M2, S1/S2 and N1/N2 each come back as one hyphen-joined text column,
            // newest Date first.
            strQuery = "select [id],[Date],[State],[KHMC],[Source],[WYMC],[M1]&'-'&[M2],[SSQY],[WYYT],[WYLB],[S1]&'-'&[S2],[ZXCD],[FWLX],[Emp],[N1]&'-'&[N2],[JTDZ],[QZ],[QG] from [Client] order by [Date] desc";
            return data.Query(strQuery);
        }

        public DataTable SelectAnyClient(string Condition)
        {
            // Same columns and order as the parameterless overload, filtered by Condition; no
            // trailing "and" is trimmed, so Condition must be a complete predicate.
            strQuery = "select [id],[Date],[State],[KHMC],[Source],[WYMC],[M1]&'-'&[M2],[SSQY],[WYYT],[WYLB],[S1]&'-'&[S2],[ZXCD],[FWLX],[Emp],[N1]&'-'&[N2],[JTDZ],[QZ],[QG] from [Client] where " + Condition + " order by [Date] desc";
            return data.Query(strQuery);
        }


        public DataTable SelectAllKHGJ()
        {
            // Reads the KYGJ table with no filter, newest Date first.
            strQuery = "select [id],[XH],[Date],[Way],[Emp],[Content] from [KYGJ] order by [Date] desc";
            return data.Query(strQuery);
        }

        //用来装载合同信息表格中的数据
        public DataTable SelectAnyHTXXByFYBH()
        {
            // Same column list and unordered result as ListingQueries.SelectAnyHTXXByFYBH.
            strQuery = "select [id],[ZS],[FYBH],[WYMC],[YZMC],[KHBH],[KHMC],[JYJE],[YJZE],[TCJE],[SLR],[SLRQ],[DQR] from [HTXX] ";
            return data.Query(strQuery);
        }

        //查询客户表
        public DataTable SelectAllClient(string id)
        {
            strQuery = "select * from [Client] where " + id;
            return data.Query(strQuery);
        }
        //查询客户表
        public DataTable SelectAllClient()
        {
            strQuery = "select * from [Client]";
            return data.Query(strQuery);
        }

        //合同信息表
        public DataTable SelectAllHTXX()
        {
            strQuery = "select * from [HTXX]";
            return data.Query(strQuery);
        }

        public DataTable SelectAnyHTXX()
        {
            // Like SelectAnyHTXXByFYBH, but returns CellPhone in place of YJZE and TCJE.
            strQuery = "select [id],[ZS],[FYBH],[WYMC],[YZMC],[KHBH],[KHMC],[CellPhone],[JYJE],[SLR],[SLRQ],[DQR] from [HTXX]";
            return data.Query(strQuery);
        }

        //提成信息表
        public DataTable SelectAllTCXX()
        {
            strQuery = "select [id],[YGMC],[FCBL],[FCJE],[FCSM] from [TCXX]";
            return data.Query(strQuery);
        }

        public DataTable SelectAllTCMX()
        {
            // The inner join keeps only TCXX rows whose id matches an HTXX id; [TCXX].[id] is
            // qualified because both tables have an id column.
            strQuery = "select [YGMC],[TCXX].[id],[YJZE],[TCJE],[FCBL],[FCJE],[FCSM],[FYBH],[SLRQ],[SLR],[ZS] from [TCXX] inner join [HTXX] on [HTXX].[id]=[TCXX].[id]";
            return data.Query(strQuery);
        }
        //楼盘模块，根据id查询楼盘的所有信息
        public DataTable SelectAllHouseByid(string id)
        {
            strQuery = "select * from [House] where "+id;
            return data.Query(strQuery);
        }

        public DataTable SelectFYGJByid()
        {
            // Same query as ListingQueries.SelectFYGJByid: all rows, newest Date first.
            strQuery = "select [id],[XH],[Date],[Way],[Emp],[Content] from [FYGJ] order by  [Date] desc";
            return data.Query(strQuery);
        }

        public DataTable SelectTCHZ(string str)
        {
            // str must be a complete SQL statement and is passed to Database.Query unchanged.
            return data.Query(str);
        }
    }
}
