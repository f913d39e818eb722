/*
 * Computes heating running costs, CO2 emissions and energy-cost comparisons for the LORVEVEX unit
 * against gas, fuel, LPG, pellet and electric heating, and sets up C1Chart controls to draw them.
 * The constructor reads the heating load rows and the unit spec once. The Make_ methods turn
 * these, with the energy-source and preference tables, into DataTables held in fields. The
 * ChartN_Format methods create series and styles, and the DataBind2Chart methods point a chart at
 * one table and map series to columns. A Format call must come before its matching bind, each
 * Make_ call before binding its table, and Make_Heating_Monthly_RunningCost before
 * Make_Heating_EnrgyCost, which reads its table.
 */
using System;
using System.Data;

using System.Windows.Forms;
using System.Drawing;

using C1.Win.C1Chart;
using ClsSTC_GLB;

namespace TalnoNex {
    /// <summary>
    /// Prepares the tables and C1Chart settings for the heating running-cost, CO2 and energy-cost
    /// comparison between the LORVEVEX unit and the gas, fuel, LPG, pellet and electric heater cases.
    /// </summary>
    class Graph_Class {
        //-----------------------------------------------------------
        // fields

        private DataTable gdt_TotalCapa ;
        private DataTable gdt_RnngCost_LORVEVEX ;
        /// <summary>
        /// Filled by Make_Heating_Monthly_RunningCost with one cost column per heat source plus an
        /// x-prefixed copy of each. Make_Heating_EnrgyCost sums the copies, so it cannot run while
        /// this is still null.
        /// </summary>
        private DataTable gdt_RnngCost_H ;
        /// <summary>
        /// Seven rows from Make_Heating_CO2Emission: a blank-named placeholder row, then the
        /// LORVEVEX and the five other sources. The rows use the Create_CO2EMS_Datatable layout
        /// that DataBind2Chart3 expects.
        /// </summary>
        private DataTable gdt_CO2Emission;
        /// <summary>
        /// Built by Make_Heating_EnrgyCost in the same column layout as the CO2 table, so
        /// DataBind2Chart3 can bind either one with the same eleven series mappings.
        /// </summary>
        private DataTable gdt_EnergyCost;
        /// <summary>
        /// Unit spec set in the constructor; only Rows[0] is read, for Annual_Enegy and
        /// Annual_Electricity. When it has no rows, the LORVEVEX cost is never written and the
        /// LORVEVEX emissions stay 0.
        /// </summary>
        private DataTable gdt_LORVEVEXSpec;

        /// <summary>
        /// One shared converter serves every method for currency rounding, the currency and weight
        /// unit captions, and weight conversion of CO2 values.
        /// </summary>
        private UnitConversion UC = new UnitConversion();

        // constructor
        public Graph_Class() {
            // Utils._dtLORVEVEXInfo must already hold at least one row; its LORVEVEX_ID, FTH_High and
            // Climate_Zone pick the heating load rows and the unit spec used by every calculation
            // below.
            gdt_TotalCapa = STC_GLB.mgo_Dba.Get_MonthlyRunningCost("H", Utils._dtLORVEVEXInfo.Rows[0]["LORVEVEX_ID"].ToString());
            // The heating table fetched just above with kind "H" is never refetched. Both monthly
            // cost methods work on a Copy() of it rather than on the field itself.
            gdt_LORVEVEXSpec = STC_GLB.mgo_Dba.Get_M_LORVEVEXSpec(Utils._dtLORVEVEXInfo.Rows[0]["LORVEVEX_ID"].ToString(),Utils._dtLORVEVEXInfo.Rows[0]["FTH_High"].ToString(), Utils._dtLORVEVEXInfo.Rows[0]["Climate_Zone"].ToString());
        }
        /// <summary>
        /// Monthly LORVEVEX cost table bound by DataBind2Chart1; it is null until
        /// Make_Montly_RunningCost runs.
        /// </summary>
        public DataTable RnngCost_ATM 
	    {
		    get { return gdt_RnngCost_LORVEVEX;}
		    set { gdt_RnngCost_LORVEVEX = value;}
	    }
        /// <summary>
        /// Per-source heating cost table bound by DataBind2Chart2; null until
        /// Make_Heating_Monthly_RunningCost runs. A table assigned through the setter is what
        /// Make_Heating_EnrgyCost then sums, so it needs the x-prefixed columns.
        /// </summary>
        public DataTable RnngCost_Heting
        {
            get { return gdt_RnngCost_H; }
            set { gdt_RnngCost_H = value; }
        }
        /// <summary>
        /// CO2 comparison table; null until Make_Heating_CO2Emission runs. DataBind2Chart3 binds it
        /// for any pi_grphKind other than 4.
        /// </summary>
        public DataTable CO2Emission 
	    {
		    get { return gdt_CO2Emission;}
		    set { gdt_CO2Emission = value;}
        }
        /// <summary>
        /// Energy-cost comparison table; null until Make_Heating_EnrgyCost runs. DataBind2Chart3
        /// binds it only when pi_grphKind is 4.
        /// </summary>
        public DataTable EnergyCost
        {
            get { return gdt_EnergyCost; }
            set { gdt_EnergyCost = value; }
        }

        //-----------------------------------------------------------
        // Chart format

