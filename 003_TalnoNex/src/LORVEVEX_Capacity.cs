using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ClsSTC_GLB;

namespace TalnoNex
{
    /// <summary>
    /// Heating capacity calculation of the Solution screen. The heating load falls in a straight line from
    /// the required capacity at the design minimum outdoor temperature to 0 at the zero-load temperature;
    /// the flow temperature follows it from WaterTempMax down to WaterTempMin. Each combination's heat pump
    /// gives its capacity (M_HCapa, interpolated over outdoor and flow temperature), an electric heater
    /// makes up the rest. Over the climate zone's yearly hours per outdoor temperature (M_ZoneBin) this
    /// gives the running load, the heat pump's share, the heater's hours, the SCOP and the energy cost.
    /// Values are in the standard units (°C, kW, kWh).
    /// </summary>
    public class LORVEVEX_Capacity
    {
        private readonly UnitConversion UC = new UnitConversion();
        private double gd_TempMin, gd_ReqCapa, gd_FlowMax, gd_FlowMin, gd_ZeroLoad;
        private DataTable gdt_HeatingLoad, gdt_HP_HCapa, gdt_AddCapa, gdt_Total;
        private readonly List<string> gl_Combinations = new List<string>();

        public string Outside_TempMin { set { gd_TempMin = STC_GLB.Cnvrt_Double(value); } }
        /// <summary>Required heating capacity, in the display unit.</summary>
        public string ReqiredHCapa { set { gd_ReqCapa = UC.CnvertStdCapacity(value); } }
        public string WaterTempMax { set { gd_FlowMax = STC_GLB.Cnvrt_Double(value); } }
        /// <summary>Lowest flow temperature, in the display unit.</summary>
        public string WaterTempMin { set { gd_FlowMin = UC.CnvertStdTemperature(value); } }
        public string ZeroLoad_Outside_Temp_H { set { gd_ZeroLoad = STC_GLB.Cnvrt_Double(value); } }
        public string Climate_Zone { get; set; }

        /// <summary>OutTemp, HLoad, FlowTemp from the design minimum to the zero-load temperature, one row per degree.</summary>
        public DataTable HeatingLoadTable { get { return gdt_HeatingLoad; } }
        /// <summary>Per combination and outdoor temperature: LORVEVEX_ID, OutTemp, HLoad, HCapa, COP, HeaterCapa, SystemCapa and their x (display) columns.</summary>
        public DataTable HP_HcapaTbl
        {
            get { return gdt_HP_HCapa; }
            set { gdt_HP_HCapa = value; if (value == null) gl_Combinations.Clear(); }
        }
        /// <summary>Per combination and outdoor temperature of the zone: Hours, Load, HP_Load, Add_Load, HP_Elec (kWh a year).</summary>
        public DataTable Addtional_HCapacity { get { return gdt_AddCapa; } }
        /// <summary>One row per combination; NGFlg 1 where the heat pump is too small.</summary>
        public DataTable TotalCapacity { get { return gdt_Total; } }

        /// <summary>The heating load at an outdoor temperature.</summary>
        public double HLoad(double pd_OutTemp)
        {
            if (pd_OutTemp >= gd_ZeroLoad) return 0;
            return gd_ReqCapa * (gd_ZeroLoad - pd_OutTemp) / (gd_ZeroLoad - gd_TempMin);
        }

        /// <summary>The flow temperature at an outdoor temperature (WaterTempMax at the design minimum).</summary>
        public double FlowTemp(double pd_OutTemp)
        {
            double ld_Rate = Math.Max(0, Math.Min(1, (gd_ZeroLoad - pd_OutTemp) / (gd_ZeroLoad - gd_TempMin)));
            return gd_FlowMin + (gd_FlowMax - gd_FlowMin) * ld_Rate;
        }

        private IEnumerable<double> OutTemps()
        {
            for (double ld_T = Math.Ceiling(gd_TempMin); ld_T <= gd_ZeroLoad; ld_T++) yield return ld_T;
        }

