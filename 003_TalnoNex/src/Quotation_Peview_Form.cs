/*
 *  Create 2013/1/4 所投入書類作成
 *  
 *  
 */

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using C1.C1Preview;
using C1.Win.C1Preview;


using ClsSTC_GLB;

using System.IO;




namespace TalnoNex
{
    public partial class Quotation_Peview_Form : Form
    {

        /// <summary>
        /// Line items of the quotation, supplied through QuatationData before the form loads.
        /// print_QuoteData reads the ModelCD, Item, Custun_Code, Remarks, Quantity and Price
        /// columns from each row.
        /// </summary>
        DataTable gdtb_Estimation = new DataTable();
        /// <summary>
        /// Company basic-info row with key 2, loaded in Quotation_Peview_Form_Load. Make_Header
        /// prints its cmp_Phone and cmp_Fax values without checking any output setting.
        /// </summary>
        DataRow g_dtRBasic_data = null;
        /// <summary>
        /// Header and footer settings, looked up by a two-part key: a kind ("H" or "F") and an item
        /// number. Each row carries output_chek and the item_Data or F_Data value to print.
        /// </summary>
        DataTable gdtb_Feader = new DataTable();
        /// <summary>
        /// Project row with key 1. Make_Header reads PRJ_Name, ClientName and ManageNo from it.
        /// </summary>
        DataRow g_dtRPrject_data = null;
        /// <summary>
        /// Amount rows set through TotalData. print_QuoteTotal reads ItemNo, Item and price, using
        /// ItemNo 1 to 4 for the sub-amounts and 5 for the grand total.
        /// </summary>
        DataTable g_dt_Total = new DataTable();


        string gs_OutPath = "";
        string gs_OutputFlName="";



        public Quotation_Peview_Form()
        {
            InitializeComponent();
            // The report is built in the Load handler, not in the constructor. This way the
            // QuatationData and TotalData setters, called between construction and showing the
            // form, are already applied when it runs.
            Load += new System.EventHandler(Quotation_Peview_Form_Load);
        }


        #region Prop set002.12.10 ---- gdtb_Estimation ----
        /// <summary>
        /// 見積データの取得
        /// </summary>
        public DataTable QuatationData
        {
            // Replaces the table reference. The setter must run before the form is shown, or
            // print_QuoteData sees the empty table created with the field and prints only the
            // heading row.
            set
            {
                this.gdtb_Estimation = value;
            }
        }

        #endregion

        #region Prop set002.12.10 ---- g_dt_Total ----
        /// <summary>
        /// 見積用合計金額
        /// </summary>
        public DataTable TotalData
        {
            // Same timing as QuatationData: set this before showing the form, or both totals
            // tables come out with blank label and amount cells.
            set
            {
                this.g_dt_Total = value;
            }
        }

        #endregion


        #region EVENT 002.12.10 ---------- Form_Load ----------

        private void Quotation_Peview_Form_Load(object sender, EventArgs e)
        {

            Cursor.Current = Utils.WaitCursol(true);

            OutPut_Kind_Cntrol(c1PrintPreviewControl1);
            Visible_ToolBer(c1PrintPreviewControl1);

            Add_Toolbar(c1PrintPreviewControl1);

            // Rows.Find needs a primary key on the returned table and yields null when no row has
            // key 2. Make_Header indexes this row directly, so the row has to be present.
            DataTable ldt_basic = STC_GLB.mgo_Dba.get_D_BasicInfo(2);
            g_dtRBasic_data = ldt_basic.Rows.Find(2);   // 自社基本情報 ID == 2

            // Make_QuotationReport looks rows up with two-element keys, so this table's primary
            // key has to span the kind column and the item number.
            this.gdtb_Feader = STC_GLB.mgo_Dba.get_D_Est_Header_Footer();

            ldt_basic = STC_GLB.mgo_Dba.Get_ProjectInfo();
            // The same variable is reused for the project table, whose row with key 1 is kept.
            g_dtRPrject_data = ldt_basic.Rows.Find(1);


            // All three data sources above must be loaded before this call, because the report
            // reads all of them while it is built.
            Make_QuotationReport();

            Cursor.Current = Utils.WaitCursol(false);
        

        }
        #endregion

        #region Prop set002.12.10 ---- OutPut_Kind_Cntrol ----
        private void OutPut_Kind_Cntrol(C1PrintPreviewControl c1PrintPreviewCntrl)
        {
            // Hides the navigation panel, which holds the outline and thumbnail views set up in
            // the designer.
            c1PrintPreviewCntrl.PreviewNavigationPanel.Visible=false;
        }
        #endregion

