/*
 * Looks up input limits for numeric text: the maximum length and decimal digits for a preference
 * kind and unit, and the minimum and maximum value for an input index, unit and sub-unit. The
 * constructor loads both lookup tables once and keys them for Rows.Find. Each Do_ method then
 * picks the key values in its own way and writes the results into shared fields, which the
 * read-only properties expose. A lookup that finds no row leaves its fields unchanged, so the
 * properties can still hold values from an earlier call, or 0 if nothing has matched yet.
 */
using System.Data;
using ClsSTC_GLB;
using System.Windows.Forms;
using TalnoNex;
namespace TalnoNex
{
    public class NmTxtDigit 
    {
        int g_MaxLength = 0;
        int g_decimalDigit = 0;

        DataTable g_dtDigit = null;
        DataTable g_dtMaxMin = null;
        decimal g_maxVal = 0;
        decimal g_minVal = 0;
        DataRow gdt_Row = null;

        // 생성자.....
        public NmTxtDigit(int DispNo, int GroupNO)
        {
            // Digit table keyed by preference kind and unit code; its rows supply xLength and
            // DecimalDigit.
            g_dtDigit = STC_GLB.mgo_Dba.Get_DigitTable();
            g_dtDigit.PrimaryKey = new DataColumn[] { g_dtDigit.Columns["PrefKind"], g_dtDigit.Columns["Unit_CD"] };        

            // Range table for this screen and group, keyed by input index, unit and sub-unit; the
            // Do_ methods search with sub-unit -1 when none applies or the specific one is
            // missing.
            g_dtMaxMin = STC_GLB.mgo_Dba.Get_DigitTable(DispNo, GroupNO);
            g_dtMaxMin.PrimaryKey = new DataColumn[] { g_dtMaxMin.Columns["xIndex"], g_dtMaxMin.Columns["Unit_CD"] ,g_dtMaxMin.Columns["SubUnit_CD"] };        
                    
                
        }

        /// <summary>
        /// Row that the first Do_DigitFormat reads the user's unit choice from; if it was never
        /// set, that method takes the first row of Utils._dtPrefernce and keeps it for later calls.
        /// </summary>
        public DataRow Preference_Dtr
        {
            set 
            {
                gdt_Row = value;
            }
        }

        public void Do_DigitFormat(enm_Preference pm_prf,int pi_Subprf, int pi_Idx)
        {
            int lpi_PreKind = (int)pm_prf;

            if (gdt_Row == null) gdt_Row = (DataRow)Utils._dtPrefernce.Rows[0];

            int li_PrfCellNo = 0;
            // For kinds below 30, other than eum_Pct and enm_LCID, the unit code comes from the
            // preference column named by Utils._strPref[kind]; in every other case it stays 0.
            if ((int)pm_prf < 30) 
            { 
                
                //일률이 아니면 사용자가 설정한 Cell 값으로 Key값 생성.        
                if(pm_prf != enm_Preference.eum_Pct && pm_prf != enm_Preference.enm_LCID)
                    li_PrfCellNo = STC_GLB.Cnvrt_int(0, gdt_Row[Utils._strPref[(int)pm_prf]].ToString());                    
            }
            int lpi_Unit_CD = li_PrfCellNo;

            int lpi_SubUnit_CD = -1;
            //온도.
            if (pm_prf == enm_Preference.enm_Temperature)
            {
                // Only temperature uses a sub-unit, and only when pi_Subprf is positive; every
                // other case searches with -1.
                if (pi_Subprf > 0)
                {                    
                    lpi_SubUnit_CD = pi_Subprf;
                }                
            }

        
            DataRow dr = g_dtDigit.Rows.Find(new object[] { lpi_PreKind, li_PrfCellNo });        
            if (dr != null)
            {
                g_MaxLength = STC_GLB.Cnvrt_int(0, dr["xLength"].ToString());
                g_decimalDigit = STC_GLB.Cnvrt_int(0, dr["DecimalDigit"].ToString());
            }
                        
            // Tries the exact sub-unit first, then the -1 row: for temperature with unit 1,
            // pi_Subprf 2 and pi_Idx 7, the keys (7, 1, 2) and then (7, 1, -1) are tried.
            DataRow dr2 = g_dtMaxMin.Rows.Find(new object[] { pi_Idx, lpi_Unit_CD ,lpi_SubUnit_CD  });        
            if (dr2 != null)
            {
                g_maxVal = (decimal)STC_GLB.Cnvrt_Double(dr2["MaxValue"].ToString());
                g_minVal = (decimal)STC_GLB.Cnvrt_Double(dr2["MinValue"].ToString());
            }
            else
            {
                DataRow dr3 = g_dtMaxMin.Rows.Find(new object[] { pi_Idx,  lpi_Unit_CD,-1 });
                if (dr3 != null)
                {
                    g_maxVal = (decimal)STC_GLB.Cnvrt_Double(dr3["MaxValue"].ToString());
                    g_minVal = (decimal)STC_GLB.Cnvrt_Double(dr3["MinValue"].ToString());
                }            
            }
                    
        }

