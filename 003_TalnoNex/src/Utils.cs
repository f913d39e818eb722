/*
 * Holds the program-wide static state of the run and the open project, together with file names
 * and paths under the user data folder. It also supplies helpers for numbers, rounding, SQL
 * quoting, unit captions, control lookup and message boxes. Static initialisers run in the order
 * they are declared, so _strPref is built before _dtStdUnit, which takes its columns from it. The
 * question and error helpers fetch their text by number through mgo_Dba, so that field must be
 * assigned before any of them is called.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClsSTC_GLB;
using TORDADOR;

namespace TalnoNex
{
    /// <summary>
    /// Program-wide state of the open project and helpers. The settings file (LORVEVEX_Conf.config),
    /// the user data folder and the update server settings are those of the updater's FTP_Util.
    /// </summary>
    class Utils : FTP_Util
    {
        public static MDB_Access mgo_Dba = null;

        #region file names
        public static string _LORVEVEXExtention = "lvx";
        public static string _StdLanguageXml = "English.XML";
        public static string _StdLangDiffXml = "M_Language_StdDiff.XML";
        public static string _HistoryXML = "History.XML";
        public static string _LatestHistoryXML = "LatestHistory.XML";
        public static string _MenteFile = "Mainteance.rtf";
        /// <summary>The update server's settings beside the program, in the updater's settings format.</summary>
        public static string _FTPSettingXml = "FTPSetting.xml";
        public static string _UOptionFile = "UserOption.uox";
        public static string _Header_Logo = Path.Combine("Image", "Header_Logo.png");
        /// <summary>
        /// The Personal (documents) folder, read once when the type is first used.
        /// </summary>
        public static string _DataFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        public static string _argFolder = "";
        #endregion

        #region state of the run and of the open project
        public static int _PrjKind = 0;
        public static int _Status = 0;
        public static string _Debug = "";
        public static STC_GLB.ENUM_ExitInfo _Exit = STC_GLB.ENUM_ExitInfo.NONE;
        public static bool _CloseFlg = false;
        public static bool _DoingFlg = false;
        public static bool _ChangePreference = false;
        public static int _fromDispNo = 0;
        public static int _NewPrjct = 0;
        public static string _DataVersion = "";
        public static string _errorMessage = "";
        /// <summary>Menu buttons enabled per display number (1 Location ... 6 Report).</summary>
        public static int[] _displayStatus = new int[7];

        /// <summary>Preference column of each enm_Preference value.</summary>
        public static string[] _strPref = Make_strPref();
        /// <summary>The units the database stores values in (index 0 of each unit enum).</summary>
        public static DataTable _dtStdUnit = Make_dtStdUnit();

        public static DataTable _dtLORVEVEXInfo = null;
        public static DataTable _dtProject = null;
        public static DataTable _dtControllers = null;
        public static DataTable _dtUserOption = null;
        public static DataTable _dtHeatingLoad = null;
        public static DataTable _dtCoolingLoad = null;
        public static DataSet _dstOutdoor = null;
        public static DataSet _dstIndoor = null;
        public static DataRow _dtRowTotalCapa = null;
        public static double[] _BalanceVal = new double[2];
        public static Image _Chart_H = null;
        public static Image _Chart_C = null;
        #endregion

        private static string[] Make_strPref()
        {
            // Sized by enm_Currency, so every enm_Preference value indexed below must be at most
            // enm_Currency.
            string[] ls_Pref = new string[(int)enm_Preference.enm_Currency + 1];
            foreach (enm_Preference e in Enum.GetValues(typeof(enm_Preference)))
            {
                // Drops the first four characters of the enum name, so enm_Surface gives
                // "Surface".
                ls_Pref[(int)e] = e.ToString().Substring(4);
            }
            // These two columns differ from the trimmed names. enm_GasEnegy would otherwise give
            // "GasEnegy".
            ls_Pref[(int)enm_Preference.enm_GasEnegy] = "Gas_Energy";
            ls_Pref[(int)enm_Preference.enm_CO2_Emission] = "CO2_Emission";
            return ls_Pref;
        }

        private static DataTable Make_dtStdUnit()
        {
            DataTable wdt = new DataTable("StdUnit");
            // Skips indexes that no enum value filled, and removes duplicates, because a table
            // cannot hold two columns with one name.
            foreach (string ls_Col in _strPref.Where(s => s != null).Distinct()) wdt.Columns.Add(ls_Col, typeof(int));
            DataRow dr = wdt.NewRow();
            // Index 0 in every column is the first entry of each unit list.
            foreach (DataColumn col in wdt.Columns) dr[col] = 0;
            wdt.Rows.Add(dr);
            return wdt;
        }

        #region settings
        /// <summary>Keeps the preferences in the settings file that ReadConfig reads.</summary>
        public static void WriteConfig()
        {
            // Written under the name Prefernce with its schema, so the column types come back when
            // the file is read.
            _dtPrefernce.TableName = "Prefernce";
            _dtPrefernce.WriteXml(getConfigPath(), XmlWriteMode.WriteSchema);
        }

        public static string UserAppDataTempPath()
        {
            string ls_Path = Path.Combine(UserAppDataPath, "Temp");
            CreateFoler(ls_Path);
            return ls_Path;
        }

        public static string getUnitPricePath() { return Path.Combine(UserAppDataPath, "UnitPrice.xml"); }
        public static string getBasicInfoPath() { return Path.Combine(UserAppDataPath, "BasicInfo.xml"); }
        public static string getOperatorsPath() { return Path.Combine(UserAppDataPath, "Operators.xml"); }
        public static string getEstPasswordPath() { return Path.Combine(UserAppDataPath, "EstPassword.xml"); }
        public static string getEstLockInfoPath() { return Path.Combine(UserAppDataPath, "EstLockInfo.xml"); }

        public static string getAplVersion()
        {
            Version ver = typeof(Utils).Assembly.GetName().Version;
            return string.Format("{0}.{1}.{2}", ver.Major, ver.Minor, ver.Build);
        }
        #endregion

        #region numbers and text
        /// <summary>A number as an SQL literal, whatever the culture's decimal separator.</summary>
        public static string ConvertDecimalSeparator(double pd_Val)
        {
            // The invariant culture always uses '.', so 1.5 is written "1.5" even where the
            // culture's separator is a comma.
            return pd_Val.ToString(CultureInfo.InvariantCulture);
        }

        public static string DecimalSeparator() { return CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator; }
        public static string GroupSeparator() { return CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator; }

        public static string DeleteLocalGroupSeparator(string ps_Val)
        {
            // Removes only the current culture's group separator. In en-US, "1,234.5" becomes
            // "1234.5".
            return ps_Val.Replace(GroupSeparator(), "");
        }

        /// <summary>Rounds half away from zero.</summary>
        public static double RoundNumber(double pd_Val, int pi_Digits)
        {
            // Midpoints go away from zero, so RoundNumber(2.5, 0) is 3 and -2.5 gives -3, where
            // Math.Round's default would give 2 and -2.
            return Math.Round(pd_Val, pi_Digits, MidpointRounding.AwayFromZero);
        }

        public static double ToRoundDown(double pd_Val, int pi_Digits)
        {
            double ld_Pow = Math.Pow(10, pi_Digits);
            // Truncates toward zero, so 1.239 and -1.239 at 2 digits give 1.23 and -1.23.
            return Math.Truncate(pd_Val * ld_Pow) / ld_Pow;
        }

        public static double ToRoundUp(double pd_Val, int pi_Digits)
        {
            double ld_Pow = Math.Pow(10, pi_Digits);
            // Goes away from zero on both signs, so 1.231 gives 1.24 and -1.231 gives -1.24.
            return pd_Val < 0 ? Math.Floor(pd_Val * ld_Pow) / ld_Pow : Math.Ceiling(pd_Val * ld_Pow) / ld_Pow;
        }

        /// <summary>Text quoted as an SQL string literal.</summary>
        public static string StringAdd(string ps_Val)
        {
            // Doubles each single quote, and a null value becomes ''. For example, it's becomes
            // 'it''s'.
            return "'" + (ps_Val ?? "").Replace("'", "''") + "'";
        }

        public static string[] Split(string ps_Val, string ps_Separator, bool pb_RemoveEmpty)
        {
            // The separator is one whole string, not a set of characters.
            return ps_Val.Split(new[] { ps_Separator }, pb_RemoveEmpty ? StringSplitOptions.RemoveEmptyEntries : StringSplitOptions.None);
        }

        /// <summary>The digits of a control name ("nmTextBox12" gives "12").</summary>
        public static string getNumeric(string ps_Name)
        {
            // Keeps every digit wherever it stands, so "a1b2" gives "12".
            return new string(ps_Name.Where(char.IsDigit).ToArray());
        }

        public static DateTime Cnvrt_DateType(string ps_Date, string ps_Format)
        {
            DateTime ldt_Date;
            // Tries the exact format first, then the current culture's parsing. If both fail, the
            // result is DateTime.MinValue.
            if (!DateTime.TryParseExact(ps_Date, ps_Format, CultureInfo.InvariantCulture, DateTimeStyles.None, out ldt_Date))
                DateTime.TryParse(ps_Date, out ldt_Date);
            return ldt_Date;
        }
        #endregion

        #region units
        /// <summary>Unit captions by enm_Preference value, in the order of each unit enum; 20 is the sound level.</summary>
        private static readonly Dictionary<int, string[]> gd_Units = new Dictionary<int, string[]>
        {
            { (int)enm_Preference.enm_Temperature, new[] { "°C", "°F" } },
            { (int)enm_Preference.enm_Surface, new[] { "m²", "ft²" } },
            { (int)enm_Preference.enm_Volume, new[] { "l", "gal" } },
            { (int)enm_Preference.enm_Capacity, new[] { "kW", "kcal/h", "BTU/h", "Ton" } },
            { (int)enm_Preference.enm_Dimension, new[] { "mm", "inch" } },
            { (int)enm_Preference.enm_Energy, new[] { "kWh", "kcal", "kJ", "BTU" } },
            { (int)enm_Preference.enm_GasEnegy, new[] { "kWh", "thm" } },
            { (int)enm_Preference.enm_Weight, new[] { "kg", "lbs" } },
            { (int)enm_Preference.enm_CO2_Emission, new[] { "kg/kWh", "lbs/kWh" } },
            { (int)enm_Preference.eum_Pct, new[] { "%" } },
            { 20, new[] { "dB" } },
        };

        /// <summary>Unit caption of a preference kind; with a sub kind, "unit/sub unit".</summary>
        public static string Get_stringUnit(int pi_Pref, int pi_Unit, int pi_SubPref = 0, int pi_SubUnit = 0)
        {
            string[] ls_Units;
            string ls_Rtn = "";
            // An unknown kind or an index outside its list gives "".
            if (gd_Units.TryGetValue(pi_Pref, out ls_Units) && pi_Unit >= 0 && pi_Unit < ls_Units.Length) ls_Rtn = ls_Units[pi_Unit];
            // Recurses once for the sub unit. For example, capacity 0 with surface 0 gives
            // "kW/m²".
            if (pi_SubPref > 0) ls_Rtn += "/" + Get_stringUnit(pi_SubPref, pi_SubUnit);
            return ls_Rtn;
        }

        /// <summary>Unit caption by enm_PrefGroup number.</summary>
        public static string getUnitDescription(int pi_Group, int pi_Unit)
        {
            // The array index is the group number. Group 0, Language, has no unit captions.
            enm_Preference[] le_Pref = { enm_Preference.enm_Language, enm_Preference.enm_Temperature, enm_Preference.enm_Surface,
                enm_Preference.enm_Volume, enm_Preference.enm_Capacity, enm_Preference.enm_Dimension, enm_Preference.enm_Energy,
                enm_Preference.enm_CO2_Emission, enm_Preference.enm_Weight, enm_Preference.enm_GasEnegy };
            // Group 0 and numbers past the array give "".
            if (pi_Group < 1 || pi_Group >= le_Pref.Length) return "";
            return Get_stringUnit((int)le_Pref[pi_Group], pi_Unit);
        }
        #endregion

        #region controls and messages
        /// <summary>Binds a combo box to a table of DisplayMember/ValueMember columns.</summary>
        public static void cmb_AddItemID(ComboBox p_Combo, DataTable pdt_Tbl)
        {
            // Unbinding first lets the member names be set before the new table is bound.
            p_Combo.DataSource = null;
            p_Combo.DisplayMember = "DisplayMember";
            p_Combo.ValueMember = "ValueMember";
            p_Combo.DataSource = pdt_Tbl;
        }

        public static Cursor WaitCursol(bool pb_Wait)
        {
            return pb_Wait ? Cursors.WaitCursor : Cursors.Default;
        }

        public static Control[] GetAllControls(Control p_Top)
        {
            List<Control> ll_Controls = new List<Control>();
            foreach (Control c in p_Top.Controls)
            {
                ll_Controls.Add(c);
                // Depth first, with each control listed before its children, so nested panels are
                // searched too.
                ll_Controls.AddRange(GetAllControls(c));
            }
            return ll_Controls.ToArray();
        }

        /// <summary>How many controls of the form share the sample's name before its number.</summary>
        public static int GetControlsNos(Control p_Form, Control p_Sample)
        {
            // "nmTextBox12" gives the prefix "nmTextBox". The count includes the sample itself and
            // leaves out names with no digit at all.
            string ls_Prefix = p_Sample.Name.TrimEnd("0123456789".ToCharArray());
            return GetAllControls(p_Form).Count(c => c.Name.TrimEnd("0123456789".ToCharArray()) == ls_Prefix && getNumeric(c.Name) != "");
        }

        /// <summary>Message numbers of the questions and error texts (1100 + MessageType, 1200 + ErrorMessageType).</summary>
        public const int MsgNo_MessageType = 1100;
        /// <summary>
        /// A type's message number is the base plus the enum value, so ErrorMessageType 3 reads
        /// message 1203.
        /// </summary>
        public const int MsgNo_ErrorMessageType = 1200;

        public static DialogResult ShowYesDialog(MessageType pe_Type)
        {
            return MessageBox.Show(mgo_Dba.Get_Language(MsgNo_MessageType + (int)pe_Type), Properties.Resources.APP_NAME,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        public static string get_ErrorMessage(ErrorMessageType pe_Type, string[] ps_Args)
        {
            // The message text is a format string filled from ps_Args. A placeholder beyond the
            // given arguments throws FormatException.
            return string.Format(mgo_Dba.Get_Language(MsgNo_ErrorMessageType + (int)pe_Type), ps_Args.Cast<object>().ToArray());
        }

        public static void ShowErrorMessage(ErrorMessageType pe_Type, string ps_Item)
        {
            ShowErrorMessage(get_ErrorMessage(pe_Type, new[] { ps_Item }));
        }

        public static void ShowErrorMessage(string ps_Message)
        {
            MessageBox.Show(ps_Message, Properties.Resources.APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowExceptionMessage(Exception ex)
        {
            // The stack trace is shown after the message, on a new line.
            MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace, Properties.Resources.APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion
    }
}
