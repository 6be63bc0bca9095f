/*
 * Stores property-agency records in an OLE DB database. Each public method builds one insert,
 * update or delete against a single table, builds typed parameters through the shared Database
 * object's MakeInParam, and hands both to RunSql, returning RunSql's integer result unchanged.
 * Most tables get an insert method, an update-by-key method and a delete-by-key method. An update
 * that takes a separate key argument finds the row by that old key while also writing the model's
 * own key, so a record can be re-keyed. Each parameterised method writes its SQL into the StrSql
 * field just before the call, so no method depends on what an earlier call left there.
 */
using System;
using System.Linq;
namespace torrorel
{
    /// <summary>
    /// Holds no per-call state apart from StrSql. Each method is a single statement that runs on
    /// its own, so the methods can be called in any order.
    /// </summary>
    public class Manage
    {
         /// <summary>
         /// Instance-level holder for the SQL of the current call. Every parameterised method
         /// assigns it before passing it to RunSql, so the text is always the one built by the same
         /// method. UpdateXS and UpdateXS1 pass their SQL directly and do not touch it.
         /// </summary>
         private string StrSql = "";
         /// <summary>
         /// One Database is created with each Manage object and is used by every method here, both
         /// to build parameters with MakeInParam and to run the statement with RunSql.
         /// </summary>
         Database data = new Database();


         
        /// <summary>
        /// insert into
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
          public int InsertImage(common.Image model)
         {

            // The four parameters are listed in the order their placeholders appear in the SQL
            // below. OLE DB binds parameters by position, not by name, so reordering this array
            // without reordering the SQL would put values in the wrong columns. The bytes in
            // model.File are bound as Binary and id as Integer.
            System.Data.OleDb.OleDbParameter[] parameter = { 
                          data.MakeInParam ("@id",System.Data.OleDb.OleDbType.Integer,model.id),
                          data.MakeInParam ("@Name",System.Data.OleDb.OleDbType.VarChar,model.Name),
                          data.MakeInParam ("@Path",System.Data.OleDb.OleDbType.VarChar,model.Path),
                          data.MakeInParam ("@File",System.Data.OleDb.OleDbType.Binary,model.File)
                          };
            // There is no column list, so the four values fill the Image table's columns in table
            // order. The table must have exactly four columns, corresponding to id, Name, Path and
            // File. If a column is added to the table, this statement no longer matches it.
            StrSql = "insert into [Image] values(@id,@Name,@Path,@File)";
            // The integer from RunSql is returned as is; nothing here examines it or retries.
            return data.RunSql(StrSql, parameter);
         }

          /// <summary>
        /// delete
        /// 条件id等于Image.id,Name等于Image.Name
        /// </summary>
        /// <param name="id"></param>
        /// <param name="Name"></param>
        /// <returns></returns>
        public int DeleteImage(int id,string Name)
        {
            // Both conditions must hold, so a row is removed only when its id and its Name both
            // match. An id paired with a different Name deletes nothing, and if several rows share
            // the same pair, all of them are deleted.
            StrSql = "delete from [Image] where [id]=@id and [Name]=@Name";
            // The order @id then @Name follows the WHERE clause, which matters because the
            // parameters bind by position.
            System.Data.OleDb.OleDbParameter[] parameter = { 
                        data.MakeInParam ("@id",System.Data.OleDb.OleDbType.Integer,id), 
                        data.MakeInParam ("@Name",System.Data.OleDb.OleDbType.VarChar,Name) 
                        };
            return data.RunSql(StrSql, parameter);
            }