        public void Chart1_Format(C1Chart p_Chart) {
            // set Stacked Bar
            p_Chart.ChartGroups[0].ChartType = Chart2DTypeEnum.Bar;
            // With stacking on, series 1 is drawn on top of series 0 in each month's bar, so the
            // bar height is the sum of the two bound columns.
            p_Chart.ChartGroups[0].Stacked = true;
            p_Chart.ChartGroups[0].Use3D = false;

            // 描画レイヤーのシリーズ定義を削除
            p_Chart.ChartGroups[0].ChartData.SeriesList.Clear();
            // 新しい領域を定義
            for (int i = 0; i < 2; i++) {
                // Exactly two series are created. DataBind2Chart1 addresses content[0] and
                // content[1], so this count must stay in step with that method.
                p_Chart.ChartGroups[0].ChartData.SeriesList.AddNewSeries();
            }
            // content refers to the chart's own series collection, so the style settings below
            // apply directly to the chart.
            ChartDataSeriesCollection content = p_Chart.ChartGroups[0].ChartData.SeriesList;

            // 浅黄のグラデーション
            content[0].FillStyle.FillType = FillTypeEnum.Gradient;
            // Series 0 is the one DataBind2Chart1 binds to CoolingCost.
            content[0].FillStyle.Color1 = Color.FromArgb(167, 235, 252);
            content[0].FillStyle.Color2 = Color.FromArgb(0, 63, 255);
            content[0].FillStyle.Alpha = (Byte)(255);

            // Heater、黄土　グラデーション
            content[1].FillStyle.FillType = FillTypeEnum.Gradient;
            // Series 1 is bound to HeatingCost, the only cost column Make_Montly_RunningCost
            // fills.
            content[1].FillStyle.Color1 = Color.FromArgb(251, 253, 183);
            content[1].FillStyle.Color2 = Color.FromArgb(190, 102, 6);
            content[1].FillStyle.Alpha = (Byte)(255);

            // ラベルの表示
            p_Chart.ChartArea.AxisX.Text = STC_GLB.mgo_Dba.Get_Language(49);    
            // The Y title joins a translated caption with the currency symbol from UC in
            // parentheses, so it reflects the currency in effect when this format runs.
            p_Chart.ChartArea.AxisY.Text = STC_GLB.mgo_Dba.Get_Language(201) + "("+UC.CurrentCurrency()+")";
            p_Chart.Legend.Visible = true;
            p_Chart.Legend.Compass = CompassEnum.East;
            // Captions come from the translation table: index 6 labels the CoolingCost series and
            // index 7 the HeatingCost series.
            content[0].Label = STC_GLB.mgo_Dba.Get_Language(6);
            content[1].Label = STC_GLB.mgo_Dba.Get_Language(7);
        }
        /// <summary>
        /// Rebuilds the chart's series list as six line series. Calling it again clears and
        /// recreates them rather than adding more.
        /// </summary>
        public void Chart2_Format(C1Chart p_Chart) {
            // set chart
            p_Chart.ChartGroups[0].ChartType = Chart2DTypeEnum.XYPlot;
            // Stacking is off so each source's line shows its own cost instead of a running sum of
            // the lines beneath it.
            p_Chart.ChartGroups[0].Stacked = false;
            p_Chart.ChartGroups[0].Use3D = false;

            // 描画レイヤーのシリーズ定義を削除
            p_Chart.ChartGroups[0].ChartData.SeriesList.Clear();
            // 新しい領域を定義
            for (int i = 0; i < 6; i++) {
                // Six series in chart order: LORVEVEX, gas, fuel, LPG, pellet and electric heater.
                // DataBind2Chart2 relies on this order to map each series to its cost column.
                p_Chart.ChartGroups[0].ChartData.SeriesList.AddNewSeries();
            }
            ChartDataSeriesCollection content = p_Chart.ChartGroups[0].ChartData.SeriesList;

            // LORVEVEX case
            content[0].FitType = FitTypeEnum.Line;
            content[0].LineStyle.Pattern = LinePatternEnum.Solid;
            content[0].LineStyle.Color = Color.FromArgb(48, 175, 133);
            content[0].LineStyle.Thickness = 2;
            content[0].SymbolStyle.Shape = SymbolShapeEnum.Box;
            content[0].SymbolStyle.Color = Color.FromArgb(48, 175, 133);
            content[0].SymbolStyle.OutlineColor = Color.Black;
            content[0].SymbolStyle.Size = 5;

            // Gas case
            content[1].FitType = FitTypeEnum.Line;
            content[1].LineStyle.Pattern = LinePatternEnum.Solid;
            content[1].LineStyle.Color = Color.FromArgb(124, 122, 251);
            content[1].LineStyle.Thickness = 2;
            content[1].SymbolStyle.Shape = SymbolShapeEnum.Circle;
            content[1].SymbolStyle.Color = Color.FromArgb(124, 122, 251);
            content[1].SymbolStyle.OutlineColor = Color.Black;
            content[1].SymbolStyle.Size = 5;

            // Fuel case
            content[2].FitType = FitTypeEnum.Line;
            content[2].LineStyle.Pattern = LinePatternEnum.Solid;
            content[2].LineStyle.Color = Color.FromArgb(243, 137, 182);
            content[2].LineStyle.Thickness = 2;
            content[2].SymbolStyle.Shape = SymbolShapeEnum.Dot;
            content[2].SymbolStyle.Color = Color.FromArgb(243, 137, 182);
            content[2].SymbolStyle.OutlineColor = Color.Black;
            content[2].SymbolStyle.Size = 5;

            // LPG case
            content[3].FitType = FitTypeEnum.Line;
            content[3].LineStyle.Pattern = LinePatternEnum.Solid;
            content[3].LineStyle.Color = Color.FromArgb(251, 212, 68);
            content[3].LineStyle.Thickness = 2;
            content[3].SymbolStyle.Shape = SymbolShapeEnum.Tri;
            content[3].SymbolStyle.Color = Color.FromArgb(251, 212, 68);
            content[3].SymbolStyle.OutlineColor = Color.Black;
            content[3].SymbolStyle.Size = 5;

            // Pellet case
            content[4].FitType = FitTypeEnum.Line;
            content[4].LineStyle.Pattern = LinePatternEnum.Solid;
            content[4].LineStyle.Color = Color.FromArgb(218,146,58);
            content[4].LineStyle.Thickness = 2;
            content[4].SymbolStyle.Shape = SymbolShapeEnum.Diamond;
            content[4].SymbolStyle.Color = Color.FromArgb(218, 146, 58);
            content[4].SymbolStyle.OutlineColor = Color.Black;
            content[4].SymbolStyle.Size = 5;

            // Electric heater case
            content[5].FitType = FitTypeEnum.Line;
            content[5].LineStyle.Pattern = LinePatternEnum.Solid;
            content[5].LineStyle.Color = Color.FromArgb(107, 75, 190);
            content[5].LineStyle.Thickness = 2;
            // Pellet and electric heater both use the diamond symbol, so only their line colours
            // tell them apart.
            content[5].SymbolStyle.Shape = SymbolShapeEnum.Diamond;
            content[5].SymbolStyle.Color = Color.FromArgb(107, 75, 190);
            content[5].SymbolStyle.OutlineColor = Color.Black;
            content[5].SymbolStyle.Size = 5;

            // ラベルの表示
            p_Chart.ChartArea.AxisX.Text = STC_GLB.mgo_Dba.Get_Language(49);
            p_Chart.ChartArea.AxisY.Text = STC_GLB.mgo_Dba.Get_Language(201) + "(" + UC.CurrentCurrency() + ")";
            p_Chart.Legend.Visible = true;
            p_Chart.Legend.Compass = CompassEnum.East;
            // Label 202 is also the Name given to the LORVEVEX row of the comparison tables, and
            // 723 to 727 name the other sources there in the same order.
            content[0].Label = STC_GLB.mgo_Dba.Get_Language(202);
            content[1].Label = STC_GLB.mgo_Dba.Get_Language(723);
            content[2].Label = STC_GLB.mgo_Dba.Get_Language(724);
            content[3].Label = STC_GLB.mgo_Dba.Get_Language(725);
            content[4].Label = STC_GLB.mgo_Dba.Get_Language(726);
            content[5].Label = STC_GLB.mgo_Dba.Get_Language(727);
        }
        /// <summary>
        /// Sets up the eleven-series stacked bar shared by the CO2 and energy-cost views. Axis
        /// titles are not set here; AxisChart3 or AxisChart4 supplies them.
        /// </summary>
        public void Chart3_Format(C1Chart p_Chart) {
            // set Stacked Bar
            p_Chart.ChartGroups[0].ChartType = Chart2DTypeEnum.Bar;
            // Stacking is what makes each comparison bar read as the LORVEVEX part plus the difference
            // up to the other source's total.
            p_Chart.ChartGroups[0].Stacked = true;
            p_Chart.ChartGroups[0].Use3D = false;

            // 描画レイヤーのシリーズ定義を削除
            p_Chart.ChartGroups[0].ChartData.SeriesList.Clear();
            // 新しい領域を定義
            for (int i = 0; i < 11; i++) {
                // Eleven series: LORVEVEX alone, then an LORVEVEX part and a remaining part for each of the
                // five other sources. The order must match the columns bound in DataBind2Chart3.
                p_Chart.ChartGroups[0].ChartData.SeriesList.AddNewSeries();
            }
            // Indexes 0 to 10 below follow the column order DataBind2Chart3 binds: LORVEVEX, then
            // each source's LORVEVEX part followed by its remaining part.
            ChartDataSeriesCollection content = p_Chart.ChartGroups[0].ChartData.SeriesList;

            // LORVEVEX
            content[0].FillStyle.FillType = FillTypeEnum.Gradient;
            content[0].FillStyle.Color1 = Color.FromArgb(202, 255, 205);
            content[0].FillStyle.Color2 = Color.FromArgb(44, 173, 131);
            content[0].FillStyle.Alpha = (Byte)(255);
            
            // LORVEVEX part (Gas)
            content[1].FillStyle.FillType = FillTypeEnum.Gradient;
            content[1].FillStyle.Color1 = Color.FromArgb(229, 229, 255);
            content[1].FillStyle.Color2 = Color.FromArgb(132, 126, 252);
            content[1].FillStyle.Alpha = (Byte)(255);

            // Gas
            content[2].FillStyle.FillType = FillTypeEnum.Gradient;
            content[2].FillStyle.Color1 = Color.FromArgb(202, 202, 255);
            content[2].FillStyle.Color2 = Color.FromArgb(66, 62, 247);
            content[2].FillStyle.Alpha = (Byte)(255);

            // LORVEVEX part (Fuel)
            content[3].FillStyle.FillType = FillTypeEnum.Gradient;
            content[3].FillStyle.Color1 = Color.FromArgb(255, 248, 251);
            content[3].FillStyle.Color2 = Color.FromArgb(249, 119, 202);
            content[3].FillStyle.Alpha = (Byte)(255);

            // Fuel
            content[4].FillStyle.FillType = FillTypeEnum.Gradient;
            content[4].FillStyle.Color1 = Color.FromArgb(255, 230, 240);
            content[4].FillStyle.Color2 = Color.FromArgb(233, 52, 129);
            content[4].FillStyle.Alpha = (Byte)(255);

            // LORVEVEX part (LPG)
            content[5].FillStyle.FillType = FillTypeEnum.Gradient;
            content[5].FillStyle.Color1 = Color.FromArgb(253, 254, 222);
            content[5].FillStyle.Color2 = Color.FromArgb(253, 253, 106);
            content[5].FillStyle.Alpha = (Byte)(255);

            // LPG
            content[6].FillStyle.FillType = FillTypeEnum.Gradient;
            content[6].FillStyle.Color1 = Color.FromArgb(251, 253, 183);
            content[6].FillStyle.Color2 = Color.FromArgb(251, 207, 55);
            content[6].FillStyle.Alpha = (Byte)(255);

            // LORVEVEX part (Pellet)
            content[7].FillStyle.FillType = FillTypeEnum.Gradient;
            content[7].FillStyle.Color1 = Color.FromArgb(254, 248, 236);
            content[7].FillStyle.Color2 = Color.FromArgb(240, 200, 54);
            content[7].FillStyle.Alpha = (Byte)(255);

            // Pellet
            content[8].FillStyle.FillType = FillTypeEnum.Gradient;
            content[8].FillStyle.Color1 = Color.FromArgb(255, 237, 210);
            content[8].FillStyle.Color2 = Color.FromArgb(209, 125, 22);
            content[8].FillStyle.Alpha = (Byte)(255);

            // LORVEVEX part (Elc.)
            content[9].FillStyle.FillType = FillTypeEnum.Gradient;
            content[9].FillStyle.Color1 = Color.FromArgb(237, 226, 254);
            content[9].FillStyle.Color2 = Color.FromArgb(181, 143, 218);
            content[9].FillStyle.Alpha = (Byte)(255);

             // Elc. heater
            content[10].FillStyle.FillType = FillTypeEnum.Gradient;
            content[10].FillStyle.Color1 = Color.FromArgb(227, 209, 252);
            content[10].FillStyle.Color2 = Color.FromArgb(102, 45, 159);
            content[10].FillStyle.Alpha = (Byte)(255);

            // ラベルの表示
            p_Chart.Legend.Visible = false;
        }