        #region Prop set002.12.11 ---- Visible_ToolBer ----
        private void Visible_ToolBer(C1.Win.C1Preview.C1PrintPreviewControl p_previewC)
        {
            // Open, Save, Page Setup and Reflow are hidden, leaving file output to the three
            // export buttons that Add_Toolbar appends to the same tool strip.
            p_previewC.ToolBars.File.Open.Visible = false;
            p_previewC.ToolBars.File.Save.Visible = false;
            p_previewC.ToolBars.File.PageSetup.Visible = false;
            p_previewC.ToolBars.File.Reflow.Visible = false;
        }
        #endregion

        #region Prop set002.12.11 ---- Add_Toolbar ----
        /// <summary>
        /// ツールバーにPDF、RTF、PNGの出力用ボタン追加
        /// </summary>
        /// <param name="p_previewC"></param>
        private void Add_Toolbar(C1.Win.C1Preview.C1PrintPreviewControl p_previewC)
        {

            // PDF
             ToolStripButton strpBtn_pdf = new ToolStripButton();
             // Buttons are appended to the end of the File tool strip in the order PDF, RTF, PNG.
             // Tooltip texts come from Get_Language by number, except the PNG one, which is fixed.
             strpBtn_pdf.ToolTipText = STC_GLB.mgo_Dba .Get_Language (774) ;
             strpBtn_pdf.Image = Properties.Resources.Out_PDF ;
                 p_previewC.ToolBars.File.ToolStrip.Items.Add(strpBtn_pdf);
                 // The handler passes kind 0 to Output_Quatation; the RTF and PNG buttons pass 1
                 // and 2.
                 strpBtn_pdf.Click += new EventHandler(strpBtn_pdf_Click);





            // RTF
             ToolStripButton strpBtn_rtf = new ToolStripButton();
             strpBtn_rtf.ToolTipText = STC_GLB.mgo_Dba.Get_Language(290) ;
             strpBtn_rtf.Image = Properties.Resources.Out_rtf;

             p_previewC.ToolBars.File.ToolStrip.Items.Add(strpBtn_rtf);


             strpBtn_rtf.Click += new EventHandler(strpBtn_rtf_Click);


 
            // PNG
             ToolStripButton strpBtn_png = new ToolStripButton();
             strpBtn_png.ToolTipText = "PNG";
             strpBtn_png.Image = Properties.Resources.Out_Png;

             p_previewC.ToolBars.File.ToolStrip.Items.Add(strpBtn_png);


             strpBtn_png.Click += new EventHandler(strpBtn_png_Click);

 
        }
        #endregion

        #region ボタンイベント

        #region Prop set002.12.11 ---- strpBtn_png_Click ----
        private void strpBtn_png_Click(object sender, EventArgs e)
        {
            // Kind 2 selects the PNG filter in Get_SaveFileName.
            Output_Quatation(2);

        }
        #endregion

        #region Prop set002.12.11 ---- strpBtn_rtf_Click ----
        private void strpBtn_rtf_Click(object sender, EventArgs e)
        {
            // Kind 1 selects the RTF filter in Get_SaveFileName.
            Output_Quatation(1);
        }
        #endregion
        #region Prop set002.12.11 ---- strpBtn_pdf_Click ----
        private void strpBtn_pdf_Click(object sender, EventArgs e)
        {
            // Kind 0 gets the PDF filter, which is also the filter for any kind other than 1 or 2.
            Output_Quatation(0);
        }
        #endregion

        #region Prop set002.12.11 ---- Output_Quatation ----
        private void Output_Quatation(int pi_Kind)
        {

            // 保存場所、保存ファイル名入力
            string gs_OutputFlName = Get_SaveFileName(pi_Kind);



            // An empty name means the dialog was not confirmed, and nothing is exported.
            if (gs_OutputFlName != "")
            {
                // The document shown in the preview is the one exported, so the file holds the
                // pages already generated by Make_QuotationReport.
                C1PrintDocument p_doc = c1PrintDocument1;
                // The exporter is chosen from the extension of the chosen path, not from pi_Kind.
                // ToLower makes ".PDF" and ".pdf" match. A name whose extension is none of the
                // three matches no case and writes nothing.
                string ls_Ext = System.IO.Path.GetExtension(gs_OutputFlName);
                ls_Ext = ls_Ext.ToLower();

                switch (ls_Ext)
                {
                    case ".pdf":
                        print_PDF(gs_OutputFlName, p_doc);
                        break;
                    case ".rtf":
                        print_RTF(gs_OutputFlName, p_doc);
                        break;
                    case ".png":
                        print_Png(gs_OutputFlName, p_doc);
                        break;
                }
            }
        }
        #endregion