        ///房屋信息
        /// <summary>
        /// insert into
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int InsertHouse(common.House model)
        {

            // With no column list, the 38 values must line up with the House table's 38 columns in
            // table order. A column added, removed or moved in the table has to be mirrored both
            // in this placeholder list and at the same position in the parameter array below.
            StrSql = "insert into [House] values(@id,@Source,@State,@Emp,@WYMC,@Area,@ZCS,@WY,@WYF,@JTDZ,@SSQY,@JCNF,@S,@T,@W,@YT,@FWLX,@ZXCD,@CK,@CKMJ,@CX,@WYYT,@WYLB,@JCSS,@PTSS,@CZ,@CZJG,@CZSM,@CS,@CSJG,@CSSM,@FYXXSM,@YZMC,@Phone,@CellPhone,@JTWZ,@Remark,@Date)";
            // The array mirrors the placeholder list entry for entry. Area, CZJG and CSJG are
            // bound as Single; JCNF and S as Integer; CK, CZ and CS as Boolean; and Date as Date.
            // Everything else is VarChar. Because binding is positional, a field inserted in one
            // list but at a different spot in the other shifts every value after it.
            System.Data.OleDb.OleDbParameter[] parameter = { 
                          data.MakeInParam ("@id",System.Data.OleDb.OleDbType.VarChar,model.id),
                          data.MakeInParam ("@Source",System.Data.OleDb.OleDbType.VarChar,model.Source),
                          data.MakeInParam ("@State",System.Data.OleDb.OleDbType.VarChar,model.State),
                          data.MakeInParam ("@Emp",System.Data.OleDb.OleDbType.VarChar,model.Emp),
                          data.MakeInParam ("@WYMC",System.Data.OleDb.OleDbType.VarChar,model.WYMC),
                          data.MakeInParam ("@Area",System.Data.OleDb.OleDbType.Single,model.Area),
                          data.MakeInParam ("@ZCS",System.Data.OleDb.OleDbType.VarChar,model.ZCS),
                          data.MakeInParam ("@WY",System.Data.OleDb.OleDbType.VarChar,model.WY),
                          data.MakeInParam ("@WYF",System.Data.OleDb.OleDbType.VarChar,model.WYF),
                          data.MakeInParam ("@JTDZ",System.Data.OleDb.OleDbType.VarChar,model.JTDZ),
                          data.MakeInParam ("@SSQY",System.Data.OleDb.OleDbType.VarChar,model.SSQY),
                          data.MakeInParam ("@JCNF",System.Data.OleDb.OleDbType.Integer,model.JCNF),
                          data.MakeInParam ("@S",System.Data.OleDb.OleDbType.Integer,model.S),
                          data.MakeInParam ("@T",System.Data.OleDb.OleDbType.VarChar,model.T),
                          data.MakeInParam ("@W",System.Data.OleDb.OleDbType.VarChar,model.W),
                          data.MakeInParam ("@YT",System.Data.OleDb.OleDbType.VarChar,model.YT),
                          data.MakeInParam ("@FWLX",System.Data.OleDb.OleDbType.VarChar,model.FWLX),
                          data.MakeInParam ("@ZXCD",System.Data.OleDb.OleDbType.VarChar,model.ZXCD),
                          data.MakeInParam ("@CK",System.Data.OleDb.OleDbType.Boolean,model.CK),
                          data.MakeInParam ("@CKMJ",System.Data.OleDb.OleDbType.VarChar,model.CKMJ),
                          data.MakeInParam ("@CX",System.Data.OleDb.OleDbType.VarChar,model.CX),
                          data.MakeInParam ("@WYYT",System.Data.OleDb.OleDbType.VarChar,model.WYYT),
                          data.MakeInParam ("@WYLB",System.Data.OleDb.OleDbType.VarChar,model.WYLB),
                          data.MakeInParam ("@JCSS",System.Data.OleDb.OleDbType.VarChar,model.JCSS),
                          data.MakeInParam ("@PTSS",System.Data.OleDb.OleDbType.VarChar,model.PTSS),
                          data.MakeInParam ("@CZ",System.Data.OleDb.OleDbType.Boolean,model.CZ),
                          data.MakeInParam ("@CZJG",System.Data.OleDb.OleDbType.Single,model.CZJG),
                          data.MakeInParam ("@CZSM",System.Data.OleDb.OleDbType.VarChar,model.CZSM),
                          data.MakeInParam ("@CS",System.Data.OleDb.OleDbType.Boolean,model.CS),
                          data.MakeInParam ("@CSJG",System.Data.OleDb.OleDbType.Single,model.CSJG),
                          data.MakeInParam ("@CSSM",System.Data.OleDb.OleDbType.VarChar,model.CSSM),
                          data.MakeInParam ("@FYXXSM",System.Data.OleDb.OleDbType.VarChar,model.FYXXSM),
                          data.MakeInParam ("@YZMC",System.Data.OleDb.OleDbType.VarChar,model.YZMC),
                          data.MakeInParam ("@Phone",System.Data.OleDb.OleDbType.VarChar,model.Phone),
                          data.MakeInParam ("@CellPhone",System.Data.OleDb.OleDbType.VarChar,model.CellPhone),
                          data.MakeInParam ("@JTWZ",System.Data.OleDb.OleDbType.VarChar,model.JTWZ),
                          data.MakeInParam ("@Remark",System.Data.OleDb.OleDbType.VarChar,model.Remark),
                          data.MakeInParam ("@Date",System.Data.OleDb.OleDbType.Date,model.Date)
                          };
            // The integer from RunSql is passed straight back to the caller unchanged.
            return data.RunSql(StrSql, parameter);
        }
        /// <summary>
        /// update
        /// 条件id等于House.id
        /// </summary>
        /// <param name="model"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public int UpdateHouse(common.House model,string id)
        {

            // Rewrites every column, [id] included, on the row whose id equals the separate id
            // argument (@id1). For example, UpdateHouse(model with id "B2", "B1") changes the row
            // keyed B1 so that its key becomes B2. Passing the same value in both places keeps the
            // key as it is. If no row has that id, nothing is changed.
            StrSql = "update [House] set  [id]=@id,[Source]=@Source,[State]=@State,[Emp]=@Emp,[WYMC]=@WYMC,[Area]=@Area,[ZCS]=@ZCS,[WY]=@WY,[WYF]=@WYF,[JTDZ]=@JTDZ,[SSQY]=@SSQY,[JCNF]=@JCNF,[S]=@S,[T]=@T,[W]=@W,[YT]=@YT,[FWLX]=@FWLX,[ZXCD]=@ZXCD,[CK]=@CK,[CKMJ]=@CKMJ,[CX]=@CX,[WYYT]=@WYYT,[WYLB]=@WYLB,[JCSS]=@JCSS,[PTSS]=@PTSS,[CZ]=@CZ,[CZJG]=@CZJG,[CZSM]=@CZSM,[CS]=@CS,[CSJG]=@CSJG,[CSSM]=@CSSM,[FYXXSM]=@FYXXSM,[YZMC]=@YZMC,[Phone]=@Phone,[CellPhone]=@CellPhone,[JTWZ]=@JTWZ,[Remark]=@Remark,[Date]=@Date where [id]=@id1";
            // These are the same 38 entries, in the same order, as in InsertHouse, followed by
            // @id1. @id1 goes last because its WHERE placeholder comes after all the SET
            // placeholders in the SQL, and the values are matched by position.
            System.Data.OleDb.OleDbParameter[] parameter = { 
                          data.MakeInParam ("@id",System.Data.OleDb.OleDbType.VarChar,model.id),
                          data.MakeInParam ("@Source",System.Data.OleDb.OleDbType.VarChar,model.Source),
                          data.MakeInParam ("@State",System.Data.OleDb.OleDbType.VarChar,model.State),
                          data.MakeInParam ("@Emp",System.Data.OleDb.OleDbType.VarChar,model.Emp),
                          data.MakeInParam ("@WYMC",System.Data.OleDb.OleDbType.VarChar,model.WYMC),
                          data.MakeInParam ("@Area",System.Data.OleDb.OleDbType.Single,model.Area),
                          data.MakeInParam ("@ZCS",System.Data.OleDb.OleDbType.VarChar,model.ZCS),
                          data.MakeInParam ("@WY",System.Data.OleDb.OleDbType.VarChar,model.WY),
                          data.MakeInParam ("@WYF",System.Data.OleDb.OleDbType.VarChar,model.WYF),
                          data.MakeInParam ("@JTDZ",System.Data.OleDb.OleDbType.VarChar,model.JTDZ),
                          data.MakeInParam ("@SSQY",System.Data.OleDb.OleDbType.VarChar,model.SSQY),
                          data.MakeInParam ("@JCNF",System.Data.OleDb.OleDbType.Integer,model.JCNF),
                          data.MakeInParam ("@S",System.Data.OleDb.OleDbType.Integer,model.S),
                          data.MakeInParam ("@T",System.Data.OleDb.OleDbType.VarChar,model.T),
                          data.MakeInParam ("@W",System.Data.OleDb.OleDbType.VarChar,model.W),
                          data.MakeInParam ("@YT",System.Data.OleDb.OleDbType.VarChar,model.YT),
                          data.MakeInParam ("@FWLX",System.Data.OleDb.OleDbType.VarChar,model.FWLX),
                          data.MakeInParam ("@ZXCD",System.Data.OleDb.OleDbType.VarChar,model.ZXCD),
                          data.MakeInParam ("@CK",System.Data.OleDb.OleDbType.Boolean,model.CK),
                          data.MakeInParam ("@CKMJ",System.Data.OleDb.OleDbType.VarChar,model.CKMJ),
                          data.MakeInParam ("@CX",System.Data.OleDb.OleDbType.VarChar,model.CX),
                          data.MakeInParam ("@WYYT",System.Data.OleDb.OleDbType.VarChar,model.WYYT),
                          data.MakeInParam ("@WYLB",System.Data.OleDb.OleDbType.VarChar,model.WYLB),
                          data.MakeInParam ("@JCSS",System.Data.OleDb.OleDbType.VarChar,model.JCSS),
                          data.MakeInParam ("@PTSS",System.Data.OleDb.OleDbType.VarChar,model.PTSS),
                          data.MakeInParam ("@CZ",System.Data.OleDb.OleDbType.Boolean,model.CZ),
                          data.MakeInParam ("@CZJG",System.Data.OleDb.OleDbType.Single,model.CZJG),
                          data.MakeInParam ("@CZSM",System.Data.OleDb.OleDbType.VarChar,model.CZSM),
                          data.MakeInParam ("@CS",System.Data.OleDb.OleDbType.Boolean,model.CS),
                          data.MakeInParam ("@CSJG",System.Data.OleDb.OleDbType.Single,model.CSJG),
                          data.MakeInParam ("@CSSM",System.Data.OleDb.OleDbType.VarChar,model.CSSM),
                          data.MakeInParam ("@FYXXSM",System.Data.OleDb.OleDbType.VarChar,model.FYXXSM),
                          data.MakeInParam ("@YZMC",System.Data.OleDb.OleDbType.VarChar,model.YZMC),
                          data.MakeInParam ("@Phone",System.Data.OleDb.OleDbType.VarChar,model.Phone),
                          data.MakeInParam ("@CellPhone",System.Data.OleDb.OleDbType.VarChar,model.CellPhone),
                          data.MakeInParam ("@JTWZ",System.Data.OleDb.OleDbType.VarChar,model.JTWZ),
                          data.MakeInParam ("@Remark",System.Data.OleDb.OleDbType.VarChar,model.Remark),
                          data.MakeInParam ("@Date",System.Data.OleDb.OleDbType.Date,model.Date),
                          data.MakeInParam ("@id1",System.Data.OleDb.OleDbType.VarChar,id)   
                          };
             return data.RunSql(StrSql, parameter);
        }
        /// <summary>
        /// delete
        /// 条件id等于id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int DeleteHousebyid(string id)
        { 
            // Deletes every House row with this id. Only the House table is touched, so rows in
            // other tables that carry the same id, such as FYGJ entries, are not removed by this
            // call.
            StrSql = "delete from [House] where [id]=@id";
            System.Data.OleDb.OleDbParameter[] parameter = { 
                        data.MakeInParam ("@id",System.Data.OleDb.OleDbType.VarChar,id) 
                        };
            return data.RunSql(StrSql, parameter);
        }