        /// <summary>
        /// Same two lookups, but the caller supplies the unit and sub-unit directly, so no
        /// preference row is read.
        /// </summary>
        public void Do_DigitFormat(enm_Preference pm_prf, int pi_Idx, int pi_Unit_CD, int pi_SubUnit_CD)
        {
            int lpi_PreKind = (int)pm_prf;
                    
          
            DataRow dr = g_dtDigit.Rows.Find(new object[] { lpi_PreKind, pi_Unit_CD });
            if (dr != null)
            {
                g_MaxLength = STC_GLB.Cnvrt_int(0, dr["xLength"].ToString());
                g_decimalDigit = STC_GLB.Cnvrt_int(0, dr["DecimalDigit"].ToString());
            }
                        
            DataRow dr2 = g_dtMaxMin.Rows.Find(new object[] { pi_Idx, pi_Unit_CD, pi_SubUnit_CD });
            if (dr2 != null)
            {
                g_maxVal = (decimal)STC_GLB.Cnvrt_Double(dr2["MaxValue"].ToString());
                g_minVal = (decimal)STC_GLB.Cnvrt_Double(dr2["MinValue"].ToString());
            }
            else
            {
                DataRow dr3 = g_dtMaxMin.Rows.Find(new object[] { pi_Idx, pi_Unit_CD, -1 });
                if (dr3 != null)
                {
                    g_maxVal = (decimal)STC_GLB.Cnvrt_Double(dr3["MaxValue"].ToString());
                    g_minVal = (decimal)STC_GLB.Cnvrt_Double(dr3["MinValue"].ToString());
                }
            }

        }

        /// <summary>
        /// Uses unit 0 for both lookups: digits come from (kind, 0) and the range from (pi_Idx, 0,
        /// -1).
        /// </summary>
        public void Do_DigitFormat_etc(enm_Preference pm_prf, int pi_Idx)
        {
            int lpi_PreKind = (int)pm_prf;

            int li_PrfCellNo = 0;
            int lpi_Unit_CD = li_PrfCellNo;

            int lpi_SubUnit_CD = 0;
                                  
            DataRow dr = g_dtDigit.Rows.Find(new object[] { lpi_PreKind, li_PrfCellNo });
            if (dr != null)
            {
                g_MaxLength = STC_GLB.Cnvrt_int(0, dr["xLength"].ToString());
                g_decimalDigit = STC_GLB.Cnvrt_int(0, dr["DecimalDigit"].ToString());
            }

            DataRow dr2 = g_dtMaxMin.Rows.Find(new object[] { pi_Idx, lpi_SubUnit_CD, -1 });
            if (dr2 != null)
            {
                g_maxVal = (decimal)STC_GLB.Cnvrt_Double(dr2["MaxValue"].ToString());
                g_minVal = (decimal)STC_GLB.Cnvrt_Double(dr2["MinValue"].ToString());
            }
            else
            {
                DataRow dr3 = g_dtMaxMin.Rows.Find(new object[] { pi_Idx, lpi_SubUnit_CD, -1 });
                if (dr3 != null)
                {
                    g_maxVal = (decimal)STC_GLB.Cnvrt_Double(dr3["MaxValue"].ToString());
                    g_minVal = (decimal)STC_GLB.Cnvrt_Double(dr3["MinValue"].ToString());
                }
            }

        }

        /// <summary>
        /// Looks up the given unit with sub-unit -1 only, so a missing range row keeps the earlier
        /// min and max.
        /// </summary>
        public void Do_DigitFormatUserDefault(enm_Preference pm_prf, int wi_Unit_CD, int pi_Idx)
        {
            int lpi_PreKind = (int)pm_prf;
            int lpi_Unit_CD = wi_Unit_CD;
            int lpi_SubUnit_CD = -1;
            DataRow dr = g_dtDigit.Rows.Find(new object[] { lpi_PreKind, wi_Unit_CD });
            if (dr != null)
            {
                g_MaxLength = STC_GLB.Cnvrt_int(0, dr["xLength"].ToString());
                g_decimalDigit = STC_GLB.Cnvrt_int(0, dr["DecimalDigit"].ToString());
            }
            
            DataRow dr2 = g_dtMaxMin.Rows.Find(new object[] { pi_Idx, lpi_Unit_CD, lpi_SubUnit_CD });
            if (dr2 != null)
            {
                g_maxVal = (decimal)STC_GLB.Cnvrt_Double(dr2["MaxValue"].ToString());
                g_minVal = (decimal)STC_GLB.Cnvrt_Double(dr2["MinValue"].ToString());
            }

        }
        /// <summary>
        /// Read only after a Do_ method has run; each value is what the last successful lookup
        /// stored.
        /// </summary>
        public int MaxLength
        {
            get { return g_MaxLength; }
        }

        public int decimalDigit
        {
            get { return g_decimalDigit; }
        }

        public decimal maxVal
        {
            get 
            {

                return g_maxVal;
            }
        }

        public decimal minVal
        {
            get 
            {
                return g_minVal;
            }
        }


    }
}
