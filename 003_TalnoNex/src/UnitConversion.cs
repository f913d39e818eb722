/*
 * Converts measured values between each quantity's standard unit and the user's display unit. Both
 * unit codes come from row 0 of Utils._dtStdUnit and Utils._dtPrefernce, or from a preference row
 * the caller passes to some overloads, in the column that Utils._strPref names for an
 * enm_Preference value. Cnvert*Act* methods turn a standard-unit double into a display string.
 * CnvertStd* methods parse display-unit text back into a standard-unit double, each delegating to
 * helper pairs where the *Dec form computes and the string form formats with digits from
 * formatDegit. The class also rounds currency, does psychrometric calculations, reloads the
 * language XML and drives an optional progress bar.
 */
using System;
using System.Data;
using System.IO;

using ClsSTC_GLB;

/// <summary>
/// 単位変換クラス
/// </summary>

namespace TalnoNex
{
    /// <summary>
    /// The only per-instance state is the progress bar, its counter and the CommonModule instance;
    /// every conversion reads the shared preference and standard-unit tables on each call, so a
    /// change to those tables takes effect on the next call without recreating this object.
    /// </summary>
    public class UnitConversion
    {
        private const double g_ftAllowancs = 0.002;

        /// <summary>
        /// Used only by CurrentCurrency, to turn the preference LCID into a currency symbol.
        /// </summary>
        CommonModule CM = new CommonModule(); 

        // プログレスバー
        private System.Windows.Forms.ProgressBar g_PrgBar = null;
        /// <summary>
        /// Write-only; until a bar is assigned, g_PrgBar stays null and InitializeProgressBar and
        /// IncreasePGB return at once, so callers without a bar can still invoke them.
        /// </summary>
        public System.Windows.Forms.ProgressBar PrgBar
        {
            set { g_PrgBar = value; }
        }
        // プログレスバー初期化
        public void InitializeProgressBar()
        {
            // Resets both the control and g_PgbVal to 0, so after this call the next IncreasePGB
            // shows 2; call it before a long job so the bar restarts from empty.
            if (g_PrgBar == null) return ;
            g_PrgBar.Step = 1;
            g_PrgBar.Maximum = 100;
            g_PrgBar.Value = 0;
            g_PrgBar.Visible = true;     // 表示有効
            g_PgbVal = 0;
        }

        private int  g_PgbVal = 0;
        public void IncreasePGB()
        {
            if (g_PrgBar == null) return ;
            // Moves by 2 and wraps to 1 once past 100, so the bar shows 2, 4 … 100, then 1, 3 …
            // 99, then 1 again, cycling for as long as work continues rather than reaching a fixed
            // end.
            g_PgbVal = g_PgbVal + 2;
            if (g_PgbVal > 100) g_PgbVal = 1;
            g_PrgBar.Value = g_PgbVal;
            // Pumps the Windows message queue so the bar repaints and the form stays responsive
            // while the caller keeps working on the UI thread.
            System.Windows.Forms.Application.DoEvents();
        }

        // 表示桁数取得
        public string formatDegit(enm_Preference pm_prf, int pi_Unit_CD)
        {
            // Fallback pattern when no digit row exists or it has no decimals; "#" rounds to a
            // whole number and prints nothing for zero, so 0.0 formats as an empty string.
            string str_Degit = "#";
            // Looks up the digit row for this quantity and unit code; the same preference can have
            // different decimals per unit, for example one row for °C and another for °F.
            DataRow dr = STC_GLB.mgo_Dba.Get_DigitTable(pm_prf, pi_Unit_CD);
            if (dr != null)
            {
                int iLen = STC_GLB.Cnvrt_int(0, dr["xLength"].ToString());
                int iDecimal = STC_GLB.Cnvrt_int(0, dr["DecimalDigit"].ToString());
                // With DecimalDigit 2 the pattern becomes "#0.00", so 3.456 prints as "3.46" and 0
                // prints as "0.00"; the "0" before the point keeps a leading zero that "#" alone
                // would drop.
                if (iDecimal > 0)
                {
                    str_Degit = "#0." + new string('0', iDecimal);
                }
            }
            return str_Degit;
        }

        // 表示桁数取得(3桁セパレータ区切りオプションあり、整数のデータ用)
        public string formatDegit(bool pb_sepa, int pi_dmDn)
        {
            string str_Degit = "#";
            // Builds a pattern from arguments instead of the digit table: (true, 2) gives
            // "#,###.00", so 1234.5 prints as "1,234.50" while 0 prints as ".00" because every
            // integer position is optional.
            if (pb_sepa == true)
                str_Degit = "#,###";
            if (pi_dmDn > 0)
            {
                str_Degit = str_Degit + "." + new string('0', pi_dmDn);
            }
            return str_Degit;
        }
        // 表示桁数取得 最初が0オプションあり
        public string formatDegit0(bool pb_sepa, int pi_dmDn)
        {
            // Same as formatDegit(bool, int) but the last integer position is "0": (true, 2) gives
            // "#,##0.00" and (false, 0) gives "0", so zero prints as "0.00" or "0" instead of
            // losing its integer digit.
            string str_Degit = "0";
            if (pb_sepa == true)
                str_Degit = "#,##0";
            if (pi_dmDn > 0)
            {
                str_Degit = str_Degit + "." + new string('0', pi_dmDn);
            }
            return str_Degit;
        }

        // 小数桁数取得
        public int decimalDegit(enm_Preference pm_prf, int pi_Unit_CD)
        {
            int intDecimal  = 0;
            // Returns the decimal count for the given unit code, or 0 when the digit table has no
            // row for it.
            DataRow dr = STC_GLB.mgo_Dba.Get_DigitTable(pm_prf, pi_Unit_CD);
            if (dr != null)
            {
               intDecimal  = STC_GLB.Cnvrt_int(0, dr["DecimalDigit"].ToString());
            }
            return intDecimal;
        }

        // ロード単位時の標準単位での桁数取得
        public double formatstdDegitDouble(enm_Preference pm_prf, double pd_Val)
        {
            // 標準単位に対する桁数を求める。
            string strVal = formatstdDegit(pm_prf);
            // Rounds by formatting and parsing back: if the standard unit shows 1 decimal, 12.345
            // becomes the text "12.3" and then the double 12.3, so stored values match what the
            // screen would show.
            double dResult = STC_GLB.Cnvrt_Double(pd_Val.ToString(strVal));
            return dResult;
        }

        // ロード単位時の標準単位での桁数取得
        public string formatstdDegit(enm_Preference pm_prf)
        {
            // 標準単位に対する桁数を求める。
            int iUnit = STC_GLB.Cnvrt_int(0, Utils._dtStdUnit.Rows[0][Utils._strPref[(int)pm_prf]].ToString());
            // The unit code comes from row 0 of the standard-unit table, so the pattern follows
            // the standard unit's digits, not the display unit's; the table must hold at least one
            // row or Rows[0] throws.
            string strVal = formatDegit(pm_prf, iUnit);
            return strVal;
        }

        // 標準単位の小数桁数で切り捨て
        public double formatStdDegitRoundDown(enm_Preference pm_prf, double pd_Val)
        {
            // Truncates at the standard unit's decimal count, for example 2.39 with 1 decimal goes
            // to 2.3 through Utils.ToRoundDown; formatStdDegitRoundUp beneath does the same
            // through Utils.ToRoundUp.
            int iDecimal = stddecimalDegit(pm_prf);
            return Utils.ToRoundDown(pd_Val, iDecimal);
        }

        // 標準単位の小数桁数で切り上げ
        public double formatStdDegitRoundUp(enm_Preference pm_prf, double pd_Val)
        {
            int iDecimal = stddecimalDegit(pm_prf);
            return Utils.ToRoundUp(pd_Val, iDecimal);
        }

        // 小数桁数取得
        public int stddecimalDegit(enm_Preference pm_prf)
        {
            // 標準単位に対する桁数を求める。
            int iUnit = STC_GLB.Cnvrt_int(0, Utils._dtStdUnit.Rows[0][Utils._strPref[(int)pm_prf]].ToString());
            // Resolves the standard unit code for the preference first, then reads that unit's
            // decimal count, so the result is 0 when no digit row exists.
            int iDecimal = decimalDegit(pm_prf, iUnit);
            return iDecimal;
        }

        // 表示桁数取得
        public int get_DecimalDigit(enm_Preference pm_prf, int pi_Unit_CD)
        {
            int iLen = 0;
            int iDecimal = 0;
            // Returns only DecimalDigit, giving the same result as decimalDegit for the same
            // arguments, and 0 when no row is found.
            DataRow dr = STC_GLB.mgo_Dba.Get_DigitTable(pm_prf, pi_Unit_CD);
            if (dr != null)
            {
                iLen = STC_GLB.Cnvrt_int(0, dr["xLength"].ToString());
                iDecimal = STC_GLB.Cnvrt_int(0, dr["DecimalDigit"].ToString());
            }
            return iDecimal;
        }

        #region 温度

        // 室温の変換
        public string CnvertActTemperature(double pd_Val)
        {
            string strValue = "";

            // Converts a standard-unit temperature to display text; from the code's own branch
            // comments, code 0 is °C and code 1 is °F, so any display code other than 0 falls to
            // the °F branch.
            int iStdUnit = STC_GLB.Cnvrt_int(0, Utils._dtStdUnit.Rows[0][Utils._strPref[(int)enm_Preference.enm_Temperature]].ToString());
            int iPref = STC_GLB.Cnvrt_int(0, Utils._dtPrefernce.Rows[0][Utils._strPref[(int)enm_Preference.enm_Temperature]].ToString());
            // Same unit on both sides: no arithmetic, only the digit pattern for that unit, so
            // 20.04 with 1 decimal prints "20.0".
            if (iStdUnit == iPref)
            {
                // 同じ単位なら書式のみ適用
                string strFormat = formatDegit(enm_Preference.enm_Temperature, iPref);
                strValue = pd_Val.ToString(strFormat);
            }
            else
            {
                // Standard °C and display °F take the else branch: 20 becomes (20 + 273.15) × 1.8
                // − 459.67 = 68, printed with °F digits.
                if (iPref == 0)
                {
                    // ℃
                    strValue = degF2degC(pd_Val);
                }
                else
                {
                    // ゜F
                    strValue = degC2degF(pd_Val);
                }
            }
            return strValue;
        }