        ///客户信息
        /// <summary>
        /// insert into
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int InsertClient(common.Client model)
        {

            // Uses the same column-less form as InsertHouse. The Client table must have exactly 34
            // columns, in the order given by these placeholders.
            StrSql = "insert into [Client] values(@id,@Source,@State,@Emp,@WYMC,@WYYT,@WYLB,@ZXCD,@JTDZ,@SSQY,@FWLX,@S1,@S2,@M1,@M2,@N1,@N2,@JCSS,@PTSS,@QZ,@Z1,@Z2,@QZSM,@QG,@G1,@G2,@QGSM,@KHXXXX,@KHMC,@Phone,@CellPhone,@LXDZ,@Remark,@Date)";
            // S1, S2, N1 and N2 are bound as Integer. M1, M2, Z1, Z2, G1 and G2 are bound as
            // Single, and QZ and QG as Boolean. Each numbered pair keeps its 1-then-2 order both
            // here and in the SQL, and swapping a pair in only one place would swap the stored
            // values.
            System.Data.OleDb.OleDbParameter[] parameter = { 
                          data.MakeInParam ("@id",System.Data.OleDb.OleDbType.VarChar,model.id),
                          data.MakeInParam ("@Source",System.Data.OleDb.OleDbType.VarChar,model.Source),
                          data.MakeInParam ("@State",System.Data.OleDb.OleDbType.VarChar,model.State),
                          data.MakeInParam ("@Emp",System.Data.OleDb.OleDbType.VarChar,model.Emp),
                          data.MakeInParam ("@WYMC",System.Data.OleDb.OleDbType.VarChar,model.WYMC),
                          data.MakeInParam ("@WYYT",System.Data.OleDb.OleDbType.VarChar,model.WYYT),
                          data.MakeInParam ("@WYLB",System.Data.OleDb.OleDbType.VarChar,model.WYLB),
                          data.MakeInParam ("@ZXCD",System.Data.OleDb.OleDbType.VarChar,model.ZXCD),
                          data.MakeInParam ("@JTDZ",System.Data.OleDb.OleDbType.VarChar,model.JTDZ),
                          data.MakeInParam ("@SSQY",System.Data.OleDb.OleDbType.VarChar,model.SSQY),
                          data.MakeInParam ("@FWLX",System.Data.OleDb.OleDbType.VarChar,model.FWLX),
                          data.MakeInParam ("@S1",System.Data.OleDb.OleDbType.Integer,model.S1),
                          data.MakeInParam ("@S2",System.Data.OleDb.OleDbType.Integer,model.S2),
                          data.MakeInParam ("@M1",System.Data.OleDb.OleDbType.Single,model.M1),
                          data.MakeInParam ("@M2",System.Data.OleDb.OleDbType.Single,model.M2),
                          data.MakeInParam ("@N1",System.Data.OleDb.OleDbType.Integer,model.N1),
                          data.MakeInParam ("@N2",System.Data.OleDb.OleDbType.Integer,model.N2),
                          data.MakeInParam ("@JCSS",System.Data.OleDb.OleDbType.VarChar,model.JCSS),
                          data.MakeInParam ("@PTSS",System.Data.OleDb.OleDbType.VarChar,model.PTSS),
                          data.MakeInParam ("@QZ",System.Data.OleDb.OleDbType.Boolean,model.QZ),
                          data.MakeInParam ("@Z1",System.Data.OleDb.OleDbType.Single,model.Z1),
                          data.MakeInParam ("@Z2",System.Data.OleDb.OleDbType.Single,model.Z2),
                          data.MakeInParam ("@QZSM",System.Data.OleDb.OleDbType.VarChar,model.QZSM),
                          data.MakeInParam ("@QG",System.Data.OleDb.OleDbType.Boolean,model.QG),
                          data.MakeInParam ("@G1",System.Data.OleDb.OleDbType.Single,model.G1),
                          data.MakeInParam ("@G2",System.Data.OleDb.OleDbType.Single,model.G2),
                          data.MakeInParam ("@QGSM",System.Data.OleDb.OleDbType.VarChar,model.QGSM),
                          data.MakeInParam ("@KHXXXX",System.Data.OleDb.OleDbType.VarChar,model.KHXXXX),
                          data.MakeInParam ("@KHMC",System.Data.OleDb.OleDbType.VarChar,model.KHMC),
                          data.MakeInParam ("@Phone",System.Data.OleDb.OleDbType.VarChar,model.Phone),
                          data.MakeInParam ("@CellPhone",System.Data.OleDb.OleDbType.VarChar,model.CellPhone),
                          data.MakeInParam ("@LXDZ",System.Data.OleDb.OleDbType.VarChar,model.LXDZ),
                          data.MakeInParam ("@Remark",System.Data.OleDb.OleDbType.VarChar,model.Remark),
                          data.MakeInParam ("@Date",System.Data.OleDb.OleDbType.Date,model.Date)
                          };
            return data.RunSql(StrSql, parameter);
        }
        /// <summary>
        /// update
        /// 条件id等于Client.id
        /// </summary>
        /// <param name="model"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public int UpdateClient(common.Client model, string id)
        {

            // Like UpdateHouse, this finds the row by the old id passed in (@id1) and sets [id]
            // from model.id, so a client can be re-keyed. If both values are the same, the key
            // stays put.
            StrSql = "update [Client] set [id]=@id,[Source]=@Source,[State]=@State,[Emp]=@Emp,[WYMC]=@WYMC,[WYYT]=@WYYT,[WYLB]=@WYLB,[ZXCD]=@ZXCD,[JTDZ]=@JTDZ,[SSQY]=@SSQY,[FWLX]=@FWLX,[S1]=@S1,[S2]=@S2,[M1]=@M1,[M2]=@M2,[N1]=@N1,[N2]=@N2,[JCSS]=@JCSS,[PTSS]=@PTSS,[QZ]=@QZ,[Z1]=@Z1,[Z2]=@Z2,[QZSM]=@QZSM,[QG]=@QG,[G1]=@G1,[G2]=@G2,[QGSM]=@QGSM,[KHXXXX]=@KHXXXX,[KHMC]=@KHMC,[Phone]=@Phone,[CellPhone]=@CellPhone,[LXDZ]=@LXDZ,[Remark]=@Remark,[Date]=@Date where [id]=@id1";
            // These are the 34 insert values in insert order, with @id1 appended last to match the
            // WHERE placeholder at the end of the SQL.
            System.Data.OleDb.OleDbParameter[] parameter = { 
                          data.MakeInParam ("@id",System.Data.OleDb.OleDbType.VarChar,model.id),
                          data.MakeInParam ("@Source",System.Data.OleDb.OleDbType.VarChar,model.Source),
                          data.MakeInParam ("@State",System.Data.OleDb.OleDbType.VarChar,model.State),
                          data.MakeInParam ("@Emp",System.Data.OleDb.OleDbType.VarChar,model.Emp),
                          data.MakeInParam ("@WYMC",System.Data.OleDb.OleDbType.VarChar,model.WYMC),
                          data.MakeInParam ("@WYYT",System.Data.OleDb.OleDbType.VarChar,model.WYYT),
                          data.MakeInParam ("@WYLB",System.Data.OleDb.OleDbType.VarChar,model.WYLB),
                          data.MakeInParam ("@ZXCD",System.Data.OleDb.OleDbType.VarChar,model.ZXCD),
                          data.MakeInParam ("@JTDZ",System.Data.OleDb.OleDbType.VarChar,model.JTDZ),
                          data.MakeInParam ("@SSQY",System.Data.OleDb.OleDbType.VarChar,model.SSQY),
                          data.MakeInParam ("@FWLX",System.Data.OleDb.OleDbType.VarChar,model.FWLX),
                          data.MakeInParam ("@S1",System.Data.OleDb.OleDbType.Integer,model.S1),
                          data.MakeInParam ("@S2",System.Data.OleDb.OleDbType.Integer,model.S2),
                          data.MakeInParam ("@M1",System.Data.OleDb.OleDbType.Single,model.M1),
                          data.MakeInParam ("@M2",System.Data.OleDb.OleDbType.Single,model.M2),
                          data.MakeInParam ("@N1",System.Data.OleDb.OleDbType.Integer,model.N1),
                          data.MakeInParam ("@N2",System.Data.OleDb.OleDbType.Integer,model.N2),
                          data.MakeInParam ("@JCSS",System.Data.OleDb.OleDbType.VarChar,model.JCSS),
                          data.MakeInParam ("@PTSS",System.Data.OleDb.OleDbType.VarChar,model.PTSS),
                          data.MakeInParam ("@QZ",System.Data.OleDb.OleDbType.Boolean,model.QZ),
                          data.MakeInParam ("@Z1",System.Data.OleDb.OleDbType.Single,model.Z1),
                          data.MakeInParam ("@Z2",System.Data.OleDb.OleDbType.Single,model.Z2),
                          data.MakeInParam ("@QZSM",System.Data.OleDb.OleDbType.VarChar,model.QZSM),
                          data.MakeInParam ("@QG",System.Data.OleDb.OleDbType.Boolean,model.QG),
                          data.MakeInParam ("@G1",System.Data.OleDb.OleDbType.Single,model.G1),
                          data.MakeInParam ("@G2",System.Data.OleDb.OleDbType.Single,model.G2),
                          data.MakeInParam ("@QGSM",System.Data.OleDb.OleDbType.VarChar,model.QGSM),
                          data.MakeInParam ("@KHXXXX",System.Data.OleDb.OleDbType.VarChar,model.KHXXXX),
                          data.MakeInParam ("@KHMC",System.Data.OleDb.OleDbType.VarChar,model.KHMC),
                          data.MakeInParam ("@Phone",System.Data.OleDb.OleDbType.VarChar,model.Phone),
                          data.MakeInParam ("@CellPhone",System.Data.OleDb.OleDbType.VarChar,model.CellPhone),
                          data.MakeInParam ("@LXDZ",System.Data.OleDb.OleDbType.VarChar,model.LXDZ),
                          data.MakeInParam ("@Remark",System.Data.OleDb.OleDbType.VarChar,model.Remark),
                          data.MakeInParam ("@Date",System.Data.OleDb.OleDbType.Date,model.Date),
                          data.MakeInParam ("@id1",System.Data.OleDb.OleDbType.VarChar,id)
                          };
            return data.RunSql(StrSql, parameter);
        }