        #region Prop set002.12.11 ---- Get_SaveFileName ----
        private string Get_SaveFileName(int pi_kind)
        {
            string ls_Filter = "";
            // The PDF filter is built first and kept for kind 0 and every value other than 1 or 2.
            // Each filter has the form "label(*.ext)|*.ext": the text before the bar is shown, and
            // the pattern after it limits which files are listed.
            ls_Filter = STC_GLB.mgo_Dba.Get_Language(774) + " " + STC_GLB.mgo_Dba.Get_Language(425) + "(*.pdf)|*.pdf";
            if (pi_kind == 1)
                ls_Filter = STC_GLB.mgo_Dba.Get_Language(290) + "(*.rtf)|*.rtf";
            else if (pi_kind == 2)
                ls_Filter = "PNG " + STC_GLB.mgo_Dba.Get_Language(425) + "(*.png)|*.png";




            string ls_DocPath = "";
            SaveFileDialog ld_dlg = new SaveFileDialog();

            // The dialog starts in Utils._DataFolder. RestoreDirectory puts the process's current
            // directory back after the dialog closes. OverwritePrompt asks before replacing an
            // existing file, and CheckPathExists rejects folders that do not exist.
            ld_dlg.InitialDirectory = Utils._DataFolder;
            ld_dlg.Filter = ls_Filter;
            ld_dlg.RestoreDirectory = true;
            ld_dlg.OverwritePrompt = true;
            ld_dlg.CheckPathExists = true;
            // Any result other than OK leaves ls_DocPath empty, which Output_Quatation treats as
            // nothing to export.
            if (ld_dlg.ShowDialog() == DialogResult.OK)
            {
                ls_DocPath = ld_dlg.FileName;
            }

            return ls_DocPath;
        }
        #endregion

        #region Prop set002.12.11 ---- print_RTF ----

        private void print_RTF(string ps_FlName, C1PrintDocument  p_doc) 
        {

            C1.C1Preview.Export.RtfExporter ld_out = new C1.C1Preview.Export.RtfExporter();
            // FixedPositioning and Paginated produce RTF laid out page by page at fixed positions
            // rather than as flowing text. The two shape options request Word 2007 compatible
            // shapes drawn on a drawing canvas.
            ld_out.FixedPositioning = true;
            ld_out.Paginated = true;
            ld_out.ShapesWord2007Compatible = true;
            ld_out.UseDrawingCanvas = true;



            // ShowOptions false suppresses the exporter's options dialog, so export goes straight
            // to ps_FlName. The PDF and PNG exporters below do the same.
            ld_out.ShowOptions = false;


            ld_out.Document =  p_doc ;

            // The form is disabled during the synchronous export so no button can start a second
            // one. The finally block re-enables the form even when Export throws, and the
            // exception still reaches the caller.
            this.Enabled = false;
            try { ld_out.Export(ps_FlName); }
            finally { this.Enabled = true; }
        }
        #endregion

        #region Prop set002.12.11 ---- print_PDF ----
        private void print_PDF(string ps_FlName, C1PrintDocument p_doc)
        {
            C1.C1Preview.Export.PdfExporter ld_out = new C1.C1Preview.Export.PdfExporter();
            
            // No PDF-specific options are set, so the exporter's defaults apply.
            ld_out.ShowOptions = false;

            ld_out.Document = p_doc;

            this.Enabled = false;
            try { ld_out.Export(ps_FlName); }
            finally { this.Enabled = true; }

        }
        #endregion

        #region Prop set002.12.11 ---- print_Png ----
        private void print_Png(string ps_FlName, C1PrintDocument p_doc)
        {
            // Declared as the base Exporter type. Only members common to all exporters are set, so
            // the image options stay at their defaults.
            C1.C1Preview.Export.Exporter ld_out = new C1.C1Preview.Export.ImageExporter();
            ld_out.ShowOptions = false;

            ld_out.Document = p_doc;
            this.Enabled = false;
            try { ld_out.Export(ps_FlName); }
            finally { this.Enabled = true; }

        }
        #endregion