        // 室温の変換
        public string CnvertActTemperature(double pd_Val, DataRow p_dtPrefRow)
        {
            // Unlike the one-argument overload, this returns "" when the standard-unit table is
            // empty, and it takes the display unit from the row the caller supplies instead of the
            // global preference row.
            if (Utils._dtStdUnit.Rows.Count == 0) return "";

            string strValue = "";

            int iStdUnit = STC_GLB.Cnvrt_int(0, Utils._dtStdUnit.Rows[0][Utils._strPref[(int)enm_Preference.enm_Temperature]].ToString());
            int iPref = STC_GLB.Cnvrt_int(0, p_dtPrefRow[Utils._strPref[(int)enm_Preference.enm_Temperature]].ToString());
            if (iStdUnit == iPref)
            {
                // 同じ単位なら書式のみ適用
                string strFormat = formatDegit(enm_Preference.enm_Temperature, iPref);
                strValue = pd_Val.ToString(strFormat);
            }
            else
            {
                if (iPref == 0)
                {
                    // ℃
                    strValue = degF2degC(pd_Val);
                }
                else
                {
                    // ゜F
                    strValue = degC2degF(pd_Val);
                }
            }
            return strValue;
        }

        // 標準室温の変換
        public double CnvertStdTemperature(string ps_Val)
        {
            double dbValue = 0.0;
            // Opposite direction to CnvertActTemperature: the text is in the display unit and the
            // result is in the standard unit, as a raw double without rounding.
            double dbTemp = STC_GLB.Cnvrt_Double(ps_Val);
            int iStdUnit = STC_GLB.Cnvrt_int(0, Utils._dtStdUnit.Rows[0][Utils._strPref[(int)enm_Preference.enm_Temperature]].ToString());
            int iPref = STC_GLB.Cnvrt_int(0, Utils._dtPrefernce.Rows[0][Utils._strPref[(int)enm_Preference.enm_Temperature]].ToString());
            if (iStdUnit == iPref)
            {
                dbValue = dbTemp;
            }
            else
            {
                // Only codes 0 and 1 are handled, so an unknown display code that differs from the
                // standard code yields 0.0 rather than the input.
                switch (iPref)
                {
                    case 0:
                        // Display °C with standard °F converts the typed Celsius to Fahrenheit:
                        // "20" becomes 68.0.
                        dbValue = degC2degFDec(dbTemp);
                        break;

                    case 1:
                        dbValue = degF2degCDec(dbTemp);
                        break;
                }
            }
            return dbValue;
        }

        // 標準室温の変換
        public double CnvertStdTemperature(string ps_Val, DataRow p_dtPrefRow)
        {
            double dbValue = 0.0;
            double dbTemp = STC_GLB.Cnvrt_Double(ps_Val);
            int iStdUnit = STC_GLB.Cnvrt_int(0, Utils._dtStdUnit.Rows[0][Utils._strPref[(int)enm_Preference.enm_Temperature]].ToString());
            // Same logic as the overload above, with the display unit taken from the caller's row;
            // this overload does not check for an empty standard-unit table.
            int iPref = STC_GLB.Cnvrt_int(0, p_dtPrefRow[Utils._strPref[(int)enm_Preference.enm_Temperature]].ToString());
            if (iStdUnit == iPref)
            {
                dbValue = dbTemp;
            }
            else
            {
                switch (iPref)
                {
                    case 0:
                        dbValue = degC2degFDec(dbTemp);
                        break;

                    case 1:
                        dbValue = degF2degCDec(dbTemp);
                        break;
                }
            }
            return dbValue;
        }
        
        // 標準室温の変換
        public double CnvertTemperatureDegC(string ps_Val)
        {
            double dbValue = 0.0;
            double dbTemp = STC_GLB.Cnvrt_Double(ps_Val);
            // Converts display-unit text to °C whatever the standard unit is; only the display
            // code matters, and any code other than 0 is treated as °F.
            int iPref = STC_GLB.Cnvrt_int(0, Utils._dtPrefernce.Rows[0][Utils._strPref[(int)enm_Preference.enm_Temperature]].ToString());
            // ℃固定にした
            {
                if (iPref == 0)
                {
                        dbValue = dbTemp;
                }
                else
                {
                        // 68 °F becomes (459.67 + 68) / 1.8 − 273.15 = 20 °C.
                        dbValue = degF2degCDec(dbTemp);
                }
            }
            return dbValue;
        }

        public string CnvertTempDegC2Act(double pd_Val)
        {
            string strValue = "0";

            // Takes a °C value and returns display text; the "0" initial value is overwritten on
            // both branches.
            int iPref = STC_GLB.Cnvrt_int(0, Utils._dtPrefernce.Rows[0][Utils._strPref[(int)enm_Preference.enm_Temperature]].ToString());
            if (iPref == 0)
            {
                // ℃
                string strFormat = formatDegit(enm_Preference.enm_Temperature, 0);
                // No conversion when the display is °C; the value is only formatted with the
                // digits of unit code 0.
                strValue = pd_Val.ToString(strFormat);
            }
            else
            {
                // ゜F
                strValue = degC2degF(pd_Val);
            }
            return strValue;
        }

        public double CnvertTempDegC2Std(double pd_Val)
        {
            double dbValue = 0.0;
            int iStdUnit = STC_GLB.Cnvrt_int(0, Utils._dtStdUnit.Rows[0][Utils._strPref[(int)enm_Preference.enm_Temperature]].ToString());
            // Maps a °C value into the standard unit; any standard code other than 0 is treated as
            // °F, so 25 °C becomes 77.
            if (iStdUnit == 0)
            {
                // ℃
                dbValue = pd_Val;
            }
            else
            {
                // ゜F
                dbValue = degC2degFDec(pd_Val);
            }
            return dbValue;
        }

        public double CnvertTempStd2DegC(double pd_Val)
        {
            double dbValue = 0.0;
            // Inverse of CnvertTempDegC2Std with the same code test, so converting there and back
            // returns the input apart from floating-point error.
            int iStdUnit = STC_GLB.Cnvrt_int(0, Utils._dtStdUnit.Rows[0][Utils._strPref[(int)enm_Preference.enm_Temperature]].ToString());
            if (iStdUnit == 0)
            {
                // ℃
                dbValue = pd_Val;
            }
            else
            {
                // ゜F
                dbValue = degF2degCDec(pd_Val);
            }
            return dbValue;
        }

        #region "UNIT"

        // ℃-＞゜F 小数部1ケタ
        public string degC2degF(double pd_degC)
        {
            // Rounds with the °F digit row (unit code 1), so the text carries the Fahrenheit
            // precision rather than the Celsius one.
            double dtmp = degC2degFDec(pd_degC);
            string strFormat = formatDegit(enm_Preference.enm_Temperature, 1);
            return dtmp.ToString(strFormat);
        }
        // ℃-＞゜F
        public double degC2degFDec(double pd_degC)
        {
            // Goes through Kelvin and Rankine: 100 °C gives 373.15 × 1.8 = 671.67, minus 459.67 is
            // 212 °F.
            return (pd_degC + 273.15) * 1.8 - 459.67;
        }

        // ゜F-＞℃ 小数部1ケタ
        public string degF2degC(double pd_degF)
        {
            double dtmp = degF2degCDec(pd_degF);
            // Formatted with the °C digit row (unit code 0).
            string strFormat = formatDegit(enm_Preference.enm_Temperature, 0);
            return dtmp.ToString(strFormat);
        }
        // ゜F-＞℃
        public double degF2degCDec(double pd_degF)
        {
            // Exact inverse of degC2degFDec: 32 °F gives 491.67 / 1.8 = 273.15, minus 273.15 is 0
            // °C.
            return (459.67 + pd_degF) / 1.8 - 273.15;
        }
        #endregion

        public string get_dspUnitTemp()
        {
            // Label for the current display temperature unit; the text comes from
            // Utils.getUnitDescription with a fixed first argument and the display code.
            int iUnit = STC_GLB.Cnvrt_int(0, Utils._dtPrefernce.Rows[0][Utils._strPref[(int)enm_Preference.enm_Temperature]].ToString());
            return Utils.getUnitDescription(1, iUnit);
        }

        // 指定された温度を℃の表示桁数に丸める
        public double  roundDegC(double pd_degC)
        {
            // Rounds a °C value to the °C display decimals by format and reparse, for example
            // 21.46 with 1 decimal becomes 21.5.
            string strFormat = formatDegit(enm_Preference.enm_Temperature, 0);
            return STC_GLB.Cnvrt_Double(pd_degC.ToString(strFormat));
        }

        // 指定された温度を表示単位の桁数にする
        public string roundDegDispUnit(double pd_deg)
        {
            int iPref = STC_GLB.Cnvrt_int(0, Utils._dtPrefernce.Rows[0][Utils._strPref[(int)enm_Preference.enm_Temperature]].ToString());
            // Only applies the display unit's digit pattern; the value must already be in the
            // display unit because no conversion happens here.
            string strFormat = formatDegit(enm_Preference.enm_Temperature, iPref);

            return pd_deg.ToString(strFormat);
        }

        #endregion

        #region "熱量"

        public string CnvertActEnergy(double pd_Val)
        {
            string strVal = "";
            // Standard-to-display energy. The helpers each branch calls show the codes: 0 kWh, 1
            // kcal, 2 kJ, 3 BTU. A code outside 0–3 on either side leaves the result "".
            int iStdUnit = STC_GLB.Cnvrt_int(0, Utils._dtStdUnit.Rows[0][Utils._strPref[(int)enm_Preference.enm_Energy]].ToString());
            int iPref = STC_GLB.Cnvrt_int(0, Utils._dtPrefernce.Rows[0][Utils._strPref[(int)enm_Preference.enm_Energy]].ToString());
            switch (iStdUnit)
            {
                case 2:
                    switch (iPref)
                    {
                        case 2:
                            {
                                // Matching codes only format; each of the four inner switches has
                                // one such case.
                                string strFormat = formatDegit(enm_Preference.enm_Energy, iPref);
                                strVal = pd_Val.ToString(strFormat);
                            }
                            break;
                        case 0:
                            // Standard kJ with display kWh: 7200 kJ / 3600 gives "2" under the
                            // chosen pattern.
                            strVal = kJ2kWh(pd_Val);
                            break;
                        case 1:
                            strVal = kJ2kCal(pd_Val);
                            break;
                        case 3:
                            strVal = kJ2BTU(pd_Val);
                            break;
                    }
                    break;
                case 0:
                    switch (iPref)
                    {
                        case 2:
                            // Standard kWh with display kJ: 1.5 kWh × 3600 gives 5400 kJ.
                            strVal = KWh2kJ(pd_Val);
                            break;
                        case 1:
                            strVal = kWh2kCal(pd_Val);
                            break;
                        case 3:
                            strVal = kWh2BTU(pd_Val);
                            break;
                        case 0:
                            {
                                string strFormat = formatDegit(enm_Preference.enm_Energy, iPref);
                                strVal = pd_Val.ToString(strFormat);
                            }
                            break;
                    }
                    break;
                case 1:
                    switch (iPref)
                    {
                        case 2:
                            strVal = Kcal2kJ(pd_Val);
                            break;
                        case 1:
                            {
                                string strFormat = formatDegit(enm_Preference.enm_Energy, iPref);
                                strVal = pd_Val.ToString(strFormat);
                            }
                            break;
                        case 3:
                            strVal = kCal2BTU(pd_Val);
                            break;
                        case 0:
                            strVal = Kcal2kWh(pd_Val);
                            break;
                    }
                    break;
                case 3:
                    switch (iPref)
                    {
                        case 2:
                            strVal = BTU2kJ(pd_Val);
                            break;
                        case 1:
                            strVal = BTU2Kcal(pd_Val);
                            break;
                        case 3:
                            {
                                string strFormat = formatDegit(enm_Preference.enm_Energy, iPref);
                                strVal = pd_Val.ToString(strFormat);
                            }
                            break;
                        case 0:
                            strVal = BTU2kWh(pd_Val);
                            break;
                    }
                    break;
            }
            return strVal;
        }