        /// <summary>
        /// 将XS的Visable设为true
        /// </summary>
        /// <returns></returns>
        public int UpdateXS()
        {
            // There is no WHERE clause, so every row in XS gets Visable set to true. No parameters
            // are needed, so this call uses the RunSql form that takes only the SQL text.
            return data.RunSql("update [XS] set [Visable]=true ");
        }

        /// <summary>
        /// 将XS的Visable设为false
        /// </summary>
        /// <returns></returns>
        public int UpdateXS1()
        {
            // Counterpart of UpdateXS. It sets Visable to false on all XS rows at once, so after
            // calling the two methods in turn, the one that ran last decides the state of every
            // row.
            return data.RunSql("update [XS] set [Visable]=false ");
        }

        /// <summary>
        /// 房源跟进
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int InsertFYGJ(common.FYGJ model)
        {
            // Names its six columns explicitly, so FYGJ may have further columns, which are left
            // to the table's defaults. XH comes from the caller as part of the model; nothing here
            // works out the next free number.
            StrSql = "insert into [FYGJ]([id],[XH],[Date],[Way],[Emp],[Content]) values(@id,@XH,@Date,@Way,@Emp,@Content)";
            // Entries follow the column order in the SQL: id, XH, Date, Way, Emp, Content.
            System.Data.OleDb.OleDbParameter[] parameter = { 
                          data.MakeInParam ("@id",System.Data.OleDb.OleDbType.VarChar,model.id),
                          data.MakeInParam ("@XH",System.Data.OleDb.OleDbType.Integer,model.XH),
                          data.MakeInParam ("@Date",System.Data.OleDb.OleDbType.Date,model.Date),
                          data.MakeInParam ("@Way",System.Data.OleDb.OleDbType.VarChar,model.Way),
                          data.MakeInParam ("@Emp",System.Data.OleDb.OleDbType.VarChar,model.Emp),
                          data.MakeInParam ("@Content",System.Data.OleDb.OleDbType.VarChar,model.Content)
                          };
            return data.RunSql(StrSql, parameter);
        }