        #region Prop set002.12.11 ---- print_Excel ----
        private void print_Excel(string ps_FlName, C1PrintDocument p_doc)
        {
            C1.C1Preview.Export.XlsExporter ld_out = new C1.C1Preview.Export.XlsExporter(); 
            ld_out.ShowOptions = false;

            ld_out.Document = p_doc;
            this.Enabled = false;
            try { ld_out.Export(ps_FlName); }
            finally { this.Enabled = true; }

        }

        #endregion
        #endregion


        #region アプリケーション 002.12.11 ---------- Make_QuotationReport ----------
        /// <summary>
        /// 見積書print作成
        /// </summary>
        private void Make_QuotationReport()
        {
            // Order matters. Make_Header sets the page header and footer first. Then the item
            // table and the totals tables are appended to the body in that order, so the totals
            // print after the last item. Each step calls Generate, and the last call, in
            // print_QuoteTotal, yields the pages the preview shows.
            Make_Header(c1PrintDocument1, c1PrintPreviewControl1);


            print_QuoteData(c1PrintDocument1);



            print_QuoteTotal(c1PrintDocument1);



        }
        #endregion

        #region Prop set002.12.12 ---- Make_Header ----
        private void Make_Header(C1PrintDocument p_doc , C1PrintPreviewControl p_prvw)
        {

            // lrend_MainH gathers the whole page header. lrend_1 stacks the lines for header items
            // 5, 6 and 7, lrend_2 holds the logo, and lrend_3 holds item 1 at a fixed position.
            RenderArea lrend_MainH = new RenderArea();
            RenderArea lrend_1 = new RenderArea();
            RenderArea lrend_2 = new RenderArea();
            RenderArea lrend_3 = new RenderArea();
            RenderImage lrend_Img = new RenderImage();
            // This empty RenderText is what lrend_3 receives when header item H/1 is switched off,
            // because lrend_txt is only replaced inside the if.
            RenderText lrend_txt = new RenderText();

            string ls_Str = "";

            #region 上部ヘッダー

            //　見積番号
            DataRowCollection ldr_coll = gdtb_Feader.Rows;
            DataRow ldr;

            ldr = ldr_coll.Find(new Object[] { "H", 1});
            // The (bool) cast needs output_chek to hold a boolean. Find returns null for a missing
            // key, so every header key used below has to exist in gdtb_Feader.
            if ((bool)ldr["output_chek"] == true)
            {
                ls_Str = STC_GLB.mgo_Dba.Get_Language(741) + " : " + ldr["item_Data"].ToString();
                lrend_txt = new C1.C1Preview.RenderText(ls_Str, new Font("Arial", 10, FontStyle.Bold ));

            }
            // lrend_3 is filled here but added to lrend_MainH only later, after the heading table.
            lrend_3.Children.Add (lrend_txt);
            lrend_3.Y = "0mm";
            // The position is fixed: the text sits 10cm from the left edge of the header area, at
            // its top.
            lrend_3.X = "10cm";


            //　見積件名
            ldr_coll = gdtb_Feader.Rows;

            ldr = ldr_coll.Find(new Object[] { "H", 5 });
            if ((bool)ldr["output_chek"] == true)
            {
                // When switched on, the line reads the looked-up label, " : ", and the project's
                // PRJ_Name. When off, an empty text is still added to lrend_1; items 6 and 7
                // follow the same pattern.
                ls_Str = STC_GLB.mgo_Dba.Get_Language(248) + " : " + g_dtRPrject_data["PRJ_Name"].ToString();
            }
            else
                ls_Str = "";

            lrend_txt = new C1.C1Preview.RenderText(ls_Str, new Font("Arial", 10, FontStyle.Bold ));
            lrend_1.Children.Add(lrend_txt);


            // 得意先名
            ldr_coll = gdtb_Feader.Rows;

            ldr = ldr_coll.Find(new Object[] { "H", 6 });
            if ((bool)ldr["output_chek"] == true)
            {
                ls_Str = STC_GLB.mgo_Dba.Get_Language(258) + " : " + g_dtRPrject_data["ClientName"].ToString();
            }
            else
                ls_Str = "";
            lrend_txt = new C1.C1Preview.RenderText(ls_Str, new Font("Arial", 10, FontStyle.Bold), AlignHorzEnum.Left);
            lrend_1.Children.Add(lrend_txt);



            // 現場コード 2013/4/26
            ldr_coll = gdtb_Feader.Rows;

            ldr = ldr_coll.Find(new Object[] { "H", 7 });
            if ((bool)ldr["output_chek"] == true)
            {
                ls_Str = STC_GLB.mgo_Dba.Get_Language(249) + " : " + g_dtRPrject_data["ManageNo"].ToString();
            }
            else
                ls_Str = "";

            lrend_txt = new C1.C1Preview.RenderText(ls_Str, new Font("Arial", 10, FontStyle.Bold));
            lrend_1.Children.Add(lrend_txt);

            lrend_1.Width = "12cm";




            // ロゴ ファイル存在チェック
            string pathFormFile = Path.Combine(Application.StartupPath, Utils._Header_Logo);
            // When the logo file is absent, lrend_2 stays empty but is still added to the header.
            if (File.Exists(pathFormFile))
            {
                // ロゴファイルが存在する場合
                FileStream fs = new FileStream(pathFormFile, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                // The image keeps reading its stream, so it is made from a copy in memory that
                // stays open with it; the file itself is closed.
                MemoryStream ms = new MemoryStream();
                fs.CopyTo(ms);
                lrend_Img.Image = Image.FromStream(ms);
                fs.Close();
                // KeepAspectRatio scales the logo without distorting it.
                lrend_Img.Style.ImageAlign.KeepAspectRatio = true;

                // "prev" refers to lrend_1, the sibling added just before lrend_2. With lrend_1's
                // 12cm width, the logo area starts 12 + 1.5 = 13.5cm from the left. The "0 in" Y
                // value keeps it at the top beside lrend_1.
                lrend_2.X = "prev.right + 1.5cm";
                lrend_2.Y = "0 in";
                lrend_2.Children.Add(lrend_Img);
            }



            lrend_MainH.Children.Add(lrend_1);
            lrend_MainH.Children.Add(lrend_2);


                          
            // 見出し
            
            RenderTable lrdt_1 = new RenderTable();
            // A one-cell heading table: a single 12mm row in 18pt bold, with the heading text
            // centred both ways.
            lrdt_1.Rows[0].Height = "12mm";
            lrdt_1.Rows[0].Style.Font = new Font("Arial", 18, FontStyle.Bold);
 
            lrdt_1.Cells[0,0].Style.TextAlignHorz = AlignHorzEnum.Center ;
            lrdt_1.Cells[0,0].Style.TextAlignVert = AlignVertEnum.Center;
            lrdt_1.Cells[0,0].Text = STC_GLB.mgo_Dba.Get_Language(390);
            lrend_MainH.Children.Add(lrdt_1);


            #region 入力項目
            RenderTable lrdt_2 = new RenderTable();

            // lrdt_2 is a 4×4 grid of label/value pairs. Columns 0–1 carry header items 8, 9, 10
            // and 11 in rows 0–3. Columns 2–3 carry phone and fax from the basic-info row in rows
            // 0–1, then header items 3 and 4 in rows 2–3. Widths total 45+45+35+33 = 158mm.
            lrdt_2.Cols.Count = 4;
            lrdt_2.Rows.Count = 4;

            for (int row = 0; row < 4; row ++)
            {
                lrdt_2.Rows[row].Height = "4mm";
                lrdt_2.Rows[row].Style.Font = new Font("Arial", 10, FontStyle.Bold);
            }

            lrdt_2.Cols[0].Width = "45mm";
            lrdt_2.Cols[1].Width = "45mm";
            lrdt_2.Cols[2].Width = "35mm";
            lrdt_2.Cols[3].Width = "33mm";

            string ls_Str1 = "";
            string ls_Str2 = "";

            ldr_coll = gdtb_Feader.Rows;
            ldr = ldr_coll.Find(new Object[] { "H", 8 });
            // Each optional pair is blanked, label and value both, when its output_chek is false.
            // The cells stay in the grid but print nothing.
            if ((bool)ldr["output_chek"] == true)
            {
                ls_Str1 = STC_GLB.mgo_Dba.Get_Language(677) ;
                ls_Str2 = ldr["item_Data"].ToString();
            }
            else
            {
                ls_Str1 = "";
                ls_Str2 = "";
            }
            lrdt_2.Cells[0, 0].Text = ls_Str1;
            lrdt_2.Cells[0, 1].Text = ls_Str2;
            // The phone and fax labels and values are always printed; no header setting controls
            // them.
            lrdt_2.Cells[0, 2].Text = STC_GLB.mgo_Dba.Get_Language(259);
            lrdt_2.Cells[0, 3].Text = g_dtRBasic_data["cmp_Phone"].ToString();


            ldr_coll = gdtb_Feader.Rows;
            ldr = ldr_coll.Find(new Object[] { "H", 9 });
            if ((bool)ldr["output_chek"] == true)
            {
                ls_Str1 = STC_GLB.mgo_Dba.Get_Language(679);
                ls_Str2 = ldr["item_Data"].ToString();
            }
            else
            {
                ls_Str1 = "";
                ls_Str2 = "";
            }
            lrdt_2.Cells[1, 0].Text = ls_Str1;
            lrdt_2.Cells[1, 1].Text = ls_Str2;
            lrdt_2.Cells[1, 2].Text = STC_GLB.mgo_Dba.Get_Language(260);
            lrdt_2.Cells[1, 3].Text = g_dtRBasic_data["cmp_Fax"].ToString();

            ldr_coll = gdtb_Feader.Rows;
            ldr = ldr_coll.Find(new Object[] { "H", 10 });
            if ((bool)ldr["output_chek"] == true)
            {
                ls_Str1 = STC_GLB.mgo_Dba.Get_Language(678);
                ls_Str2 = ldr["item_Data"].ToString();
            }
            else
            {
                ls_Str1 = "";
                ls_Str2 = "";
            }
            lrdt_2.Cells[2, 0].Text = ls_Str1;
            lrdt_2.Cells[2, 1].Text = ls_Str2;


            ldr_coll = gdtb_Feader.Rows;
            ldr = ldr_coll.Find(new Object[] { "H", 3 });
            if ((bool)ldr["output_chek"] == true)
            {
                ls_Str1 = STC_GLB.mgo_Dba.Get_Language(743);
                ls_Str2 = ldr["item_Data"].ToString();
            }
            else
            {
                ls_Str1 = "";
                ls_Str2 = "";
            }
            lrdt_2.Cells[2, 2].Text = ls_Str1;
            lrdt_2.Cells[2, 3].Text = ls_Str2;
 

            ldr_coll = gdtb_Feader.Rows;
            ldr = ldr_coll.Find(new Object[] { "H", 11 });
            if ((bool)ldr["output_chek"] == true)
            {
                ls_Str1 = STC_GLB.mgo_Dba.Get_Language(680);
                ls_Str2 = ldr["item_Data"].ToString();
            }
            else
            {
                ls_Str1 = "";
                ls_Str2 = "";
            }
            lrdt_2.Cells[3, 0].Text = ls_Str1;
            lrdt_2.Cells[3, 1].Text = ls_Str2;

            // 鉛筆マーク

            ldr_coll = gdtb_Feader.Rows;
            ldr = ldr_coll.Find(new Object[] { "H", 4 });
            if ((bool)ldr["output_chek"] == true)
            {
                ls_Str1 = STC_GLB.mgo_Dba.Get_Language(282);
                // Item 4 prints its F_Data column, where the other header items use item_Data.
                ls_Str2 = ldr["F_Data"].ToString();
            }
            else
            {
                ls_Str1 = "";
                ls_Str2 = "";
            }

            lrdt_2.Cells[3, 2].Text = ls_Str1;
            lrdt_2.Cells[3, 3].Text = ls_Str2;

            

 
            // 見積番号
            lrend_MainH.Children.Add(lrend_3);

           lrend_MainH.Children.Add (lrdt_2);
 
            // A line break after the grid adds an empty line at the bottom of the page header.
            RenderText lrend = new RenderText("\r\n");
           lrend_MainH.Children.Add (lrend);
            // Assigned to the page layout, so this area is the header of each page rather than
            // content placed once in the body.
            p_doc.PageLayout.PageHeader = lrend_MainH;
            
            // Generate lays the document out with what has been set so far. It runs again after
            // the footer and after each body table, so only the final call produces the complete
            // pages.
            p_doc.Generate();
            #endregion


            #endregion

            #region フッター
            // A new area is created for the footer; the header object already assigned stays with
            // PageHeader.
            lrend_MainH = new RenderArea();
            RenderText lr_1 = new RenderText ();
            RenderText lr_2 = new RenderText ();

            // footer1
            ldr_coll = gdtb_Feader.Rows;
            ldr = ldr_coll.Find(new Object[] { "F", 1 });
            // The footer is not controlled by output_chek. It prints whenever F/1 has a non-empty
            // F_Data, as two stacked bold lines for label and value. An empty value leaves both
            // lines blank.
            if (ldr["F_Data"].ToString() != "")
            {
                ls_Str1 = STC_GLB.mgo_Dba.Get_Language(268);
                ls_Str2 = ldr["F_Data"].ToString();
            }
            else
            {
                ls_Str1 = "";
                ls_Str2 = "";
            }

            lr_1 = new C1.C1Preview.RenderText(ls_Str1, new Font("Arial", 10, FontStyle.Bold));
            lr_2 = new C1.C1Preview.RenderText(ls_Str2, new Font("Arial", 10, FontStyle.Bold));
            lrend_MainH.Children.Add(lr_1);
            lrend_MainH.Children.Add(lr_2);

            p_doc.PageLayout.PageFooter = lrend_MainH;

            p_doc.Generate();


            #endregion
        }

        #endregion

        #region Prop set002.12.12 ---- print_QuoteData ----
        private void print_QuoteData(C1PrintDocument p_doc)
        {
                // There are li_MaxRow data rows plus one heading row. For example, 3 estimate rows
                // give a 4-row table with data in rows 1–3, and an empty table gives only the
                // heading.
                int li_MaxRow = gdtb_Estimation.Rows.Count;

                RenderTable ldr_body = new RenderTable();

                // Only horizontal lines between rows and a bottom line are set; no vertical grid
                // lines are defined.
                ldr_body.Style.GridLines.Horz = LineDef.Default;
                ldr_body.Style.GridLines.Bottom = LineDef.Default;

                ldr_body.Cols.Count = 6;
                ldr_body.Rows.Count = li_MaxRow + 1;

                for (int row = 0; row < li_MaxRow  + 1; row++)
                {
                    ldr_body.Rows[row].Height = "9mm"; 
                }

            // Widths total 30+25+25+45+15+20 = 160mm. The totals tables reuse the first three
            // widths, so their label column starts at the same 80mm offset as column 3 here.
            ldr_body.Cols[0].Width  = "30mm" ;
            ldr_body.Cols[1].Width  = "25mm" ;
            ldr_body.Cols[2].Width  = "25mm" ;
            ldr_body.Cols[3].Width  = "45mm" ;
            ldr_body.Cols[4].Width  = "15mm";
            ldr_body.Cols[5].Width  = "20mm";
            



            // Only the heading row is blue. Its cells are centred one by one, with texts from
            // Get_Language.
            ldr_body.Rows[0].Style.TextColor = Color.Blue;

            ldr_body.Cells[0, 0].Style.TextAlignHorz = AlignHorzEnum.Center ;
                ldr_body.Cells[0, 0].Text = STC_GLB.mgo_Dba.Get_Language(5);
            ldr_body.Cells[0, 1].Style.TextAlignHorz = AlignHorzEnum.Center;
                ldr_body.Cells[0, 1].Text = STC_GLB.mgo_Dba.Get_Language(230);
            ldr_body.Cells[0, 2].Style.TextAlignHorz = AlignHorzEnum.Center;
                ldr_body.Cells[0, 2].Text = STC_GLB.mgo_Dba.Get_Language(639);
            ldr_body.Cells[0, 3].Style.TextAlignHorz = AlignHorzEnum.Center;
                ldr_body.Cells[0, 3].Text = STC_GLB.mgo_Dba.Get_Language(661);
            ldr_body.Cells[0, 4].Style.TextAlignHorz = AlignHorzEnum.Center;
               ldr_body.Cells[0, 4].Text = STC_GLB.mgo_Dba.Get_Language(376);
            ldr_body.Cells[0, 5].Style.TextAlignHorz = AlignHorzEnum.Center ;
               ldr_body.Cells[0, 5].Text = STC_GLB.mgo_Dba.Get_Language(718);

            // Quantity is centred and price is right-aligned. The heading cells keep the centre
            // alignment set on them above.
            ldr_body.Cols[4].Style.TextAlignHorz = AlignHorzEnum.Center;
            ldr_body.Cols[5].Style.TextAlignHorz = AlignHorzEnum.Right;


            // カラム内容
            for (int row = 0; row < li_MaxRow; row++)
            {
                // Source row n goes to table row n+1, because row 0 holds the heading. Data text
                // sits at the bottom of each 9mm row.
                ldr_body.Rows[row + 1].Style.TextAlignVert = AlignVertEnum.Bottom;

                // Values are printed with ToString as stored, with no number formatting; a DBNull
                // value prints as an empty string.
                ldr_body.Cells[row + 1, 0].Text = gdtb_Estimation.Rows[row]["ModelCD"].ToString();
                ldr_body.Cells[row + 1, 1].Text = gdtb_Estimation.Rows[row]["Item"].ToString();
                ldr_body.Cells[row + 1, 2].Text = gdtb_Estimation.Rows[row]["Custun_Code"].ToString();
                ldr_body.Cells[row + 1, 3].Text = gdtb_Estimation.Rows[row]["Remarks"].ToString();
                ldr_body.Cells[row + 1, 4].Text = gdtb_Estimation.Rows[row]["Quantity"].ToString();
                ldr_body.Cells[row + 1, 5].Text = gdtb_Estimation.Rows[row]["Price"].ToString();
            }
            p_doc.Body.Children.Add(ldr_body);
            p_doc.Generate();
 

        }
        #endregion

        #region Prop set002.12.12 ---- print_QuoteTotal ----
        private void print_QuoteTotal(C1PrintDocument p_doc)
        {
            
            //　金額印刷 itemNo 1 to 4

            RenderTable ldr_body = new RenderTable();
            // Four fixed rows. Only columns 3 and 4 are filled, for label and amount.
            ldr_body.Cols.Count = 5;
            ldr_body.Rows.Count = 4;
            for (int row = 0; row < 4 ; row++)
                {
                    ldr_body.Rows[row].Height = "6mm";
                }
            // Widths total 30+25+25+60+20 = 160mm, the item table's total width. The amount column
            // therefore ends at the same right edge as the price column.
            ldr_body.Cols[0].Width  = "30mm" ;
            ldr_body.Cols[1].Width  = "25mm" ;
            ldr_body.Cols[2].Width  = "25mm" ;
            ldr_body.Cols[3].Width  = "60mm" ;
            ldr_body.Cols[4].Width  = "20mm" ;

            ldr_body.Cols[4].Style.TextAlignHorz = AlignHorzEnum.Right;

            // The view keeps rows with ItemNo below 5, sorted by ItemNo. For example, ItemNo 1, 2
            // and 3 fill rows 0–2 and leave row 3 blank. The table has four rows, so the filter
            // may match at most four.
            DataView ldv = new DataView(g_dt_Total);
            ldv.RowFilter = "ItemNo < 5";
            ldv.Sort = "ItemNo" ;
            for (int i = 0 ; i < ldv.Count ; i++)
            {
                 ldr_body.Cells[i, 3].Text = ldv[i]["Item"].ToString();
                 ldr_body.Cells[i, 4].Text = ldv[i]["price"].ToString();
            }



 
            p_doc.Body.Children.Add(ldr_body);

            // Lays out the document again now that the sub-amount table is in the body.
            p_doc.Generate();

           // 合計金額

            ldr_body = new RenderTable();
            ldr_body.Cols.Count = 5;
            ldr_body.Rows.Count = 1;
            ldr_body.Rows[0].Height = "6mm";
            ldr_body.Cols[0].Width = "30mm";
            ldr_body.Cols[1].Width = "25mm";
            ldr_body.Cols[2].Width = "25mm";
            ldr_body.Cols[3].Width = "60mm";
            ldr_body.Cols[4].Width = "20mm";




            ldr_body.Cols[4].Style.TextAlignHorz = AlignHorzEnum.Right;

            // The grand total is the row with ItemNo 5. Only the first match is printed, and with
            // no match the cells stay empty.
            ldv = new DataView(g_dt_Total);
            ldv.RowFilter = "ItemNo = 5";
            if (ldv.Count > 0)
            {
                 ldr_body.Cells[0, 3].Text = ldv[0]["Item"].ToString();
                 ldr_body.Cells[0, 4].Text = ldv[0]["price"].ToString();
            }
 

                 // The top border is drawn over the label and amount cells whether or not a total
                 // row was found, separating the total from the sub-amounts.
                 ldr_body.Cells[0, 3].CellStyle.Borders.Top = LineDef.Default;
                 ldr_body.Cells[0, 4].CellStyle.Borders.Top = LineDef.Default;


            p_doc.Body.Children.Add(ldr_body);

            // This last Generate produces the finished pages shown in the preview and used by the
            // exporters.
            p_doc.Generate();

            
        }
        #endregion
    }




}