        public string CnvertKWh2ActEnergy(double pd_Val)
        {
            string strVal = "";
            // Treats the input as kWh regardless of the standard unit and converts only to the
            // display unit; display code 0 just formats.
            int iPref = STC_GLB.Cnvrt_int(0, Utils._dtPrefernce.Rows[0][Utils._strPref[(int)enm_Preference.enm_Energy]].ToString());
            switch (iPref)
            {
                case 2:
                    strVal = KWh2kJ(pd_Val);
                    break;
                case 1:
                    strVal = kWh2kCal(pd_Val);
                    break;
                case 3:
                    strVal = kWh2BTU(pd_Val);
                    break;
                case 0:
                    {
                        string strFormat = formatDegit(enm_Preference.enm_Energy, iPref);
                        strVal = pd_Val.ToString(strFormat);
                    }
                    break;
            }
            return strVal;
        }

        public double CnvertStdEnergy(string ps_Val)
        {
            double dbVal = 0.0;
            // Display-to-standard energy: the outer switch picks the standard unit and the inner
            // one the unit the text was typed in, so every branch converts from iPref to iStdUnit;
            // unknown codes return 0.0.
            double dbTemp = STC_GLB.Cnvrt_Double(ps_Val);
            int iStdUnit = STC_GLB.Cnvrt_int(0, Utils._dtStdUnit.Rows[0][Utils._strPref[(int)enm_Preference.enm_Energy]].ToString());
            int iPref = STC_GLB.Cnvrt_int(0, Utils._dtPrefernce.Rows[0][Utils._strPref[(int)enm_Preference.enm_Energy]].ToString());
            switch (iStdUnit)
            {
                case 2:
                    switch (iPref)
                    {
                        case 2:
                            dbVal = dbTemp;
                            break;
                        case 1:
                            // Standard kJ, display kcal: "10" kcal becomes 10 × 4.184 = 41.84 kJ.
                            dbVal = Kcal2kJDec(dbTemp);
                            break;
                        case 3:
                            dbVal = BTU2kJDec(dbTemp);
                            break;
                        case 0:
                            dbVal = KWh2kJDec(dbTemp);
                            break;
                    }
                    break;
                case 1:
                    switch (iPref)
                    {
                        case 2:
                            dbVal = kJ2kCalDec(dbTemp);
                            break;
                        case 1:
                            dbVal = dbTemp;
                            break;
                        case 3:
                            dbVal = BTU2KcalDec(dbTemp);
                            break;
                        case 0:
                            dbVal = kWh2kCalDec(dbTemp);
                            break;
                    }
                    break;
                case 3:
                    switch (iPref)
                    {
                        case 2:
                            dbVal = kJ2BTUDec(dbTemp);
                            break;
                        case 1:
                            dbVal = kCal2BTUDec(dbTemp);
                            break;
                        case 3:
                            dbVal = dbTemp;
                            break;
                        case 0:
                            dbVal = kWh2BTUDec(dbTemp);
                            break;
                    }
                    break;
                case 0:
                    switch (iPref)
                    {
                        case 2:
                            dbVal = kJ2kWhDec(dbTemp);
                            break;
                        case 1:
                            dbVal = Kcal2kWhDec(dbTemp);
                            break;
                        case 3:
                            dbVal = BTU2kWhDec(dbTemp);
                            break;
                        case 0:
                            dbVal = dbTemp;
                            break;
                    }
                    break;
            }
            return dbVal;
        }

        // 単位換算 kJ->kWh
        public string kJ2kWh(double pd_Val)
        {
            double dtmp = kJ2kWhDec(pd_Val);
            // Each string helper in this region rounds with the pattern for a fixed unit code from
            // the digit table, so its text precision does not depend on the display code the
            // caller passed.
            string strFormat = formatDegit(enm_Preference.enm_Capacity, 0);
            return dtmp.ToString(strFormat);

        }
        public double kJ2kWhDec(double pd_Val)
        {
            // 3600 kJ per kWh: 7200 kJ gives 2 kWh; KWh2kJDec multiplies by the same constant, so
            // the pair are exact inverses.
            return pd_Val / 3600;
        }

        // 単位換算 kJ->Kcal
        public string kJ2kCal(double pd_Val)
        {
            double dtmp = kJ2kCalDec(pd_Val);
            string strFormat = formatDegit(enm_Preference.enm_Capacity, 1);
            return dtmp.ToString(strFormat);
        }
        public double kJ2kCalDec(double pd_Val)
        {
            // 4.184 kJ per kcal; Kcal2kJDec multiplies by the same factor, so 41.84 kJ gives 10
            // kcal and back.
            return pd_Val / 4.184;
        }
        
        // 単位換算 kJ->BTU
        public string kJ2BTU(double pd_Val)
        {
            double dtmp = kJ2BTUDec(pd_Val);
            string strFormat = formatDegit(enm_Preference.enm_Capacity, 3);
            return dtmp.ToString(strFormat);
        }

        public double kJ2BTUDec(double pd_Val)
        {
            // 100 kJ becomes 94.782 BTU; BTU2kJDec divides by the same 0.94782, so the pair are
            // exact inverses.
            return pd_Val * 0.94782;
        }

        // 単位換算 Kcal->kWh
        public string Kcal2kWh(double pd_Val)
        {
            double dtmp = Kcal2kWhDec(pd_Val);
            string strFormat = formatDegit(enm_Preference.enm_Capacity, 0);
            return dtmp.ToString(strFormat);
        }
        public double Kcal2kWhDec(double pd_Val)
        {
            // 859.845 kcal gives 1 kWh; kWh2kCalDec multiplies by this same constant.
            return pd_Val / 859.845;
        }
        // 単位換算 Kcal->BTU (1 kcal = 3.96832 BTU)
        public string kCal2BTU(double pd_Val)
        {
            double dtmp = kCal2BTUDec(pd_Val);
            string strFormat = formatDegit(enm_Preference.enm_Capacity, 3);
            return dtmp.ToString(strFormat);
        }
        public double kCal2BTUDec(double pd_Val)
        {
            // 10 kcal becomes 39.6832 BTU; BTU2KcalDec divides by the same factor.
            return pd_Val * 3.96832;
        }

        // 単位換算 Kcal->kJ
        public string Kcal2kJ(double pd_Val)
        {
            double dtmp = Kcal2kJDec(pd_Val);
            string strFormat = formatDegit(enm_Preference.enm_Capacity, 2);
            return dtmp.ToString(strFormat);
        }
        public double Kcal2kJDec(double pd_Val)
        {
            return pd_Val * 4.184;
        }

        // 単位換算 BTU->kJ
        public string BTU2kJ(double pd_Val)
        {
            double dtmp = BTU2kJDec(pd_Val);
            string strFormat = formatDegit(enm_Preference.enm_Capacity, 2);
            return dtmp.ToString(strFormat);
        }
        public double BTU2kJDec(double pd_Val)
        {
            return pd_Val / 0.94782;
        }

        // 単位換算 BTU->Kcal
        public string BTU2Kcal(double pd_Val)
        {
            double dtmp = BTU2KcalDec(pd_Val);
            string strFormat = formatDegit(enm_Preference.enm_Capacity, 1);
            return dtmp.ToString(strFormat);
        }
        public double BTU2KcalDec(double pd_Val)
        {
            return pd_Val / 3.96832;
        }

        // 単位換算 BTU->kWh
        public string BTU2kWh(double pd_Val)
        {
            double dtmp = BTU2kWhDec(pd_Val);
            string strFormat = formatDegit(enm_Preference.enm_Capacity, 0);
            return dtmp.ToString(strFormat);
        }
        public double BTU2kWhDec(double pd_Val)
        {
            // 3412.14 BTU gives 1 kWh; kWh2BTUDec multiplies by the same constant, keeping the
            // pair inverse.
            return pd_Val / 3412.14;
        }

        // 単位換算 KWh->kJ
        public string KWh2kJ(double pd_Val)
        {
            double dtmp = KWh2kJDec(pd_Val);
            string strFormat = formatDegit(enm_Preference.enm_Capacity, 2);
            return dtmp.ToString(strFormat);
        }
        public double KWh2kJDec(double pd_Val)
        {
            return pd_Val * 3600;
        }

        // 単位換算 kWh -> ㎉
        public string kWh2kCal(double pd_Val)
        {
            double dtmp = kWh2kCalDec(pd_Val);
            string strFormat = formatDegit(enm_Preference.enm_Capacity, 1);
            return dtmp.ToString(strFormat);
        }
        public double kWh2kCalDec(double pd_Val)
        {
            return pd_Val * 859.845;
        }

        // 単位換算 kWh -> BTU
        public string kWh2BTU(double pd_Val)
        {
            double dtmp = kWh2BTUDec(pd_Val);
            string strFormat = formatDegit(enm_Preference.enm_Capacity, 3);
            return dtmp.ToString(strFormat);
        }
        public double kWh2BTUDec(double pd_Val)
        {
            return pd_Val * 3412.14;
        }

        // 標準熱量の変換
        public double formatKWhDouble(double pd_Val)
        {
            // Rounds by format and reparse to the digits of energy unit code 0 and returns a
            // double, unlike the string helpers.
            string strVal = formatDegit(enm_Preference.enm_Energy, 0);

            double dResult = STC_GLB.Cnvrt_Double(pd_Val.ToString(strVal));

            return dResult;

        }

        public string get_dspUnitEnergy()
        {
            // Label for the current display energy unit, built by Utils.getUnitDescription from a
            // fixed first argument and the display code.
            int iUnit = STC_GLB.Cnvrt_int(0, Utils._dtPrefernce.Rows[0][Utils._strPref[(int)enm_Preference.enm_Energy]].ToString());
            return Utils.getUnitDescription(6, iUnit);
        }
         //桁区切りがあったり無かったりする為、出力のタイミングでカンマ有りの出力を行う為に追加
        public string add_GroupSeparatorFormat(string ps_frmt)
        {
            string strVal = ps_frmt;
            // Only the bare "#" pattern is changed; decimal patterns such as "#0.00" pass through.
            // If Utils.GroupSeparator returns ",", the result "#,0" prints 1234567 as "1,234,567"
            // and zero as "0".
            if (ps_frmt == "#")
            {
                strVal = "#" + Utils.GroupSeparator() + "0";
            }
            return strVal;
        }
        #endregion

