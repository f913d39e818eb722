using System.Data;
using ClsSTC_GLB;

namespace TalnoNex
{
    /// <summary>
    /// Reads and writes that the screens share.
    /// </summary>
    public class DataAccess_Module
    {
        /// <summary>The climate zone a country's towns are designed for by default.</summary>
        public int Get_Default_ClimateZone(string ps_Country_Code)
        {
            DataTable dt = STC_GLB.mgo_Dba.Get_M_Country(ps_Country_Code);
            return dt.Rows.Count > 0 ? STC_GLB.Cnvrt_int(0, dt.Rows[0]["Climate_Zone"].ToString()) : 0;
        }
    }
}