        /// <summary>
        /// Axis titles for the CO2 view: no X title, and a Y title made of the display weight unit
        /// from UC and translated caption 213 in parentheses. X annotations are tilted by -20
        /// degrees.
        /// </summary>
        public void AxisChart3(C1Chart p_Chart)
        {
            // ラベルの表示
            p_Chart.ChartArea.AxisX.Text = "";
            p_Chart.ChartArea.AxisY.Text = "(" + UC.get_dspUnitWeight() + " / " + STC_GLB.mgo_Dba.Get_Language(213) + ")";
            p_Chart.ChartArea.AxisX.AnnotationRotation = -20;

        }
        /// <summary>
        /// Same layout as AxisChart3 but with the currency symbol in place of the weight unit;
        /// pairs with DataBind2Chart3 called with pi_grphKind 4.
        /// </summary>
        public void AxisChart4(C1Chart p_Chart)
        {
            // ラベルの表示
            p_Chart.ChartArea.AxisX.Text = "";
            p_Chart.ChartArea.AxisY.Text = "(" + UC.CurrentCurrency() + " / " + STC_GLB.mgo_Dba.Get_Language(213) + ")";
            p_Chart.ChartArea.AxisX.AnnotationRotation = -20;
        }
        /// <summary>
        /// Binds the table from Make_Montly_RunningCost; if that has not run, the DataSource is
        /// null. It needs the two series from Chart1_Format to exist.
        /// </summary>
        public void DataBind2Chart1(C1Chart p_Chart) {
            p_Chart.DataSource = gdt_RnngCost_LORVEVEX ;
            // X limits of 0.5 and 12.5 with a major unit of 1 put months 1 to 12 on whole ticks,
            // with half a unit of margin at each end.
            p_Chart.ChartArea.AxisX.Max = 12.5;
            p_Chart.ChartArea.AxisX.Min = 0.5;
            p_Chart.ChartArea.AxisX.UnitMajor = 1;
            // Fixing the Y minimum at 0 keeps every bar measured from zero.
            p_Chart.ChartArea.AxisY.Min = 0;

            ChartDataSeriesCollection content = p_Chart.ChartGroups[0].ChartData.SeriesList;

            content[0].X.DataField = "month";   
            // CoolingCost is always DBNull in the rows Make_Montly_RunningCost writes, so series 0
            // gets no numeric value from them.
            content[0].Y.DataField = "CoolingCost";
            content[1].X.DataField = "month";  
            content[1].Y.DataField = "HeatingCost";
        }
        /// <summary>
        /// Binds only the plotted cost columns, which hold NaN where no cost was computed. The
        /// x-prefixed copies are left unbound.
        /// </summary>
        public void DataBind2Chart2(C1Chart p_Chart) {
            p_Chart.DataSource = gdt_RnngCost_H ; 
            // Same monthly X range as the stacked bar chart, with months 1 to 12 on whole ticks.
            p_Chart.ChartArea.AxisX.Max = 12.5;
            p_Chart.ChartArea.AxisX.Min = 0.5;
            p_Chart.ChartArea.AxisX.UnitMajor = 1;
            p_Chart.ChartArea.AxisY.Min = 0;

            ChartDataSeriesCollection content = p_Chart.ChartGroups[0].ChartData.SeriesList;

            content[0].X.DataField = "month";   
            content[0].Y.DataField = "LORVEVEX_HCost";
            content[1].X.DataField = "month";   
            content[1].Y.DataField = "GAS_HCost";
            content[2].X.DataField = "month";   
            content[2].Y.DataField = "FEL_HCost";
            content[3].X.DataField = "month";   
            content[3].Y.DataField = "LPG_HCost";
            content[4].X.DataField = "month";
            content[4].Y.DataField = "PLT_HCost";
            content[5].X.DataField = "month";
            content[5].Y.DataField = "Elc_HCost";
        }
        /// <summary>
        /// pi_grphKind picks the table: 4 binds the energy-cost table, and any other value binds
        /// the CO2 table. Both share one schema, so the series mapping below is the same.
        /// </summary>
        public void DataBind2Chart3(int pi_grphKind, C1Chart p_Chart) {
            if (pi_grphKind == 4)
                p_Chart.DataSource = gdt_EnergyCost;
            else
                p_Chart.DataSource = gdt_CO2Emission;
            // X runs from 0.5 to 6.5 in steps of 1, giving six whole positions: the same count as
            // the LORVEVEX plus the five other sources.
            p_Chart.ChartArea.AxisX.Max =6.5;
            p_Chart.ChartArea.AxisX.Min = 0.5;
            p_Chart.ChartArea.AxisX.UnitMajor = 1 ;
            p_Chart.ChartArea.AxisY.Min = 0;

            ChartDataSeriesCollection content = p_Chart.ChartGroups[0].ChartData.SeriesList;

            // Every series uses Name as X, so each bar stacks its own LORVEVEX-part column and
            // remaining-part column.
            content[0].X.DataField = "Name"; 
            // Only the row with Index 1 sets a nonzero LORVEVEX value. Every other row keeps its
            // 0.0 default, so series 0 adds height only on the LORVEVEX entry.
            content[0].Y.DataField = "LORVEVEX";
            content[1].X.DataField = "Name";  
            // Each source's pair of columns is set only in that source's row and stays 0.0 in all
            // the others. Each comparison entry therefore stacks at most two nonzero pieces.
            content[1].Y.DataField = "G_LORVEVEX";
            content[2].X.DataField = "Name";  
            content[2].Y.DataField = "GAS";
            content[3].X.DataField = "Name"; 
            content[3].Y.DataField = "F_LORVEVEX";
            content[4].X.DataField = "Name";  
            content[4].Y.DataField = "FUEL";
            content[5].X.DataField = "Name"; 
            content[5].Y.DataField = "L_LORVEVEX";
            content[6].X.DataField = "Name"; 
            content[6].Y.DataField = "LPG";
            content[7].X.DataField = "Name";
            content[7].Y.DataField = "P_LORVEVEX";
            content[8].X.DataField = "Name";
            content[8].Y.DataField = "Pellet";
            content[9].X.DataField = "Name";
            content[9].Y.DataField = "E_LORVEVEX";
            content[10].X.DataField = "Name";
            content[10].Y.DataField = "ElecHtr";
        }
        //-----------------------------------------------------------
        // Make running cost
        public void Make_Montly_RunningCost() {
            // Reads only the Month and SumEnCus columns from the copied heating rows. Each call
            // replaces gdt_RnngCost_LORVEVEX with a fresh empty table before filling it.
            DataTable ldt_RngCost = gdt_TotalCapa.Copy();                                            //　月、負荷

            DataTable ldt_TempRngCost = STC_GLB.mgo_Dba.Get_MonthlyRunningCost("C", Utils._dtLORVEVEXInfo.Rows[0]["LORVEVEX_ID"].ToString()); 

            double ld_WkTmp = 0;

            // make run cost table
            gdt_RnngCost_LORVEVEX = Create_RunningCost_Datatable();
            
            // With an upper bound of 1 the loop builds a single row, Index 0 and month 1, so that
            // one month is all DataBind2Chart1 has to show.
            for (int li_row = 0; li_row < 1 ; li_row++) {
                DataRow ldr_NewRow = gdt_RnngCost_LORVEVEX.NewRow();

                ldr_NewRow["Index"] = li_row;
                ldr_NewRow["month"] = li_row + 1;
                // HeatingCost starts as DBNull and stays DBNull when no row of the copy has Month
                // 1.
                ldr_NewRow["HeatingCost"] = DBNull.Value ;

                // 暖房費用をセット
                DataRow[] ldr_HtngRow2 = ldt_RngCost.Select(string.Format("Month = {0}", li_row + 1));
                if (ldr_HtngRow2.Length > 0) {
                    // Only the first row matching Month 1 is used. SumEnCus is parsed with
                    // STC_GLB.Cnvrt_Double and the value returned by UC.CurrencyFormatRound is
                    // stored; its out value is not used.
                    ldr_NewRow["HeatingCost"] = UC.CurrencyFormatRound(STC_GLB.Cnvrt_Double(ldr_HtngRow2[0]["SumEnCus"].ToString()), out ld_WkTmp);
                }
                ldr_NewRow["CoolingCost"] = DBNull.Value;
                
                ldr_NewRow["Total"] = 0; 

                // Total is taken from HeatingCost alone, since CoolingCost is DBNull. The already
                // rounded heating value passes through CurrencyFormatRound a second time.
                double ldbln_WkHtng = STC_GLB.Cnvrt_Double(ldr_NewRow["HeatingCost"].ToString()) ;
                ldr_NewRow["Total"] = UC.CurrencyFormatRound(ldbln_WkHtng, out ld_WkTmp);

                gdt_RnngCost_LORVEVEX.Rows.Add(ldr_NewRow);
 
            }   // end for
        }    // Make_Montly_RunningCost