        #region "能力"
        public string CnvertActCapacity(double pd_Val)
        {
            string strVal = "";
            // Standard-to-display capacity. From the helpers called: 0 kW, 1 kcal/h, 2 BTU/h, 3
            // RT. Codes outside 0–3 return "".
            int iStdUnit = STC_GLB.Cnvrt_int(0, Utils._dtStdUnit.Rows[0][Utils._strPref[(int)enm_Preference.enm_Capacity]].ToString());
            int iPref = STC_GLB.Cnvrt_int(0, Utils._dtPrefernce.Rows[0][Utils._strPref[(int)enm_Preference.enm_Capacity]].ToString());
            switch (iStdUnit)
            {
                case 0:
                    switch (iPref)
                    {
                        case 0:
                            {
                                string strFormat = formatDegit(enm_Preference.enm_Capacity, iPref);
                                strVal = pd_Val.ToString(strFormat);
                            }
                            break;
                        case 1:
                            // Standard kW, display kcal/h: 10 kW × 859.845 gives 8598.45.
                            strVal = kW2Kcal_h(pd_Val);
                            break;
                        case 2:
                            strVal = kW2BTU_h(pd_Val);
                            break;
                        case 3:
                            strVal = kW2Ton(pd_Val);
                            break;
                    }
                    break;
                case 1:
                    switch (iPref)
                    {
                        case 0:
                            strVal = Kcal_h2kW(pd_Val);
                            break;
                        case 1:
                            {
                                string strFormat = formatDegit(enm_Preference.enm_Capacity, iPref);
                                strVal = pd_Val.ToString(strFormat);
                            }
                            break;
                        case 2:
                            strVal = Kcal_h2BTU(pd_Val);
                            break;
                        case 3:
                            // kcal/h to RT has no direct factor; Kcal2Ton goes through kW first,
                            // then kW2Ton divides by 3.516.
                            strVal = Kcal2Ton(pd_Val);
                            break;
                    }
                    break;
                case 2:
                    switch (iPref)
                    {
                        case 0:
                            strVal = BTU2KW(pd_Val);
                            break;
                        case 1:
                            strVal = BTU2Kcal_h(pd_Val);
                            break;
                        case 2:
                            {
                                string strFormat = formatDegit(enm_Preference.enm_Capacity, iPref);
                                strVal = pd_Val.ToString(strFormat);
                            }
                            break;
                        case 3:
                            strVal = BTU2Ton(pd_Val);
                            break;
                    }
                    break;
                case 3:
                    switch (iPref)
                    {
                        case 0:
                            strVal = Ton2KW(pd_Val);
                            break;
                        case 1:
                            strVal = Ton2Kcal_h(pd_Val);
                            break;
                        case 2:
                            strVal = Ton2BTU(pd_Val);
                            break;
                        case 3:
                            {
                                string strFormat = formatDegit(enm_Preference.enm_Capacity, iPref);
                                strVal = pd_Val.ToString(strFormat);
                            }
                            break;
                    }
                    break;
            }
            return strVal;
        }

        public string CnvertKW2ActCapacity(double pd_Val)
        {
            string strVal = "";
            // The code is read from the preference table, so the input must already be in kW and
            // the result is in the display unit; the standard unit is not consulted.
            int iStdUnit = STC_GLB.Cnvrt_int(0, Utils._dtPrefernce.Rows[0][Utils._strPref[(int)enm_Preference.enm_Capacity]].ToString());
            switch (iStdUnit)
            {
                case 0:
                    {
                        string strFormat = formatDegit(enm_Preference.enm_Capacity, 0);
                        strVal = pd_Val.ToString(strFormat);
                    }
                    break;
                case 1:
                    strVal = kW2Kcal_h(pd_Val);
                    break;
                case 2:
                    strVal = kW2BTU_h(pd_Val);
                    break;
                case 3:
                    strVal = kW2Ton(pd_Val);
                    break;
            }
            return strVal;
        }

        public double CnvertStd2KWCapacity(double pd_Val)
        {
            double dbRtn = 0.0;
            // Standard unit to kW as a raw double; 10 RT gives 35.16 kW, and unknown codes give
            // 0.0.
            int iStdUnit = STC_GLB.Cnvrt_int(0, Utils._dtStdUnit.Rows[0][Utils._strPref[(int)enm_Preference.enm_Capacity]].ToString());
            switch (iStdUnit)
            {
                case 0:
                    dbRtn = pd_Val;
                    break;
                case 1:
                    dbRtn = Kcal_h2kWDec(pd_Val);
                    break;
                case 2:
                    dbRtn = BTU2KWDec(pd_Val);
                    break;
                case 3:
                    dbRtn = Ton2KWDec(pd_Val);
                    break;
            }
            return dbRtn;
        }

        public double CnvertKW2StdCapacity(double pd_Val)
        {
            double dbRtn = 0.0;
            // Inverse of CnvertStd2KWCapacity: kW to the standard unit, using the reciprocal
            // factor for each code.
            int iStdUnit = STC_GLB.Cnvrt_int(0, Utils._dtStdUnit.Rows[0][Utils._strPref[(int)enm_Preference.enm_Capacity]].ToString());
            switch (iStdUnit)
            {
                case 0:
                    dbRtn = pd_Val;
                    break;
                case 1:
                    dbRtn = kW2Kcal_hDec(pd_Val);
                    break;
                case 2:
                    dbRtn = kW2BTU_hDec(pd_Val);
                    break;
                case 3:
                    dbRtn = kW2TonDec(pd_Val);
                    break;
            }
            return dbRtn;
        }

        public double CnvertStdCapacity(string ps_Val)
        {
            double dbVal = 0.0;
            double dbTemp = STC_GLB.Cnvrt_Double(ps_Val);
            // Display-to-standard capacity: inner code is the typed unit, outer the stored one;
            // for example standard kW with display BTU/h turns "34121.4" into 10 kW.
            int iStdUnit = STC_GLB.Cnvrt_int(0, Utils._dtStdUnit.Rows[0][Utils._strPref[(int)enm_Preference.enm_Capacity]].ToString());
            int iPref = STC_GLB.Cnvrt_int(0, Utils._dtPrefernce.Rows[0][Utils._strPref[(int)enm_Preference.enm_Capacity]].ToString());
            switch (iStdUnit)
            {
                case 0:
                    switch (iPref)
                    {
                        case 0:
                            dbVal = dbTemp;
                            break;
                        case 1:
                            dbVal = Kcal_h2kWDec(dbTemp);
                            break;
                        case 2:
                            dbVal = BTU2KWDec(dbTemp);
                            break;
                        case 3:
                            dbVal = Ton2KWDec(dbTemp);
                            break;
                    }
                    break;
                case 1:
                    switch (iPref)
                    {
                        case 0:
                            dbVal = kW2Kcal_hDec(dbTemp);
                            break;
                        case 1:
                            dbVal = dbTemp;
                            break;
                        case 2:
                            dbVal = BTU2Kcal_hDec(dbTemp);
                            break;
                        case 3:
                            dbVal = Ton2Kcal_hDec(dbTemp);
                            break;
                    }
                    break;
                case 2:
                    switch (iPref)
                    {
                        case 0:
                            dbVal = kW2BTU_hDec(dbTemp);
                            break;
                        case 1:
                            dbVal = Kcal_h2BTUDec(dbTemp);
                            break;
                        case 2:
                            dbVal = dbTemp;
                            break;
                        case 3:
                            dbVal = Ton2BTUDec(dbTemp);
                            break;
                    }
                    break;
                case 3:
                    switch (iPref)
                    {
                        case 0:
                            dbVal = kW2TonDec(dbTemp);
                            break;
                        case 1:
                            // RT to kcal/h, like other RT conversions, goes through kW, so the
                            // result is the value × 3.516 × 859.845.
                            dbVal = Kcal2TonDec(dbTemp);
                            break;
                        case 2:
                            dbVal = BTU2TonDec(dbTemp);
                            break;
                        case 3:
                            dbVal = dbTemp;
                            break;
                    }
                    break;
            }
            return dbVal;
        }
        public string CnvertKWCapacity(string ps_Val)
        {
            string strVal = "";
            // Parses kW text and returns it in the display unit; an unknown display code returns
            // "".
            double dbTemp = STC_GLB.Cnvrt_Double(ps_Val);
            int iPref = STC_GLB.Cnvrt_int(0, Utils._dtPrefernce.Rows[0][Utils._strPref[(int)enm_Preference.enm_Capacity]].ToString());
            switch (iPref)
            {
                case 0:
                    strVal = KW2kW(dbTemp);
                    break;
                case 1:
                    strVal = kW2Kcal_h(dbTemp);
                    break;
                case 2:
                    strVal = kW2BTU_h(dbTemp);
                    break;
                case 3:
                    strVal = kW2Ton(dbTemp);
                    break;
            }
            return strVal;
        }

        // 単位換算 KW->kW
        public string KW2kW(double pd_Val)
        {
            // No conversion; only applies the pattern of capacity unit code 0.
            string strFormat = formatDegit(enm_Preference.enm_Capacity, 0);
            return pd_Val.ToString(strFormat);

        }

        // 単位換算 kW->㎉
        public string kW2Kcal_h(double pd_Val)
        {
            double dtmp = kW2Kcal_hDec(pd_Val);
            string strFormat = formatDegit(enm_Preference.enm_Capacity, 1);
            return dtmp.ToString(strFormat);
        }

        public double kW2Kcal_hDec(double pd_Val)
        {
            // Same 859.845 factor as kWh to kcal in the energy region, applied here per hour.
            return pd_Val * 859.845;
        }

        // 単位換算 kW->BTU
        public string kW2BTU_h(double pd_Val)
        {
            double dtmp = kW2BTU_hDec(pd_Val);
            string strFormat = formatDegit(enm_Preference.enm_Capacity, 2);
            return dtmp.ToString(strFormat);
        }
        public double kW2BTU_hDec(double pd_Val)
        {
            return pd_Val * 3412.14;
        }

        // 単位換算 kW->RT
        public string kW2Ton(double pd_Val)
        {
            double dtmp = kW2TonDec(pd_Val);
            string strFormat = formatDegit(enm_Preference.enm_Capacity, 3);
            return dtmp.ToString(strFormat);
        }
        public double kW2TonDec(double pd_Val)
        {
            // 3.516 kW per RT: 35.16 kW gives 10 RT, and Ton2KWDec multiplies back by the same
            // value.
            return pd_Val / 3.516;
        }

        // 単位換算 ㎉->KW
        public string Kcal_h2kW(double pd_Val)
        {
            double dtmp = Kcal_h2kWDec(pd_Val);
            string strFormat = formatDegit(enm_Preference.enm_Capacity, 0);
            return dtmp.ToString(strFormat);
        }
        public double Kcal_h2kWDec(double pd_Val)
        {
            // Inverse of kW2Kcal_hDec: 8598.45 kcal/h gives 10 kW.
            return pd_Val / 859.845;
        }

