/*
 * Database write routines on the MDB_Access partial class, each building a SQL string with
 * string.Format and running it through executeQuery. Most methods empty a table or delete the rows
 * matching a key. Ins_M_Temp_MinMax replaces one town's monthly temperatures and then sets their
 * display order. Methods returning int pass back executeQuery's result, or -1 after an exception;
 * the void methods only report the exception through SubMessageOut with code 1.
 * Delete_AllDataTable chains several deletes, and SaveData2MDB writes the shared LORVEVEX table
 * back after resetting the project.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Windows.Forms;

using ClsSTC_GLB;

namespace TalnoNex
{
    public partial class MDB_Access
    {
        /// <summary>
        /// Starts as null; the methods shown reach the database through executeQuery and
        /// executeSelectQuery rather than through this field.
        /// </summary>
        public OleDbConnection connection = null;

        /// <summary>
        /// Replaces all M_Temp_MinMax rows for one country and town with one row per row of pdtTbl,
        /// which needs Month, Min_AveTemp and Max_AveTemp columns, and then renumbers DispOrder.
        /// The returned value is the last executeQuery result, or -1 if any step throws.
        /// </summary>
        public int Ins_M_Temp_MinMax(string ps_Country_Code, string ps_Town_Code, DataTable pdtTbl)
        {
            DataTable   dtTbl = null;
            DataTable   CloneTbl = null;
            string      sql;
            int         iRet = 0;

            try
            {
                sql = "DELETE * From M_Temp_MinMax Where Country_Code = {0} And Town_Code = {1}";
                sql = string.Format(sql, StringAdd(ps_Country_Code), StringAdd(ps_Town_Code));

                // A negative result from the delete skips the inserts and the renumbering and is
                // returned as it is.
                iRet = executeQuery(sql);

                if (iRet >= 0)
                {
                    foreach (DataRow row in pdtTbl.Rows)
                    {
                        sql = "Insert Into M_Temp_MinMax " + 
                              "(  [Country_Code], [Town_Code], [Month], [dspMonth], [Temp_Min], [Temp_Max], [DispOrder] ) " + 
                              "Values " +
                              "(  {0}, {1}, {2}, {3}, {4}, {5}, {6})";
                        // Month goes in twice: as it stands for Month, and through StringAdd for
                        // dspMonth. Each temperature is converted to double and passed through
                        // Utils.ConvertDecimalSeparator. DispOrder starts at 0 and is set further
                        // down.
                        sql = string.Format(sql, StringAdd(ps_Country_Code), 
                                                 StringAdd(ps_Town_Code),
                                                 row["Month"],
                                                 StringAdd(row["Month"].ToString()),
                                                 Utils.ConvertDecimalSeparator(STC_GLB.Cnvrt_Double(row["Min_AveTemp"].ToString())),
                                                 Utils.ConvertDecimalSeparator(STC_GLB.Cnvrt_Double(row["Max_AveTemp"].ToString())),
                                                 0);
                        // Each insert overwrites iRet, so a negative result from an earlier row is
                        // not what gets returned.
                        iRet = executeQuery(sql);
                    }


                    int iType = 0;
                    // Ordering by Temp_Min puts the coldest month in the first row.
                    sql = "SELECT Month FROM M_Temp_MinMax WHERE Country_Code = {0} AND Town_Code = {1} ORDER BY Temp_Min";
                    sql = string.Format(sql, StringAdd(ps_Country_Code), StringAdd(ps_Town_Code));

                    iRet = executeSelectQuery(sql, ref dtTbl);
                    // The copy is taken before releaseDataTable is called on dtTbl, so the rows
                    // read below come from CloneTbl.
                    CloneTbl = dtTbl.Copy();
                    releaseDataTable(ref dtTbl);


                    // If the select returns no rows, Rows[0] throws and the catch returns -1.
                    int iMin = STC_GLB.Cnvrt_int(0,CloneTbl.Rows[0]["Month"].ToString());

                    // The coldest month decides which DispOrder month 1 gets: 7 when the coldest
                    // month is outside 5 to 10, and 1 when it is inside. For example, coldest
                    // month 1 gives 7, and coldest month 7 gives 1.
                    if (iMin>10 || iMin<5) iType = 7;
                    else               iType = 1;

                    DataView dv = new DataView(CloneTbl);
                    // Walking the rows in Month order lets the counter below hand out consecutive
                    // DispOrder values.
                    dv.Sort = "Month";

                    for (int i = 0; i < dv.Count; i++)
                    {
                        sql = "UPDATE M_Temp_MinMax SET DispOrder = {3} WHERE Country_Code = {0} AND Town_Code = {1} AND Month = {2}";
                        sql = string.Format(sql, StringAdd(ps_Country_Code), StringAdd(ps_Town_Code), STC_GLB.Cnvrt_int(0, dv[i]["Month"].ToString()), iType);
                        iRet = executeQuery(sql);
                        // The counter wraps from 12 back to 1. If iType starts at 7 and months 1
                        // to 12 come in order, DispOrder runs 7, 8, ..., 12, 1, ..., 6, so month 7
                        // gets order 1.
                        iType++;
                        if (iType > 12) iType = 1;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors here are logged under the prefix Ins_temperature.
                SubMessageOut(1, "Ins_temperature: " + ex.Message.ToString());
                iRet = -1;
            }

            return iRet;
        }

        /// <summary>
        /// Empties T_HP_AddCCapa and returns executeQuery's result, or -1 on exception.
        /// </summary>
        public int Del_T_HP_AddCCapa()
        {
            string sql = "";
            int iRet = 0;

            try
            {
                sql = "DELETE * From T_HP_AddCCapa";
                iRet = executeQuery(sql);
            }
            catch (Exception ex)
            {
                SubMessageOut(1, "Del_T_HP_AddCCapa: " + ex.Message.ToString());
                iRet = -1;
            }

            return iRet;
        }

        /// <summary>
        /// The overload without an id empties D_Controllers; the string overload deletes only the
        /// rows with a matching CntrllrID.
        /// </summary>
        public int Del_D_Controllers()
        {
            string sql = "";
            int iRet = 0;

            try
            {
                sql = "DELETE * From D_Controllers";
                iRet = executeQuery(sql);
            }
            catch (Exception ex)
            {
                SubMessageOut(1, "Del_D_Controllers: " + ex.Message.ToString());
                iRet = -1;
            }

            return iRet;
        }

        public int Del_D_Controllers(string ps_CntrllrID)
        {
            string sql = "";
            int iRet = 0;

            try
            {
                sql = "DELETE * From D_Controllers Where CntrllrID = {0}";
                // ps_CntrllrID goes into the SQL text exactly as given, without StringAdd, so it
                // must already be valid SQL for the CntrllrID comparison.
                sql = string.Format(sql, ps_CntrllrID);

                iRet = executeQuery(sql);
            }
            catch (Exception ex)
            {
                SubMessageOut(1, "Del_D_Controllers: " + ex.Message.ToString());
                iRet = -1;
            }

            return iRet;
        }

        /// <summary>
        /// Deletes the M_Uoption rows for each Uoption_Class in p_dtbl, with one statement per row,
        /// so a duplicate class just repeats a delete. An exception ends the loop and is only
        /// reported, so later rows are not deleted.
        /// </summary>
        public void Delete_M_Uoption(DataTable p_dtbl)
        {
            string sql = "";
            int iRet = 0;

            try
            {
                string strUoption_Class;

                foreach (DataRow row in p_dtbl.Rows)
                {
                    strUoption_Class = row["Uoption_Class"].ToString();
                    sql = "DELETE * From M_Uoption Where Uoption_Class = {0}";
                    sql = string.Format(sql, strUoption_Class);

                    iRet = executeQuery(sql);
                }
            }
            catch (Exception ex)
            {
                SubMessageOut(1, "Delete_M_Uoption: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Empties M_Uoption_Class and then M_Uoption; if the first delete throws, the second does
        /// not run.
        /// </summary>
        public void Delete_M_UserOption()
        {
            string sql = "";
            int iRet = 0;

            try
            {

                sql = "DELETE * from M_Uoption_Class";
                iRet = executeQuery(sql);

                sql = "DELETE * from M_Uoption";
                iRet = executeQuery(sql);
            }
            catch (Exception ex)
            {
                SubMessageOut(1, "Delete_M_UserOption: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// LORVEVEX Info 를 삭제한다.
        /// </summary>
        public void Delete_D_LORVEVEXInfo()
        {
            string sql = "";
            int iRet = 0;

            try
            {
                sql = "DELETE * from D_LORVEVEXInfo";
                iRet = executeQuery(sql);
            }
            catch (Exception ex)
            {
                SubMessageOut(1, "Delete_D_LORVEVEXInfo: " + ex.Message.ToString());
            }
        }


        /// <summary>
        /// A Uoption_Class of 0 deletes every row; any other value deletes only that class.
        /// </summary>
        public void Delete_D_UserOption(int pi_Uoption_Class)
        {
            string sql = "";
            int iRet = 0;

            try
            {
                if (pi_Uoption_Class == 0)
                {
                    sql = "DELETE * from D_UserOption";
                }
                else
                {
                    sql = "DELETE * from D_UserOption Where Uoption_Class = {0}";
                    sql = string.Format(sql, pi_Uoption_Class);
                }

                iRet = executeQuery(sql);
            }
            catch (Exception ex)
            {
                SubMessageOut(1, "Delete_D_UserOption: " + ex.Message.ToString());
            }
        }

        public void Delete_D_Project()
        {
            string sql = "";
            int iRet = 0;

            try
            {
                sql = "DELETE * from D_Project";
                iRet = executeQuery(sql);
            }
            catch (Exception ex)
            {
                SubMessageOut(1, "Delete_D_Project: " + ex.Message.ToString());
            }
        }

        public void Delete_D_Est_Out_PWD()
        {
            string sql = "";
            int iRet = 0;

            try
            {
                sql = "DELETE * from D_Est_Out_PWD";
                iRet = executeQuery(sql);
            }
            catch (Exception ex)
            {
                SubMessageOut(1, "Delete_D_Est_Out_PWD: " + ex.Message.ToString());
            }
        }

        public void Delete_D_Est_Lock()
        {
            string sql = "";
            int iRet = 0;

            try
            {
                sql = "DELETE * from D_Est_Lock";
                iRet = executeQuery(sql);
            }
            catch (Exception ex)
            {
                SubMessageOut(1, "Delete_D_Est_Lock: " + ex.Message.ToString());
            }
        }

        public void Delete_D_Est_UnitPrice()
        {
            string sql = "";
            int iRet = 0;

            try
            {
                sql = "DELETE * from D_Est_UnitPrice";
                iRet = executeQuery(sql);
            }
            catch (Exception ex)
            {
                SubMessageOut(1, "Delete_D_Est_UnitPrice: " + ex.Message.ToString());
            }
        }

        public void Delete_D_Operator()
        {
            string sql = "";
            int iRet = 0;

            try
            {
                sql = "DELETE * from D_Operator";
                iRet = executeQuery(sql);
            }
            catch (Exception ex)
            {
                SubMessageOut(1, "Delete_D_Operator: " + ex.Message.ToString());
            }
        }

        public void Delete_D_Est_DispInfo()
        {
            string sql = "";
            int iRet = 0;

            try
            {
                sql = "DELETE * from D_Est_DispInfo";
                iRet = executeQuery(sql);
            }
            catch (Exception ex)
            {
                SubMessageOut(1, "Delete_D_Est_DispInfo: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// A null table empties D_Estination. Otherwise each row is deleted by its Material_Kind
        /// and Unit_ID through the DataRow overload, which catches its own errors so the loop goes
        /// on. An empty table deletes nothing.
        /// </summary>
        public void Delete_D_Estination(DataTable pdt_tbl)
        {
            string sql = "";
            int iRet = 0;

            try
            {
                if (pdt_tbl == null)
                {
                    sql = "DELETE * from D_Estination";
                    iRet = executeQuery(sql);
                }
                else
                {
                    foreach (DataRow row in pdt_tbl.Rows)
                    {
                        Delete_D_Estination(row);
                    }
                }
            }
            catch (Exception ex)
            {
                SubMessageOut(1, "Delete_D_Estination: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// A null row returns 0 without touching the database; otherwise the result is
        /// executeQuery's result, or -1 on exception.
        /// </summary>
        public int Delete_D_Estination(DataRow pdtRow)
        {
            string sql = "";
            int iRet = 0;

            if (pdtRow == null)
                return 0;

            try
            {
                sql = "DELETE * from D_Estination WHERE Material_Kind = {0} And Unit_ID = {1}";
                // Material_Kind is written as it is, while Unit_ID goes through StringAdd.
                sql = string.Format(sql, pdtRow["Material_Kind"].ToString(), StringAdd(pdtRow["Unit_ID"].ToString()));

                iRet = executeQuery(sql);
            }
            catch (Exception ex)
            {
                SubMessageOut(1, "Delete_D_Estination: " + ex.Message.ToString());
                iRet = -1;
            }

            return iRet;
        }

        public void Delete_D_Est_Header_Footer()
        {
            string sql = "";
            int iRet = 0;

            try
            {
                sql = "DELETE * from D_Est_Header_Footer";
                iRet = executeQuery(sql);
            }
            catch (Exception ex)
            {
                SubMessageOut(1, "Delete_D_Est_Header_Footer: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// A pi_idx of 0 empties D_BasicInfo; any other value deletes only the rows with that
        /// xIndex.
        /// </summary>
        public void Delete_D_BasicInfo(int pi_idx)
        {
            string sql = "";
            int iRet = 0;

            try
            {
                if (pi_idx == 0)
                {
                    sql = "DELETE * from D_BasicInfo";
                }
                else
                {
                    sql = "DELETE * from D_BasicInfo Where xIndex = {0}";
                    sql = string.Format(sql, pi_idx);
                }

                iRet = executeQuery(sql);
            }
            catch (Exception ex)
            {
                SubMessageOut(1, "Delete_D_BasicInfo: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Language Table 의 데이터를 모두 삭제한다.
        /// </summary>
        public void Delete_M_Language()
        {
            string sql = "";
            int iRet = 0;

            try
            {
                sql = "DELETE * from M_Language";
                iRet = executeQuery(sql);
            }
            catch (Exception ex)
            {
                SubMessageOut(1, "Delete_M_Language: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Deletes the temperature rows for one exact year, month, day and hour.
        /// </summary>
        public void Delete_T_temperature(int pi_Year, int pi_Month, int pi_Day, int pi_Hour)
        {
            string sql = "";
            int iRet = 0;

            try
            {
                sql = "DELETE * FROM T_temperature WHERE Year = {0} AND Month = {1} AND Day = {2} AND Hour = {3}";
                sql = string.Format(sql, pi_Year, pi_Month, pi_Day, pi_Hour);

                iRet = executeQuery(sql);
            }
            catch (Exception ex)
            {
                SubMessageOut(1, "Delete_T_temperature: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Delete_AllDataTable
        /// </summary>
        public void Delete_AllDataTable()
        {
            // Clears the project data tables in this order. User options are cleared for every
            // class because 0 is passed, but D_BasicInfo is cleared only for xIndex 2, and no M_
            // table is touched.
            Delete_D_LORVEVEXInfo();

            Delete_D_Project();
            Del_D_Controllers();
            Delete_D_UserOption(0);
            Delete_D_Est_Header_Footer();

            // Passing a null table takes the delete-everything branch of Delete_D_Estination.
            DataTable dt = null;
            Delete_D_Estination(dt);

            Delete_D_BasicInfo(2);
        }

        /// <summary>
        /// Save Database function
        /// </summary>
        /// <param name="releseFlg"></param>
        public void SaveData2MDB(bool releseFlg)
        {
            // Reset_NewProject runs first, and AcceptChanges then marks every row of
            // Utils._dtLORVEVEXInfo as unchanged before the table is inserted. The update record
            // stores today's date as a short date string in the current culture.
            Reset_NewProject();
            Utils._dtLORVEVEXInfo.AcceptChanges();

            Ins_D_LORVEVEXInfo(Utils._dtLORVEVEXInfo);

            Ins_D_UpdateInfo("LORVEVEX", DateTime.Now.ToShortDateString());
        }
    }
}