        /// <summary>
        /// For each of six sources, reads unit price, conversion coefficient and boiler efficiency,
        /// then turns the month's Sum_Load into a cost. The outer loop runs once, for month 1. Each
        /// cost goes into both its plotted column and an x-prefixed copy.
        /// </summary>
        public void Make_Heating_Monthly_RunningCost() {
            DataTable ldt_RngCost = gdt_TotalCapa.Copy();                                            //　月、負荷

            // make run cost table
            gdt_RnngCost_H = Create_Heating_RunningCost_Datatable();
            for (int li_row = 0; li_row < 1; li_row++) {
                DataRow ldr_NewRow = gdt_RnngCost_H.NewRow();

                ldr_NewRow["Index"] = li_row;
                ldr_NewRow["month"] = li_row + 1;
                // Plotted columns start as double.NaN, so a source whose month row is missing
                // keeps NaN rather than showing a zero cost.
                ldr_NewRow["LORVEVEX_HCost"] = double.NaN ;
                ldr_NewRow["GAS_HCost"] = double.NaN;
                ldr_NewRow["FEL_HCost"] = double.NaN;
                ldr_NewRow["LPG_HCost"] = double.NaN;
                ldr_NewRow["PLT_HCost"] = double.NaN;
                ldr_NewRow["Elc_HCost"] = double.NaN;

                // The x copies start at 0, so a source without a month row adds 0 to the totals
                // Make_Heating_EnrgyCost sums.
                ldr_NewRow["xLORVEVEX_HCost"] = 0 ;
                ldr_NewRow["xGAS_HCost"] = 0;
                ldr_NewRow["xFEL_HCost"] = 0;
                ldr_NewRow["xLPG_HCost"] = 0;
                ldr_NewRow["xPLT_HCost"] = 0;
                ldr_NewRow["xElc_HCost"] = 0;

                double ld_WkTmp2 = 0;

                // li_Conma runs from 1 to 6 in chart order: LORVEVEX, gas, fuel, LPG, pellet, electric
                // heater. Energy sources are looked up with index li_Conma - 1, giving 0 to 5.
                for (int li_Conma = 1; li_Conma <= 6; li_Conma++) {
                    // These defaults apply when Get_Pref_EnrgySourcese returns no row: price 0,
                    // coefficient 1 and efficiency 100. A zero price makes the gas, fuel, LPG and
                    // pellet costs 0.
                    double ld_UntPrc = 0;           // 単価
                    double ld_CnvrtCoeff = 1;       // 換算係数
                    double ld_Efftbl = 100;         // ボイラー効率

                    DataTable ldt_KindTbl = new DataTable();
                    if (li_Conma > 0) {
                        // The source row is re-read for every source on every pass. The kind
                        // numbers 0 to 5 are the same ones Make_Heating_CO2Emission passes to
                        // Calc_CO2Output, so kind 1 is gas in both places.
                        ldt_KindTbl = STC_GLB.mgo_Dba.Get_Pref_EnrgySourcese(li_Conma - 1);

                        if (ldt_KindTbl.Rows.Count > 0) {
                            ld_UntPrc = STC_GLB.Cnvrt_Double(ldt_KindTbl.Rows[0]["UnitPrice"].ToString());
                            ld_CnvrtCoeff = STC_GLB.Cnvrt_Double((ldt_KindTbl.Rows[0]["CnvrtCoeff"].ToString()));
                            ld_Efftbl = STC_GLB.Cnvrt_Double((ldt_KindTbl.Rows[0]["BoilerEffic"].ToString()));
                        }

                    }

                    // A coefficient of 0 falls back to 1; any other value is inverted, so
                    // CnvrtCoeff ends up dividing the load. For example, CnvrtCoeff 10 becomes a
                    // multiplier of 0.1. Only the fuel, LPG and pellet formulas use it; gas and
                    // the electric heater ignore it.
                    if (ld_CnvrtCoeff == 0) {
                        ld_CnvrtCoeff = 1;
                    }
                    else {
                        ld_CnvrtCoeff = 1 / ld_CnvrtCoeff;
                    }

                    double ld_HtngLode = 0;          // 暖房負荷
                    double ld_WkPrice = 0;
                    // month data make
                    DataRow[] ldr_HtngRow = ldt_RngCost.Select(string.Format("Month = {0}", li_row + 1));
                    if (ldr_HtngRow.Length > 0) {
                        ld_HtngLode = STC_GLB.Cnvrt_Double(ldr_HtngRow[0]["Sum_Load"].ToString());
                    }

                    switch (li_Conma) {
                        case 1:    // LORVEVEX
                            if (ldr_HtngRow.Length > 0) {
                                if (gdt_LORVEVEXSpec.Rows.Count > 0) {
                                    // The LORVEVEX cost comes from the spec's annual energy plus annual
                                    // electricity at the Electric_Cost_Hi rate, not from this
                                    // month's load. It is written only when the month row exists
                                    // and the spec has a row.
                                    double ldbln_LorvevexTtRnng = STC_GLB.Cnvrt_Double(gdt_LORVEVEXSpec.Rows[0]["Annual_Enegy"].ToString()) +
                                        STC_GLB.Cnvrt_Double(gdt_LORVEVEXSpec.Rows[0]["Annual_Electricity"].ToString() );
                                    double ldbln_LorvevexHtCost = ldbln_LorvevexTtRnng * STC_GLB.Cnvrt_Double(Utils._dtPrefernce.Rows[0]["Electric_Cost_Hi"].ToString());
                                    ldr_NewRow["LORVEVEX_HCost"] = UC.CurrencyFormatRound(ldbln_LorvevexHtCost, out ld_WkTmp2);
                                }
                                // When the spec has no row, LORVEVEX_HCost still holds NaN at this
                                // point, and NaN is what gets copied into xLORVEVEX_HCost.
                                ldr_NewRow["xLORVEVEX_HCost"] = ldr_NewRow["LORVEVEX_HCost"];
                            }
                            break;
                        case 2:	// Gas
                            if (ldr_HtngRow.Length > 0) {
                                // Cost is load × price × 100 / efficiency, with efficiency in
                                // percent. Load 1000, price 0.5 and efficiency 80 give 1000 × 0.5
                                // × 100 / 80 = 625. An efficiency of 0 skips the division, which
                                // is the same as 100 percent.
                                if (ld_Efftbl == 0) {
                                    ld_WkPrice = ld_HtngLode * ld_UntPrc;
                                }
                                else {
                                    ld_WkPrice = ld_HtngLode * ld_UntPrc * 100 / ld_Efftbl;
                                }
                                ldr_NewRow["GAS_HCost"] = UC.CurrencyFormatRound(ld_WkPrice, out ld_WkTmp2);
                                ldr_NewRow["xGAS_HCost"] = ldr_NewRow["GAS_HCost"];

                            }
                            break;
                        case 3:		// Fuel
                            if (ldr_HtngRow.Length > 0) {
                                // Fuel also scales the load by the inverted coefficient. Load
                                // 1000, CnvrtCoeff 10 (multiplier 0.1), price 1.2 and efficiency
                                // 80 give 1000 × 0.1 × 1.2 × 100 / 80 = 150.
                                if (ld_Efftbl == 0)
                                    ld_WkPrice = ld_HtngLode * ld_CnvrtCoeff * ld_UntPrc ;
                                else
                                    ld_WkPrice = ld_HtngLode * ld_CnvrtCoeff * ld_UntPrc * 100 / ld_Efftbl;

                                ldr_NewRow["FEL_HCost"] = UC.CurrencyFormatRound(ld_WkPrice, out ld_WkTmp2);
                                ldr_NewRow["xFEL_HCost"] = ldr_NewRow["FEL_HCost"];
                            }
                            break;
                        // LPG uses the same formula as fuel, with the price, coefficient and
                        // efficiency from its own source row.
                        case 4:
                            if (ldr_HtngRow.Length > 0) {
                                if (ld_Efftbl == 0)
                                    ld_WkPrice = ld_HtngLode * ld_CnvrtCoeff * ld_UntPrc;
                                else
                                    ld_WkPrice = ld_HtngLode * ld_CnvrtCoeff * ld_UntPrc * 100 / ld_Efftbl;
                                
                                ldr_NewRow["LPG_HCost"] = UC.CurrencyFormatRound(ld_WkPrice, out ld_WkTmp2);
                                ldr_NewRow["xLPG_HCost"] = ldr_NewRow["LPG_HCost"];

                            }
                            break;
                        // Pellet likewise uses the fuel formula with values from its own source
                        // row.
                        case 5:
                            if (ldr_HtngRow.Length > 0) {
                                if (ld_Efftbl == 0) 
                                    ld_WkPrice = ld_HtngLode * ld_CnvrtCoeff * ld_UntPrc ;
                                else
                                    ld_WkPrice = ld_HtngLode * ld_CnvrtCoeff * ld_UntPrc * 100 / ld_Efftbl;
                               
                                ldr_NewRow["PLT_HCost"] = UC.CurrencyFormatRound(ld_WkPrice, out ld_WkTmp2);
                                ldr_NewRow["xPLT_HCost"] = ldr_NewRow["PLT_HCost"];

                            }
                            break;
                        case 6:
                            if (ldr_HtngRow.Length > 0) {
                                // The electric heater ignores the source row's price, coefficient
                                // and efficiency. It charges the Electric_Cost_Hi preference on
                                // the load at full efficiency, so load 1000 at 0.3 gives 300.
                                ld_UntPrc = STC_GLB.Cnvrt_Double(Utils._dtPrefernce.Rows[0]["Electric_Cost_Hi"].ToString());
                                ld_WkPrice = ld_HtngLode * ld_UntPrc;
                                ldr_NewRow["Elc_HCost"] = UC.CurrencyFormatRound(ld_WkPrice, out ld_WkTmp2);
                                ldr_NewRow["xElc_HCost"] = ldr_NewRow["Elc_HCost"];

                            }
                            break;
                        default: break;
                    }    // end switch

                }    // end for

                // The row is added only after all six sources are filled, so an exception midway
                // leaves the freshly created table empty.
                gdt_RnngCost_H.Rows.Add(ldr_NewRow);

            }   // end for
        }    // Make_Heating_Monthly_RunningCost

