using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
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

        #region report
        /// <summary>A unit's picture, Image\<Outdoor|Hydraulic|Tank|Emitter>\<id>.png beside the program (kind 0, 1, 2, 5); null when there is none.</summary>
        public Image get_PictureImage(int pi_Kind, string ps_ID)
        {
            string ls_Folder = pi_Kind == 0 ? "Outdoor" : pi_Kind == 1 ? "Hydraulic" : pi_Kind == 2 ? "Tank" : "Emitter";
            string ls_Path = Utils.PathCombine(Application.StartupPath, "Image", ls_Folder, ps_ID + ".png");
            return File.Exists(ls_Path) ? Image.FromFile(ls_Path) : null;
        }

        /// <summary>True for a type whose outdoor unit holds the hydraulic part (M_Type.Monobloc).</summary>
        public bool Is_MonoblocType(string ps_Type_ID)
        {
            DataTable dt = STC_GLB.mgo_Dba.Get_M_Type(ps_Type_ID);
            return dt.Rows.Count > 0 && STC_GLB.Cnvrt_int(0, dt.Rows[0]["Monobloc"].ToString()) == 1;
        }

        /// <summary>True when report item pi_ItemNo is chosen (output_chek) in the items table (ItemNo, output_chek).</summary>
        public bool isOutputItem(int pi_ItemNo, DataTable pdt_Nodes)
        {
            return pdt_Nodes != null && pdt_Nodes.Rows.Cast<DataRow>().Any(r =>
                STC_GLB.Cnvrt_int(0, r["ItemNo"].ToString()) == pi_ItemNo && Convert.ToBoolean(r["output_chek"]));
        }

        /// <summary>The chosen system's units: Item, ModelCD, Quantity, Type (outdoor and hydraulic unit, tank, the project's controllers).</summary>
        public DataTable Make_Layout_MaterialList()
        {
            DataTable dt = new DataTable("MaterialList");
            foreach (string ls_Col in new[] { "Item", "ModelCD", "Quantity", "Type" }) dt.Columns.Add(ls_Col, typeof(string));
            DataRow ldr_Info = Utils._dtLORVEVEXInfo.Rows[0];
            string ls_Brand = Brand_Suffix();
            DataTable ldt = STC_GLB.mgo_Dba.Get_M_Outdoor(ldr_Info["Outdoor_ID"].ToString());
            if (ldt.Rows.Count > 0) dt.Rows.Add(STC_GLB.mgo_Dba.Get_Language(1333), ldt.Rows[0]["OutDR_Name" + ls_Brand], 1, STC_GLB.mgo_Dba.Get_TypeName(ldr_Info["Type_ID"].ToString()));
            ldt = STC_GLB.mgo_Dba.Get_M_Hydraulic(ldr_Info["Hydraulic_ID"].ToString());
            if (ldt.Rows.Count > 0) dt.Rows.Add(STC_GLB.mgo_Dba.Get_Language(1334), ldt.Rows[0]["INDR_Name" + ls_Brand], 1, STC_GLB.mgo_Dba.Get_SeriesName(ldr_Info["Series_ID"].ToString()));
            if (ldr_Info["DHW"].ToString() == "1")
                dt.Rows.Add(STC_GLB.mgo_Dba.Get_Language(167), STC_GLB.mgo_Dba.Get_TankModel(ldr_Info["TankID"].ToString()), 1, "");
            foreach (DataRow ldr in STC_GLB.mgo_Dba.Get_D_Controllers().Rows)
            {
                DataTable ldt_MS = STC_GLB.mgo_Dba.Get_ControllerMS(1, STC_GLB.Cnvrt_int(0, ldr["CntrllrID"].ToString()));
                if (ldt_MS.Rows.Count > 0) dt.Rows.Add(ldt_MS.Rows[0]["Message"], ldt_MS.Rows[0]["Message"], ldr["CntrllrNos"], "");
            }
            return dt;
        }

        /// <summary>The brand's suffix of the unit name columns (_F, _G, _X).</summary>
        public static string Brand_Suffix()
        {
            int li_Brand = STC_GLB.Cnvrt_int(0, Utils._dtPrefernce.Rows[0]["Brand"].ToString());
            return li_Brand == 0 ? "_F" : li_Brand == 1 ? "_G" : "_X";
        }
        #endregion

        #region estimation
        /// <summary>
        /// Net unit price: the unit price less the discount rate (%) and the discount amount, rounded as the
        /// basic information says (Rounding 1 down, 2 up, else to nearest; Decimal_PointNumber places).
        /// </summary>
        public double Calc_UnitPrice(DataRow p_Basic, string ps_UnitPrice, string ps_Rate, string ps_Amount, string ps_Kind)
        {
            double ld_Price = STC_GLB.Cnvrt_Double(ps_UnitPrice) * (100 - STC_GLB.Cnvrt_Double(ps_Rate)) / 100 - STC_GLB.Cnvrt_Double(ps_Amount);
            int li_Round = p_Basic == null ? 0 : STC_GLB.Cnvrt_int(0, p_Basic["Rounding"].ToString());
            int li_Keta = p_Basic == null ? 0 : STC_GLB.Cnvrt_int(0, p_Basic["Decimal_PointNumber"].ToString());
            if (li_Round == 1) return Utils.ToRoundDown(ld_Price, li_Keta);
            if (li_Round == 2) return Utils.ToRoundUp(ld_Price, li_Keta);
            return Utils.RoundNumber(ld_Price, li_Keta);
        }

        /// <summary>The unit of a caption, as the report writes it.</summary>
        public string makeDGVUnit(int pi_Unit1, int pi_Unit2)
        {
            return new UnitConversion().MakeReportUnit(pi_Unit1, pi_Unit2);
        }

        /// <summary>The district's name (Preference.District).</summary>
        public string Get_Distruct_Name(int pi_District)
        {
            return STC_GLB.mgo_Dba.Get_Language(1340 + pi_District);
        }

        /// <summary>
        /// Captions of a form's controls from the language map (display, control kind, group, the number in
        /// the name; kind 2, the grids, holds their column headers); pb_Title the window title too, where the
        /// map has one.
        /// </summary>
        public void disp_Controls_Caption_Common(Form p_Form, int pi_DispNo, int pi_GroupNo, bool pb_Title)
        {
            foreach (Control ctrl in Utils.GetAllControls(p_Form))
            {
                enm_Control le_Kind;
                if (!Enum.TryParse(ctrl.GetType().Name, out le_Kind)) continue;
                int li = (int)le_Kind + 1;
                if (li >= 50 || li == 2) continue;
                int li_No = STC_GLB.Cnvrt_int(0, Utils.getNumeric(ctrl.Name));
                if (li_No <= 0) continue;
                DataTable dt = STC_GLB.mgo_Dba.Get_LanguageMap(pi_DispNo, li, pi_GroupNo, li_No);
                if (dt.Rows.Count > 0)
                    ctrl.Text = dt.Rows[0]["Message"].ToString() + makeDGVUnit(STC_GLB.Cnvrt_int(0, dt.Rows[0]["UnitNo1"].ToString()), STC_GLB.Cnvrt_int(0, dt.Rows[0]["UnitNo2"].ToString()));
            }
            string ls_Title = pb_Title ? STC_GLB.mgo_Dba.Get_Language(pi_DispNo, 0, 0, 1) : "";
            if (ls_Title != "") p_Form.Text = ls_Title;
        }
        #endregion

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