        // 単位換算 Kcal->BTU (1 kcal = 3.96832 BTU)
        public string Kcal_h2BTU(double pd_Val)
        {
            double dtmp = Kcal_h2BTUDec(pd_Val);
            string strFormat = formatDegit(enm_Preference.enm_Capacity, 2);
            return dtmp.ToString(strFormat);
        }

        public double Kcal_h2BTUDec(double pd_Val)
        {
            // Same factor as kCal2BTUDec in the energy region.
            return pd_Val * 3.96832;
        }
        // 単位換算 ㎉->RT
        public string Kcal2Ton(double pd_Val)
        {
            // Converts to kW unformatted, then lets kW2Ton divide and format with the RT pattern,
            // so rounding happens once at the end.
            double dtmp = Kcal_h2kWDec(pd_Val);
            return kW2Ton(dtmp);
        }
        public double Kcal2TonDec(double pd_Val)
        {
            // Raw counterpart of Kcal2Ton: 8598.45 kcal/h gives 10 kW and then 10 / 3.516 ≈ 2.844
            // RT.
            double dtmp = Kcal_h2kWDec(pd_Val);
            return kW2TonDec(dtmp);
        }
        // 単位換算 BTU->kW (1 kW = 3412.14 BTU/h)
        public string BTU2KW(double pd_Val)
        {
            double dtmp = BTU2KWDec(pd_Val);
            string strFormat = formatDegit(enm_Preference.enm_Capacity, 0);
            return dtmp.ToString(strFormat);
        }
        public double BTU2KWDec(double pd_Val)
        {
            // 3412.14 BTU/h per kW, the reciprocal of kW2BTU_hDec.
            return pd_Val / 3412.14;
        }
        // 単位換算 BTU->Kcal
        public string BTU2Kcal_h(double pd_Val)
        {
            double dtmp = BTU2Kcal_hDec(pd_Val);
            string strFormat = formatDegit(enm_Preference.enm_Capacity, 1);
            return dtmp.ToString(strFormat);
        }
        public double BTU2Kcal_hDec(double pd_Val)
        {
            // Divides by the kcal-to-BTU factor, so 39.6832 BTU/h gives 10 kcal/h.
            return pd_Val / 3.96832;
        }


        // 単位換算 BTU->RT (1 RT = 12000 BTU/h)
        public string BTU2Ton(double pd_Val)
        {
            // Goes BTU/h → kW → RT, formatting only in the last step.
            double dtmp = BTU2KWDec(pd_Val);
            return kW2Ton(dtmp);
        }
        public double BTU2TonDec(double pd_Val)
        {
            double dtmp = BTU2KWDec(pd_Val);
            return kW2TonDec(dtmp);
        }
        // 単位換算 Ton->kW
        public string Ton2KW(double pd_Val)
        {
            double dtmp = Ton2KWDec(pd_Val);
            string strFormat = formatDegit(enm_Preference.enm_Capacity, 0);
            return dtmp.ToString(strFormat);
        }
        public double Ton2KWDec(double pd_Val)
        {
            // 10 RT gives 35.16 kW; the Ton2* helpers below all start from this value.
            return pd_Val * 3.516;
        }
        // 単位換算 RT->㎉
        public string Ton2Kcal_h(double pd_Val)
        {
            // RT → kW unformatted, then kW2Kcal_h converts and formats.
            double dtmp = Ton2KWDec(pd_Val);
            return kW2Kcal_h(dtmp);
        }
        public double Ton2Kcal_hDec(double pd_Val)
        {
            double dtmp = Ton2KWDec(pd_Val);
            return kW2Kcal_hDec(dtmp);
        }
        // 単位換算 RT->BTU
        public string Ton2BTU(double pd_Val)
        {
            // RT → kW → BTU/h: 1 RT gives 3.516 × 3412.14 ≈ 11997.1 BTU/h.
            double dtmp = Ton2KWDec(pd_Val);
            return kW2BTU_h(dtmp);
        }
        public double Ton2BTUDec(double pd_Val)
        {
            double dtmp = Ton2KWDec(pd_Val);
            return kW2BTU_hDec(dtmp);
        }

        public string get_dspUnitCapa()
        {
            int iUnit = STC_GLB.Cnvrt_int(0, Utils._dtPrefernce.Rows[0][Utils._strPref[(int)enm_Preference.enm_Capacity]].ToString());
            // Label for the current display capacity unit, from Utils.getUnitDescription.
            return Utils.getUnitDescription(4, iUnit);
        }
        #endregion

        #region "面積"
        public string CnvertActSurface(double pd_Val)
        {
            string strVal = "";
            // Area with codes 0 (m²) and 1 (ft²) from the helpers called; other codes return "".
            int iStdUnit = STC_GLB.Cnvrt_int(0, Utils._dtStdUnit.Rows[0][Utils._strPref[(int)enm_Preference.enm_Surface]].ToString());
            int iPref = STC_GLB.Cnvrt_int(0, Utils._dtPrefernce.Rows[0][Utils._strPref[(int)enm_Preference.enm_Surface]].ToString());
            switch (iStdUnit)
            {
                case 0:
                    switch (iPref)
                    {
                        case 0:
                            {
                                string strFormat = formatDegit(enm_Preference.enm_Surface, iPref);
                                strVal = pd_Val.ToString(strFormat);
                            }
                            break;
                        case 1:
                            strVal = m2toft2(pd_Val);
                            break;
                    }
                    break;
                case 1:
                    switch (iPref)
                    {
                        case 0:
                            strVal = ft2tom2(pd_Val);
                            break;
                        case 1:
                            {
                                string strFormat = formatDegit(enm_Preference.enm_Surface, iPref);
                                strVal = pd_Val.ToString(strFormat);
                            }
                            break;
                    }
                    break;
            }
            return strVal;
        }

        public double CnvertStdSurface(string ps_Val)
        {
            double dbVal = 0.0;
            // Display-to-standard area; standard m² with display ft² divides the typed value by
            // 3.28084 twice.
            int iStdUnit = STC_GLB.Cnvrt_int(0, Utils._dtStdUnit.Rows[0][Utils._strPref[(int)enm_Preference.enm_Surface]].ToString());
            double dbTemp = STC_GLB.Cnvrt_Double(ps_Val);
            int iPref = STC_GLB.Cnvrt_int(0, Utils._dtPrefernce.Rows[0][Utils._strPref[(int)enm_Preference.enm_Surface]].ToString());
            switch (iStdUnit)
            {
                case 0:
                    switch (iPref)
                    {
                        case 0:
                            dbVal = dbTemp;
                            break;
                        case 1:
                            dbVal = ft2tom2Dec(dbTemp);
                            break;
                    }
                    break;
                case 1:
                    switch (iPref)
                    {
                        case 0:
                            dbVal = m2toft2Dec(dbTemp);
                            break;
                        case 1:
                            dbVal = dbTemp;
                            break;
                    }
                    break;
            }
            return dbVal;
        }

        #region "単位換算"

        // m2 -> ft2
        public string m2toft2(double pd_Val)
        {
            double dtmp = m2toft2Dec(pd_Val);
            string strFormat = formatDegit(enm_Preference.enm_Surface, 1);
            return dtmp.ToString(strFormat);
        }
        public double m2toft2Dec(double pd_Val)
        {
            // Squares the per-length factor: 10 m² × 3.28084 × 3.28084 ≈ 107.639 ft².
            return pd_Val * 3.28084 * 3.28084;
        }

        // ft2 -> m2
        public string ft2tom2(double pd_Val)
        {
            double dtmp = ft2tom2Dec(pd_Val);
            string strFormat = formatDegit(enm_Preference.enm_Surface, 0);
            return dtmp.ToString(strFormat);
        }
        public double ft2tom2Dec(double pd_Val)
        {
            // Divides by the same factor twice, so it exactly reverses m2toft2Dec up to
            // floating-point error.
            return pd_Val / 3.28084 / 3.28084;
        }

        #endregion

        public string get_dspUnitSurface()
        {
            int iUnit = STC_GLB.Cnvrt_int(0, Utils._dtPrefernce.Rows[0][Utils._strPref[(int)enm_Preference.enm_Surface]].ToString());
            // Label for the current display area unit.
            return Utils.getUnitDescription(2, iUnit);
        }
        #endregion

        #region "容積"
        public string CnvertActVolume(double pd_Val)
        {
            string strValue = "";
            int iStdUnit = STC_GLB.Cnvrt_int(0, Utils._dtStdUnit.Rows[0][Utils._strPref[(int)enm_Preference.enm_Volume]].ToString());
            int iPref = STC_GLB.Cnvrt_int(0, Utils._dtPrefernce.Rows[0][Utils._strPref[(int)enm_Preference.enm_Volume]].ToString());
            // Volume uses if/else: when the units differ, display code 0 means litres and any
            // other code means gallons.
            if (iStdUnit == iPref)
            {
                // 同じ単位なら書式のみ適用
                string strFormat = formatDegit(enm_Preference.enm_Volume, iPref);
                strValue = pd_Val.ToString(strFormat);
            }
            else
            {
                // Standard gal, display l: the value is multiplied by 4.54609.
                if (iPref == 0)
                {
                    // l
                    strValue = gal2l(pd_Val);
                }
                else
                {
                    // gal
                    strValue = l2gal(pd_Val);
                }
            }
            return strValue;
        }

        public double CnvertStdVolume(string ps_Val)
        {
            double dbValue = 0.0;
            double dbTemp = STC_GLB.Cnvrt_Double(ps_Val);
            int iStdUnit = STC_GLB.Cnvrt_int(0, Utils._dtStdUnit.Rows[0][Utils._strPref[(int)enm_Preference.enm_Volume]].ToString());
            int iPref = STC_GLB.Cnvrt_int(0, Utils._dtPrefernce.Rows[0][Utils._strPref[(int)enm_Preference.enm_Volume]].ToString());
            // Unlike CnvertActVolume this uses a switch, so an unknown standard or display code
            // returns 0.0 instead of converting.
            switch (iStdUnit)
            {
                case 0:
                    switch (iPref)
                    {
                        case 0:
                            dbValue = dbTemp;
                            break;
                        case 1:
                            dbValue = gal2lDec(dbTemp);
                            break;
                    }
                    break;
                case 1:
                    switch (iPref)
                    {
                        case 0:
                            dbValue = l2galDec(dbTemp);
                            break;
                        case 1:
                            dbValue = dbTemp;
                            break;
                    }
                    break;
            }
            return dbValue;
        }