        public void Make_HeatingLoad_Capa()
        {
            gdt_HeatingLoad = new DataTable("HeatingLoad");
            gdt_HeatingLoad.Columns.Add("OutTemp", typeof(double));
            gdt_HeatingLoad.Columns.Add("HLoad", typeof(double));
            gdt_HeatingLoad.Columns.Add("FlowTemp", typeof(double));
            foreach (double ld_T in OutTemps()) gdt_HeatingLoad.Rows.Add(ld_T, HLoad(ld_T), FlowTemp(ld_T));
        }

        public void Make_HP_HCapaTable(string ps_Outdoor_ID, string ps_LORVEVEX_ID)
        {
            Add_HCapa(ps_Outdoor_ID, ps_LORVEVEX_ID, false);
        }

        /// <summary>For units whose capacity table is their minimum: the capacity at the highest flow temperature throughout.</summary>
        public void Make_HP_HCapaTable_Min(string ps_Outdoor_ID, string ps_LORVEVEX_ID)
        {
            Add_HCapa(ps_Outdoor_ID, ps_LORVEVEX_ID, true);
        }

        private void Add_HCapa(string ps_Outdoor_ID, string ps_LORVEVEX_ID, bool pb_Min)
        {
            if (gdt_HP_HCapa == null)
            {
                gdt_HP_HCapa = new DataTable("HP_HCapa");
                gdt_HP_HCapa.Columns.Add("LORVEVEX_ID", typeof(int));
                foreach (string ls_Col in new[] { "OutTemp", "HLoad", "HCapa", "COP", "HeaterCapa", "SystemCapa",
                    "xOutTemp", "xHLoad", "xHCapa", "xHeaterCapa", "xSystemCapa" })
                    gdt_HP_HCapa.Columns.Add(ls_Col, typeof(double));
            }
            gl_Combinations.Add(ps_LORVEVEX_ID);
            DataTable ldt_Capa = STC_GLB.mgo_Dba.Get_M_HCapa(ps_Outdoor_ID);
            foreach (double ld_T in OutTemps())
            {
                double ld_Flow = pb_Min ? gd_FlowMax : FlowTemp(ld_T);
                double ld_Load = HLoad(ld_T);
                double ld_Capa = Capa_At(ldt_Capa, "HCapa", ld_T, ld_Flow);
                double ld_Heater = Math.Max(0, ld_Load - ld_Capa);
                gdt_HP_HCapa.Rows.Add(STC_GLB.Cnvrt_int(0, ps_LORVEVEX_ID), ld_T, ld_Load, ld_Capa,
                    Capa_At(ldt_Capa, "COP", ld_T, ld_Flow), ld_Heater, ld_Capa + ld_Heater);
            }
        }

        /// <summary>A column of the unit's capacity rows at an outdoor and flow temperature, linear between the rows and kept at the ends.</summary>
        private static double Capa_At(DataTable pdt_Capa, string ps_Col, double pd_OutTemp, double pd_Flow)
        {
            List<double> ll_Flows = pdt_Capa.Rows.Cast<DataRow>().Select(r => Convert.ToDouble(r["FlowTemp"])).Distinct().OrderBy(f => f).ToList();
            if (ll_Flows.Count == 0) return 0;
            Func<double, double> at_Flow = f => Interpolate(pdt_Capa.Rows.Cast<DataRow>().Where(r => Convert.ToDouble(r["FlowTemp"]) == f)
                .Select(r => new[] { Convert.ToDouble(r["OutTemp"]), Convert.ToDouble(r[ps_Col]) }).ToList(), pd_OutTemp);
            return Interpolate(ll_Flows.Select(f => new[] { f, at_Flow(f) }).ToList(), pd_Flow);
        }