        /// <summary>
        /// 客户跟进
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int InsertKHGJ(common.FYGJ model)
        {
            // Has the same shape as InsertFYGJ and takes the same common.FYGJ model type, but
            // writes to the KYGJ table. That table must therefore accept these same six column
            // names.
            StrSql = "insert into [KYGJ]([id],[XH],[Date],[Way],[Emp],[Content]) values(@id,@XH,@Date,@Way,@Emp,@Content)";
            // The binding order matches the six placeholders, as in InsertFYGJ.
            System.Data.OleDb.OleDbParameter[] parameter = { 
                          data.MakeInParam ("@id",System.Data.OleDb.OleDbType.VarChar,model.id),
                          data.MakeInParam ("@XH",System.Data.OleDb.OleDbType.Integer,model.XH),
                          data.MakeInParam ("@Date",System.Data.OleDb.OleDbType.Date,model.Date),
                          data.MakeInParam ("@Way",System.Data.OleDb.OleDbType.VarChar,model.Way),
                          data.MakeInParam ("@Emp",System.Data.OleDb.OleDbType.VarChar,model.Emp),
                          data.MakeInParam ("@Content",System.Data.OleDb.OleDbType.VarChar,model.Content)
                          };
            return data.RunSql(StrSql, parameter);
        }


        /// <summary>
        /// 修改【房源跟进】 [id]=@id,[XH]=@XH
        /// </summary>
        /// <param name="model"></param>
        /// <param name="id"></param>
        /// <param name="XH"></param>
        /// <returns></returns>
        public int UpdateFYGJ(common.FYGJ model, string id,int XH)
        {
            // Finds one entry by the pair of old id (@id1) and XH. The row can be re-keyed through
            // [id]=@id, but XH never changes because it appears only in the WHERE clause. For
            // example, UpdateFYGJ(model, "F1", 3) rewrites only the row with id F1 and XH 3,
            // leaving F1's other entries alone.
            StrSql = "update [FYGJ] set [id]=@id,[Date]=@Date,[Way]=@Way,[Emp]=@Emp,[Content]=@Content where [id]=@id1 and [XH]=@XH";
            // @id1 comes before @XH here because that is their order in the WHERE clause. With
            // positional binding, swapping them would compare id with the number and XH with the
            // text.
            System.Data.OleDb.OleDbParameter[] parameter = { 
                          data.MakeInParam ("@id",System.Data.OleDb.OleDbType.VarChar,model.id),
                          data.MakeInParam ("@Date",System.Data.OleDb.OleDbType.Date,model.Date),
                          data.MakeInParam ("@Way",System.Data.OleDb.OleDbType.VarChar,model.Way),
                          data.MakeInParam ("@Emp",System.Data.OleDb.OleDbType.VarChar,model.Emp),
                          data.MakeInParam ("@Content",System.Data.OleDb.OleDbType.VarChar,model.Content),
                          data.MakeInParam ("@id1",System.Data.OleDb.OleDbType.VarChar,id),
                          data.MakeInParam ("@XH",System.Data.OleDb.OleDbType.Integer,XH)
                          };
            return data.RunSql(StrSql, parameter);
        }