        #region "単位変換"
        // 単位換算 l -> gal
        public string l2gal(double pd_Val)
        {
            double dtmp = l2galDec(pd_Val);
            string strFormat = formatDegit(enm_Preference.enm_Volume, 1);
            return dtmp.ToString(strFormat);
        }
        public double l2galDec(double pd_Val)
        {
            // 10 l / 4.54609 ≈ 2.19969 gal; gal2lDec multiplies by the same constant.
            return pd_Val / 4.54609;
        }
        // 単位換算 gal -> l
        public string gal2l(double pd_Val)
        {
            double dtmp = gal2lDec(pd_Val);
            string strFormat = formatDegit(enm_Preference.enm_Volume, 0);
            return dtmp.ToString(strFormat);
        }
        public double gal2lDec(double pd_Val)
        {
            return pd_Val * 4.54609;
        }

        #endregion
        #endregion
        public string get_dspUnitVolume()
        {
            int iUnit = STC_GLB.Cnvrt_int(0, Utils._dtPrefernce.Rows[0][Utils._strPref[(int)enm_Preference.enm_Volume]].ToString());
            // Label for the current display volume unit.
            return Utils.getUnitDescription(3, iUnit);
        }

        #region "CO2"
        public string CnvertActCO2Emission(string ps_Val)
        {
            string strReturn = "";
            // CO2 amounts reuse the weight converters: code 0 behaves as kg and 1 as lbs, and
            // codes outside these return "".
            double dbTemp = STC_GLB.Cnvrt_Double(ps_Val);
            int iStdUnit = STC_GLB.Cnvrt_int(0, Utils._dtStdUnit.Rows[0][Utils._strPref[(int)enm_Preference.enm_CO2_Emission]].ToString());
            int iPref = STC_GLB.Cnvrt_int(0, Utils._dtPrefernce.Rows[0][Utils._strPref[(int)enm_Preference.enm_CO2_Emission]].ToString());
            switch (iStdUnit)
            {
                case 0:
                    switch (iPref)
                    {
                        case 0:
                            // Same unit returns the caller's text unchanged, without parsing or
                            // reformatting, so its digits are whatever the caller supplied.
                            strReturn = ps_Val;
                            break;
                        case 1:
                            strReturn = kg2lbs(dbTemp);
                            break;
                    }
                    break;
                case 1:
                    switch (iPref)
                    {
                        case 0:
                            strReturn = lbs2kg(dbTemp);
                            break;
                        case 1:
                            strReturn = ps_Val;
                            break;
                    }
                    break;
            }
            return strReturn;
        }

        public string CnvertActCO2Emission(string ps_Val, DataRow p_dtPrefRow)
        {
            // Returns "" when the standard-unit table is empty; the display code comes from the
            // supplied row.
            if (Utils._dtStdUnit.Rows.Count == 0) return "";

            string strReturn = "";
            double dbTemp = STC_GLB.Cnvrt_Double(ps_Val);
            int iStdUnit = STC_GLB.Cnvrt_int(0, Utils._dtStdUnit.Rows[0][Utils._strPref[(int)enm_Preference.enm_CO2_Emission]].ToString());
            int iPref = STC_GLB.Cnvrt_int(0, p_dtPrefRow[Utils._strPref[(int)enm_Preference.enm_CO2_Emission]].ToString());
            switch (iStdUnit)
            {
                case 0:
                    switch (iPref)
                    {
                        case 0:
                            strReturn = ps_Val;
                            break;
                        case 1:
                            strReturn = kg2lbs(dbTemp);
                            break;
                    }
                    break;
                case 1:
                    switch (iPref)
                    {
                        case 0:
                            strReturn = lbs2kg(dbTemp);
                            break;
                        case 1:
                            strReturn = ps_Val;
                            break;
                    }
                    break;
            }
            return strReturn;
        }

        public double CnvertStdCo2emission(string ps_Val)
        {
            double dbVal = 0.0;
            // Display-to-standard CO2 as a raw double; unknown codes return 0.0.
            double dbTemp = STC_GLB.Cnvrt_Double(ps_Val);
            int iStdUnit = STC_GLB.Cnvrt_int(0, Utils._dtStdUnit.Rows[0][Utils._strPref[(int)enm_Preference.enm_CO2_Emission]].ToString());
            int iPref = STC_GLB.Cnvrt_int(0, Utils._dtPrefernce.Rows[0][Utils._strPref[(int)enm_Preference.enm_CO2_Emission]].ToString());
            switch (iStdUnit)
            {
                case 0:
                    switch (iPref)
                    {
                        case 0:
                            dbVal = dbTemp;
                            break;
                        case 1:
                            dbVal = lbs2kgDec(dbTemp);
                            break;
                    }
                    break;
                case 1:
                    switch (iPref)
                    {
                        case 0:
                            dbVal = kg2lbsDec(dbTemp);
                            break;
                        case 1:
                            dbVal = dbTemp;
                            break;
                    }
                    break;
            }
            return dbVal;
        }

        public double CnvertStdCo2emission(string ps_Val, DataRow p_dtPrefRow)
        {
            double dbVal = 0.0;
            double dbTemp = STC_GLB.Cnvrt_Double(ps_Val);
            int iStdUnit = STC_GLB.Cnvrt_int(0, Utils._dtStdUnit.Rows[0][Utils._strPref[(int)enm_Preference.enm_CO2_Emission]].ToString());
            // Same as the single-argument overload except that the display code comes from the
            // caller's row.
            int iPref = STC_GLB.Cnvrt_int(0, p_dtPrefRow[Utils._strPref[(int)enm_Preference.enm_CO2_Emission]].ToString());
            switch (iStdUnit)
            {
                case 0:
                    switch (iPref)
                    {
                        case 0:
                            dbVal = dbTemp;
                            break;
                        case 1:
                            dbVal = lbs2kgDec(dbTemp);
                            break;
                    }
                    break;
                case 1:
                    switch (iPref)
                    {
                        case 0:
                            dbVal = kg2lbsDec(dbTemp);
                            break;
                        case 1:
                            dbVal = dbTemp;
                            break;
                    }
                    break;
            }
            return dbVal;
        }
        #endregion

        #region "重量"
        public string CnvertActWeight(double pd_Val)
        {
            string strValue = "";
            // Weight with codes 0 (kg) and 1 (lbs); unlike the CO2 methods, matching units are
            // reformatted with the weight digit pattern.
            int iStdUnit = STC_GLB.Cnvrt_int(0, Utils._dtStdUnit.Rows[0][Utils._strPref[(int)enm_Preference.enm_Weight]].ToString());
            int iPref = STC_GLB.Cnvrt_int(0, Utils._dtPrefernce.Rows[0][Utils._strPref[(int)enm_Preference.enm_Weight]].ToString());
            switch (iStdUnit)
            {
                case 0:
                    switch (iPref)
                    {
                        case 0:
                            {
                                string strFormat = formatDegit(enm_Preference.enm_Weight, iPref);
                                strValue = pd_Val.ToString(strFormat);
                            }
                            break;
                        case 1:
                            strValue = kg2lbs(pd_Val);
                            break;
                    }
                    break;
                case 1:
                    switch (iPref)
                    {
                        case 0:
                            strValue = lbs2kg(pd_Val);
                            break;
                        case 1:
                            {
                                string strFormat = formatDegit(enm_Preference.enm_Weight, iPref);
                                strValue = pd_Val.ToString(strFormat);
                            }
                            break;
                    }
                    break;
            }
            return strValue;
        }

        public double CnvertStdWeight(string ps_Val)
        {
            double dbValue = 0.0;
            // Display-to-standard weight; standard kg with display lbs multiplies the typed value
            // by 0.4536.
            int iStdUnit = STC_GLB.Cnvrt_int(0, Utils._dtStdUnit.Rows[0][Utils._strPref[(int)enm_Preference.enm_Weight]].ToString());
            double dbTemp = STC_GLB.Cnvrt_Double(ps_Val);
            int iPref = STC_GLB.Cnvrt_int(0, Utils._dtPrefernce.Rows[0][Utils._strPref[(int)enm_Preference.enm_Weight]].ToString());
            switch (iStdUnit)
            {
                case 0:
                    switch (iPref)
                    {
                        case 0:
                            dbValue = dbTemp;
                            break;
                        case 1:
                            dbValue = lbs2kgDec(dbTemp);
                            break;
                    }
                    break;
                case 1:
                    switch (iPref)
                    {
                        case 0:
                            dbValue = kg2lbsDec(dbTemp);
                            break;
                        case 1:
                            dbValue = dbTemp;
                            break;
                    }
                    break;
            }
            return dbValue;
        }

        #region "単位換算"

        // 単位換算 lbs -> kg
        public string lbs2kg(double pd_Val)
        {
            double dtmp = lbs2kgDec(pd_Val);
            string strFormat = formatDegit(enm_Preference.enm_Weight, 0);
            return dtmp.ToString(strFormat);
        }
        public double lbs2kgDec(double pd_Val)
        {
            // 10 lbs × 0.4536 gives 4.536 kg.
            return pd_Val * 0.4536;
        }

        // 単位換算 kg -> lbs
        public string kg2lbs(double pd_Val)
        {
            double dtmp = kg2lbsDec(pd_Val);
            string strFormat = formatDegit(enm_Preference.enm_Weight, 1);
            return dtmp.ToString(strFormat);
        }
        public double kg2lbsDec(double pd_Val)
        {
            // The two weight factors are separate constants, so kg → lbs → kg multiplies by 2.2046
            // × 0.4536 ≈ 1.0000066.
            return pd_Val * 2.2046;
        }
        #endregion
        #endregion

        public string get_dspUnitWeight()
        {
            int iUnit = STC_GLB.Cnvrt_int(0, Utils._dtPrefernce.Rows[0][Utils._strPref[(int)enm_Preference.enm_Weight]].ToString());
            return Utils.getUnitDescription(8, iUnit);
        }

        #region "寸法"

        #region "寸法変換"
        public string CnvertActDimension(double pd_Val)
        {
            string strVal = "";
            // Dimensions with codes 0 (mm) and 1 (inch); codes outside these return "".
            int iStdUnit = STC_GLB.Cnvrt_int(0, Utils._dtStdUnit.Rows[0][Utils._strPref[(int)enm_Preference.enm_Dimension]].ToString());
            int iPref = STC_GLB.Cnvrt_int(0, Utils._dtPrefernce.Rows[0][Utils._strPref[(int)enm_Preference.enm_Dimension]].ToString());
            switch (iStdUnit)
            {
                case 0:
                    switch (iPref)
                    {
                        case 0:
                            {
                                string strFormat = formatDegit(enm_Preference.enm_Dimension, iPref);
                                strVal = pd_Val.ToString(strFormat);
                            }
                            break;
                        case 1:
                            strVal = mm2inch(pd_Val);
                            break;
                    }
                    break;
                case 1:
                    switch (iPref)
                    {
                        case 0:
                            strVal = inch2mm(pd_Val);
                            break;
                        case 1:
                            {
                                string strFormat = formatDegit(enm_Preference.enm_Dimension, iPref);
                                strVal = pd_Val.ToString(strFormat);
                            }
                            break;
                    }
                    break;


            }
            return strVal;
        }

