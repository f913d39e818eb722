/*
 * Reads and rewrites tables of the program's database as one part of the MDB_Access partial class.
 * Each Get_ method runs a SELECT through executeSelectQuery and returns a copy of the result. The
 * Ins_, UpIns_, UpInsert_ and Reset_ methods build SQL text with string.Format and run it through
 * executeQuery; most of them clear the target rows with a DELETE first and then INSERT, and
 * several run the INSERT only when the DELETE returned zero or more. Each method catches its own
 * exceptions, logs them through SubMessageOut at level 1 with a label, and returns null, -1 or
 * nothing. Ins_Preference reads the shared Utils._dtPrefernce table, so that table must be filled
 * before it is called.
 */
using System;
using System.Data;
using System.Linq;

using System.Windows.Forms;
using System.Globalization;


namespace TalnoNex
{
    // MDBアクセスクラス
    public partial class MDB_Access
        {
        /// <summary>
        /// 温度データ取得
        /// </summary>
        /// <returns></returns>
        public DataTable Get_temperature()
            {
            // The result stays null unless the query and the copy both succeed, so callers must
            // check for null before reading rows.
            DataTable oRtnDt = null;
            DataTable dt     = null;
            string cQuery    = "";
            try {
                cQuery = "SELECT * FROM T_temperature";
                // The int result is not read here; success is judged only by whether dt can be
                // copied.
                int ret = executeSelectQuery( cQuery, ref dt);
                // DataTable.Copy copies both structure and rows, so the returned table stays
                // usable after dt is passed to releaseDataTable. If dt is still null at this
                // point, Copy throws, and the catch logs the error and leaves the result null.
                oRtnDt = dt.Copy();
                releaseDataTable(ref dt);
                }
            catch ( Exception ex )
                {
                // Errors are only logged, and the caller sees them as a null return.
                SubMessageOut( 1, "Get_temperature: " + ex.Message.ToString());
                }
            return  oRtnDt;
            }
        /// <summary>
        /// 月時時毎の温度最大値最小値を取得する
        /// </summary>
        /// <returns></returns>
        public DataTable Get_eachMaxMin_Tempreture()
            {
            DataTable oRtnDt = null;
            DataTable dt     = null;
            string cQuery    = "";
            try {
                // GROUP BY Month, Hour gives one row per month and hour pair that has data,
                // holding the highest and lowest Temperature for that pair.
                cQuery = "SELECT Month, Hour, Max(Temperature) AS Max_Temp, Min(Temperature) AS Min_Temp FROM T_temperature GROUP BY Month, Hour";
                int ret = executeSelectQuery( cQuery, ref dt);
                oRtnDt = dt.Copy();
                releaseDataTable(ref dt);
                }
            catch ( Exception ex )
                {
                SubMessageOut( 1, "Get_eachMaxMin_Tempreture: " + ex.Message.ToString());
                }
            return  oRtnDt;
            }
        /// <summary>
        /// 月時時毎の時間帯毎の温度の平均値と、数
        /// </summary>
        /// <returns>月毎の平均値用</returns>
        public DataTable Get_AveNos_Tempreture( string ps_Month, string  ps_Hour, double pd_Frm, double pd_To )
            {
            DataTable oRtnDt = null;
            DataTable dt     = null;
            string cQuery    = "";
            try {
                // The range is upper-inclusive and lower-exclusive: pd_Frm is the upper bound and
                // pd_To the lower one. For example, pd_Frm = 5.5 and pd_To = 0 selects 0 <
                // Temperature <= 5.5. HAVING keeps only the group for the given Month and Hour, so
                // the result has at most one row, and no rows when no reading falls in the range.
                cQuery = "SELECT Month, Hour, Avg(Temperature) AS Ave_Temp, Count(Temperature) AS Nos_Temp FROM T_temperature " +
                         "WHERE Temperature <= {2} AND Temperature > {3} GROUP BY Month, Hour HAVING Month = {0} And Hour = {1}";
                // InvariantCulture always writes a '.' decimal point, so 5.5 stays 5.5 in the SQL.
                // Under a culture that writes "5,5", the comma would split the number into two
                // tokens. ps_Month and ps_Hour are inserted exactly as given.
                cQuery = string.Format( cQuery, ps_Month, ps_Hour,
                                        pd_Frm.ToString( CultureInfo.InvariantCulture ),
                                        pd_To.ToString( CultureInfo.InvariantCulture ) );
                // The return value is ignored; an empty result still copies into an empty table.
                int ret = executeSelectQuery( cQuery, ref dt);
                oRtnDt = dt.Copy();
                releaseDataTable(ref dt);
                }
            catch ( Exception ex )
                {
                SubMessageOut( 1, "Get_AveNos_Tempreture: " + ex.Message.ToString());
                }
            return  oRtnDt;
            }
        /// <summary>
        /// 月毎の最小値、最大値を取得する
        /// </summary>
        /// <returns></returns>
        public DataTable Get_eachMonth_MinTemp()
            {
            DataTable oRtnDt = null;
            DataTable dt     = null;
            string cQuery    = "";
            try {
                // Reads the T_Ave_Temp table, not T_temperature, and returns one row per month
                // with the smallest and largest AveTemp across its rows.
                cQuery = "SELECT Month, Min(AveTemp) AS Min_AveTemp, Max(AveTemp) AS Max_AveTemp " +
                         "FROM T_Ave_Temp GROUP BY Month";
               int ret = executeSelectQuery( cQuery, ref dt);
                oRtnDt = dt.Copy();
                releaseDataTable(ref dt);
                }
            catch ( Exception ex )
                {
                SubMessageOut( 1, "Get_eachMonth_MinTemp: " + ex.Message.ToString());
                }
            return  oRtnDt;
            }
        /// <summary>
        /// 月毎の平均温度を求める(四捨五入した値対象)
        /// </summary>
        /// <returns>0:月 1:時間帯 2:計算した値 3:数</returns>
        public DataTable Get_eachMonth_AvegTemp()
            {
            DataTable oRtnDt = null;
            DataTable dt     = null;
            string cQuery    = "";
            try {
                // The ORDER BY fixes the row order, grouped by month, then hour, then RndTemp
                // ascending. Callers that walk the rows in sequence depend on this order.
                cQuery = "SELECT * FROM T_Ave_Temp ORDER BY Month, Hour, RndTemp";
                int ret = executeSelectQuery( cQuery, ref dt);
                oRtnDt = dt.Copy();
                releaseDataTable(ref dt);
                }
            catch ( Exception ex )
                {
                SubMessageOut( 1, "Get_eachMonth_AvegTemp: " + ex.Message.ToString());
                }
            return  oRtnDt;
            }
        /// <summary>
        /// ME2000Jの気象データを取得します
        /// </summary>
        /// <returns></returns>
        public DataTable Get_Tmpre_CSV()
            {
            DataTable oRtnDt = null;
            DataTable dt     = null;
            string cQuery    = "";
            try {
                // Returns every T_Tmpre_CSV row in whatever order the database gives back.
                cQuery = "SELECT * FROM T_Tmpre_CSV";
                int ret = executeSelectQuery( cQuery, ref dt);
                oRtnDt = dt.Copy();
                releaseDataTable(ref dt);
                }
            catch ( Exception ex )
                {
                SubMessageOut( 1, "Get_Tmpre_CSV: " + ex.Message.ToString());
                }
            return  oRtnDt;
            }
        /// <summary>
        /// ME2000Jの気象データを取得します
        /// </summary>
        /// <returns></returns>
        public DataTable Get_Tmpre_CSV(string[] parms)
            {
            DataTable oRtnDt = null;
            DataTable dt     = null;
            string cQuery    = "";
            try {
                // Runs the same query as the parameterless overload, so every row is returned
                // whatever parms holds.
                cQuery = "SELECT * FROM T_Tmpre_CSV";
                int ret = executeSelectQuery( cQuery, ref dt);
                oRtnDt = dt.Copy();
                releaseDataTable(ref dt);
                }
            catch ( Exception ex )
                {
                SubMessageOut( 1, "Get_Tmpre_CSV: " + ex.Message.ToString());
                }
            return  oRtnDt;
            }
        /// <summary>
        /// M_Languageに新規データを挿入
        /// </summary>
        /// <param name="pdt_Lang">table内容</param>
        /// <returns>0:正常終了,     0未満:異常終了</returns>
        public int Ins_Language( DataTable pdt_Lang )
            {
            string cQuery = "";
            int    ret = 0;
            try {
                // An empty input returns 0 before the DELETE, so the current M_Language rows are
                // kept rather than wiped. A null table throws here and returns -1 through the
                // catch.
                if ( pdt_Lang.Rows.Count == 0) return 0;
                // Every row is cleared first, so after success M_Language holds only the messages
                // from pdt_Lang.
                cQuery = "DELETE * from M_Language";
                ret = executeQuery( cQuery );
                if ( ret >= 0 )
                    {
                    long  ll_No;
                    string Msg;
                    // Each row goes through the two-argument overload, which deletes by Msg_No
                    // before inserting. If two input rows share a Msg_No, the later row wins.
                    foreach ( DataRow dr in pdt_Lang.Rows )
                        {
                        ll_No = ClsSTC_GLB.STC_GLB.Cnvrt_long( 0, dr["Msg_No"].ToString() );
                        Msg   =       dr["Message"].ToString();
                        // ret is overwritten on every pass, so the return value reflects only the
                        // last row's insert; an earlier failure is not carried forward.
                        ret = Ins_Language( ll_No, Msg );
                        }
                    }
                }
            catch ( Exception ex ) 
                {
                SubMessageOut( 1, "Ins_Language: " + ex.Message.ToString());
                ret = -1;
                }
            // When the DELETE returns a negative value, no row is inserted and that negative value
            // is returned as it is.
            return ret;
            }
        /// <summary>
        /// M_Languageに新規データを挿入
        /// </summary>
        /// <param name="pl_Msg_No"> メッセージ番号</param>
        /// <param name="ps_Message">メッセージ</param>
        /// <returns></returns>
        public int Ins_Language( long pl_Msg_No, string ps_Message )
            {
            string cQuery = "";
            int    ret = 0;
            try {
                // Removing any row with this Msg_No before the insert keeps at most one row per
                // message number, provided other callers follow the same pattern.
                cQuery = "DELETE * from M_Language WHERE Msg_No = {0}";
                cQuery = string.Format( cQuery, pl_Msg_No );
                // The INSERT below runs only when this DELETE returned zero or more, even when no
                // row matched.
                ret = executeQuery( cQuery );
                if ( ret >= 0 )
                    {
                    // Msg_No is inserted as a plain formatted number, while the message text goes
                    // through StringAdd before it is placed in the SQL.
                    cQuery = "Insert Into M_Language (  Msg_No, Message ) Values (  {0}, {1})";
                    cQuery = string.Format( cQuery, pl_Msg_No, StringAdd(ps_Message));
                    ret = executeQuery( cQuery );
                    }
                }
            catch ( Exception ex ) 
                {
                SubMessageOut( 1, "Ins_Language: " + ex.Message.ToString());
                ret = -1;
                }
            return ret;
            }
        /// <summary>
        /// 言語設定の内容を更新
        /// </summary>
        /// <param name="pi_Kind">現在の言語</param>
        /// <returns></returns>
        public int Ins_LanguageKind( int pi_Kind )
            {
            string cQuery = "";
            int    ret = 0;
            try {
                // The row keyed by cfKind = 1 and Line_Idx = 1 holds the current language. It is
                // deleted and then re-inserted, so repeated calls leave one row for that key with
                // cfInt1 set to the newest pi_Kind.
                cQuery = "DELETE cfKind From Mtm_MS07 Where cfKind = 1 And Line_Idx = 1";
                ret = executeQuery( cQuery );
                if ( ret >= 0 )
                    {
                    // The keys 1 and 1 match the DELETE above; changing one without the other
                    // would leave stale rows behind.
                    cQuery = "Insert Into Mtm_MS07 (  cfKind, Line_Idx, cfInt1 ) Values (  1, 1, {0})";
                    cQuery = string.Format( cQuery, pi_Kind );
                    ret = executeQuery( cQuery );
                    }
                }
            catch ( Exception ex ) 
                {
                SubMessageOut( 1, "Ins_LanguageKind: " + ex.Message.ToString());
                ret = -1;
                }
            return ret;
            }
        /// <summary>
        /// プリファレンス設定情報
        /// </summary>
        /// <returns></returns>
        public int Ins_Preference()
            {
            string cQuery = "";
            int    ret = 0;
            try {
                // Only the preference row with xIndex 1 is replaced; the INSERT below writes
                // xIndex 1 as a literal.
                cQuery = "DELETE * From Preference Where xIndex = 1";
                ret = executeQuery( cQuery );
                if ( ret >= 0 )
                    {
                    // There are 33 columns: xIndex is the literal 1, and the others map in order
                    // to placeholders {0} through {31}. To add a column, add a name here, a
                    // placeholder below and an argument in the same position of the Format call.
                    // If a placeholder index exceeds the argument count, string.Format throws,
                    // which returns -1 after the DELETE has already run.
                    cQuery = "Insert Into Preference " +
                             "(  [xIndex], [Language], [Brand], [Temperature], [Surface], " +
                             "[Volume], [Capacity], [Dimension], [Energy], [Gas_Energy], [Weight], [CO2_Emission], " +
                             "[District], [WordFldr], [DataFldr], " +
                             "[LangUpdate], [AgreeDay], [Staff], [Company], [eMail], [ZLH_Temp], [ZLC_Temp], [Min_Pcnt_HP], " +
                             "[LCID], [Electric_Cost_Low], [Electric_Cost_Hi], [Electric_ConnectCost], " +
                             "[Separate_HP], [Electric_Cost_Low_HP], [Electric_Cost_Hi_HP], " +
                             "[NightSetback_Temp_Heet], [NightSetback_Temp_Cool], [Sort_Order] ) " +
                       "Values " +
                             " (  1, {0}, {1}, {2}, {3}, " +
                              "{4}, {5}, {6}, {7}, {8}, {9} ,{10}, " +
                              "{11}, {12}, {13}, {14}, {15}, {16}, " +
                              "{17}, {18}, {19}, {20}, {21}, {22}, " +
                              "{23}, {24}, {25}, {26}, " +
                              "{27}, {28}, {29}, " +
                              "{30}, {31})";
                    // Everything comes from Utils._dtPrefernce.Rows[0], read only after the
                    // DELETE. If that table has no row, the catch returns -1 with xIndex 1 already
                    // deleted. Language through District, LCID and Separate_HP are formatted
                    // straight from the row objects. The folder, date, staff, company and mail
                    // values go through Mid with arguments 0 and 250, or 0 and 50, and then
                    // StringAdd. The decimal settings go through Cnvrt_Double and then
                    // Utils.ConvertDecimalSeparator.
                    cQuery = string.Format( cQuery, 
                               Utils._dtPrefernce.Rows[0]["Language"],
                               Utils._dtPrefernce.Rows[0]["Brand"],
                               Utils._dtPrefernce.Rows[0]["Temperature"],
                               Utils._dtPrefernce.Rows[0]["Surface"],
                               Utils._dtPrefernce.Rows[0]["Volume"],
                               Utils._dtPrefernce.Rows[0]["Capacity"],
                               Utils._dtPrefernce.Rows[0]["Dimension"],
                               Utils._dtPrefernce.Rows[0]["Energy"],
                               Utils._dtPrefernce.Rows[0]["Gas_Energy"],
                               Utils._dtPrefernce.Rows[0]["Weight"],
                               Utils._dtPrefernce.Rows[0]["CO2_Emission"],
                               Utils._dtPrefernce.Rows[0]["District"],
                               StringAdd( ClsSTC_GLB.STC_GLB.Mid( Utils._dtPrefernce.Rows[0]["WordFldr"].ToString(),    0, 250 )),
                               StringAdd( ClsSTC_GLB.STC_GLB.Mid( Utils._dtPrefernce.Rows[0]["DataFldr"].ToString(),    0, 250 )),
                               StringAdd( ClsSTC_GLB.STC_GLB.Mid( Utils._dtPrefernce.Rows[0]["LangUpdate"].ToString(), 0,  50 )),
                               StringAdd( ClsSTC_GLB.STC_GLB.Mid( Utils._dtPrefernce.Rows[0]["AgreeDay"].ToString(),   0,  50 )),
                               StringAdd( ClsSTC_GLB.STC_GLB.Mid( Utils._dtPrefernce.Rows[0]["Staff"].ToString(),      0, 250 )),
                               StringAdd( ClsSTC_GLB.STC_GLB.Mid( Utils._dtPrefernce.Rows[0]["Company"].ToString(),    0, 250 )),
                               StringAdd( ClsSTC_GLB.STC_GLB.Mid( Utils._dtPrefernce.Rows[0]["eMail"].ToString(),      0, 250 )),
                               Utils.ConvertDecimalSeparator( ClsSTC_GLB.STC_GLB.Cnvrt_Double(Utils._dtPrefernce.Rows[0]["ZLH_Temp"].ToString())),
                               Utils.ConvertDecimalSeparator( ClsSTC_GLB.STC_GLB.Cnvrt_Double(Utils._dtPrefernce.Rows[0]["ZLC_Temp"].ToString())),
                               Utils.ConvertDecimalSeparator( ClsSTC_GLB.STC_GLB.Cnvrt_Double(Utils._dtPrefernce.Rows[0]["Min_Pcnt_HP"].ToString())),
                               Utils._dtPrefernce.Rows[0]["LCID"],
                               Utils.ConvertDecimalSeparator( ClsSTC_GLB.STC_GLB.Cnvrt_Double(Utils._dtPrefernce.Rows[0]["Electric_Cost_Low"].ToString())),  
                               Utils.ConvertDecimalSeparator( ClsSTC_GLB.STC_GLB.Cnvrt_Double(Utils._dtPrefernce.Rows[0]["Electric_Cost_Hi"].ToString())),   
                               Utils.ConvertDecimalSeparator( ClsSTC_GLB.STC_GLB.Cnvrt_Double(Utils._dtPrefernce.Rows[0]["Electric_ConnectCost"].ToString())),
                               Utils._dtPrefernce.Rows[0]["Separate_HP"],
                               Utils.ConvertDecimalSeparator( ClsSTC_GLB.STC_GLB.Cnvrt_Double(Utils._dtPrefernce.Rows[0]["Electric_Cost_Low_HP"].ToString())),  
                               Utils.ConvertDecimalSeparator( ClsSTC_GLB.STC_GLB.Cnvrt_Double(Utils._dtPrefernce.Rows[0]["Electric_Cost_Hi_HP"].ToString())),
                               Utils.ConvertDecimalSeparator( ClsSTC_GLB.STC_GLB.Cnvrt_Double(Utils._dtPrefernce.Rows[0]["NightSetback_Temp_Heet"].ToString())), 
                               Utils.ConvertDecimalSeparator( ClsSTC_GLB.STC_GLB.Cnvrt_Double(Utils._dtPrefernce.Rows[0]["NightSetback_Temp_Cool"].ToString())),
                               StringAdd( Utils._dtPrefernce.Rows[0]["Sort_Order"].ToString()));
                    // The result of the INSERT becomes the return value, so a failed insert after
                    // a successful DELETE is reported only through this value.
                    ret = executeQuery( cQuery );
                    }
                }
            catch ( Exception ex ) 
                {
                SubMessageOut( 1, "Ins_ConfigInfo: " + ex.Message.ToString());
                ret = -1;
                }
            return ret;
            }
        /// <summary>
        /// エネルギーコスト、ボイラー効率、換算係数、CO2排出係数
        /// </summary>
        /// <param name="pdtTbl"></param>
        /// <returns></returns>
        public int Ins_Pref_EnrgySources( DataTable pdtTbl )
            {
            string cQuery = "";
            int    ret = 0;
            try {
                // Each input row replaces only the stored row with the same Kind; Kinds absent
                // from pdtTbl stay in the table. An empty table returns 0 with no SQL run, and a
                // null table returns -1 through the catch.
                foreach ( DataRow dr in pdtTbl.Rows )
                    {
                    // Kind is placed into the SQL exactly as its ToString gives it, and the same
                    // text is used in the INSERT, so the delete and insert target the same key.
                    cQuery = "DELETE * From Pref_EnrgySources Where Kind = {0}";
                    cQuery = string.Format( cQuery, dr["Kind"].ToString() );
                    ret = executeQuery( cQuery );
                    // If the DELETE for one Kind fails, that Kind is skipped but the loop
                    // continues. A later row can then overwrite ret, so the failure may not show
                    // in the return value.
                    if ( ret >= 0 )
                        {
                        cQuery = "Insert Into Pref_EnrgySources (  [Kind], [UnitPrice], [BoilerEffic], [CnvrtCoeff], [CO2Emission], [ConnectCost] ) " +
                                "Values (  {0}, {1}, {2}, {3}, {4}, {5})";
                        // All five numbers pass through Cnvrt_Double and
                        // Utils.ConvertDecimalSeparator, the same path Ins_Preference uses for its
                        // decimal settings.
                        cQuery = string.Format( cQuery, dr["Kind"].ToString(), 
                                                        Utils.ConvertDecimalSeparator(ClsSTC_GLB.STC_GLB.Cnvrt_Double(dr["UnitPrice"].ToString())),
                                                        Utils.ConvertDecimalSeparator(ClsSTC_GLB.STC_GLB.Cnvrt_Double(dr["BoilerEffic"].ToString())), 
                                                        Utils.ConvertDecimalSeparator(ClsSTC_GLB.STC_GLB.Cnvrt_Double(dr["CnvrtCoeff"].ToString())), 
                                                        Utils.ConvertDecimalSeparator(ClsSTC_GLB.STC_GLB.Cnvrt_Double(dr["CO2Emission"].ToString())),
                                                        Utils.ConvertDecimalSeparator(ClsSTC_GLB.STC_GLB.Cnvrt_Double(dr["ConnectCost"].ToString())) );
                        ret = executeQuery( cQuery );
                        }
                    }
                }
            catch ( Exception ex ) 
                {
                SubMessageOut( 1, "Ins_Pref_EnrgySources: " + ex.Message.ToString());
                ret = -1;
                }
            return ret;
            }            
        /// <summary>
        /// 新規作成フラグをリセット
        /// </summary>
        /// <returns></returns>
        public int  Reset_NewProject()
            {
            string cQuery = "";
            int    ret = 0;
            try {
                // This clears the flag on the xIndex 1 row, which is the row Ins_Project writes.
                // The order Ins_Project then Reset_NewProject leaves a project stored with
                // NewPrjct = 0.
                cQuery = "UPDATE D_Project SET NewPrjct = 0 WHERE xIndex = 1";
                ret = executeQuery( cQuery );
                }
            catch ( Exception ex ) 
                {
                SubMessageOut( 1, "Reset_NewProject Err[" + ex.Message + "]");
                ret = -1;
                }
            return ret;
            }
        /// <summary>
        /// D_Projectを登録
        /// </summary>
        /// <param name="p_dtTbl"></param>
        /// <returns></returns>
        public int Ins_Project( DataTable p_dtTbl )
            {
            string cQuery = "";
            int    ret = 0;
            try {
                // Every D_Project row is removed, not only xIndex 1, so at most one project row
                // exists after a successful call.
                cQuery = "DELETE * From D_Project";
                ret = executeQuery( cQuery );
                if ( ret >= 0 )
                    {
                    // A null table leaves D_Project empty, and the DELETE result is returned.
                    if ( p_dtTbl != null )
                        {
                        // 19 columns map in order to placeholders {0} through {18}; xIndex is
                        // always given as 1.
                        cQuery = "Insert Into D_Project (  [xIndex], [PRJ_Name], [ManageNo], [ClientName], [Address], [Tel], [Fax], [e_mail], " +
                                "[Customer], [Installer], [Consultant], [Construct], [instllation_Date], [Commission_Start], [Remarks], [Staff], " +
                                "[NewPrjct], [Company], [your_mail] ) " +
                         "Values (  {0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9}, {10}, {11}, {12}, {13}, {14}, {15}, {16}, {17}, {18})";
                        // Only Rows[0] is used, and any further rows are ignored. An empty table
                        // throws after the DELETE and returns -1. NewPrjct is the one value passed
                        // without StringAdd, so it reaches the SQL exactly as its ToString renders
                        // it.
                        cQuery = string.Format( cQuery, 1, 
                                        StringAdd(p_dtTbl.Rows[0]["PRJ_Name"].ToString()),
                                        StringAdd(p_dtTbl.Rows[0]["ManageNo"].ToString()),
                                        StringAdd(p_dtTbl.Rows[0]["ClientName"].ToString()),
                                        StringAdd(p_dtTbl.Rows[0]["Address"].ToString()),
                                        StringAdd(p_dtTbl.Rows[0]["Tel"].ToString()),
                                        StringAdd(p_dtTbl.Rows[0]["Fax"].ToString()),
                                        StringAdd(p_dtTbl.Rows[0]["e_mail"].ToString()),
                                        StringAdd(p_dtTbl.Rows[0]["Customer"].ToString()),
                                        StringAdd(p_dtTbl.Rows[0]["Installer"].ToString()),
                                        StringAdd(p_dtTbl.Rows[0]["Consultant"].ToString()),
                                        StringAdd(p_dtTbl.Rows[0]["Construct"].ToString()),
                                        StringAdd(p_dtTbl.Rows[0]["instllation_Date"].ToString()),
                                        StringAdd(p_dtTbl.Rows[0]["Commission_Start"].ToString()),
                                        StringAdd(p_dtTbl.Rows[0]["Remarks"].ToString()),
                                        StringAdd(p_dtTbl.Rows[0]["Staff"].ToString()),
                                        p_dtTbl.Rows[0]["NewPrjct"].ToString(),
                                        StringAdd(p_dtTbl.Rows[0]["Company"].ToString()),
                                        StringAdd(p_dtTbl.Rows[0]["your_mail"].ToString()));
                        ret = executeQuery( cQuery );
                        }
                    }
                }
            catch ( Exception ex ) 
                {
                SubMessageOut( 1, "Ins_Project: " + ex.Message.ToString());
                ret = -1;
                }
            return ret;
            }
        /// <summary>
        /// デバイスの使用台数を更新
        /// </summary>
        /// <param name="p_dtTbl"></param>
        public void UpIns_D_Controllers( DataTable p_dtTbl )
            {
            string cQuery = "";
            DataTable dt = null;
            int       ret = 0;
            // A null table returns at once, and being void, the method gives the caller no success
            // or failure value.
            if (p_dtTbl == null)  return ;
            try {
                // Each row is an upsert keyed by CntrllrID. The existence check and the write are
                // separate statements, one pair per row.
                for ( int ii = 0; ii < p_dtTbl.Rows.Count; ii++ )
                    {
                    cQuery = "Select * From D_Controllers Where CntrllrID = {0}";
                    cQuery = string.Format( cQuery, p_dtTbl.Rows[ii]["CntrllrID"].ToString());
                    ret = executeSelectQuery( cQuery, ref dt);
                    // The select result is read as a row count: more than zero takes the update
                    // path, and zero or less inserts a new row. For example, a return of 1 for
                    // CntrllrID 5 updates that row's CntrllrNos.
                    if ( ret > 0 )
                        {
                        cQuery = "Update D_Controllers Set CntrllrNos = {1} Where CntrllrID = {0}";
                        cQuery = string.Format( cQuery, p_dtTbl.Rows[ii]["CntrllrID"].ToString(), p_dtTbl.Rows[ii]["CntrllrNos"].ToString());
                        ret = executeQuery( cQuery );
                        }
                    else
                        {
                        // The column order matches the format arguments, with {0} for CntrllrID
                        // and {1} for CntrllrNos, the same pairing the UPDATE uses through its
                        // reversed placeholders.
                        cQuery = "Insert Into D_Controllers (  [CntrllrID], [CntrllrNos] ) Values (  {0}, {1})";
                        cQuery = string.Format( cQuery, p_dtTbl.Rows[ii]["CntrllrID"].ToString(), p_dtTbl.Rows[ii]["CntrllrNos"].ToString());
                        ret = executeQuery( cQuery );
                        }
                    }
                }
            catch ( Exception ex ) 
                {
                // An exception stops the loop, so rows after the failing one are not written, and
                // the failure is only logged.
                SubMessageOut( 1, "UpIns_D_Controllers: " + ex.Message.ToString());
                }
            return;
            }
        /// <summary>
        /// M_Uoption_ClassにDELETE FROM と  INSERT INTOで更新
        /// </summary>
        /// <param name="p_dtbl"></param>
        /// <returns></returns>
        public int Ins_M_Uoption_Class( DataTable p_dtbl )
            {
            string cQuery = "";
            int    ret = 0;
            // A null table returns 0 before the DELETE, so the existing classes are kept.
            if ( p_dtbl == null ) return 0;
            try {
                // The whole table is cleared, so an empty input table leaves M_Uoption_Class empty
                // and returns the DELETE result.
                cQuery = "DELETE * From M_Uoption_Class";
                ret = executeQuery( cQuery );
                if ( ret >= 0 )
                    {
                    // Class numbers are assigned here rather than taken from the input, counting
                    // from 1 over the rows that are kept.
                    int i_No = 0;
                    for ( int ii = 0; ii < p_dtbl.Rows.Count; ii++ )
                        {
                        // Rows with empty Option_Cname text are skipped without using up a number.
                        // For example, names "A", "", "B" are stored as class 1 = "A" and class 2
                        // = "B", so the numbers follow position among the non-empty names.
                        if ( p_dtbl.Rows[ii]["Option_Cname"].ToString() != "" )
                            {
                            i_No++;
                            cQuery = "Insert Into M_Uoption_Class (  Uoption_Class, Option_Cname ) Values (  {0}, {1})";
                            cQuery = string.Format( cQuery, i_No, StringAdd(p_dtbl.Rows[ii]["Option_Cname"].ToString()));
                            ret = executeQuery( cQuery );
                            }
                        }
                    }
                }
            catch ( Exception ex ) 
                {
                SubMessageOut( 1, "Ins_M_Uoption_Class: " + ex.Message.ToString());
                ret = -1;
                }
            return ret;
            }
        /// <summary>
        /// M_UoptionにDELETE FROM と  INSERT INTOで更新
        /// </summary>
        /// <param name="p_dtbl"></param>
        /// <param name="pb_AllDelFlg">全件削除フラグ</param>
        /// <returns></returns>
        public int Ins_M_Uoption( DataTable p_dtbl, bool pb_AllDelFlg )
            {
            string cQuery = "";
            int    ret = 0;
            // A null table returns 0 with nothing deleted.
            if ( p_dtbl == null ) return 0;
            try {
                if ( pb_AllDelFlg )
                    {
                    cQuery = "DELETE * From M_Uoption";
                    }
                else
                    {
                    // Without the full-delete flag, only the class of the first row is cleared, so
                    // every row is expected to share that Uoption_Class. An empty table throws
                    // here, before any DELETE, and returns -1.
                    string cDatKEY = p_dtbl.Rows[ 0 ]["Uoption_Class"].ToString();
                    cQuery = "DELETE * From M_Uoption Where Uoption_Class = {0}";
                    cQuery = string.Format( cQuery, cDatKEY );
                    }
                ret = executeQuery( cQuery );
                if ( ret >= 0 )
                    {
                    bool b_Flg = false;
                    // Rows are walked from last to first so that trailing rows with empty
                    // Option_Msg can be dropped.
                    for ( int ii = p_dtbl.Rows.Count - 1; ii >= 0; ii-- )
                        {
                        // Once a non-empty message is seen from the end, b_Flg stays true for the
                        // rest of the walk. For example, messages "X", "", "Y", "" store rows 2, 1
                        // and 0, including the empty row 1, and drop only row 3.
                        if ( p_dtbl.Rows[ii]["Option_Msg"].ToString() != "" )
                            {
                            b_Flg = true;
                            }
                        if ( b_Flg )
                            {
                            cQuery = "Insert Into M_Uoption (  Uoption_Class, Uoption_Item, Option_Msg, Custom_CD, Mondatory, Discon_Flg ) Values (  {0}, {1}, {2}, {3}, {4}, {5})";
                            // Uoption_Class and Uoption_Item are taken from each row, not from
                            // cDatKEY. Mondatory and Discon_Flg pass through Cnvrt_int with 0 as
                            // the first argument, and the two texts go through StringAdd. Rows are
                            // inserted in reverse input order.
                            cQuery = string.Format( cQuery, 
                                            p_dtbl.Rows[ii]["Uoption_Class"].ToString(),  
                                            p_dtbl.Rows[ii]["Uoption_Item"].ToString(),
                                            StringAdd( p_dtbl.Rows[ii]["Option_Msg"].ToString()),
                                            StringAdd( p_dtbl.Rows[ii]["Custom_CD"].ToString()),
                                            ClsSTC_GLB.STC_GLB.Cnvrt_int( 0, p_dtbl.Rows[ii]["Mondatory"].ToString()),
                                            ClsSTC_GLB.STC_GLB.Cnvrt_int( 0, p_dtbl.Rows[ii]["Discon_Flg"].ToString()));
                            ret = executeQuery( cQuery );
                            }
                        }
                    }
                }
            catch ( Exception ex ) 
                {
                SubMessageOut( 1, "Ins_M_Uoption: " + ex.Message.ToString());
                ret = -1;
                }
            return ret;
            }
        /// <summary>
        /// D_UserOptionにDELETE FROM と  INSERT INTOで更新
        /// </summary>
        /// <param name="p_dtbl"></param>
        /// <param name="pb_AllDelFlg">全件削除フラグ</param>
        /// <returns></returns>
        public int Ins_D_UserOption( DataTable p_dtbl, bool pb_AllDelFlg )
            {
            string cQuery = "";
            int    ret = 0;
            try {
                // The INSERTs below run whatever this DELETE returns; nothing checks ret before
                // them.
                if ( pb_AllDelFlg )       // 全件削除し、import使用
                    {
                    cQuery = "DELETE * From D_UserOption";
                    ret = executeQuery( cQuery );
                    }
                // A null table with the flag set only clears D_UserOption; with the flag unset it
                // does nothing and returns 0.
                if ( p_dtbl != null )
                    {
                    // Each row is inserted with no delete by key, so when pb_AllDelFlg is false
                    // the new rows are added next to any existing ones with the same class and
                    // item.
                    for ( int ii = 0; ii < p_dtbl.Rows.Count; ii++ )
                        {
                        cQuery = "Insert Into D_UserOption (  Uoption_Class, Uoption_Item, Nos ) " +
                                    "Values (  {0}, {1}, {2})";
                        // All three values are placed into the SQL exactly as ToString renders
                        // them. ret keeps only the last insert's result.
                        cQuery = string.Format( cQuery, p_dtbl.Rows[ii]["Uoption_Class"].ToString(),  
                                                        p_dtbl.Rows[ii]["Uoption_Item"].ToString(),
                                                        p_dtbl.Rows[ii]["Nos"].ToString());
                        ret = executeQuery( cQuery );
                        }
                    }
                }
            catch ( Exception ex ) 
                {
                SubMessageOut( 1, "Ins_D_UserOption: " + ex.Message.ToString());
                ret = -1;
                }
            return ret;
            }
        /// <summary>
        /// D_BasicInfoをUpdateかInsert
        /// </summary>
        /// <param name="p_dtbl"></param>
        /// <returns></returns>
        public int UpInsert_D_BasicInfo( DataTable p_dtbl )
            {
            string cQuery = "";
            int    ret = 0;
            int    nCnt = 0;
            DataTable dt = null;
            // A null table returns 0 without touching D_BasicInfo.
            if ( p_dtbl == null )  return 0 ;
            try {
                // Each row is routed by whether its xIndex already exists, so one call can mix
                // inserts and updates.
                foreach ( DataRow dr in p_dtbl.Rows )
                    {
                    cQuery = "Select * From D_BasicInfo Where xIndex = {0}";
                    cQuery = string.Format( cQuery, dr["xIndex"].ToString());
                    nCnt = executeSelectQuery( cQuery, ref dt);
                    // Only a count of exactly zero inserts, so a negative result here takes the
                    // Update_D_BasicInfo path. The return values of Ins_D_BasicInfo and
                    // Update_D_BasicInfo are not read, and the method returns 0 unless an
                    // exception reaches the catch.
                    if ( nCnt == 0 )
                        {
                        Ins_D_BasicInfo( dr );
                        }
                    else
                        {
                        Update_D_BasicInfo( dr );
                        }
                    }
                }
            catch ( Exception ex ) 
                {
                SubMessageOut( 1, "UpInsert_D_BasicInfo: " + ex.Message.ToString());
                ret = -1;
                }
            return ret;
            }
        /// <summary>
        /// D_BasicInfoをUpdateかInsert
        /// </summary>
        /// <param name="p_dtRow"></param>
        /// <returns></returns>
        public int UpInsert_D_BasicInfo( DataRow p_dtRow )
            {
            string cQuery = "";
            int    ret = 0;
            int    nCnt = 0;
            DataTable dt = null;
            // This is the single-row form of the table overload above, with the same xIndex lookup
            // and the same routing.
            if ( p_dtRow == null )  return 0 ;
            try {
                    cQuery = "Select * From D_BasicInfo Where xIndex = {0}";
                    cQuery = string.Format( cQuery, p_dtRow["xIndex"].ToString());
                    nCnt = executeSelectQuery( cQuery, ref dt);
                    // As in the table overload, zero inserts and any other count, including a
                    // negative one, updates, and only an exception changes the return value to -1.
                    if ( nCnt == 0 )
                        {
                        Ins_D_BasicInfo( p_dtRow );
                        }
                    else
                        {
                        Update_D_BasicInfo( p_dtRow );
                        }
                }
            catch ( Exception ex ) 
                {
                SubMessageOut( 1, "UpInsert_D_BasicInfo: " + ex.Message.ToString());
                ret = -1;
                }
            return ret;
            }
        /// <summary>
        /// D_BasicInfoをInsert
        /// </summary>
        /// <param name="p_dtRow"></param>
        /// <returns></returns>
        public int Ins_D_BasicInfo( DataRow p_dtRow )
            {
            string cQuery = "";
            int    ret = 0;
            try {
                // 24 columns map in order to placeholders {0} through {23}; the Format arguments
                // below must keep the same order.
                cQuery = "Insert Into D_BasicInfo (  xIndex, Master_Info, Use_OtherCmpny_Data, Use_OtherCmpny_Sim, Tax_Div, Delivery_Pos, " +
                          "Delivery_date, Payment_Condition, Expiry_Date, Remarks, Tax_rate, Rounding, Decimal_PointNumber, Inputformat, " +
                          "cmp_Name, cmp_ZipCode, cmp_Address, cmp_Phone, cmp_Fax, cmp_url, Logo_Path, Discount_Limit, Discount_Limit_Lock, " +
                          "OutdrSepaName ) " +
                         "Values (  {0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9}, {10}, {11}, {12}, {13}, {14}, {15}, {16}, {17}, {18}, " +
                          "{19}, {20}, {21}, {22}, {23})";
                // The address, condition, remark and company texts go through StringAdd. Tax_rate
                // and Discount_Limit pass through Cnvrt_Double and Utils.ConvertDecimalSeparator.
                // The other values, including xIndex and the flag and count columns, are placed
                // into the SQL exactly as ToString renders them.
                cQuery = string.Format( cQuery, p_dtRow["xIndex"].ToString(),
                                                p_dtRow["Master_Info"].ToString(),
                                                p_dtRow["Use_OtherCmpny_Data"].ToString(),
                                                p_dtRow["Use_OtherCmpny_Sim"].ToString(),
                                                p_dtRow["Tax_Div"].ToString(),
                                                StringAdd( p_dtRow["Delivery_Pos"].ToString()),
                                                StringAdd( p_dtRow["Delivery_date"].ToString()),
                                                StringAdd( p_dtRow["Payment_Condition"].ToString()),
                                                StringAdd( p_dtRow["Expiry_Date"].ToString()),
                                                StringAdd( p_dtRow["Remarks"].ToString()),
                                                Utils.ConvertDecimalSeparator(ClsSTC_GLB.STC_GLB.Cnvrt_Double(p_dtRow["Tax_rate"].ToString())),
                                                p_dtRow["Rounding"].ToString(),
                                                p_dtRow["Decimal_PointNumber"].ToString(),
                                                p_dtRow["Inputformat"].ToString(),
                                                StringAdd( p_dtRow["cmp_Name"].ToString()),
                                                StringAdd( p_dtRow["cmp_ZipCode"].ToString()),
                                                StringAdd( p_dtRow["cmp_Address"].ToString()),
                                                StringAdd( p_dtRow["cmp_Phone"].ToString()),
                                                StringAdd( p_dtRow["cmp_Fax"].ToString()),
                                                StringAdd( p_dtRow["cmp_url"].ToString()),
                                                StringAdd( p_dtRow["Logo_Path"].ToString()),
                                                Utils.ConvertDecimalSeparator(ClsSTC_GLB.STC_GLB.Cnvrt_Double(p_dtRow["Discount_Limit"].ToString())),
                                                p_dtRow["Discount_Limit_Lock"].ToString(),
                                                p_dtRow["OutdrSepaName"].ToString());
                // This method runs no DELETE first, so callers such as UpInsert_D_BasicInfo check
                // that the xIndex is absent before calling it.
                ret = executeQuery( cQuery );
                }
            catch ( Exception ex ) 
                {
                SubMessageOut( 1, "Ins_D_BasicInfo: " + ex.Message.ToString());
                ret = -1;
                }
            return ret;
            }
        }
}