        private static double Interpolate(List<double[]> pl_Points, double pd_X)
        {
            pl_Points = pl_Points.OrderBy(p => p[0]).ToList();
            if (pd_X <= pl_Points[0][0]) return pl_Points[0][1];
            for (int i = 1; i < pl_Points.Count; i++)
            {
                if (pd_X <= pl_Points[i][0])
                    return STC_GLB.LineApproximation(pl_Points[i - 1][0], pl_Points[i][0], pl_Points[i - 1][1], pl_Points[i][1], pd_X);
            }
            return pl_Points[pl_Points.Count - 1][1];
        }

        /// <summary>The year's load of each combination over the zone's hours per outdoor temperature.</summary>
        public void Calc_RunningLoad()
        {
            gdt_AddCapa = new DataTable("AddCapa");
            gdt_AddCapa.Columns.Add("LORVEVEX_ID", typeof(int));
            foreach (string ls_Col in new[] { "OutTemp", "Hours", "Load", "HP_Load", "Add_Load", "HP_Elec" })
                gdt_AddCapa.Columns.Add(ls_Col, typeof(double));
            if (gdt_HP_HCapa == null) return;
            DataTable ldt_Bin = STC_GLB.mgo_Dba.Get_M_ZoneBin(Climate_Zone);
            foreach (string ls_ID in gl_Combinations)
            {
                DataRow[] ldr_Capa = gdt_HP_HCapa.Select("LORVEVEX_ID = " + STC_GLB.Cnvrt_int(0, ls_ID), "OutTemp");
                List<double[]> ll_Capa = ldr_Capa.Select(r => new[] { (double)r["OutTemp"], (double)r["HCapa"] }).ToList();
                List<double[]> ll_COP = ldr_Capa.Select(r => new[] { (double)r["OutTemp"], (double)r["COP"] }).ToList();
                foreach (DataRow ldr_Bin in ldt_Bin.Rows)
                {
                    double ld_T = Convert.ToDouble(ldr_Bin["OutTemp"]);
                    double ld_Hours = Convert.ToDouble(ldr_Bin["Hours"]);
                    double ld_Load = HLoad(ld_T);
                    double ld_HP = Math.Min(ld_Load, Interpolate(ll_Capa, ld_T));
                    double ld_COP = Interpolate(ll_COP, ld_T);
                    gdt_AddCapa.Rows.Add(STC_GLB.Cnvrt_int(0, ls_ID), ld_T, ld_Hours, ld_Load * ld_Hours, ld_HP * ld_Hours,
                        (ld_Load - ld_HP) * ld_Hours, ld_COP > 0 ? ld_HP * ld_Hours / ld_COP : 0);
                }
            }
        }

