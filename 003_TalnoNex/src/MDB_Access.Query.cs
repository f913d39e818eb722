/*
 * Wraps one OLE DB connection to the project database and turns each table read or write into a
 * parameterised SQL statement. Every read goes through SelectTable, which calls executeSelectQuery
 * and so always returns a named DataTable, empty when the query fails. Writes go through
 * executeQuery, which reports a failure through SubMessageOut and returns -1 instead of throwing.
 * Project tables are saved by deleting the stored rows and re-inserting them with InsertRow, which
 * matches a row's columns to the target table's and converts text values to the column types. The
 * constructor must run first, since it opens the connection that every query shares, and Close
 * ends it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Data.OleDb;
using System.Windows.Forms;
using ClsSTC_GLB;

namespace TalnoNex
{
    /// <summary>
    /// The connection and query plumbing, and the readers of the tables.
    /// </summary>
    public partial class MDB_Access
    {
        /// <summary>Opens the database file that STC_GLB.mgo_Ini names.</summary>
        public MDB_Access()
        {
            // The connection string comes from the shared settings object, so those settings must
            // be loaded before this object is built; an open failure is not caught here and
            // reaches the caller.
            connection = new OleDbConnection(STC_GLB.mgo_Ini.mgs_Access);
            connection.Open();
        }

        public void Close()
        {
            // After this, queries on the connection throw, which executeQuery and
            // executeSelectQuery report and turn into -1; nothing reopens the connection.
            connection.Close();
        }

        /// <summary>Runs an action query; the rows it touched, below 0 on error.</summary>
        public int executeQuery(string ps_Query, params object[] po_Params)
        {
            try
            {
                // MakeCommand binds po_Params to the ? placeholders in order, and the using block
                // disposes the command whether the statement succeeds or throws.
                using (OleDbCommand cmd = MakeCommand(ps_Query, po_Params))
                {
                    // For INSERT, UPDATE and DELETE this is the number of rows affected, so 0
                    // means nothing matched; UpIns_AveNos_Temperature relies on that 0 to choose
                    // an insert.
                    return cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                // Every failure, such as a bad query, a type mismatch or a closed connection, is
                // logged with the query text and turned into -1, so callers must test for a
                // negative result rather than catch.
                SubMessageOut(1, "executeQuery: " + ex.Message + " [" + ps_Query + "]");
                return -1;
            }
        }

        /// <summary>Fills the table from a query; the number of rows, below 0 on error.</summary>
        public int executeSelectQuery(string ps_Query, ref DataTable pdt_Tbl, params object[] po_Params)
        {
            // The table is created before the try, so the caller's reference is never left null,
            // even when the query fails.
            pdt_Tbl = new DataTable();
            try
            {
                using (OleDbCommand cmd = MakeCommand(ps_Query, po_Params))
                using (OleDbDataAdapter da = new OleDbDataAdapter(cmd))
                {
                    // Fill returns the number of rows it added; the adapter uses the already open
                    // connection and leaves it open.
                    return da.Fill(pdt_Tbl);
                }
            }
            catch (Exception ex)
            {
                SubMessageOut(1, "executeSelectQuery: " + ex.Message + " [" + ps_Query + "]");
                return -1;
            }
        }

        /// <summary>A query's rows as a new table named ps_Name (empty on error).</summary>
        private DataTable SelectTable(string ps_Name, string ps_Query, params object[] po_Params)
        {
            DataTable dt = null;
            executeSelectQuery(ps_Query, ref dt, po_Params);
            // Because executeSelectQuery always assigns a table, naming it cannot hit null; a
            // failed query therefore yields an empty table named ps_Name, which callers read as
            // "no rows".
            dt.TableName = ps_Name;
            return dt;
        }

        /// <summary>Inserts the row's values of the columns the table has.</summary>
        private int InsertRow(string ps_Table, DataRow p_Row)
        {
            // WHERE 0 = 1 matches no row, so this reads only the target table's column names and
            // types, which decide which of the row's values are written and how text is converted.
            DataTable dt = SelectTable(ps_Table, "SELECT * FROM " + ps_Table + " WHERE 0 = 1");
            List<string> ll_Cols = new List<string>();
            List<object> ll_Vals = new List<object>();
            foreach (DataColumn col in dt.Columns)
            {
                // Columns the source row lacks are left out of the statement, so the database
                // fills them with their defaults, and source columns the target lacks are ignored.
                if (!p_Row.Table.Columns.Contains(col.ColumnName)) continue;
                ll_Cols.Add("[" + col.ColumnName + "]");
                // A project file's values come as text: each is stored as its column's type.
                object lo_Val = p_Row[col.ColumnName];
                // Conversion uses the invariant culture, so "3.5" becomes 3.5 in a double column
                // whatever the user's locale, and an empty string becomes DBNull; text that does
                // not parse as the column type throws here, outside executeQuery's catch, and
                // reaches the caller.
                if (lo_Val is string && col.DataType != typeof(string))
                    lo_Val = (string)lo_Val == "" ? DBNull.Value : Convert.ChangeType(lo_Val, col.DataType, CultureInfo.InvariantCulture);
                ll_Vals.Add(lo_Val);
            }
            // One ? is written per chosen column, so the placeholders and ll_Vals stay the same
            // length and order; for columns A and B the statement is INSERT INTO T ([A], [B])
            // VALUES (?, ?).
            string ls_Query = "INSERT INTO " + ps_Table + " (" + string.Join(", ", ll_Cols) + ") VALUES (" +
                string.Join(", ", ll_Cols.Select(c => "?")) + ")";
            // Returns 1 when the row is stored and -1 when the insert fails.
            return executeQuery(ls_Query, ll_Vals.ToArray());
        }

        /// <summary>Replaces the table's rows with the given table's (a null or empty table only clears it).</summary>
        private int ReplaceRows(string ps_Table, DataTable pdt_Tbl)
        {
            // Every stored row is removed first, so the table ends holding exactly the given rows
            // when all inserts succeed.
            int ret = executeQuery("DELETE FROM " + ps_Table);
            // With a null table the result is the delete's count of removed rows, or -1 if the
            // delete failed.
            if (pdt_Tbl == null) return ret;
            foreach (DataRow dr in pdt_Tbl.Rows)
            {
                // Rows marked Deleted cannot be read through their current values, and their
                // removal is already covered by the delete above, so they are skipped.
                if (dr.RowState == DataRowState.Deleted) continue;
                ret = InsertRow(ps_Table, dr);
                // The first failed insert stops the loop; the deletion and the rows inserted
                // before it stay in place, and the negative result is returned.
                if (ret < 0) break;
            }
            // Otherwise the result is the last insert's count of 1, or the delete's count when the
            // table had no rows.
            return ret;
        }

        #region language
        public string Get_Language(int pi_MsgNo)
        {
            DataTable dt = SelectTable("M_Language", "SELECT Message FROM M_Language WHERE Msg_No = ?", pi_MsgNo);
            // A missing message number yields "" rather than null, so callers can show the result
            // directly.
            return dt.Rows.Count > 0 ? dt.Rows[0]["Message"].ToString() : "";
        }

        /// <summary>The caption of a screen's control: display number, control kind, group, index.</summary>
        public string Get_Language(int pi_DispNo, int pi_Kind, int pi_GroupNo, int pi_Index)
        {
            DataTable dt = Get_LanguageMap(pi_DispNo, pi_Kind, pi_GroupNo, pi_Index);
            // Reads the first matching map entry; through the LEFT JOIN its Message is "" when the
            // map points at a missing message.
            return dt.Rows.Count > 0 ? dt.Rows[0]["Message"].ToString() : "";
        }

        public DataTable Get_Language()
        {
            return SelectTable("Language", "SELECT Msg_No, Message FROM M_Language ORDER BY Msg_No");
        }

        /// <summary>
        /// The LEFT JOIN keeps every map entry, even one whose Msg_No has no row in M_Language, and
        /// IFNULL turns the missing message into "", so caption lookups never see DBNull. The
        /// trailing space lets each caller append its WHERE clause directly.
        /// </summary>
        private const string gs_LanguageMap = "SELECT M.Disp_No, M.Kind, M.GroupNO, M.xIndex, M.Msg_No, M.UnitNo1, M.UnitNo2, " +
            "IFNULL(L.Message, '') AS Message FROM M_LanguageMap M LEFT JOIN M_Language L ON L.Msg_No = M.Msg_No ";

        public DataTable Get_LanguageDataTable(int pi_DispNo)
        {
            // Ordering by kind, group and index returns a display's captions grouped the way its
            // controls are numbered.
            return SelectTable("LanguageMap", gs_LanguageMap + "WHERE M.Disp_No = ? ORDER BY M.Kind, M.GroupNO, M.xIndex", pi_DispNo);
        }

        public DataTable Get_LanguageMap(int pi_DispNo, int pi_Kind, int pi_GroupNo)
        {
            return SelectTable("LanguageMap", gs_LanguageMap + "WHERE M.Disp_No = ? AND M.Kind = ? AND M.GroupNO = ? ORDER BY M.xIndex",
                pi_DispNo, pi_Kind, pi_GroupNo);
        }

        public DataTable Get_LanguageMap(int pi_DispNo, int pi_Kind, int pi_GroupNo, int pi_Index)
        {
            return SelectTable("LanguageMap", gs_LanguageMap + "WHERE M.Disp_No = ? AND M.Kind = ? AND M.GroupNO = ? AND M.xIndex = ?",
                pi_DispNo, pi_Kind, pi_GroupNo, pi_Index);
        }
        #endregion

        #region preferences and unit tables
        public DataTable Get_Preference()
        {
            // Only row 1 of Preference is read, so the preferences live in a single row.
            return SelectTable("Prefernce", "SELECT * FROM Preference WHERE xIndex = 1");
        }

        public DataTable Get_DigitTable()
        {
            return SelectTable("M_Digit", "SELECT * FROM M_Digit");
        }

        public DataRow Get_DigitTable(enm_Preference pe_Pref, int pi_UnitCD)
        {
            // The enum is cast to int to match the numeric PrefKind column; null is returned when
            // the kind and unit have no row, so callers must test before reading.
            DataTable dt = SelectTable("M_Digit", "SELECT * FROM M_Digit WHERE PrefKind = ? AND Unit_CD = ?", (int)pe_Pref, pi_UnitCD);
            return dt.Rows.Count > 0 ? dt.Rows[0] : null;
        }

        /// <summary>Input limits of a screen's group: xIndex, Unit_CD, SubUnit_CD, MaxValue, MinValue.</summary>
        public DataTable Get_DigitTable(int pi_DispNo, int pi_GroupNo)
        {
            return SelectTable("M_DigitLimit", "SELECT * FROM M_DigitLimit WHERE Disp_No = ? AND GroupNO = ?", pi_DispNo, pi_GroupNo);
        }

        public DataTable M_CultureInfo(string ps_LCID)
        {
            // The LCID text goes through STC_GLB.Cnvrt_int before being bound, so the lookup
            // compares numbers, not text.
            return SelectTable("M_CultureInfo", "SELECT * FROM M_CultureInfo WHERE LCID = ?", STC_GLB.Cnvrt_int(0, ps_LCID));
        }

        /// <summary>The default wet-bulb temperature of a dry-bulb temperature; -999 when there is none.</summary>
        public double Get_DBTempDafaultWBT(string ps_HCKind, double pd_Temp)
        {
            DataTable dt = SelectTable("M_DefaultWBT", "SELECT WBTemp FROM M_DefaultWBT WHERE HC_Kind = ? AND DBTemp = ?", ps_HCKind, pd_Temp);
            // The match on DBTemp is exact, so 20.0 finds a row stored as 20 but 20.05 finds none
            // and gives -999; callers must treat -999 as "no default".
            return dt.Rows.Count > 0 ? STC_GLB.Cnvrt_Double(dt.Rows[0]["WBTemp"].ToString()) : -999;
        }

        /// <summary>The default dry-bulb temperature of a wet-bulb temperature; -999 when there is none.</summary>
        public double Get_WBTempDafaultDBT(string ps_HCKind, double pd_Temp)
        {
            DataTable dt = SelectTable("M_DefaultWBT", "SELECT DBTemp FROM M_DefaultWBT WHERE HC_Kind = ? AND WBTemp = ?", ps_HCKind, pd_Temp);
            // The same table is searched the other way: WBTemp must match exactly, and -999 again
            // means no row.
            return dt.Rows.Count > 0 ? STC_GLB.Cnvrt_Double(dt.Rows[0]["DBTemp"].ToString()) : -999;
        }

        public DataTable Get_ControllerMS(int pi_Kind, int pi_CntrllrID)
        {
            return SelectTable("M_ControllerMS", "SELECT * FROM M_ControllerMS WHERE Kind = ? AND CntrllrID = ?", pi_Kind, pi_CntrllrID);
        }
        #endregion

        #region the project
        public DataTable Get_ProjectInfo()
        {
            DataTable dt = SelectTable("Project", "SELECT * FROM D_Project WHERE xIndex = 1");
            // A primary key on xIndex lets callers use Rows.Find and merge edits by key.
            dt.PrimaryKey = new DataColumn[] { dt.Columns["xIndex"] };
            return dt;
        }

        public DataTable Get_D_LORVEVEXInfo(int pi_Index)
        {
            return SelectTable("LORVEVEXInfo", "SELECT * FROM D_LORVEVEXInfo WHERE xIndex = ?", pi_Index);
        }

        public int Ins_D_LORVEVEXInfo(DataTable pdt_Tbl)
        {
            return ReplaceRows("D_LORVEVEXInfo", pdt_Tbl);
        }

        public DataTable Get_D_Controllers()
        {
            DataTable dt = SelectTable("Controllers", "SELECT * FROM D_Controllers");
            // Keyed on CntrllrID, so each controller can be looked up with Rows.Find.
            dt.PrimaryKey = new DataColumn[] { dt.Columns["CntrllrID"] };
            return dt;
        }

        public DataTable Get_D_Update()
        {
            return SelectTable("Update", "SELECT * FROM D_Update");
        }

        public int Ins_D_UpdateInfo(DataTable pdt_Tbl)
        {
            return ReplaceRows("D_Update", pdt_Tbl);
        }

        /// <summary>Records when the project was saved, by whom.</summary>
        public int Ins_D_UpdateInfo(string ps_Kind, string ps_Day)
        {
            // Deleting first keeps at most one D_Update row per UpdKind, so saving the same kind
            // twice replaces its day instead of adding a row; the delete's result is not checked
            // and the insert's count is returned.
            executeQuery("DELETE FROM D_Update WHERE UpdKind = ?", ps_Kind);
            return executeQuery("INSERT INTO D_Update (UpdKind, UpdDay) VALUES (?, ?)", ps_Kind, ps_Day);
        }

        public DataTable Get_D_UserOption()
        {
            return SelectTable("UserOption", "SELECT * FROM D_UserOption ORDER BY Uoption_Class, Uoption_Item");
        }

        public DataTable Get_M_Uoption_Class()
        {
            return SelectTable("MUoptn_Class", "SELECT * FROM M_Uoption_Class ORDER BY Uoption_Class");
        }

        public DataTable Get_M_Uoption()
        {
            return SelectTable("MUoptn", "SELECT * FROM M_Uoption ORDER BY Uoption_Class, Uoption_Item");
        }
        #endregion

        #region estimation
        /// <summary>Basic information row 1 (the defaults) or 2 (the project's).</summary>
        public DataTable get_D_BasicInfo(int pi_Index)
        {
            DataTable dt = SelectTable("Est_Basic", "SELECT * FROM D_BasicInfo WHERE xIndex = ?", pi_Index);
            dt.PrimaryKey = new DataColumn[] { dt.Columns["xIndex"] };
            return dt;
        }

        public int Update_D_BasicInfo(DataRow p_Row)
        {
            // The stored row with the same xIndex is removed first so the insert replaces it; rows
            // with other xIndex values are untouched.
            executeQuery("DELETE FROM D_BasicInfo WHERE xIndex = ?", p_Row["xIndex"]);
            return InsertRow("D_BasicInfo", p_Row);
        }

        public DataTable get_D_Est_Header_Footer()
        {
            DataTable dt = SelectTable("Est_Header_Footer", "SELECT * FROM D_Est_Header_Footer");
            // The key is the pair HF_Kind and HF_No, so two lines with the same kind and number
            // cannot both be in the table.
            dt.PrimaryKey = new DataColumn[] { dt.Columns["HF_Kind"], dt.Columns["HF_No"] };
            return dt;
        }

        public int Ins_D_Est_Header_Footer(DataTable pdt_Tbl)
        {
            return ReplaceRows("D_Est_Header_Footer", pdt_Tbl);
        }

        /// <summary>A new project's rows as shipped: the project row (M_Project), the quotation's header and footer (M_Est_Header_Footer).</summary>
        public int Init_NewProject()
        {
            // SELECT * copies the master rows column for column, so each D_ table must list the
            // same columns in the same order as its M_ table; the first insert's result is
            // discarded and only the second's is returned.
            executeQuery("INSERT INTO D_Project SELECT * FROM M_Project");
            return executeQuery("INSERT INTO D_Est_Header_Footer SELECT * FROM M_Est_Header_Footer");
        }

        public DataTable get_D_Estination()
        {
            return SelectTable("Estimate", "SELECT * FROM D_Estination ORDER BY Material_Kind, Unit_ID");
        }

        /// <summary>Writes the estimate lines, each replacing the stored line of its unit.</summary>
        public int UpInsert_D_Estination(int pi_Kind, int pi_Mode, DataTable pdt_Tbl)
        {
            int ret = 0;
            // A null table writes nothing and returns 0.
            if (pdt_Tbl == null) return ret;
            foreach (DataRow dr in pdt_Tbl.Rows)
            {
                // Each row first deletes the stored line with the same Material_Kind and Unit_ID,
                // so writing a line twice leaves one copy; a failed insert does not stop the loop,
                // and only the last insert's result is returned.
                executeQuery("DELETE FROM D_Estination WHERE Material_Kind = ? AND Unit_ID = ?", dr["Material_Kind"], dr["Unit_ID"]);
                ret = InsertRow("D_Estination", dr);
            }
            return ret;
        }

        public int UpInsert_D_Est_UnitPrice(DataTable pdt_Tbl)
        {
            int ret = 0;
            foreach (DataRow dr in pdt_Tbl.Rows)
            {
                // Same delete-then-insert per Material_Kind and Unit_ID as the estimate lines; an
                // empty table returns 0.
                executeQuery("DELETE FROM D_Est_UnitPrice WHERE Material_Kind = ? AND Unit_ID = ?", dr["Material_Kind"], dr["Unit_ID"]);
                ret = InsertRow("D_Est_UnitPrice", dr);
            }
            return ret;
        }

        /// <summary>The five operator rows the operators file fills in.</summary>
        public void make_5Operators()
        {
            // User indexes 1 to 5 are created with empty names; the results are not checked, so a
            // failed insert is only reported by executeQuery and the loop goes on.
            for (int i = 1; i <= 5; i++) executeQuery("INSERT INTO D_Operator (User_Index, User_Name) VALUES (?, '')", i);
        }

        public int Update_D_Operator(DataTable pdt_Tbl)
        {
            int ret = 0;
            foreach (DataRow dr in pdt_Tbl.Rows)
            {
                // Rows are replaced one User_Index at a time, so operators absent from the given
                // table keep their stored rows.
                executeQuery("DELETE FROM D_Operator WHERE User_Index = ?", dr["User_Index"]);
                ret = InsertRow("D_Operator", dr);
            }
            return ret;
        }

        public int Ins_D_Est_Out_PWD(DataRow p_Row)
        {
            // Nothing is deleted first, so each call adds a row.
            return InsertRow("D_Est_Out_PWD", p_Row);
        }

        public int Ins_D_Est_Lock(DataView p_View)
        {
            int ret = 0;
            // Iterating the view writes only the rows its filter lets through, in its sort order;
            // drv.Row gives InsertRow the underlying row with all its columns. Nothing is deleted
            // first.
            foreach (DataRowView drv in p_View) ret = InsertRow("D_Est_Lock", drv.Row);
            return ret;
        }
        #endregion

        private OleDbCommand MakeCommand(string ps_Query, object[] po_Params)
        {
            // The command runs on the shared connection opened by the constructor; the caller owns
            // the command and disposes it.
            OleDbCommand cmd = new OleDbCommand(ps_Query, connection);
            // OLE DB binds parameters by position, not by name, so every value is added under "?"
            // and po_Params must follow the order of the placeholders; AddWithValue takes each
            // parameter's type from its value, so a double binds as a number and a string as text.
            foreach (object lo_Param in po_Params) cmd.Parameters.AddWithValue("?", lo_Param);
            return cmd;
        }

        public void releaseDataTable(ref DataTable pdt_Tbl)
        {
            // The caller's variable is set to null through ref, so a second call on it does
            // nothing.
            if (pdt_Tbl != null) pdt_Tbl.Dispose();
            pdt_Tbl = null;
        }

        /// <summary>Text quoted as an SQL string literal.</summary>
        public string StringAdd(string ps_Val)
        {
            return Utils.StringAdd(ps_Val);
        }

        /// <summary>Reports a database error (kind 1) on the console and in the trace.</summary>
        public void SubMessageOut(int pi_Kind, string ps_Message)
        {
            // Kind 1 is tagged as an error and any other kind as a plain note; both go to standard
            // error and to the trace listeners.
            string ls_Msg = (pi_Kind == 1 ? "DB error: " : "DB: ") + ps_Message;
            Console.Error.WriteLine(ls_Msg);
            System.Diagnostics.Trace.WriteLine(ls_Msg);
        }

        #region combo boxes
        /// <summary>
        /// Fills a combo box from a master: 1 countries; 2 the towns of country ps_Params[0].
        /// </summary>
        public void Make_CombBox(ComboBox p_Combo, int pi_Kind, string[] ps_Params)
        {
            DataTable dt;
            // Each kind reads a master with its code aliased as ValueMember and its name as
            // DisplayMember, the two columns handed to Utils.cmb_AddItemID.
            switch (pi_Kind)
            {
                case 1:
                    dt = SelectTable("Combo", "SELECT Country_Code AS ValueMember, Country_Name AS DisplayMember FROM M_Country ORDER BY DispOrder, Country_Code");
                    break;
                case 2:
                    // Towns use ps_Params[0] as the country code, while the kinds from 3 on start
                    // at ps_Params[1], so the array layout depends on the kind; a shorter array
                    // throws IndexOutOfRangeException, which is not caught here.
                    dt = SelectTable("Combo", "SELECT Town_Code AS ValueMember, Town_Name AS DisplayMember FROM M_Town WHERE Country_Code = ? ORDER BY DispOrder, Town_Code", ps_Params[0]);
                    break;
                case 3:
                    // DISTINCT lists each type once, even when it appears in many combinations of
                    // the brand given in ps_Params[1].
                    dt = SelectTable("Combo", "SELECT DISTINCT t.Type_ID AS ValueMember, t.Type_Name AS DisplayMember FROM M_Type t " +
                        "JOIN M_LORVEVEXComb c ON c.Type_ID = t.Type_ID WHERE c.Brand = ? ORDER BY t.Type_ID", ps_Params[1]);
                    break;
                case 4:
                    // Series are limited to those combined with the type in ps_Params[1] and the
                    // brand in ps_Params[2].
                    dt = SelectTable("Combo", "SELECT DISTINCT s.Series_ID AS ValueMember, s.Series_Name AS DisplayMember FROM M_Series s " +
                        "JOIN M_LORVEVEXComb c ON c.Series_ID = s.Series_ID WHERE c.Type_ID = ? AND c.Brand = ? ORDER BY s.Series_ID", ps_Params[1], ps_Params[2]);
                    break;
                case 5:
                    // Power supplies come from the combinations themselves, narrowed by type,
                    // series and brand in ps_Params[1] to [3]; the same value serves as code and
                    // caption.
                    dt = SelectTable("Combo", "SELECT DISTINCT PS AS ValueMember, PS AS DisplayMember FROM M_LORVEVEXComb " +
                        "WHERE Type_ID = ? AND Series_ID = ? AND Brand = ? ORDER BY PS", ps_Params[1], ps_Params[2], ps_Params[3]);
                    break;
                case 6:
                    // The tank volume is bound as the double from STC_GLB.Cnvrt_Double so it
                    // compares with the numeric Tank_Volume column.
                    dt = SelectTable("Combo", "SELECT TankType AS ValueMember, TankType_Name AS DisplayMember FROM M_Tank WHERE Tank_Volume = ? ORDER BY TankType",
                        STC_GLB.Cnvrt_Double(ps_Params[0]));
                    break;
                case 7:
                    dt = SelectTable("Combo", "SELECT DISTINCT Tank_Volume AS ValueMember, Tank_Volume AS DisplayMember FROM M_Tank ORDER BY Tank_Volume");
                    break;
                case 12:
                    dt = SelectTable("Combo", "SELECT Emitter AS ValueMember, Emitter_Name AS DisplayMember FROM M_Emitter ORDER BY Emitter");
                    break;
                case 13:
                    dt = SelectTable("Combo", "SELECT Climate_Zone AS ValueMember, Zone_Name AS DisplayMember FROM M_Zone ORDER BY Climate_Zone");
                    break;
                case 14:
                    dt = SelectTable("Combo", "SELECT FlowTemp AS ValueMember, FlowTemp AS DisplayMember FROM M_FlowTemp ORDER BY FlowTemp");
                    break;
                // Kinds 8 to 11 and any other value return without touching the combo box.
                default:
                    return;
            }
            Utils.cmb_AddItemID(p_Combo, dt);
        }
        #endregion

        #region solution
        /// <summary>The zone's design minimum and maximum outdoor temperatures.</summary>
        public double[] Get_Zone_MinMax(string ps_Climate_Zone)
        {
            DataTable dt = SelectTable("M_Zone", "SELECT Temp_Min, Temp_Max FROM M_Zone WHERE Climate_Zone = ?", STC_GLB.Cnvrt_int(0, ps_Climate_Zone));
            // With no row for the zone both values are 0, so a missing zone reads as a 0 to 0
            // range.
            return dt.Rows.Count > 0 ? new[] { Convert.ToDouble(dt.Rows[0]["Temp_Min"]), Convert.ToDouble(dt.Rows[0]["Temp_Max"]) } : new double[] { 0, 0 };
        }

        public DataTable Get_M_Zone(string ps_Climate_Zone)
        {
            return SelectTable("M_Zone", "SELECT * FROM M_Zone WHERE Climate_Zone = ?", STC_GLB.Cnvrt_int(0, ps_Climate_Zone));
        }

        /// <summary>The zone's hours a year per outdoor temperature.</summary>
        public DataTable Get_M_ZoneBin(string ps_Climate_Zone)
        {
            // Bins come ordered by outdoor temperature, coldest first.
            return SelectTable("M_ZoneBin", "SELECT OutTemp, Hours FROM M_ZoneBin WHERE Climate_Zone = ? ORDER BY OutTemp", STC_GLB.Cnvrt_int(0, ps_Climate_Zone));
        }

        public DataTable Get_M_Type(string ps_Type_ID)
        {
            return SelectTable("M_Type", "SELECT * FROM M_Type WHERE Type_ID = ?", ps_Type_ID);
        }

        public DataTable Get_M_Series(string ps_Series_ID)
        {
            return SelectTable("M_Series", "SELECT * FROM M_Series WHERE Series_ID = ?", ps_Series_ID);
        }

        /// <summary>The combinations of a type, series and power supply for a brand, with their outdoor units.</summary>
        public DataTable Get_M_Outdoor(string ps_Type_ID, string ps_Series_ID, string ps_PS, string ps_Brand)
        {
            // The inner join drops combinations whose Outdoor_ID has no M_Outdoor row; each result
            // row holds the combination's ids followed by all of the outdoor unit's columns.
            return SelectTable("M_Outdoor", "SELECT c.LORVEVEX_ID, c.Hydraulic_ID, o.* FROM M_LORVEVEXComb c JOIN M_Outdoor o ON o.Outdoor_ID = c.Outdoor_ID " +
                "WHERE c.Type_ID = ? AND c.Series_ID = ? AND c.PS = ? AND c.Brand = ? ORDER BY c.LORVEVEX_ID", ps_Type_ID, ps_Series_ID, ps_PS, ps_Brand);
        }

        public DataTable Get_M_Outdoor(string ps_Outdoor_ID)
        {
            return SelectTable("M_Outdoor", "SELECT * FROM M_Outdoor WHERE Outdoor_ID = ?", ps_Outdoor_ID);
        }

        /// <summary>An outdoor unit's heating capacity (kW) and COP per flow and outdoor temperature.</summary>
        public DataTable Get_M_HCapa(string ps_Outdoor_ID)
        {
            // There is no ORDER BY, so callers must find a point by FlowTemp and OutTemp rather
            // than by position.
            return SelectTable("M_HCapa", "SELECT FlowTemp, OutTemp, HCapa, COP FROM M_HCapa WHERE Outdoor_ID = ?", ps_Outdoor_ID);
        }

        public DataTable Get_M_Hydraulic(string ps_Hydraulic_ID)
        {
            return SelectTable("M_Hydraulic", "SELECT * FROM M_Hydraulic WHERE Hydraulic_ID = ?", ps_Hydraulic_ID);
        }

        public DataTable Get_M_Tank(string ps_TankID)
        {
            return SelectTable("M_Tank", "SELECT * FROM M_Tank WHERE TankID = ?", ps_TankID);
        }

        public DataTable Get_M_Tank(string ps_TankType, string ps_Tank_Volume)
        {
            // The tank type and volume are converted to int and double so they match numeric
            // columns.
            return SelectTable("M_Tank", "SELECT * FROM M_Tank WHERE TankType = ? AND Tank_Volume = ?", STC_GLB.Cnvrt_int(0, ps_TankType), STC_GLB.Cnvrt_Double(ps_Tank_Volume));
        }

        /// <summary>The controllers (options) that come with a tank.</summary>
        public DataTable Get_M_Tank_AddOption(string ps_TankID)
        {
            return SelectTable("M_Tank_AddOption", "SELECT CntrllrID FROM M_Tank_AddOption WHERE TankID = ?", ps_TankID);
        }

        public DataTable Get_M_LORVEVEXComb(string ps_LORVEVEX_ID)
        {
            return SelectTable("M_LORVEVEXComb", "SELECT * FROM M_LORVEVEXComb WHERE LORVEVEX_ID = ?", STC_GLB.Cnvrt_int(0, ps_LORVEVEX_ID));
        }

        public DataTable Get_M_Emitter(int pi_Emitter)
        {
            return SelectTable("M_Emitter", "SELECT * FROM M_Emitter WHERE Emitter = ?", pi_Emitter);
        }

        /// <summary>Removes the project's controllers that are tied to outdoor units other than this one.</summary>
        public int Del_D_Controllers_NotOutdoor(string ps_Outdoor_ID)
        {
            // Only controllers listed in M_Cntrllr_Outdoor are candidates: one listed solely for
            // other outdoor units is deleted, one listed for this unit stays, and one absent from
            // M_Cntrllr_Outdoor stays whatever the unit. Returns the number removed.
            return executeQuery("DELETE FROM D_Controllers WHERE CntrllrID IN (SELECT CntrllrID FROM M_Cntrllr_Outdoor) AND " +
                "CntrllrID NOT IN (SELECT CntrllrID FROM M_Cntrllr_Outdoor WHERE Outdoor_ID = ?)", ps_Outdoor_ID);
        }

        /// <summary>A combination's running load at one outdoor temperature (kWh a year; EnCus its energy cost).</summary>
        public int Ins_T_HP_AddCCapa(int pi_LORVEVEX_ID, string ps_HCKind, int pi_Month, double pd_OutTemp, double pd_Load,
            double pd_HP_Capa, double pd_Add_Capa, double pd_Hours, double pd_EnCus)
        {
            // The nine values are bound in the order of the column list, so a new column must take
            // the same position in both the list and the values.
            return executeQuery("INSERT INTO T_HP_AddCCapa (LORVEVEX_ID, HC_Kind, Month, OutTemp, Load, HP_Capa, Add_Capa, Hours, EnCus) " +
                "VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?)", pi_LORVEVEX_ID, ps_HCKind, pi_Month, pd_OutTemp, pd_Load, pd_HP_Capa, pd_Add_Capa, pd_Hours, pd_EnCus);
        }

        /// <summary>A combination's yearly energy (Annual_Enegy, Annual_Electricity, kWh) at a highest flow temperature in a zone.</summary>
        public DataTable Get_M_LORVEVEXSpec(string ps_LORVEVEX_ID, string ps_FTH_High, string ps_Climate_Zone)
        {
            // The three keys are converted to numbers before binding; FTH_High must match the
            // stored value exactly.
            return SelectTable("M_LORVEVEXSpec", "SELECT * FROM M_LORVEVEXSpec WHERE LORVEVEX_ID = ? AND FTH_High = ? AND Climate_Zone = ?",
                STC_GLB.Cnvrt_int(0, ps_LORVEVEX_ID), STC_GLB.Cnvrt_Double(ps_FTH_High), STC_GLB.Cnvrt_int(0, ps_Climate_Zone));
        }

        /// <summary>An energy source's preferences: 1 gas, 2 fuel, 3 LPG, 4 pellet, 5 electric heating.</summary>
        public DataTable Get_Pref_EnrgySourcese(int pi_Kind)
        {
            return SelectTable("Pref_EnrgySources", "SELECT * FROM Pref_EnrgySources WHERE Kind = ?", pi_Kind);
        }

        /// <summary>A combination's running load and its energy cost per month (HC_Kind "H" heating, "C" cooling).</summary>
        public DataTable Get_MonthlyRunningCost(string ps_HCKind, string ps_LORVEVEX_ID)
        {
            // SUM per Month gives one row for each month that has rows for this kind and
            // combination, in month order; months without rows are missing rather than 0.
            return SelectTable("RunningCost", "SELECT Month, SUM(EnCus) AS SumEnCus, SUM(Load) AS Sum_Load FROM T_HP_AddCCapa " +
                "WHERE HC_Kind = ? AND LORVEVEX_ID = ? GROUP BY Month ORDER BY Month", ps_HCKind, STC_GLB.Cnvrt_int(0, ps_LORVEVEX_ID));
        }

        /// <summary>A combination's running load over the year.</summary>
        public DataTable Get_Total_HP_AddCapa(string ps_HCKind, string ps_LORVEVEX_ID)
        {
            // Without GROUP BY the aggregate returns one row; when nothing matches, Sum_Load and
            // Sum_Add are DBNull, not 0.
            return SelectTable("TotalLoad", "SELECT SUM(Load) AS Sum_Load, SUM(Add_Capa) AS Sum_Add FROM T_HP_AddCCapa WHERE HC_Kind = ? AND LORVEVEX_ID = ?",
                ps_HCKind, STC_GLB.Cnvrt_int(0, ps_LORVEVEX_ID));
        }
        #endregion

        #region estimation
        /// <summary>Which price columns are locked (ItemNo 1 unit price, 2 discount rate, 3 discount amount, 4 price).</summary>
        public DataTable get_D_Est_DispInfo()
        {
            DataTable dt = SelectTable("DispInfo", "SELECT * FROM D_Est_DispInfo ORDER BY ItemNo");
            // Keyed on ItemNo, so Rows.Find(1) returns the unit price lock row.
            dt.PrimaryKey = new DataColumn[] { dt.Columns["ItemNo"] };
            return dt;
        }

        public int UpInsert_D_Est_DispInfo(DataTable pdt_Tbl)
        {
            return ReplaceRows("D_Est_DispInfo", pdt_Tbl);
        }

        /// <summary>The price table of the estimation (D_Est_UnitPrice), keyed by Material_Kind and Unit_ID.</summary>
        public DataTable get_D_Est_UnitPrice()
        {
            DataTable dt = SelectTable("UnitPrice", "SELECT * FROM D_Est_UnitPrice ORDER BY Material_Kind, Unit_ID");
            // The two-column key lets callers find a price with Rows.Find on the Material_Kind and
            // Unit_ID pair, the same pair UpInsert_D_Est_UnitPrice replaces by.
            dt.PrimaryKey = new DataColumn[] { dt.Columns["Material_Kind"], dt.Columns["Unit_ID"] };
            return dt;
        }

        public DataTable Get_D_Operator()
        {
            return SelectTable("Operator", "SELECT * FROM D_Operator ORDER BY User_Index");
        }

        public DataTable get_D_Est_Out_PWD()
        {
            return SelectTable("Out_PWD", "SELECT * FROM D_Est_Out_PWD");
        }

        public DataTable get_D_Est_Lock(int pi_User_Index)
        {
            return SelectTable("Est_Lock", "SELECT * FROM D_Est_Lock WHERE User_Index = ?", pi_User_Index);
        }

        /// <summary>The help file of a display; "" when it has none.</summary>
        public string Get_HelpFile(int pi_DispNo)
        {
            DataTable dt = SelectTable("HelpFile", "SELECT FileName FROM M_HelpFile WHERE Disp_No = ?", pi_DispNo);
            return dt.Rows.Count > 0 ? dt.Rows[0]["FileName"].ToString() : "";
        }
        #endregion

        #region report
        /// <summary>The project's controllers of a kind (1 boiler, 2 additional emitter).</summary>
        public DataTable Get_selected_Boiler(int pi_Kind)
        {
            // The inner join filters by the master's Kind, and only controllers with CntrllrNos
            // above 0 count as selected; only the D_Controllers columns are returned.
            return SelectTable("Controllers", "SELECT d.* FROM D_Controllers d JOIN M_ControllerMS m ON m.CntrllrID = d.CntrllrID WHERE m.Kind = ? AND d.CntrllrNos > 0", pi_Kind);
        }

        public string Get_TankModel(string ps_TankID)
        {
            DataTable dt = Get_M_Tank(ps_TankID);
            // The column read is "TankName" followed by CommonModule.Brand_Suffix(), so each
            // brand's name column must exist in M_Tank; a missing column makes the row indexer
            // throw.
            return dt.Rows.Count > 0 ? dt.Rows[0]["TankName" + CommonModule.Brand_Suffix()].ToString() : "";
        }

        /// <summary>The user options chosen in the project: ClassName, ItemName, Nos.</summary>
        public DataTable Get_D_UserOptionNos()
        {
            // Inner joins drop options whose class or item is missing from the masters; only
            // options with Nos above 0 appear.
            return SelectTable("UserOption", "SELECT c.Option_Cname AS ClassName, u.Option_Msg AS ItemName, d.Nos FROM D_UserOption d " +
                "JOIN M_Uoption_Class c ON c.Uoption_Class = d.Uoption_Class JOIN M_Uoption u ON u.Uoption_Class = d.Uoption_Class AND u.Uoption_Item = d.Uoption_Item " +
                "WHERE d.Nos > 0 ORDER BY d.Uoption_Class, d.Uoption_Item");
        }

        /// <summary>The column captions of a table (language map of a display, kind and group), in order.</summary>
        public DataTable Get_DataGridViewIndoor(int pi_DispNo, int pi_Kind, int pi_GroupNo)
        {
            return Get_LanguageMap(pi_DispNo, pi_Kind, pi_GroupNo);
        }

        public string Get_Country_Name(string ps_Country_Code)
        {
            DataTable dt = Get_M_Country(ps_Country_Code);
            return dt.Rows.Count > 0 ? dt.Rows[0]["Country_Name"].ToString() : "";
        }

        public string Get_CityName(string ps_Country_Code, string ps_Town_Code)
        {
            DataTable dt = Get_M_Town(ps_Country_Code, ps_Town_Code);
            return dt.Rows.Count > 0 ? dt.Rows[0]["Town_Name"].ToString() : "";
        }

        public string Get_TypeName(string ps_Type_ID)
        {
            DataTable dt = Get_M_Type(ps_Type_ID);
            return dt.Rows.Count > 0 ? dt.Rows[0]["Type_Name"].ToString() : "";
        }

        public string Get_SeriesName(string ps_Series_ID)
        {
            DataTable dt = Get_M_Series(ps_Series_ID);
            return dt.Rows.Count > 0 ? dt.Rows[0]["Series_Name"].ToString() : "";
        }
        #endregion

        #region temperature (Mainte)
        /// <summary>Stores hourly readings (Year, Month, Day, Hour, Temperature), replacing those of the same hour.</summary>
        public int Ins_temperature(DataTable pdt_Tbl)
        {
            int ret = 0;
            foreach (DataRow dr in pdt_Tbl.Rows)
            {
                // The hour's stored reading is removed first, so importing the same hour again
                // replaces it instead of duplicating it.
                Delete_T_temperature(Convert.ToInt32(dr["Year"]), Convert.ToInt32(dr["Month"]), Convert.ToInt32(dr["Day"]), Convert.ToInt32(dr["Hour"]));
                ret = executeQuery("INSERT INTO T_temperature (Year, Month, Day, Hour, Temperature) VALUES (?, ?, ?, ?, ?)",
                    dr["Year"], dr["Month"], dr["Day"], dr["Hour"], dr["Temperature"]);
                // The first failed insert stops the import; readings stored before it are kept.
                if (ret < 0) break;
            }
            return ret;
        }

        /// <summary>
        /// Adds a band's average (Month, Hour, Ave_Temp, Nos_Temp) to T_Ave_Temp: the hours of a band whose
        /// rounded average is already there are added to it, another band gets the next subHour.
        /// pb_First clears the table first.
        /// </summary>
        public int UpIns_AveNos_Temperature(bool pb_First, DataTable pdt_Tbl)
        {
            // pb_First clears every stored band before the first batch, so later calls with
            // pb_First false add to what is there.
            int ret = pb_First ? executeQuery("DELETE FROM T_Ave_Temp") : 0;
            foreach (DataRow dr in pdt_Tbl.Rows)
            {
                // Ave_Temp is read through its text form and STC_GLB.Cnvrt_Double.
                double ld_Ave = STC_GLB.Cnvrt_Double(dr["Ave_Temp"].ToString());
                // Rounding away from zero moves halves outward: 12.5 becomes 13 and -2.5 becomes
                // -3, while 12.4 becomes 12.
                double ld_Rnd = Math.Round(ld_Ave, MidpointRounding.AwayFromZero);
                // A band whose rounded average already has a row for the same Month and Hour adds
                // its Nos_Temp to that row's AddHour; the count executeQuery returns tells whether
                // such a row existed.
                ret = executeQuery("UPDATE T_Ave_Temp SET AddHour = AddHour + ? WHERE Month = ? AND Hour = ? AND RndTemp = ?",
                    dr["Nos_Temp"], dr["Month"], dr["Hour"], ld_Rnd);
                // Count 0 means no row matched, so a new row is inserted with subHour equal to the
                // rows already stored for that Month and Hour plus one, e.g. two rows for month 1
                // hour 6 give subHour 3; AveTemp keeps the unrounded average, and RndTemp and
                // Temperature both get the rounded one.
                if (ret == 0)
                    ret = executeQuery("INSERT INTO T_Ave_Temp (Month, Hour, subHour, AveTemp, RndTemp, Temperature, AddHour) " +
                        "SELECT ?, ?, COUNT(*) + 1, ?, ?, ?, ? FROM T_Ave_Temp WHERE Month = ? AND Hour = ?",
                        dr["Month"], dr["Hour"], ld_Ave, ld_Rnd, ld_Rnd, dr["Nos_Temp"], dr["Month"], dr["Hour"]);
                // A failed update returns -1, skips the insert and ends the loop here, as a failed
                // insert does.
                if (ret < 0) break;
            }
            return ret;
        }
        #endregion

        #region location
        public DataTable Get_M_Town(string ps_Country_Code, string ps_Town_Code)
        {
            return SelectTable("M_Town", "SELECT * FROM M_Town WHERE Country_Code = ? AND Town_Code = ?", ps_Country_Code, ps_Town_Code);
        }

        public DataTable Get_M_Country(string ps_Country_Code)
        {
            return SelectTable("M_Country", "SELECT * FROM M_Country WHERE Country_Code = ?", ps_Country_Code);
        }

        /// <summary>
        /// The town's monthly minimum and maximum temperatures in display order; with pb_Display the
        /// columns xTemp_Min and xTemp_Max for the values in the display unit.
        /// </summary>
        public DataTable Get_M_Temp_MinMax(string ps_Country_Code, string ps_Town_Code, bool pb_Display)
        {
            DataTable dt = SelectTable("M_Temp_MinMax", "SELECT Month, dspMonth, Temp_Min, Temp_Max, DispOrder FROM M_Temp_MinMax " +
                "WHERE Country_Code = ? AND Town_Code = ? ORDER BY DispOrder, Month", ps_Country_Code, ps_Town_Code);
            // The two columns are added empty; nothing here fills them.
            if (pb_Display)
            {
                dt.Columns.Add("xTemp_Min", typeof(double));
                dt.Columns.Add("xTemp_Max", typeof(double));
            }
            return dt;
        }

        /// <summary>0: the town's lowest monthly minimum; 1: its highest monthly maximum ("" when it has none).</summary>
        public string Get_M_Temp_MinMax(string ps_Country_Code, string ps_Town_Code, int pi_Kind)
        {
            // Kind 0 asks for the lowest minimum; any other kind asks for the highest maximum.
            string ls_Query = pi_Kind == 0 ? "SELECT MIN(Temp_Min) AS Val FROM M_Temp_MinMax WHERE Country_Code = ? AND Town_Code = ?"
                                           : "SELECT MAX(Temp_Max) AS Val FROM M_Temp_MinMax WHERE Country_Code = ? AND Town_Code = ?";
            DataTable dt = SelectTable("M_Temp_MinMax", ls_Query, ps_Country_Code, ps_Town_Code);
            // An aggregate always returns one row, so for an unknown town the value is DBNull,
            // whose ToString also gives "".
            return dt.Rows.Count > 0 ? dt.Rows[0]["Val"].ToString() : "";
        }

        /// <summary>
        /// The months of the heating ("H": monthly mean below the zero-load temperature) or cooling
        /// ("C": above it) season, in display order.
        /// </summary>
        public DataTable Get_MinTemp_Month(string ps_HCKind, string ps_Country_Code, string ps_Town_Code, double pd_ZeroLoadTemp)
        {
            // "H" selects the below test and any other kind the above test; a month with minimum 2
            // and maximum 8 has mean 5, so it counts as a heating month when the zero-load
            // temperature is 15.
            string ls_Cond = ps_HCKind == "H" ? "(Temp_Min + Temp_Max) / 2.0 < ?" : "(Temp_Min + Temp_Max) / 2.0 > ?";
            return SelectTable("M_Temp_MinMax", "SELECT * FROM M_Temp_MinMax WHERE Country_Code = ? AND Town_Code = ? AND " + ls_Cond +
                " ORDER BY DispOrder", ps_Country_Code, ps_Town_Code, pd_ZeroLoadTemp);
        }
        #endregion
    }
}