        //-----------------------------------------------------------
        // Make CO2 Emission 
        public void Make_Heating_CO2Emission() {
            // read calclation table;
            double ld_AtwkWh = 0;
            // Annual LORVEVEX electricity use (energy plus electricity from the spec) is multiplied by
            // the LORVEVEX CO2 factor to give the LORVEVEX emissions.
            double ld_TotalLodPower = 0;

            // The heating load comes from Get_Total_HP_AddCapa with kind "H". It stays 0 when no
            // row comes back, which makes every other source's total 0.
            DataTable ldt_TotalAdd = STC_GLB.mgo_Dba.Get_Total_HP_AddCapa("H", Utils._dtLORVEVEXInfo.Rows[0]["LORVEVEX_ID"].ToString());
            if (ldt_TotalAdd.Rows.Count > 0) {   
                ld_AtwkWh = STC_GLB.Cnvrt_Double(ldt_TotalAdd.Rows[0]["Sum_Load"].ToString());
            }

            // Without a spec row the LORVEVEX energy stays 0. Its emissions are then 0 and each
            // difference equals the other source's full total.
            if (gdt_LORVEVEXSpec.Rows.Count > 0) {
                ld_TotalLodPower = STC_GLB.Cnvrt_Double( gdt_LORVEVEXSpec.Rows[0]["Annual_Enegy"].ToString()) +
                                    STC_GLB.Cnvrt_Double(gdt_LORVEVEXSpec.Rows[0]["Annual_Electricity"].ToString());
            }

            // Make CO2 Emission table
            gdt_CO2Emission = Create_CO2EMS_Datatable(); 
            // This stays in raw units because Calc_CO2Output subtracts it before converting. Only
            // ld_C2MonthLORVEVEXVal is in display units.
            double ld_WkMonthLORVEVEXVal = ld_TotalLodPower * STC_GLB.Cnvrt_Double(Utils._dtLORVEVEXInfo.Rows[0]["CO2Emission"].ToString());   // LORVEVEX CO2
            // CnvertActWeight's result is parsed again with Cnvrt_Double to obtain the number
            // written into the table.
            double ld_C2MonthLORVEVEXVal = STC_GLB.Cnvrt_Double(UC.CnvertActWeight(ld_WkMonthLORVEVEXVal ));  // 単位変換後
            // ld_GrVal receives each call's difference and ld_GrVal2 its total; both are
            // overwritten for every source row.
            double ld_GrVal =　0;
            double ld_GrVal2 = 0;
            DataTable ldt_WkTbl = new DataTable();
            
              // Seven rows, Index 0 to 6. Index 0 is a blank-named row of zeros, Index 1 is the
              // LORVEVEX, and 2 to 6 are gas, fuel, LPG, pellet and electric heater.
              for (int li_Conma = 0; li_Conma <= 6; li_Conma++) {
                DataRow ldr_NewRow = gdt_CO2Emission.NewRow();
                ldr_NewRow["Index"] = li_Conma;
                // Every value column starts at 0.0, so each row carries nonzero values only in the
                // columns its own case sets.
                ldr_NewRow["LORVEVEX"] = 0.0;
                ldr_NewRow["G_LORVEVEX"] = 0.0;
                ldr_NewRow["GAS"] = 0.0;
                ldr_NewRow["F_LORVEVEX"]　= 0.0;
                ldr_NewRow["FUEL"] = 0.0;
                ldr_NewRow["L_LORVEVEX"]　= 0.0;
                ldr_NewRow["LPG"] = 0.0;
                ldr_NewRow["P_LORVEVEX"]　= 0.0;
                ldr_NewRow["Pellet"] = 0.0;
                ldr_NewRow["E_LORVEVEX"] = 0.0;
                ldr_NewRow["ElecHtr"] = 0.0;
                ldr_NewRow["BlrVal"] = 0.0;
                ldr_NewRow["DffVal"] = 0.0;
                switch (li_Conma) {
                    case 0:
                        ldr_NewRow["Name"] = "";
                        break;
                    case 1:
                        ldr_NewRow["Name"] = STC_GLB.mgo_Dba.Get_Language(202);
                        ldr_NewRow["LORVEVEX"] = ld_C2MonthLORVEVEXVal;
                        // BlrVal holds each row's full total and DffVal holds the other source's
                        // total minus the LORVEVEX total, both in display units.
                        ldr_NewRow["BlrVal"] = ld_C2MonthLORVEVEXVal;
                        break;
                    case 2:
                        ldr_NewRow["Name"] =  STC_GLB.mgo_Dba.Get_Language(723);
                        ldr_NewRow["G_LORVEVEX"] = ld_C2MonthLORVEVEXVal;
                        // li_Conma - 1 is 1 here, the same source kind the running-cost method
                        // uses for gas.
                        ld_GrVal = Calc_CO2Output(li_Conma-1, ld_AtwkWh , ld_WkMonthLORVEVEXVal, out ld_GrVal2 );
                        ldr_NewRow["GAS"] = ld_GrVal;
                        // A negative difference means the LORVEVEX emits more. The LORVEVEX part is then cut
                        // to the other source's total (LORVEVEX + diff) and the difference part is set
                        // to 0, so the stack height still equals that source's total. For example,
                        // LORVEVEX 3500 and gas 3000 give diff -500, G_LORVEVEX 3000 and GAS 0.
                        if (ld_GrVal < 0) {
                            // ATWの燃料削減.
                            ldr_NewRow["G_LORVEVEX"] = ld_C2MonthLORVEVEXVal + ld_GrVal;
                            ldr_NewRow["GAS"] = 0.0;
                            }
                        // BlrVal gets the full source total from pd_Total and DffVal the signed
                        // difference, even when the bar parts above were clipped.
                        ldr_NewRow["BlrVal"] = ld_GrVal2;
                        ldr_NewRow["DffVal"] = ld_GrVal;
                        break;
                    case 3:
                        ldr_NewRow["Name"] =  STC_GLB.mgo_Dba.Get_Language(724);
                        ldr_NewRow["F_LORVEVEX"]　= ld_C2MonthLORVEVEXVal;
                        // Fuel repeats the gas steps with source kind 2.
                        ld_GrVal = Calc_CO2Output(li_Conma-1, ld_AtwkWh,ld_WkMonthLORVEVEXVal ,out ld_GrVal2);
                        ldr_NewRow["FUEL"] = ld_GrVal; 
                        if (ld_GrVal < 0) {
                            // ATWの燃料削減.
                            ldr_NewRow["F_LORVEVEX"] = ld_C2MonthLORVEVEXVal + ld_GrVal;
                            ldr_NewRow["FUEL"] = 0.0;
                            }
                        ldr_NewRow["BlrVal"] = ld_GrVal2;
                        ldr_NewRow["DffVal"] = ld_GrVal;
                        break;
                    case 4:
                        ldr_NewRow["Name"] =  STC_GLB.mgo_Dba.Get_Language(725);
                        ldr_NewRow["L_LORVEVEX"]　= ld_C2MonthLORVEVEXVal;
                        // LPG repeats the gas steps with source kind 3.
                        ld_GrVal = Calc_CO2Output(li_Conma-1, ld_AtwkWh, ld_WkMonthLORVEVEXVal ,out ld_GrVal2);
                        ldr_NewRow["LPG"] = ld_GrVal;    
                        if (ld_GrVal < 0) {
                            // ATWの燃料削減.
                            ldr_NewRow["L_LORVEVEX"] = ld_C2MonthLORVEVEXVal + ld_GrVal;
                            ldr_NewRow["LPG"] = 0.0;
                            }
                        ldr_NewRow["BlrVal"] = ld_GrVal2;
                        ldr_NewRow["DffVal"] = ld_GrVal;
                        break;
                    case 5:
                        ldr_NewRow["Name"] =  STC_GLB.mgo_Dba.Get_Language(726);
                        ldr_NewRow["P_LORVEVEX"]　= ld_C2MonthLORVEVEXVal;
                        // Pellet repeats the gas steps with source kind 4.
                        ld_GrVal = Calc_CO2Output(li_Conma-1, ld_AtwkWh, ld_WkMonthLORVEVEXVal,out ld_GrVal2);
                        ldr_NewRow["Pellet"] = ld_GrVal;
                        if (ld_GrVal < 0) {
                            // ATWの燃料削減.
                            ldr_NewRow["P_LORVEVEX"] = ld_C2MonthLORVEVEXVal + ld_GrVal;
                            ldr_NewRow["Pellet"] = 0.0;
                            }
                        ldr_NewRow["BlrVal"] = ld_GrVal2;
                        ldr_NewRow["DffVal"] = ld_GrVal;
                        break;
                    case 6: 
                        ldr_NewRow["Name"] =  STC_GLB.mgo_Dba.Get_Language(727);
                        ldr_NewRow["E_LORVEVEX"] = ld_C2MonthLORVEVEXVal;
                        // The electric heater uses the LORVEVEX's own CO2 factor at 100 percent
                        // efficiency.
                        ld_GrVal = Calc_CO2Output_ElectricHeater(ld_AtwkWh, ld_WkMonthLORVEVEXVal, out ld_GrVal2);
                        ldr_NewRow["ElecHtr"] = ld_GrVal;   
                        if (ld_GrVal < 0) {
                            // ATWの燃料削減.
                            ldr_NewRow["E_LORVEVEX"] = ld_C2MonthLORVEVEXVal + ld_GrVal;
                            ldr_NewRow["ElecHtr"] = 0.0;
                            }
                        ldr_NewRow["BlrVal"] = ld_GrVal2;
                        ldr_NewRow["DffVal"] = ld_GrVal;
                        break;
                    default:  break;
                    }

                gdt_CO2Emission.Rows.Add(ldr_NewRow);
                }
              }