        /// <summary>
        /// 修改【客户跟进】 [id]=@id,[XH]=@XH
        /// </summary>
        /// <param name="model"></param>
        /// <param name="id"></param>
        /// <param name="XH"></param>
        /// <returns></returns>
        public int UpdateKHGJ(common.FYGJ model, string id, int XH)
        {
            // This is the KYGJ counterpart of UpdateFYGJ. It matches the row on the same id-and-XH
            // pair, and XH is likewise never rewritten.
            StrSql = "update [KYGJ] set [id]=@id,[Date]=@Date,[Way]=@Way,[Emp]=@Emp,[Content]=@Content where [id]=@id1 and [XH]=@XH";
            // The order is the same as in UpdateFYGJ: the five SET values, then @id1, then @XH.
            System.Data.OleDb.OleDbParameter[] parameter = { 
                          data.MakeInParam ("@id",System.Data.OleDb.OleDbType.VarChar,model.id),
                          data.MakeInParam ("@Date",System.Data.OleDb.OleDbType.Date,model.Date),
                          data.MakeInParam ("@Way",System.Data.OleDb.OleDbType.VarChar,model.Way),
                          data.MakeInParam ("@Emp",System.Data.OleDb.OleDbType.VarChar,model.Emp),
                          data.MakeInParam ("@Content",System.Data.OleDb.OleDbType.VarChar,model.Content),
                          data.MakeInParam ("@id1",System.Data.OleDb.OleDbType.VarChar,id),
                          data.MakeInParam ("@XH",System.Data.OleDb.OleDbType.Integer,XH)
                          };
            return data.RunSql(StrSql, parameter);
        }
        /// <summary>
        /// 根据Id删除TCXX
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int DeleteTCXXByid(string id)
        {
            // Deletes all TCXX rows with this id. Since InsertTCXX can add several rows under one
            // id, they are all removed together.
            StrSql = "delete from [TCXX] where [id]=@id";
            System.Data.OleDb.OleDbParameter[] parameter = { 
                        data.MakeInParam ("@id",System.Data.OleDb.OleDbType.VarChar,id) 
                        };
            return data.RunSql(StrSql, parameter);
        }

        /// <summary>
        /// 提成信息插入
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int InsertTCXX(common.TCXX model)
        {

            // Only the five named columns are written. FCBL is bound as VarChar while FCJE is
            // bound as Single, so FCBL is stored exactly as the text the caller supplies.
            StrSql = "insert into [TCXX]([id],[YGMC],[FCBL],[FCJE],[FCSM]) values(@id,@YGMC,@FCBL,@FCJE,@FCSM)";
            System.Data.OleDb.OleDbParameter[] parameter = { 
                          data.MakeInParam ("@id",System.Data.OleDb.OleDbType.VarChar,model.id),
                          data.MakeInParam ("@YGMC",System.Data.OleDb.OleDbType.VarChar,model.YGMC),
                          data.MakeInParam ("@FCBL",System.Data.OleDb.OleDbType.VarChar,model.FCBL),
                          data.MakeInParam ("@FCJE",System.Data.OleDb.OleDbType.Single,model.FCJE),
                          data.MakeInParam ("@FCSM",System.Data.OleDb.OleDbType.VarChar,model.FCSM)
                          };
            return data.RunSql(StrSql, parameter);
        }


        /// <summary>
        /// 合同信息插入
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int InsertHTXX(common.HTXX model)
        {



            // Column-less insert of 22 values, so the HTXX table must have 22 columns in this
            // order. Every value comes from the model as given; nothing is derived or totalled
            // here.
            StrSql = "insert into [HTXX] values(@id,@FYBH,@WYMC,@YZMC,@KHBH,@KHMC,@SFZH,@Phone,@CellPhone,@Address,@JYJE,@FKFS,@KHYJ,@YZYJ,@YJZE,@TCBL,@TCJE,@SLR,@SLRQ,@DQR,@Remark,@ZS)";
                    // JYJE, KHYJ, YZYJ, YJZE and TCJE are bound as Single, SLRQ and DQR as Date,
                    // and TCBL and all the others as VarChar. The order must match the
                    // placeholders exactly.
                    System.Data.OleDb.OleDbParameter[] parameter = { 
                          data.MakeInParam ("@id",System.Data.OleDb.OleDbType.VarChar,model.id),
                          data.MakeInParam ("@FYBH",System.Data.OleDb.OleDbType.VarChar,model.FYBH),
                          data.MakeInParam ("@WYMC",System.Data.OleDb.OleDbType.VarChar,model.WYMC),
                          data.MakeInParam ("@YZMC",System.Data.OleDb.OleDbType.VarChar,model.YZMC),
                          data.MakeInParam ("@KHBH",System.Data.OleDb.OleDbType.VarChar,model.KHBH),
                          data.MakeInParam ("@KHMC",System.Data.OleDb.OleDbType.VarChar,model.KHMC),
                          data.MakeInParam ("@SFZH",System.Data.OleDb.OleDbType.VarChar,model.SFZH),
                          data.MakeInParam ("@Phone",System.Data.OleDb.OleDbType.VarChar,model.Phone),
                          data.MakeInParam ("@CellPhone",System.Data.OleDb.OleDbType.VarChar,model.CellPhone),
                          data.MakeInParam ("@Address",System.Data.OleDb.OleDbType.VarChar,model.Address),
                          data.MakeInParam ("@JYJE",System.Data.OleDb.OleDbType.Single,model.JYJE),
                          data.MakeInParam ("@FKFS",System.Data.OleDb.OleDbType.VarChar,model.FKFS),
                          data.MakeInParam ("@KHYJ",System.Data.OleDb.OleDbType.Single,model.KHYJ),
                          data.MakeInParam ("@YZYJ",System.Data.OleDb.OleDbType.Single,model.YZYJ),
                          data.MakeInParam ("@YJZE",System.Data.OleDb.OleDbType.Single,model.YJZE),
                          data.MakeInParam ("@TCBL",System.Data.OleDb.OleDbType.VarChar,model.TCBL),
                          data.MakeInParam ("@TCJE",System.Data.OleDb.OleDbType.Single,model.TCJE),
                          data.MakeInParam ("@SLR",System.Data.OleDb.OleDbType.VarChar,model.SLR),
                          data.MakeInParam ("@SLRQ",System.Data.OleDb.OleDbType.Date,model.SLRQ),
                          data.MakeInParam ("@DQR",System.Data.OleDb.OleDbType.Date,model.DQR),
                          data.MakeInParam ("@Remark",System.Data.OleDb.OleDbType.VarChar,model.Remark),
                          data.MakeInParam ("@ZS",System.Data.OleDb.OleDbType.VarChar,model.ZS)
                          };
            return data.RunSql(StrSql, parameter);
        }

