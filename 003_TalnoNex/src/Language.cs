/*
 * Wraps one screen's caption table so a caption can be fetched by kind, group and index.
 */
using System.Data;
using ClsSTC_GLB;
using System.Windows.Forms;
namespace TalnoNex
{
     class Language
    {
        DataTable wdt_Language;
        int gi_displayNo = 0;
        public Language(int DisplayNo)
        {
            gi_displayNo = DisplayNo;
            wdt_Language = STC_GLB.mgo_Dba.Get_LanguageDataTable( gi_displayNo);
            // The three-column key lets Rows.Find look a caption up directly; get_LanguageWord
            // returns an empty string when the table is null or no row matches.
            wdt_Language.PrimaryKey = new DataColumn[] { wdt_Language.Columns["Kind"],wdt_Language.Columns["GroupNO"],
                wdt_Language.Columns["xIndex"] };        
        }

        public string get_LanguageWord(int pi_kind, int pi_GrpNo, int pi_Indx)
        {
            string lstr_Rtn = "";
 
                if (wdt_Language != null)
                {
                    DataRow dr = wdt_Language.Rows.Find(new object[] { pi_kind, pi_GrpNo, pi_Indx });
                    if (dr != null)
                    {
                        lstr_Rtn = dr["Message"].ToString();
                    }
                }
            

            return lstr_Rtn;
        }
    }
}