        /// <summary>
        /// Returns the emissions difference of source pi_Kind minus the LORVEVEX, and gives the source's
        /// total through pd_Total. Both are in display weight units. With no source row both are 0.
        /// </summary>
        private double Calc_CO2Output(int pi_Kind, double pd_Load, double pd_CO2_LORVEVEX , out double pd_Total) {
            pd_Total = 0;
            double Result = 0;
            // read calclation table;
            DataTable ldt_CO2Calc=STC_GLB.mgo_Dba.Get_Pref_EnrgySourcese(pi_Kind);
            double ld_WkMonth;
            if (ldt_CO2Calc.Rows.Count > 0) {
                ld_WkMonth =0;
                // A BoilerEffic of 0 makes the source's emissions 0, so the result becomes minus
                // the LORVEVEX emissions.
                if (STC_GLB.Cnvrt_Double(ldt_CO2Calc.Rows[0]["BoilerEffic"].ToString()) != 0)
                    ld_WkMonth = STC_GLB.Cnvrt_Double(ldt_CO2Calc.Rows[0]["CO2Emission"].ToString()) * 100 /
                                  STC_GLB.Cnvrt_Double(ldt_CO2Calc.Rows[0]["BoilerEffic"].ToString()) * pd_Load;
                // In raw units the total is CO2Emission × 100 / BoilerEffic × load. Factor 0.2,
                // efficiency 80 and load 10000 give 2500; with LORVEVEX emissions of 1800 the raw
                // difference is 700, and both values are then converted.
                pd_Total = ld_WkMonth ;
                // The subtraction is done in raw units, before conversion, to match the raw
                // pd_CO2_LORVEVEX.
                ld_WkMonth = ld_WkMonth-pd_CO2_LORVEVEX;
                // 単位変換
                ld_WkMonth = STC_GLB.Cnvrt_Double(UC.CnvertActWeight(ld_WkMonth));
                // pd_Total is converted separately from the difference, so both outputs end in the
                // same display units.
                pd_Total = STC_GLB.Cnvrt_Double(UC.CnvertActWeight(pd_Total));
                Result = ld_WkMonth;
                }
            return Result;
            }
        