        /// <summary>
        /// update合同信息
        /// </summary>
        /// <param name="model"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public int UpdateHTXX(common.HTXX model, string id)
        {
            // Finds the contract by the old id (@id1) and rewrites all 22 columns, [id] included,
            // so passing a model with a different id re-keys the row.
            StrSql = "update [HTXX] set [id]=@id,[FYBH]=@FYBH,[WYMC]=@WYMC,[YZMC]=@YZMC,[KHBH]=@KHBH,[KHMC]=@KHMC,[SFZH]=@SFZH,[Phone]=@Phone,[CellPhone]=@CellPhone,[Address]=@Address,[JYJE]=@JYJE,[FKFS]=@FKFS,[KHYJ]=@KHYJ,[YZYJ]=@YZYJ,[YJZE]=@YJZE,[TCBL]=@TCBL,[TCJE]=@TCJE,[SLR]=@SLR,[SLRQ]=@SLRQ,[DQR]=@DQR,[Remark]=@Remark,[ZS]=@ZS where [id]=@id1";
            // This is InsertHTXX's order with @id1 added at the end, where the WHERE placeholder
            // sits in the SQL.
            System.Data.OleDb.OleDbParameter[] parameter = { 
                          data.MakeInParam ("@id",System.Data.OleDb.OleDbType.VarChar,model.id),
                          data.MakeInParam ("@FYBH",System.Data.OleDb.OleDbType.VarChar,model.FYBH),
                          data.MakeInParam ("@WYMC",System.Data.OleDb.OleDbType.VarChar,model.WYMC),
                          data.MakeInParam ("@YZMC",System.Data.OleDb.OleDbType.VarChar,model.YZMC),
                          data.MakeInParam ("@KHBH",System.Data.OleDb.OleDbType.VarChar,model.KHBH),
                          data.MakeInParam ("@KHMC",System.Data.OleDb.OleDbType.VarChar,model.KHMC),
                          data.MakeInParam ("@SFZH",System.Data.OleDb.OleDbType.VarChar,model.SFZH),
                          data.MakeInParam ("@Phone",System.Data.OleDb.OleDbType.VarChar,model.Phone),
                          data.MakeInParam ("@CellPhone",System.Data.OleDb.OleDbType.VarChar,model.CellPhone),
                          data.MakeInParam ("@Address",System.Data.OleDb.OleDbType.VarChar,model.Address),
                          data.MakeInParam ("@JYJE",System.Data.OleDb.OleDbType.Single,model.JYJE),
                          data.MakeInParam ("@FKFS",System.Data.OleDb.OleDbType.VarChar,model.FKFS),
                          data.MakeInParam ("@KHYJ",System.Data.OleDb.OleDbType.Single,model.KHYJ),
                          data.MakeInParam ("@YZYJ",System.Data.OleDb.OleDbType.Single,model.YZYJ),
                          data.MakeInParam ("@YJZE",System.Data.OleDb.OleDbType.Single,model.YJZE),
                          data.MakeInParam ("@TCBL",System.Data.OleDb.OleDbType.VarChar,model.TCBL),
                          data.MakeInParam ("@TCJE",System.Data.OleDb.OleDbType.Single,model.TCJE),
                          data.MakeInParam ("@SLR",System.Data.OleDb.OleDbType.VarChar,model.SLR),
                          data.MakeInParam ("@SLRQ",System.Data.OleDb.OleDbType.Date,model.SLRQ),
                          data.MakeInParam ("@DQR",System.Data.OleDb.OleDbType.Date,model.DQR),
                          data.MakeInParam ("@Remark",System.Data.OleDb.OleDbType.VarChar,model.Remark),
                          data.MakeInParam ("@ZS",System.Data.OleDb.OleDbType.VarChar,model.ZS),
                          data.MakeInParam ("@id1",System.Data.OleDb.OleDbType.VarChar,id)
                          };
            return data.RunSql(StrSql, parameter);
        }


        /// <summary>
        /// 修改housezhuangtai
        /// </summary>
        /// <param name="id"></param>
        /// <param name="State"></param>
        /// <returns></returns>
        public int UpdateHouseOfStateByid(string id,string State)
        {
            // Changes only State and leaves every other House column as it was. Unlike
            // UpdateHouse, it needs no full model and cannot re-key the row.
            StrSql = "update [House] set [State]=@State where [id]=@id";
            // @State is listed first because it comes before @id in the SQL. Swapping these two
            // entries would bind the id into State and look the row up by the state text.
            System.Data.OleDb.OleDbParameter[] parameter = { 
                          data.MakeInParam ("@State",System.Data.OleDb.OleDbType.VarChar,State),
                          data.MakeInParam ("@id",System.Data.OleDb.OleDbType.VarChar,id)
                          };
            return data.RunSql(StrSql, parameter); 
        }

        /// <summary>
        /// 修改clientzhuangtai
        /// </summary>
        /// <param name="id"></param>
        /// <param name="State"></param>
        /// <returns></returns>
        public int UpdateClientOfStateByid(string id, string State)
        {
            // The Client counterpart of UpdateHouseOfStateByid: it changes only State on the rows
            // with this id.
            StrSql = "update [Client] set [State]=@State where [id]=@id";
            // As above, @State comes before @id to follow the SQL's placeholder order.
            System.Data.OleDb.OleDbParameter[] parameter = { 
                          data.MakeInParam ("@State",System.Data.OleDb.OleDbType.VarChar,State),
                          data.MakeInParam ("@id",System.Data.OleDb.OleDbType.VarChar,id)
                          };
            return data.RunSql(StrSql, parameter);
        }



        /// <summary>
        /// 删除FYGJ
        /// </summary>
        /// <param name="id"></param>
        /// <param name="XH"></param>
        /// <returns></returns>
        public int DeleteFYGJByidAndXH(string id,int XH)
        {
            // Removes the single follow-up entry with this id and XH; other entries for the same
            // id stay. The XH values that remain are not renumbered.
            StrSql = "delete from [FYGJ] where [id]=@id and [XH]=@XH";
            System.Data.OleDb.OleDbParameter[] parameter = { 
                        data.MakeInParam ("@id",System.Data.OleDb.OleDbType.VarChar,id),
                        data.MakeInParam ("@XH",System.Data.OleDb.OleDbType.Integer,XH)
                        };
            return data.RunSql(StrSql, parameter);
        }

