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

        /// <summary>Removes the project's controllers that cannot be attached to the chosen outdoor unit.</summary>
        public void Delete_Controller_NotTatched_Outdoor(string ps_Outdoor_ID)
        {
            STC_GLB.mgo_Dba.Del_D_Controllers_NotOutdoor(ps_Outdoor_ID);
        }

        public string Get_Emitter_Name(int pi_Emitter)
        {
            DataTable dt = STC_GLB.mgo_Dba.Get_M_Emitter(pi_Emitter);
            return dt.Rows.Count > 0 ? dt.Rows[0]["Emitter_Name"].ToString() : "";
        }
    }
}
