using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using TalnoNex;

namespace ClsSTC_GLB
{
    /// <summary>
    /// Global objects shared by every screen (the database object, the main menu form, the database
    /// file setting) and BASIC-style conversion helpers.
    /// </summary>
    public class STC_GLB
    {
        /// <summary>The one data-access object; Utils.mgo_Dba is the same.</summary>
        public static MDB_Access mgo_Dba
        {
            get { return Utils.mgo_Dba; }
            set { Utils.mgo_Dba = value; }
        }

        /// <summary>The main menu form, shown again when a screen is left.</summary>
        public static Form mgf_mForm = null;

        /// <summary>Which database file the program works on.</summary>
        public static ClsIniFile mgo_Ini = new ClsIniFile();

        public static class ENUM_DispNo
        {
            public const int NO_DISP_40 = (int)enm_DispNo.UnitPrice_Form;
            public const int NO_DISP_41 = (int)enm_DispNo.Estimate_Form;
        }

        public enum ENUM_ExitInfo { NONE, EXIT }

        /// <summary>Image index of a menu button (MnuBtnEx: 0 disabled, 1 normal, 2 current).</summary>
        public enum ENUM_ChangeColorEnum { DISABLE, UNCHECKED, CHECKED }

        public static int Cnvrt_int(int rtval, string strX)
        {
            int wi_val;
            if (strX == null || !int.TryParse(strX, out wi_val)) wi_val = rtval;
            return wi_val;
        }

        public static long Cnvrt_long(long rtval, string strX)
        {
            long wl_val;
            if (strX == null || !long.TryParse(strX, out wl_val)) wl_val = rtval;
            return wl_val;
        }

        /// <summary>Text to number in the current culture; 0 when it is not a number.</summary>
        public static double Cnvrt_Double(string strX)
        {
            double wd_val;
            if (strX == null || !double.TryParse(strX, NumberStyles.Any, CultureInfo.CurrentCulture, out wd_val)) wd_val = 0;
            return wd_val;
        }

        public static bool Isnumeric(string strX)
        {
            double wd_val;
            return strX != null && double.TryParse(strX, NumberStyles.Any, CultureInfo.CurrentCulture, out wd_val);
        }

        /// <summary>Substring from a 0-based start, cut short where the text ends.</summary>
        public static string Mid(string ps_Str, int pi_Start, int pi_Len)
        {
            if (ps_Str == null || pi_Start >= ps_Str.Length) return "";
            return ps_Str.Substring(pi_Start, Math.Min(pi_Len, ps_Str.Length - pi_Start));
        }

        /// <summary>y at x on the line through (x0, y0) and (x1, y1).</summary>
        public static double LineApproximation(double x0, double x1, double y0, double y1, double x)
        {
            if (x1 == x0) return y0;
            return y0 + (y1 - y0) * (x - x0) / (x1 - x0);
        }

        public static void initStsStrp(StatusStrip p_stsStrip)
        {
            if (p_stsStrip.Items.Count == 0) return;
            p_stsStrip.Items[0].Text = "";
        }

        public static void StsStrp_NG(StatusStrip p_stsStrip, string ps_msg)
        {
            if (p_stsStrip.Items.Count == 0) return;
            p_stsStrip.Items[0].ForeColor = Color.Red;
            p_stsStrip.Items[0].Text = ps_msg;
        }
    }

    /// <summary>
    /// The database file setting: one database file beside the program, whatever the district.
    /// </summary>
    public class ClsIniFile
    {
        public const string MDBName = "LORVEVEX.mdb";
        public string mgs_Access = Path.Combine(Application.StartupPath, MDBName);
        public int mgi_District = 0;

        public void ChangeMDB(int pi_District)
        {
            mgi_District = pi_District;
            mgs_Access = Path.Combine(Application.StartupPath, MDBName);
        }
    }

    /// <summary>The digit that ends the name of a dialog button (btn_Pref1 cancel, 2 decide, 3 add).</summary>
    public enum de_BUTNUM { BUT_CANCEL = 1, BUT_DECIDE, BUT_ADD }

    /// <summary>Message numbers of the estimation screens.</summary>
    public static class ENUM_Lang
    {
        /// <summary>Title of the price-file import dialog.</summary>
        public const int Def_Import = 750;
    }

    public static class ENUM_Msg
    {
        /// <summary>The price file could not be read (wrong password or contents).</summary>
        public const int MSG_FNAME_749 = 749;
    }

    public static class ENUM_Form
    {
        /// <summary>Display number of the estimation side's captions (menus and buttons).</summary>
        public const int ENUM_Estm = (int)TalnoNex.enm_DispNo.UnitPrice_Form;
    }
}