        public double CnvertStdDimension(string ps_Val)
        {
            double dbVal = 0.0;
            // Display-to-standard dimension; standard mm with display inch divides by 0.03937.
            int iStdUnit = STC_GLB.Cnvrt_int(0, Utils._dtStdUnit.Rows[0][Utils._strPref[(int)enm_Preference.enm_Dimension]].ToString());
            double dbTemp = STC_GLB.Cnvrt_Double(ps_Val);
            int iPref = STC_GLB.Cnvrt_int(0, Utils._dtPrefernce.Rows[0][Utils._strPref[(int)enm_Preference.enm_Dimension]].ToString());
            switch (iStdUnit)
            {
                case 0:
                    switch (iPref)
                    {
                        case 0:
                            dbVal = dbTemp;
                            break;
                        case 1:
                            dbVal = inch2mmDec(dbTemp);
                            break;
                    }
                    break;
                case 1:
                    switch (iPref)
                    {
                        case 0:
                            dbVal = mm2inchDec(dbTemp);
                            break;
                        case 1:
                            dbVal = dbTemp;
                            break;
                    }
                    break;
            }
            return dbVal;
        }
        #endregion

        #region "単位換算"

        //inch -> mm 小数点1位
        public string inch2mm(double pd_Val)
        {
            double dtmp = inch2mmDec(pd_Val);
            string strFormat = formatDegit(enm_Preference.enm_Dimension, 0);
            return dtmp.ToString(strFormat);
        }
        //inch -> mm
        public double inch2mmDec(double pd_Val)
        {
            // Divides by the mm-to-inch factor: 1 inch / 0.03937 ≈ 25.40005 mm.
            double dResult = pd_Val / 0.03937;
            return dResult;
        }


        // mm -> inch 小数点1位
        public string mm2inch(double pd_Val)
        {
            double dtmp = mm2inchDec(pd_Val);
            string strFormat = formatDegit(enm_Preference.enm_Dimension, 1);
            return dtmp.ToString(strFormat);
        }
        // mm -> inch
        public double mm2inchDec(double pd_Val)
        {
            // 100 mm × 0.03937 gives 3.937 inches; inch2mmDec divides by the same constant.
            double dResult = pd_Val * 0.03937;
            return dResult;
        }

        #endregion
        #endregion
        public string get_dspUnitDimension()
        {
            int iUnit = STC_GLB.Cnvrt_int(0, Utils._dtPrefernce.Rows[0][Utils._strPref[(int)enm_Preference.enm_Dimension]].ToString());
            // Label for the current display dimension unit.
            return Utils.getUnitDescription(5, iUnit);
        }

        #region "通貨"
        public string CurrencyFormat(double pd_Val)
        {
            double dbTmp = pd_Val;
            // Uses the digit row of the LCID preference with code 0; CurrencyFormat2 below uses
            // the Currency preference instead.
            string strFormat = formatDegit(enm_Preference.enm_LCID, 0);
            return dbTmp.ToString(strFormat);
        }

        // 通貨表示
        public string CurrencyFormat2( double pd_Val )
        {
            // 0以外は通貨の桁数書式で表示(0は"0"とする)
            string strFormat = "0";
            double dbTmp = pd_Val;
            // Exact comparison: only a value equal to zero takes the plain "0"; 0.001 still goes
            // through the currency pattern.
            if (dbTmp != 0)
            {
                strFormat = formatDegit(enm_Preference.enm_Currency, 0);
                strFormat = dbTmp.ToString(strFormat);
            }
            return strFormat;
        }

        // 通貨端数を計算
        public double CurrencyFormatRound(double pd_Crrncy, out double pd_beki)
        {
            // pd_beki becomes 10 to the power of the culture's Rounding value; with no culture row
            // the result is 0 and pd_beki stays 1.
            pd_beki = 1.0;
            double dbTemp = 0;
            DataTable dtMsg = STC_GLB.mgo_Dba.M_CultureInfo(Utils._dtPrefernce.Rows[0]["LCID"].ToString());
            if (dtMsg.Rows.Count > 0)
            {
                int iDig = STC_GLB.Cnvrt_int(0,dtMsg.Rows[0]["Rounding"].ToString());
                for (int i = 0; i < iDig; i++)
                {
                    pd_beki = pd_beki * 10;
                }
                // Rounding 2 and 12345 give 12345 / 100 = 123.45, rounded to a whole number by
                // Utils.RoundNumber and then multiplied back, so 123 gives 12300; Rounding 0
                // rounds to whole units.
                dbTemp = Utils.RoundNumber(pd_Crrncy / pd_beki, 0);
                dbTemp = dbTemp * pd_beki;
            }

            return dbTemp;
        }

        // 現在の通貨記号を返す
        public string CurrentCurrency()
        {
            // Parses the LCID preference to an int, 0 when not numeric, and asks CommonModule for
            // that culture's symbol.
            int iLCID = STC_GLB.Cnvrt_int(0,Utils._dtPrefernce.Rows[0]["LCID"].ToString());
            return CM.get_CurrencySymbol(iLCID);
        }
        #endregion

        #region "率"

        // パーセンテージ
        public string prcentFormat(double pd_Val)
        {
            double dbTmp = pd_Val;
            // Percent and COP text use their own digit rows with unit code 0; no scaling by 100 is
            // done.
            string strFormat = formatDegit(enm_Preference.eum_Pct, 0);
            return dbTmp.ToString(strFormat);
        }
        //ＣＯＰ
        public string prcentCOP(double pd_Val)
        {
            double dbTmp = pd_Val;
            string strFormat = formatDegit(enm_Preference.eum_COP, 0);
            return dbTmp.ToString(strFormat);
        }
        #endregion

        #region "概算計算"
        // 室内
        public void indoorDatatableUnitChange_Simple( DataTable wdt )
        {
        }

        // 室外
        public void OutdoorDatatableUnitChange()
        {
        }


        public void OutdoorDatatableUnitChange_Simple(DataTable wdt)
        {
        }

        public string CalcDafaultRelativeHumidity_DBT( string HC_Kind, int DWKind, double pd_Temp )
        {
            // DWKind 0 means pd_Temp is dry bulb and a default wet bulb is looked up; any other
            // value treats it as wet bulb and looks up the dry bulb. Both values are in the
            // standard temperature unit.
            double pd_dbTemp = 0;
            double pd_wbTemp = 0;

            // DBTが指定された場合
            if (DWKind == 0)
            {
                pd_dbTemp = pd_Temp;
                pd_wbTemp = STC_GLB.mgo_Dba.Get_DBTempDafaultWBT(HC_Kind, pd_Temp);

                // The lookup signals a missing entry with a value below −900, and then the method
                // returns "" so nothing is shown.
                if (pd_wbTemp < -900.0)
                {
                    // WBTの値が取得できないため、処理しない。
                    return "";
                }
            }
            else
            {
                pd_wbTemp = pd_Temp;
                pd_dbTemp = STC_GLB.mgo_Dba.Get_WBTempDafaultDBT(HC_Kind, pd_Temp);

                // DBTが取得できなかったら、画面に表示しない様にする
                if (pd_dbTemp < -900.0)
                {
                    // 値が取得できないため、処理しない。
                    return "";
                }
            }

            // 相対湿度を取得
            double pd_dbTemp_b = CnvertTempStd2DegC(pd_dbTemp);
            // calcRelativeHumidity works in °C, so both temperatures leave the standard unit
            // first.
            double pd_wbTemp_b = CnvertTempStd2DegC(pd_wbTemp);

            double pd_RH = calcRelativeHumidity(pd_dbTemp_b, pd_wbTemp_b);
            // Rounded to one decimal, and ToString uses the current culture, so the decimal mark
            // follows the system setting.
            pd_RH = Utils.RoundNumber(pd_RH, 1);
            return pd_RH.ToString();
        }

        public string getDafaultDBT2WBT(string HC_Kind, double pd_Temp)
        {
            // Looks up the default wet bulb for a dry bulb and rounds it to the standard
            // temperature digits before turning it into text.
            double pd_dbTemp = STC_GLB.mgo_Dba.Get_DBTempDafaultWBT(HC_Kind, pd_Temp);

            return formatstdDegitDouble(enm_Preference.enm_Temperature, pd_dbTemp).ToString();
        }

        #endregion

        public bool ChangeLangage()
        {
            bool  rtrn = true;
            try
            {
                // Returns true when no language file exists, false only when reading or inserting
                // throws; only the first table of the XML is passed to Ins_Language.
                XMLFileAccess xmlf = new XMLFileAccess();
                string strFlPath = xmlf.LanguageXMLFileName();
                if (! System.IO.File.Exists(strFlPath))
                    return true;
                DataSet ds = new DataSet();
                ds.ReadXml(strFlPath);
                if (ds.Tables.Count > 0)
                {
                    // The DataSet reads the whole file, and only its first table goes to the
                    // database.
                    STC_GLB.mgo_Dba.Ins_Language(ds.Tables[0]);
                }
            }
            catch
            {
                rtrn = false;
            }
            return rtrn;
        }

        // XMLがアップデートされていたら取り込む（日付）
        public void CompareLanguageXMLDay()
        {
            // XMLファイルのパス
            XMLFileAccess xmlf = new XMLFileAccess();
            // Reloads the language table when the XML file's last-write date differs from the date
            // stored in the preference column LangUpdate.
            string XmlPath = xmlf.LanguageXMLFileName();
            if (File.Exists(XmlPath))
            {
                // ファイルが存在したら、バージョンチェックする。バージョン情報はXMLから読み込む。
                string Version = STC_GLB.mgo_Dba.Get_Language(29);
                // Falls back to language entry 30 when entry 29 is empty.
                if (Version == "")
                    Version = STC_GLB.mgo_Dba.Get_Language(30);

                // １．XMLファイルの更新日時を取得する。
                 DateTime LastUpDay = System.IO.File.GetLastWriteTime(XmlPath);
                 // Only the date is compared, so several edits on the same day trigger one reload;
                 // ToShortDateString follows the current culture, so a culture change alters the
                 // string and forces a reload.
                 string XMLDay = LastUpDay.ToShortDateString() ;
                 // ２．最終コピーした日付を取得する。
                 string ConfDay = Utils._dtPrefernce.Rows[0]["LangUpdate"].ToString();
                 // With no version text in the database, the stored date is ignored; XMLDay is
                 // never empty, so the comparison below fails and a reload follows.
                 if (Version == "")
                     ConfDay = "";
                // ３．比較して、同じでなかったら、
                // ３－１．ChangeLangageメソッドでコピー
                // ３－２．最終コピー日付を上書きする。
                if (XMLDay != ConfDay)
                {
                    // Reloads first and records the date afterwards, only when the reload worked, so
                    // that a failed one is tried again at the next start.
                    if (ChangeLangage())
                    {
                        Utils._dtPrefernce.Rows[0]["LangUpdate"] = XMLDay;
                        // Saves the new date so the next start compares against it.
                        Utils.WriteConfig();
                    }
                }


            }
        }