        // 電気ヒータは効率100％とする。
        private double Calc_CO2Output_ElectricHeater(double pd_Load, double pd_CO2_LORVEVEX ,out double pd_Total) {
            // Unlike Calc_CO2Output there is no table lookup and no efficiency division: the total
            // is the LORVEVEX info CO2Emission factor × load. Factor 0.5 and load 10000 give 5000;
            // against LORVEVEX emissions of 3000 the raw difference is 2000.
            pd_Total = 0;
            double Result = 0;

            double ld_WkMonth; 
            ld_WkMonth =0;
            // The factor is read from Utils._dtLORVEVEXInfo.Rows[0] at call time, so that row must
            // still exist when the CO2 table is built.
            ld_WkMonth = STC_GLB.Cnvrt_Double(Utils._dtLORVEVEXInfo.Rows[0]["CO2Emission"].ToString()) * pd_Load;
            pd_Total = ld_WkMonth ;
            ld_WkMonth = ld_WkMonth-pd_CO2_LORVEVEX;
            // 単位変換
            ld_WkMonth = STC_GLB.Cnvrt_Double(UC.CnvertActWeight(ld_WkMonth));
            pd_Total = STC_GLB.Cnvrt_Double(UC.CnvertActWeight(pd_Total));
            Result = ld_WkMonth;
            return Result;
            }

        // Energy Cost
        public void Make_Heating_EnrgyCost() {
            // Reuses the CO2 table layout so DataBind2Chart3 can bind this table with the same
            // series. gdt_RnngCost_H must already be built, or the loop below has a null table to
            // enumerate.
            gdt_EnergyCost= Create_CO2EMS_Datatable(); 

            double ld_LORVEVEX = 0,　ld_GAS = 0, ld_FUEL = 0, ld_LPG = 0, ld_PLT = 0, ld_Elc = 0;
                     
            // Sums the x-prefixed copies over all rows of the heating cost table, giving one total
            // per source. With the single month row, these totals are that month's costs.
            foreach(DataRow li_Row in gdt_RnngCost_H.Rows) {
                ld_LORVEVEX += STC_GLB.Cnvrt_Double(li_Row["xLORVEVEX_HCost"].ToString());
                ld_GAS　+= STC_GLB.Cnvrt_Double(li_Row["xGAS_HCost"].ToString());
                ld_FUEL += STC_GLB.Cnvrt_Double(li_Row["xFEL_HCost"].ToString());
                ld_LPG += STC_GLB.Cnvrt_Double(li_Row["xLPG_HCost"].ToString());
                ld_PLT += STC_GLB.Cnvrt_Double(li_Row["xPLT_HCost"].ToString());
                ld_Elc += STC_GLB.Cnvrt_Double(li_Row["xElc_HCost"].ToString());
            }
            
            // Builds the same seven rows as the CO2 table, with the same Name captions in the same
            // Index order.
            for (int li_Conma = 0; li_Conma <= 6; li_Conma++) {
                DataRow ldr_NewRow = gdt_EnergyCost.NewRow();
                ldr_NewRow["Index"] = li_Conma;
                ldr_NewRow["LORVEVEX"] = 0.0;
                ldr_NewRow["G_LORVEVEX"] = 0.0;
                ldr_NewRow["GAS"] = 0.0;
                ldr_NewRow["F_LORVEVEX"]　= 0.0;
                ldr_NewRow["FUEL"] = 0.0;
                ldr_NewRow["L_LORVEVEX"]　= 0.0;
                ldr_NewRow["LPG"] = 0.0;
                ldr_NewRow["P_LORVEVEX"]　= 0.0;
                ldr_NewRow["Pellet"] = 0.0;
                ldr_NewRow["E_LORVEVEX"] = 0.0;
                ldr_NewRow["ElecHtr"] = 0.0;
                ldr_NewRow["BlrVal"] = 0.0;
                ldr_NewRow["DffVal"] = 0.0;
                switch (li_Conma) {
                    case 0:
                        ldr_NewRow["Name"] = "";
                        break;
                    case 1:
                        ldr_NewRow["Name"] = STC_GLB.mgo_Dba.Get_Language(202);
                        ldr_NewRow["LORVEVEX"] = ld_LORVEVEX;
                        // BlrVal is each row's full total. For rows 2 to 6, DffVal is the signed
                        // source-minus-LORVEVEX difference.
                        ldr_NewRow["BlrVal"] = ld_LORVEVEX;
                        break;
                    case 2:
                        ldr_NewRow["Name"] = STC_GLB.mgo_Dba.Get_Language(723);
                        ldr_NewRow["G_LORVEVEX"] = ld_LORVEVEX;
                        // Stacking G_LORVEVEX and GAS reaches the gas total. DffVal is copied before
                        // the check below, so it keeps the signed saving. For example, gas 800 and
                        // LORVEVEX 600 give 600 + 200 with DffVal 200.
                        ldr_NewRow["GAS"] = ld_GAS - ld_LORVEVEX;
                        ldr_NewRow["BlrVal"] = ld_GAS;
                        ldr_NewRow["DffVal"] = ldr_NewRow["GAS"];
                        // When gas costs less, the bar shows only the gas total: 500 against an
                        // LORVEVEX of 600 gives G_LORVEVEX 0 and GAS 500, while DffVal stays -100.
                        if (ld_GAS < ld_LORVEVEX) {
                            ldr_NewRow["G_LORVEVEX"] = 0.0;
                            ldr_NewRow["GAS"] = ld_GAS;
                            }
                        break;
                    case 3:
                        ldr_NewRow["Name"] = STC_GLB.mgo_Dba.Get_Language(724);
                        ldr_NewRow["F_LORVEVEX"]　= ld_LORVEVEX;
                        // Fuel, LPG, pellet and electric heater repeat the gas rule with their own
                        // totals. Unlike the CO2 table, a cheaper source gets a zero LORVEVEX part
                        // rather than one cut to the source's total; either way the bar height
                        // equals the source's total.
                        ldr_NewRow["FUEL"] = ld_FUEL - ld_LORVEVEX;
                        ldr_NewRow["BlrVal"] = ld_FUEL;
                        ldr_NewRow["DffVal"] = ldr_NewRow["FUEL"];
                        if (ld_FUEL < ld_LORVEVEX) {
                            ldr_NewRow["F_LORVEVEX"] = 0.0;
                            ldr_NewRow["FUEL"] = ld_FUEL;
                            }
                        break;
                    case 4:
                        ldr_NewRow["Name"] = STC_GLB.mgo_Dba.Get_Language(725);
                        ldr_NewRow["L_LORVEVEX"]　= ld_LORVEVEX;
                        ldr_NewRow["LPG"] = ld_LPG- ld_LORVEVEX;
                        ldr_NewRow["BlrVal"] = ld_LPG;
                        ldr_NewRow["DffVal"] = ldr_NewRow["LPG"];
                        if (ld_LPG < ld_LORVEVEX) {
                            ldr_NewRow["L_LORVEVEX"] = 0.0;
                            ldr_NewRow["LPG"] = ld_LPG;
                            }
                        break;
                    case 5:
                        ldr_NewRow["Name"] = STC_GLB.mgo_Dba.Get_Language(726);
                        ldr_NewRow["P_LORVEVEX"]　= ld_LORVEVEX;
                        ldr_NewRow["Pellet"] = ld_PLT - ld_LORVEVEX;
                        ldr_NewRow["BlrVal"] = ld_PLT;
                        ldr_NewRow["DffVal"] = ldr_NewRow["Pellet"];
                        if (ld_PLT < ld_LORVEVEX) {
                            ldr_NewRow["P_LORVEVEX"] = 0.0;
                            ldr_NewRow["Pellet"] = ld_PLT;
                            }
                        break;
                    case 6: 
                        ldr_NewRow["Name"] = STC_GLB.mgo_Dba.Get_Language(727);
                        ldr_NewRow["E_LORVEVEX"] = ld_LORVEVEX;
                        ldr_NewRow["ElecHtr"] = ld_Elc - ld_LORVEVEX; 
                        ldr_NewRow["BlrVal"] = ld_Elc;
                        ldr_NewRow["DffVal"] = ldr_NewRow["ElecHtr"];
                        if (ld_Elc < ld_LORVEVEX) {
                            ldr_NewRow["E_LORVEVEX"] = 0.0;
                            ldr_NewRow["ElecHtr"] = ld_Elc;
                            }
                        break;
                    default:  break;
                    }

                gdt_EnergyCost.Rows.Add(ldr_NewRow);
                }
              }
         