        /// <summary>
        /// One row per combination: HP_H and BHU (shares of the year's load in %), Ht_Load (kWh), Hter_Hr (the
        /// heater's hours), SCOP, xEnCus_H (seasonal efficiency SCOP / 2.5 - 3 %), EnCost_H (the electricity at
        /// Electric_Cost_Hi), SpCap_H (the heat pump at the design minimum). NGFlg is 1 when SpCap_H is below
        /// Min_Pcnt_HP % of the required capacity. The running load is stored in T_HP_AddCCapa for the graphs.
        /// </summary>
        public void Make_SolutionTable()
        {
            gdt_Total = new DataTable("TotalCapacity");
            gdt_Total.Columns.Add("LORVEVEX_ID", typeof(int));
            foreach (string ls_Col in new[] { "OutDR_Name", "INDR_Name", "AnEER", "xEnCus_C", "HP_C", "EnCost_C", "xSpCap_C", "xSpCap_H" })
                gdt_Total.Columns.Add(ls_Col, typeof(string));
            foreach (string ls_Col in new[] { "xEnCus_H", "EnCost_H", "HP_H", "BHU", "SpCap_H", "SCOP", "Ht_Load", "Hter_Hr" })
                gdt_Total.Columns.Add(ls_Col, typeof(double));
            gdt_Total.Columns.Add("NGFlg", typeof(int));
            if (gdt_AddCapa == null) return;

            DataRow ldr_Pref = Utils._dtPrefernce.Rows[0];
            double ld_Price = STC_GLB.Cnvrt_Double(ldr_Pref["Electric_Cost_Hi"].ToString());
            double ld_MinPcnt = STC_GLB.Cnvrt_Double(ldr_Pref["Min_Pcnt_HP"].ToString());
            string ls_Name = CommonModule.Brand_Suffix();
            foreach (string ls_ID in gl_Combinations)
            {
                int li_ID = STC_GLB.Cnvrt_int(0, ls_ID);
                DataRow[] ldr_Bins = gdt_AddCapa.Select("LORVEVEX_ID = " + li_ID);
                double ld_Load = ldr_Bins.Sum(r => (double)r["Load"]);
                double ld_HP = ldr_Bins.Sum(r => (double)r["HP_Load"]);
                double ld_Elec = ldr_Bins.Sum(r => (double)r["HP_Elec"] + (double)r["Add_Load"]);
                double ld_SCOP = ld_Elec > 0 ? Math.Round(ld_Load / ld_Elec, 2) : 0;
                double ld_SpCap = (double)gdt_HP_HCapa.Select("LORVEVEX_ID = " + li_ID, "OutTemp")[0]["HCapa"];
                foreach (DataRow ldr in ldr_Bins)
                {
                    double ld_BinElec = (double)ldr["HP_Elec"] + (double)ldr["Add_Load"];
                    STC_GLB.mgo_Dba.Ins_T_HP_AddCCapa(li_ID, "H", 1, (double)ldr["OutTemp"], (double)ldr["Load"],
                        (double)ldr["HP_Load"], (double)ldr["Add_Load"], (double)ldr["Hours"], ld_BinElec * ld_Price);
                }

                DataRow ldr_New = gdt_Total.NewRow();
                ldr_New["LORVEVEX_ID"] = li_ID;
                DataTable ldt_Comb = STC_GLB.mgo_Dba.Get_M_LORVEVEXComb(ls_ID);
                if (ldt_Comb.Rows.Count > 0)
                {
                    DataTable ldt_Out = STC_GLB.mgo_Dba.Get_M_Outdoor(ldt_Comb.Rows[0]["Outdoor_ID"].ToString());
                    DataTable ldt_Hyd = STC_GLB.mgo_Dba.Get_M_Hydraulic(ldt_Comb.Rows[0]["Hydraulic_ID"].ToString());
                    if (ldt_Out.Rows.Count > 0) ldr_New["OutDR_Name"] = ldt_Out.Rows[0]["OutDR_Name" + ls_Name];
                    if (ldt_Hyd.Rows.Count > 0) ldr_New["INDR_Name"] = ldt_Hyd.Rows[0]["INDR_Name" + ls_Name];
                }
                ldr_New["HP_H"] = ld_Load > 0 ? Math.Round(ld_HP / ld_Load * 100) : 100;
                ldr_New["BHU"] = 100 - (double)ldr_New["HP_H"];
                ldr_New["Ht_Load"] = Math.Round(ld_Load);
                ldr_New["Hter_Hr"] = ldr_Bins.Where(r => (double)r["Add_Load"] > 0).Sum(r => (double)r["Hours"]);
                ldr_New["SCOP"] = ld_SCOP;
                ldr_New["xEnCus_H"] = Math.Round(ld_SCOP / 2.5 * 100 - 3);
                ldr_New["EnCost_H"] = Math.Round(ld_Elec * ld_Price, 2);
                ldr_New["SpCap_H"] = Math.Round(ld_SpCap, 2);
                ldr_New["xSpCap_H"] = UC.CnvertActCapacity(ld_SpCap);
                ldr_New["NGFlg"] = Math.Round(ld_SpCap, 2) < Math.Round(gd_ReqCapa * ld_MinPcnt / 100, 2) ? 1 : 0;
                gdt_Total.Rows.Add(ldr_New);
            }
        }
    }
}