        public void CompareLanguageXML()
        {

            // Reloads the language table when the language stored in the database's preference
            // differs from the in-memory one, or when language entry 29 is empty.
            bool bchange = false;

            // XMLのものと違ったら更新
            int i = STC_GLB.Cnvrt_int(0, Utils._dtPrefernce.Rows[0]["Language"].ToString());
            DataTable dt = STC_GLB.mgo_Dba.Get_Preference();
            if (dt.Rows.Count > 0)
            {
                // Compared as strings, so "1" and "01" count as different languages.
                if (dt.Rows[0]["Language"].ToString() != Utils._dtPrefernce.Rows[0]["Language"].ToString())
                {
                    bchange = true;
                }
            }
            // バージョンが取得できなければ更新
            if (!bchange)
            {
                // Checked only when the languages match, to avoid a second database read when a
                // reload is already needed.
                string strVer = STC_GLB.mgo_Dba.Get_Language(29);
                if (strVer == "")
                {
                    bchange = true;
                }
            }

            if (bchange)
            {
                // Reloads the language first, then saves the preference so the database records
                // the language now loaded.
                ChangeLangage();
                STC_GLB.mgo_Dba.Ins_Preference(); // 使用言語の更新
            }
        }

        // レポートのユニット表記を作成する
        public string MakeReportUnit(int wi_Unit1, int wi_Unit2)
        {
            // プリファレンスの情報を取得
            DataRow dr = Utils._dtPrefernce.Rows[0];

            string ret = "";
            int ilang = 0;

            // Maps a unit category to its preference column and wraps the unit text in
            // parentheses, for example "(kW)"; category 12 is a fixed "(%)" and any other category
            // gives "".
            switch (wi_Unit1)
            {
                case 3:     // 温度
                    // The display unit code is read from the column named after the category, then
                    // Utils.Get_stringUnit turns it into text.
                    int iPref = STC_GLB.Cnvrt_int(0, dr["Temperature"].ToString());
                    ret = Utils.Get_stringUnit(wi_Unit1, iPref, 0);
                    ret = "(" + ret + ")";
                    break;
                case 6:     // 能力
                    ilang = STC_GLB.Cnvrt_int(0, dr["Capacity"].ToString());
                    ret = Utils.Get_stringUnit(wi_Unit1, ilang, 0);
                    ret = "(" + ret + ")";
                    break;
                case 4:     // 面積
                    ilang = STC_GLB.Cnvrt_int(0, dr["Surface"].ToString());
                    ret = Utils.Get_stringUnit(wi_Unit1, ilang, 0);
                    ret = "(" + ret + ")";
                    break;
                case 5:     // 容積
                    ilang = STC_GLB.Cnvrt_int(0, dr["Volume"].ToString());
                    ret = Utils.Get_stringUnit(wi_Unit1, ilang, 0);
                    ret = "(" + ret + ")";
                    break;
                case 7:     // 寸法
                    ilang = STC_GLB.Cnvrt_int(0, dr["Dimension"].ToString());
                    ret = Utils.Get_stringUnit(wi_Unit1, ilang, 0);
                    ret = "(" + ret + ")";
                    break;
                case 10:     // 重量
                    ilang = STC_GLB.Cnvrt_int(0, dr["Weight"].ToString());
                    ret = Utils.Get_stringUnit(wi_Unit1, ilang, 0);
                    ret = "(" + ret + ")";
                    break;
                case 12:    // ％
                    ret = "(%)";
                    break;
            }
            return ret;
        }


        #region 相対湿度計算

        public double calcRelativeHumidity(double pd_DB, double pd_WB)
        {
            // Relative humidity from dry and wet bulb in °C, using a Tetens-style saturation
            // pressure in hPa and the psychrometer equation at 1013.25 hPa.
            double pPa = 1013.25;	// 気圧
            double k = 0.0008;		// 湿度定数
            double C = 7.500;		// 定数
            double A = 237.3;		// 定数
            // Abs makes swapped inputs give the same wet-bulb depression.
            double ff = Math.Abs(pd_DB - pd_WB);
            // Saturation vapour pressure at the dry bulb: at 25 °C, 6.11 × 10^(187.5/262.3) ≈ 31.7
            // hPa.
            double a = 6.11 * Math.Pow(10, (C * pd_DB / (A + pd_DB)));
            // Actual vapour pressure: saturation at the wet bulb less 0.0008 × 1013.25 ×
            // depression; for 25/20 °C this is 23.4 − 4.05 ≈ 19.3 hPa, so the result is about 61
            // %.
            double b = 6.11 * Math.Pow(10, (C * pd_WB / (A + pd_WB))) - k * pPa * ff ;

            if (a == 0.0) return 0;			// 0除算禁止

            return (b / a) * 100;			// 相対湿度計算式
        }

        //DB温度(DBTemp)と相対湿度(Humidity)からWB温度を計算する
        public double  CnvertDB2WBTemp(double pd_DB, double pd_RH)
        {
            // Finds the wet bulb by bisection between −273.15 and the dry bulb, using the same
            // constants as calcRelativeHumidity so the two invert each other: 25 °C at 61 % gives
            // about 20 °C.
            double pPa = 1013.25;	// 気圧
            double k = 0.0008;		// 湿度定数
            double C = 7.500;		// 定数
            double A = 237.3;		// 定数
            double a = 6.11 * Math.Pow(10, ((C * pd_DB) / (A + pd_DB)));
            // Target vapour pressure: RH percent of saturation at the dry bulb.
            double b = (a * pd_RH) / 100;

            double wbt = 0.0;

            double nb = 0.0;
            double wb_l = -273.15;
            double wb_h = pd_DB;

            for (int i = 0; i < 1000; i++)
            {
                wbt = (wb_l + wb_h) / 2;
                double c = 6.11 * Math.Pow(10, ((C * wbt) / (A + wbt)));
                // nb grows with wbt, since saturation pressure rises and the depression term
                // shrinks, so comparing it with the target shows which half holds the answer.
                nb = c - k * pPa * (pd_DB - wbt);

                // Target above the estimate means the true wet bulb is higher, so the lower bound
                // moves up; otherwise the upper bound comes down.
                if (b > nb)
                    wb_l = wbt;
                else
                    wb_h = wbt;

                // Stops once the pressures agree within 1e-7 hPa; otherwise the loop ends after
                // 1000 halvings, far more than a double needs.
                if ((Math.Abs(b - nb) < 0.0000001))
                    break;
            }
            // Returns the last midpoint, so when the dry bulb equals the wet bulb at 100 % the
            // result approaches the dry bulb.
            return wbt;
        }

        //WB温度と相対湿度(Humidity)からDB温度を計算する
        public double CnvertWB2DBTemp(double pd_WB, double pd_RH)
        {
            double pPa = 1013.25;	// 気圧
            double k = 0.0008;		// 湿度定数
            double C = 7.500;		// 定数
            double A = 237.3;		// 定数
            double a = 6.11 * Math.Pow(10, ((C * pd_WB) / (A + pd_WB)));


            // Finds the dry bulb by scanning upward from the wet bulb for the temperature where
            // the psychrometer vapour pressure meets RH percent of saturation; a three-sample
            // window tracks the absolute difference and detects its local minimum.
            double[] fDat = new double[3];
            double[] fDbt = new double[3];
            int nMax = 200;
            double dblIncl = 20.0;
            double pd_db = pd_WB;
            double dbt_h = pd_WB + dblIncl;
            // 200 steps over a 20-degree span give 0.1-degree steps in the first pass, so the scan
            // covers dry bulbs from WB to WB + 20.
            double dInt = dblIncl / nMax;
            double dbt = pd_db;
            int nCount = 0;
            int k2 = 0;
            double pws = 0.0;
            double pw = 0.0;
            double pwRH = 0.0;
            double dD = 0.0;

            //最初はDBTを0.1℃毎に検索し、２回目は見つかった範囲の中をさらに細かく検索する
            for (int j = 0; j < 2; j++)
            {

                // Stops at the top of the range if no minimum is found, leaving the last three
                // samples in the window.
                while (dbt <= dbt_h)
                {

                    //WB温度から求めた水蒸気分圧
                    pw = a - k * pPa * Math.Abs(dbt - pd_WB);

                    //DBT相当の飽和水蒸気圧
                    pws = 6.11 * Math.Pow(10, ((C * dbt) / (A + dbt)));

                    //相対湿度から求めた水蒸気分圧
                    pwRH = pd_RH / 100 * pws;

                    //差分をとりながら、サーチするための絶対値(差分は必ずプラスに)
                    dD = Math.Abs(pw - pwRH);

                    //配列の個数が３に満たない場合
                    if (nCount < 3)
                    {
                        // The first three samples fill the window in order; the minimum test runs
                        // once the third is stored.
                        fDbt[nCount] = dbt;
                        fDat[nCount] = dD;



                        //配列の個数が３ちょうどの場合判定
                        if (nCount == 2)
                        {
                            //差分配列が中間値が最小値か判定
                            if ((fDat[1] <= fDat[0]) && (fDat[1] <= fDat[2]))
                            {
                                // The middle sample is no larger than its neighbours, so the
                                // minimum lies between fDbt[0] and fDbt[2].
                                break;
                            }

                        }
                    }
                    else
                    {
                        // Once full, the window slides: the two newest samples move down and the
                        // new one goes in slot 2, so fDbt stays in increasing temperature order.
                        for (k2 = 0; k2 < 2; k2++)
                        {
                            fDbt[k2] = fDbt[k2 + 1];
                            fDat[k2] = fDat[k2 + 1];
                        }
                        fDbt[2] = dbt;
                        fDat[2] = dD;
                        if ((fDat[1] <= fDat[0]) && (fDat[1] <= fDat[2]))
                        {
                            break;
                        }




                    }

                    // The temperature and sample count advance only when no minimum was found.
                    dbt = dbt + dInt;

                    nCount = nCount + 1;
                }
                //差分が十分小さかったら計算終了。
                if (fDat[1] < 0.0000001d)
                {
                    // A difference under 1e-7 at the middle sample is taken as exact, and the
                    // refinement pass is skipped.
                    break;
                }
                // The second pass rescans the bracket fDbt[0]…fDbt[2], two first-pass steps wide,
                // in 200 steps, so 0.2 degrees gives 0.001-degree steps; nCount restarts so the
                // window refills.
                pd_db = fDbt[0];
                dbt_h = fDbt[2];
                dInt = (fDbt[2] - fDbt[0]) / nMax;
                dbt = pd_db;
                nCount = 0;
            }
            // Returns the newest sample in the window, one step (0.001 after the second pass)
            // above the sample with the smallest difference.
            return fDbt[2];
        }

        #endregion


    }
}