         /// <summary>
        ///删除KYGJ
        /// </summary>
        /// <param name="id"></param>
        /// <param name="XH"></param>
        /// <returns></returns>
        public int DeleteKHGJByidAndXH(string id,int XH)
        {
            // Same as DeleteFYGJByidAndXH, but against KYGJ, the table written by InsertKHGJ.
            StrSql = "delete from [KYGJ] where [id]=@id and [XH]=@XH";
            System.Data.OleDb.OleDbParameter[] parameter = { 
                        data.MakeInParam ("@id",System.Data.OleDb.OleDbType.VarChar,id),
                        data.MakeInParam ("@XH",System.Data.OleDb.OleDbType.Integer,XH)
                        };
            return data.RunSql(StrSql, parameter);
        }


        /// <summary>
        /// delete Client
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int DeleteClientByid(string id)
        {

            // Deletes only from Client. KYGJ entries that share this id are not removed here.
            StrSql = "delete from [Client] where [id]=@id";
            System.Data.OleDb.OleDbParameter[] parameter = { 
                        data.MakeInParam ("@id",System.Data.OleDb.OleDbType.VarChar,id) 
                        };
            return data.RunSql(StrSql, parameter);
        }


        /// <summary>
        /// 插入公司信息
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int InsertCompanyInfo(common.CompanyInfo model)
        {
            // Five values with no column list, so CompanyInfo must have exactly these columns in
            // this order. Each call adds another row, and nothing here looks for an existing one
            // first.
            StrSql = "insert into [CompanyInfo] values(@Name,@Phone,@Fax,@Web,@Address)";
            System.Data.OleDb.OleDbParameter[] parameter = { 
                          data.MakeInParam ("@Name",System.Data.OleDb.OleDbType.VarChar,model.Name),
                          data.MakeInParam ("@Phone",System.Data.OleDb.OleDbType.VarChar,model.Phone),
                          data.MakeInParam ("@Fax",System.Data.OleDb.OleDbType.VarChar,model.Fax),
                          data.MakeInParam ("@Web",System.Data.OleDb.OleDbType.VarChar,model.Web),
                          data.MakeInParam ("@Address",System.Data.OleDb.OleDbType.VarChar,model.Address)
                          
                          };
            return data.RunSql(StrSql, parameter);
        }

        /// <summary>
        /// 修改companyInfo
        /// </summary>
        /// <param name="model"></param>
        /// <param name="Name"></param>
        /// <returns></returns>
        public int UpdateCompanyInfo(common.CompanyInfo model, string Name)
        {
            // Finds the row by its current Name (@Name1) and can rename it through [Name]=@Name.
            // For example, UpdateCompanyInfo(model with Name "B", "A") turns row A into B. If no
            // row is named A, nothing changes.
            StrSql = "update [CompanyInfo] set [Name]=@Name,[Phone]=@Phone,[Fax]=@Fax,[Web]=@Web,[Address]=@Address where [Name]=@Name1";
            // @Name1 is last, after the five SET values, because its placeholder ends the SQL.
            System.Data.OleDb.OleDbParameter[] parameter = { 
                          data.MakeInParam ("@Name",System.Data.OleDb.OleDbType.VarChar,model.Name),
                          data.MakeInParam ("@Phone",System.Data.OleDb.OleDbType.VarChar,model.Phone),
                          data.MakeInParam ("@Fax",System.Data.OleDb.OleDbType.VarChar,model.Fax),
                          data.MakeInParam ("@Web",System.Data.OleDb.OleDbType.VarChar,model.Web),
                          data.MakeInParam ("@Address",System.Data.OleDb.OleDbType.VarChar,model.Address),
                          data.MakeInParam ("@Name1",System.Data.OleDb.OleDbType.VarChar,Name)

                          };
            return data.RunSql(StrSql, parameter);
        }

        /// <summary>
        /// Inserts one row into QDWZ holding str as its only value. The column-less form means QDWZ
        /// must have a single column for the insert to match.
        /// </summary>
        public int InsertQDWZ(string str)
        {
            StrSql = "insert into [QDWZ] values(@Name)";
            System.Data.OleDb.OleDbParameter[] parameter = { 
                          data.MakeInParam ("",System.Data.OleDb.OleDbType.VarChar,str)
                          };
            return data.RunSql(StrSql, parameter);
        }

        /// <summary>
        /// There is no WHERE clause, so every row in QDWZ gets Name set to str. On an empty table
        /// nothing is written, so a first row has to come from InsertQDWZ.
        /// </summary>
        public int UpdateQDWZ(string str)
        {
            StrSql = "update [QDWZ] set  [Name]=@Name ";
             System.Data.OleDb.OleDbParameter[] parameter = { 
                          data.MakeInParam ("@Name",System.Data.OleDb.OleDbType.VarChar,str)
                          };
             return data.RunSql(StrSql, parameter);
        }



        /// <summary>
        /// Inserts a Name and Path pair into HTInfo. The model type is taken from the commom
        /// namespace, not from common like the other models here.
        /// </summary>
        public int InsertHTInfo(commom.HTInfo model)
        {
            StrSql = "insert into [HTInfo] values(@Name,@Path)";
            System.Data.OleDb.OleDbParameter[] parameter = { 
                          data.MakeInParam ("@Name",System.Data.OleDb.OleDbType.VarChar,model.Name),
                          data.MakeInParam ("@Path",System.Data.OleDb.OleDbType.VarChar,model.Path)
                          };
            return data.RunSql(StrSql, parameter);
        }


        public int UpdateHTInfo(commom.HTInfo model,string Name)
        {
            StrSql = "update [HTInfo] set  [Name]=@Name,[Path]=@Path where [Name]=@Name1";
            System.Data.OleDb.OleDbParameter[] parameter = { 
                          data.MakeInParam ("@Name",System.Data.OleDb.OleDbType.VarChar,model.Name),
                          data.MakeInParam ("@Path",System.Data.OleDb.OleDbType.VarChar,model.Path),
                          data.MakeInParam ("@Name1",System.Data.OleDb.OleDbType.VarChar,Name)
                          };
            return data.RunSql(StrSql, parameter);
        }


        /// <summary>
        /// Deletes by Name alone, so every HTInfo row carrying that Name is removed.
        /// </summary>
        public int DeleteHTInfo(string Name)
        {

            StrSql = "delete from [HTInfo] where [Name]=@Name";
            System.Data.OleDb.OleDbParameter[] parameter = { 
                        data.MakeInParam ("@Name",System.Data.OleDb.OleDbType.VarChar,Name) 
                        };
            return data.RunSql(StrSql, parameter);
        }


       
    }
}
