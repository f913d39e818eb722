using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClsSTC_GLB;

namespace TalnoNex
{
    /// <summary>
    /// Helpers shared by the screens.
    /// </summary>
    public class CommonModule
    {
        /// <summary>Currency symbol of a culture (LCID); "" when the culture has no region.</summary>
        public string get_CurrencySymbol(int pi_LCID)
        {
            try
            {
                CultureInfo ci = new CultureInfo(pi_LCID);
                return new RegionInfo(ci.Name).CurrencySymbol;
            }
            catch (ArgumentException)
            {
                return "";
            }
        }

        /// <summary>Stores the preferences, with the district the database was kept for, after they were read.</summary>
        public void set_Prefernce_District()
        {
            STC_GLB.mgo_Dba.Ins_Preference();
        }

        /// <summary>The standard picture of a dialog button: 1 OK, any other kind Cancel.</summary>
        public void button_Image(Button p_Button, int pi_Kind)
        {
            p_Button.BackgroundImage = pi_Kind == 1 ? Properties.Resources.btn_ok : Properties.Resources.btn_cancel;
            p_Button.BackgroundImageLayout = ImageLayout.Stretch;
        }

        #region grid headers
        /// <summary>The captions of a grid's columns (language map kind 2 of a display and group), in index order.</summary>
        public List<string> set_dtg_Indr_Header(int pi_DispNo, int pi_GroupNo)
        {
            UnitConversion UC = new UnitConversion();
            return STC_GLB.mgo_Dba.Get_LanguageMap(pi_DispNo, 2, pi_GroupNo).Rows.Cast<DataRow>()
                .OrderBy(r => STC_GLB.Cnvrt_int(0, r["xIndex"].ToString()))
                .Select(r => r["Message"].ToString() + UC.MakeReportUnit(STC_GLB.Cnvrt_int(0, r["UnitNo1"].ToString()), STC_GLB.Cnvrt_int(0, r["UnitNo2"].ToString())))
                .ToList();
        }

        /// <summary>Sets the grid's column headers from the language map: item n captions column n.</summary>
        public void set_dtg_Indr_Header(int pi_DispNo, int pi_GroupNo, DataGridViewEx p_Grid)
        {
            UnitConversion UC = new UnitConversion();
            foreach (DataRow dr in STC_GLB.mgo_Dba.Get_LanguageMap(pi_DispNo, 2, pi_GroupNo).Rows)
            {
                int li_Col = STC_GLB.Cnvrt_int(0, dr["xIndex"].ToString());
                if (li_Col < p_Grid.Columns.Count)
                    p_Grid.Columns[li_Col].HeaderText = dr["Message"].ToString() +
                        UC.MakeReportUnit(STC_GLB.Cnvrt_int(0, dr["UnitNo1"].ToString()), STC_GLB.Cnvrt_int(0, dr["UnitNo2"].ToString()));
            }
        }
        #endregion

        #region update history
        /// <summary>The number of the last update installed here (LocalHistory.XML, which the updater writes); 0 when none.</summary>
        public int Read_LocalHistoryData()
        {
            DataTable dt = Read_XmlTable(Path.Combine(Application.StartupPath, "LocalHistory.XML"));
            return dt != null && dt.Rows.Count > 0 ? STC_GLB.Cnvrt_int(0, dt.Rows[0]["Hist_No"].ToString()) : 0;
        }

        /// <summary>
        /// The date of the update installed here, from the history the updater received: the newest row
        /// up to pi_HistNo, whose number replaces pi_HistNo; "" when there is none.
        /// </summary>
        public string Read_LatestDateFromHistoryXML(ref int pi_HistNo)
        {
            DataTable dt = Read_XmlTable(Path.Combine(Application.StartupPath, Utils._HistoryXML));
            if (dt == null) return "";
            int li_No = pi_HistNo;
            DataRow dr = dt.Rows.Cast<DataRow>().Where(r => STC_GLB.Cnvrt_int(0, r["Hist_No"].ToString()) <= li_No)
                .OrderBy(r => STC_GLB.Cnvrt_int(0, r["Hist_No"].ToString())).LastOrDefault();
            if (dr == null) return "";
            pi_HistNo = STC_GLB.Cnvrt_int(0, dr["Hist_No"].ToString());
            return dr["Update"].ToString();
        }

        /// <summary>The number and date of the server's latest update (the LatestHistory.XML received); "" when there is none.</summary>
        public string Read_LatestDate(out int pi_HistNo)
        {
            pi_HistNo = 0;
            DataTable dt = Read_XmlTable(Path.Combine(Application.StartupPath, Utils._LatestHistoryXML));
            if (dt == null || dt.Rows.Count == 0) return "";
            DataRow dr = dt.Rows[dt.Rows.Count - 1];
            pi_HistNo = STC_GLB.Cnvrt_int(0, dr["Hist_No"].ToString());
            return dr["Update"].ToString();
        }

        /// <summary>The newest row (highest Hist_No) of the History.XML beside the program; null when there is none.</summary>
        public DataRow Get_LatestHistoryFromHostHistory()
        {
            DataTable dt = Read_XmlTable(Path.Combine(Application.StartupPath, Utils._HistoryXML));
            if (dt == null) return null;
            return dt.Rows.Cast<DataRow>().OrderBy(r => STC_GLB.Cnvrt_int(0, r["Hist_No"].ToString())).LastOrDefault();
        }
        #endregion

        #region files
        /// <summary>Adds every file under ps_Folder, its subfolders included, to p_Files.</summary>
        public void Get_AllFileName(string ps_Folder, ref List<string> p_Files)
        {
            p_Files.AddRange(Directory.GetFiles(ps_Folder, "*", SearchOption.AllDirectories));
        }

        /// <summary>The files directly in ps_Folder, its subfolders left out.</summary>
        public List<string> Get_AllFiles_Excpt_SubDir(string ps_Folder)
        {
            return new List<string>(Directory.GetFiles(ps_Folder));
        }

        private static DataTable Read_XmlTable(string ps_Path)
        {
            if (!File.Exists(ps_Path)) return null;
            DataSet ds = new DataSet();
            ds.ReadXml(ps_Path);
            return ds.Tables.Count > 0 ? ds.Tables[0] : null;
        }
        #endregion
    }
}
