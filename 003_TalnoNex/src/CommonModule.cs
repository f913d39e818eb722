using System;
using System.Data;
using System.Globalization;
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
    }
}