        //------------------------------------------------------------
        // datatable format
        private DataTable Create_RunningCost_Datatable() {
            // DataBind2Chart1 reads the month, CoolingCost and HeatingCost columns by these exact
            // names.
            DataTable ldt_NewTbl = new DataTable();

            ldt_NewTbl.Columns.Add("Index", Type.GetType("System.Int32"));
            ldt_NewTbl.Columns.Add("month", Type.GetType("System.Int32"));
            ldt_NewTbl.Columns.Add("HeatingCost", Type.GetType("System.Double"));
            ldt_NewTbl.Columns.Add("CoolingCost", Type.GetType("System.Double"));
            ldt_NewTbl.Columns.Add("Total", Type.GetType("System.Double"));

            return ldt_NewTbl;
        }

        private DataTable Create_Heating_RunningCost_Datatable() {
            // Six plotted cost columns in chart order plus six x-prefixed copies. All are doubles,
            // which lets the plotted columns hold their NaN defaults.
            DataTable ldt_NewTbl = new DataTable();

            ldt_NewTbl.Columns.Add("Index", Type.GetType("System.Int32"));
            ldt_NewTbl.Columns.Add("month", Type.GetType("System.Int32"));
            ldt_NewTbl.Columns.Add("LORVEVEX_HCost", Type.GetType("System.Double"));
            ldt_NewTbl.Columns.Add("GAS_HCost", Type.GetType("System.Double"));
            ldt_NewTbl.Columns.Add("FEL_HCost", Type.GetType("System.Double"));
            ldt_NewTbl.Columns.Add("LPG_HCost", Type.GetType("System.Double"));
            ldt_NewTbl.Columns.Add("PLT_HCost", Type.GetType("System.Double"));
            ldt_NewTbl.Columns.Add("Elc_HCost", Type.GetType("System.Double"));

            ldt_NewTbl.Columns.Add("xLORVEVEX_HCost", Type.GetType("System.Double"));
            ldt_NewTbl.Columns.Add("xGAS_HCost", Type.GetType("System.Double"));
            ldt_NewTbl.Columns.Add("xFEL_HCost", Type.GetType("System.Double"));
            ldt_NewTbl.Columns.Add("xLPG_HCost", Type.GetType("System.Double"));
            ldt_NewTbl.Columns.Add("xPLT_HCost", Type.GetType("System.Double"));
            ldt_NewTbl.Columns.Add("xElc_HCost", Type.GetType("System.Double"));

            return ldt_NewTbl;
        }

        private DataTable Create_CO2EMS_Datatable() {
            // Name is the only string column, and the eleven bar columns map to the eleven Chart3
            // series. None of the DataBind2Chart methods bind BlrVal or DffVal.
            DataTable ldt_NewTbl = new DataTable();

            ldt_NewTbl.Columns.Add("Index", Type.GetType("System.Int32"));
            ldt_NewTbl.Columns.Add("Name", Type.GetType("System.String"));
            ldt_NewTbl.Columns.Add("LORVEVEX", Type.GetType("System.Double"));
            ldt_NewTbl.Columns.Add("G_LORVEVEX", Type.GetType("System.Double"));
            ldt_NewTbl.Columns.Add("GAS", Type.GetType("System.Double"));
            ldt_NewTbl.Columns.Add("F_LORVEVEX", Type.GetType("System.Double"));
            ldt_NewTbl.Columns.Add("FUEL", Type.GetType("System.Double"));
            ldt_NewTbl.Columns.Add("L_LORVEVEX", Type.GetType("System.Double"));
            ldt_NewTbl.Columns.Add("LPG", Type.GetType("System.Double"));
            ldt_NewTbl.Columns.Add("P_LORVEVEX", Type.GetType("System.Double"));
            ldt_NewTbl.Columns.Add("Pellet", Type.GetType("System.Double"));
            ldt_NewTbl.Columns.Add("E_LORVEVEX", Type.GetType("System.Double"));
            ldt_NewTbl.Columns.Add("ElecHtr", Type.GetType("System.Double"));
            ldt_NewTbl.Columns.Add("BlrVal", Type.GetType("System.Double"));
            ldt_NewTbl.Columns.Add("DffVal", Type.GetType("System.Double"));

            return ldt_NewTbl;
        }

    }     // end class
}
