/*
 * Builds a selection report in a print preview window and exports it as PDF, RTF or PNG. A caller
 * assigns the node table, graph images and CO2 and energy tables through the write-only setters
 * before showing the form. Load trims the preview toolbar, adds three export buttons and calls
 * Make_Report. Make_Report sets the page header and footer, then adds each section to the document
 * body only when CM.isOutputItem accepts that section's item code for the node table, numbering
 * headings through the shared gi_ItemNo and gi_SubItemNo counters. Sections read the first row of
 * Utils._dtLORVEVEXInfo and other shared Utils tables, build grids through Make_VacantRanderTable
 * and call Generate to lay the document out again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using ClsSTC_GLB;

using System.IO;

using C1.C1Preview;
using C1.Win.C1Preview;

namespace TalnoNex
{
    public partial class Report_Preview_Form : Form
    {  
        /// <summary>
        /// Graph images assigned by the caller. print_Graph reads entries 2 and 3, so when item 70
        /// is selected the array must hold at least four images.
        /// </summary>
        Image[] g_GraphImg;
        /// <summary>
        /// Node table that every CM.isOutputItem call in Make_Report is checked against. It must be
        /// assigned through DtbNodes before the form loads, because Make_Report runs from the Load
        /// handler.
        /// </summary>
        DataTable g_wdtNodes;
        /// <summary>
        /// Helper instances owned by this form. CM makes the output decisions and builds lists, UC
        /// turns raw numbers into display strings and supplies unit suffixes, and DA supplies the
        /// emitter name in Make_DesignCondtionData.
        /// </summary>
        CommonModule CM = new CommonModule();
        UnitConversion UC = new UnitConversion();
        DataAccess_Module DA = new DataAccess_Module();

        DataTable gdt_RnngCost_LORVEVEX;
        DataTable gdt_RnngCost_H;

        /// <summary>
        /// Tables read by print_CO2Emmision_List: kind 0 reads gdt_CO2Emission and kind 1 reads
        /// gdt_EnergyCost. In both, only rows whose Index is above 0 reach the printed list.
        /// </summary>
        DataTable gdt_CO2Emission;
        DataTable gdt_EnergyCost;

        /// <summary>
        /// Heading counters shared by the section printers. gi_ItemNo numbers top-level headings
        /// and gi_SubItemNo numbers the parts under item 20. Make_Report zeroes both and advances
        /// them only for sections it prints, so the visible numbers stay consecutive when sections
        /// are skipped.
        /// </summary>
        int gi_ItemNo = 0;
        int gi_SubItemNo = 0;

        /// <summary>
        /// Export folder and base file name. Both stay empty until selectOutputFolder succeeds, and
        /// Output_Report opens the folder dialog whenever gs_OutPath is empty.
        /// </summary>
        string gs_OutPath = "";
        string gs_OutputFlName = "";

        /// <summary>
        /// Monobloc flag shared between Make_Report, which sets it, and print_Heating_Graph, which
        /// reads it. It is false until the first report build.
        /// </summary>
        bool gb_IsMonoblocType = false;

        /// <summary>
        /// Load is attached here, so the report is built only when the form is first shown. The
        /// data setters therefore have to be called between construction and Show.
        /// </summary>
        public Report_Preview_Form()
        {
            InitializeComponent();

            this.Load += new EventHandler(Report_Preview_Form_Load);
        }

        /// <summary>
        /// The node table is the only input that can also be read back. The other inputs are
        /// write-only.
        /// </summary>
        public DataTable DtbNodes
        {
            get { return g_wdtNodes; }
            set { g_wdtNodes = value; }
        }
        /// <summary>
        /// Write-only. Only indices 2 and 3 are read, both in print_Graph.
        /// </summary>
        public Image[] GraphImages
        {
            set { g_GraphImg = value; }
        }


        public DataTable RnngCost_ATM
        {
            set { gdt_RnngCost_LORVEVEX = value; }
        }

        public DataTable RnngCost_Heting
        {
            set { gdt_RnngCost_H = value; }
        }


        /// <summary>
        /// Write-only. The table needs Index, Name, BlrVal and DffVal columns, because
        /// print_CO2Emmision_List filters on the first and prints the other three.
        /// </summary>
        public DataTable CO2Emission
        {
            set { gdt_CO2Emission = value; }
        }
        public DataTable EnergyCost
        {
            set { gdt_EnergyCost = value; }
        }

        /// <summary>
        /// Runs once, when the form is first shown. It switches to the wait cursor, configures the
        /// preview toolbar before the document is built, builds the whole report, and then restores
        /// the cursor.
        /// </summary>
        private void Report_Preview_Form_Load(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Utils.WaitCursol(true);

            // The three toolbar calls run before Make_Report. The preview control is already set
            // up when Make_Page_HF assigns the document to it.
            OutPut_Kind_Cntrol(this.c1PrintPreviewControl1);
            Visible_ToolBer(this.c1PrintPreviewControl1);
            Add_Toolbar(this.c1PrintPreviewControl1);

            Make_Report();

            // Clears the export folder once the report is built, so the first export button click
            // opens the folder dialog.
            gs_OutPath = "";

            System.Windows.Forms.Cursor.Current = Utils.WaitCursol(false);
        }

        /// <summary>
        /// Hides the preview's navigation panel. No other part of the preview control changes here.
        /// </summary>
        private void OutPut_Kind_Cntrol(C1.Win.C1Preview.C1PrintPreviewControl c1PrintPreviewCntrl)
        {
            c1PrintPreviewCntrl.PreviewNavigationPanel.Visible = false;

        }
        /// <summary>
        /// Hides the File toolbar's Open, Save, Page Setup and Reflow buttons. Saving then goes
        /// through the three export buttons that Add_Toolbar appends.
        /// </summary>
        private void Visible_ToolBer(C1.Win.C1Preview.C1PrintPreviewControl p_previewC)
        {
            // Open
            p_previewC.ToolBars.File.Open.Visible = false;
            // Save
            p_previewC.ToolBars.File.Save.Visible = false;
            // Pege　Setup
            p_previewC.ToolBars.File.PageSetup.Visible = false;
            // 折り返し
            p_previewC.ToolBars.File.Reflow.Visible = false;

        }
        /// <summary>
        /// Appends the PDF, RTF and PNG buttons to the File toolbar's ToolStrip, reached by casting
        /// ToolBars.File to PreviewToolBar. Their click handlers call Output_Report with kinds 0, 1
        /// and 2 in that order.
        /// </summary>
        private void Add_Toolbar(C1.Win.C1Preview.C1PrintPreviewControl p_previewC)
        {
            ToolStripButton btn_pdf = new ToolStripButton();
            // The tooltip text comes from the language table by id, so it follows the current
            // display language. The PNG tooltip is fixed text.
            btn_pdf.ToolTipText = Utils.mgo_Dba.Get_Language(774);    //("PDFファイルの出力");
            btn_pdf.Image = Properties.Resources.Out_PDF;
            ((C1.Win.C1Preview.C1PrintPreviewControl.PreviewToolBar)p_previewC.ToolBars.File).ToolStrip.Items.Add(btn_pdf);
            btn_pdf.Click += new EventHandler(strpBtn_pdf_Click);

            ToolStripButton btn_rtf = new ToolStripButton();
            btn_rtf.ToolTipText = Utils.mgo_Dba.Get_Language(290);    //("Excelファイルの出力");
            btn_rtf.Image = Properties.Resources.Out_rtf;
            ((C1.Win.C1Preview.C1PrintPreviewControl.PreviewToolBar)p_previewC.ToolBars.File).ToolStrip.Items.Add(btn_rtf);
            btn_rtf.Click += new EventHandler(strpBtn_rtf_Click);

            ToolStripButton btn_png = new ToolStripButton();
            btn_png.ToolTipText = "PNG";
            btn_png.Image = Properties.Resources.Out_Png;
            ((C1.Win.C1Preview.C1PrintPreviewControl.PreviewToolBar)p_previewC.ToolBars.File).ToolStrip.Items.Add(btn_png);
            btn_png.Click += new EventHandler(strpBtn_png_Click);

        }

        /// <summary>
        /// Each export handler only forwards a kind code. The folder prompt and file naming happen
        /// inside Output_Report.
        /// </summary>
        private void strpBtn_png_Click(object sender, EventArgs e)
        {
            Output_Report(2);
        }

        private void strpBtn_rtf_Click(object sender, EventArgs e)
        {
            Output_Report(1);
        }

        private void strpBtn_pdf_Click(object sender, EventArgs e)
        {
            Output_Report(0);
        }

        /// <summary>
        /// Exports the current document. If no folder has been chosen yet, it asks for one and
        /// returns without exporting if the dialog is cancelled. It then joins the folder and base
        /// name and passes that name with its extension to the exporter for pi_Kind.
        /// </summary>
        private void Output_Report(int pi_Kind)
        {
            // The dialog opens only while gs_OutPath is empty. After one successful pick, later
            // exports from this form reuse the same folder without asking.
            if (gs_OutPath == "")
            {
                if (!selectOutputFolder()) return;
            }

            // Exports the designer's document object, which Make_Report has filled. Nothing is
            // rebuilt before export.
            C1PrintDocument pd = c1PrintDocument1;

            // The extension is added per kind below. A folder Reports with base name NewReport
            // followed by twelve timestamp digits becomes that path plus ".pdf", ".rtf" or ".png".
            string ls_FlName = Utils.PathCombine(gs_OutPath, gs_OutputFlName);

            // Kinds outside 0 to 2 match no case, so nothing is exported and no error is raised.
            switch (pi_Kind)
            {
                case 0:
                    print_PDF(ls_FlName + ".pdf", pd);
                    break;
                case 1:
                    print_RTF(ls_FlName + ".rtf", pd);
                    break;
                case 2:
                    print_Png(ls_FlName + ".png", pd);
                    break;
            }
        }

        /// <summary>
        /// Shows a folder picker, starting at the current gs_OutPath. On OK it stores the folder
        /// and makes a new base name, then returns true. On any other result it changes nothing and
        /// returns false.
        /// </summary>
        private bool selectOutputFolder()
        {
            bool lb_ret = false;

            FolderBrowserDialog fld = new FolderBrowserDialog();
            fld.SelectedPath = gs_OutPath;
            fld.Description = Utils.mgo_Dba.Get_Language(932);    //"フォルダを選択してください。";
            System.Windows.Forms.DialogResult ret = fld.ShowDialog();
            if (ret == System.Windows.Forms.DialogResult.OK)
            {
                gs_OutPath = fld.SelectedPath;
                // The base name is "NewReport" plus the time to the minute in yyyyMMddHHmm form,
                // twelve digits. It is made only here, so all exports after one folder pick share
                // it and differ only in extension.
                gs_OutputFlName = "NewReport" + DateTime.Now.ToString("yyyyMMddHHmm");

                lb_ret = true;
            }

            return lb_ret;

        }

        private string Get_SaveFileName(int pi_kind)
        {
            string filter = Utils.mgo_Dba.Get_Language(774) + " " + Utils.mgo_Dba.Get_Language(425) + "(*.pdf)|*.pdf";

            if (pi_kind == 1)
                filter = Utils.mgo_Dba.Get_Language(290) + "(*.rtf)|*.rtf";
            else if (pi_kind == 2)
                filter = "PNG " + Utils.mgo_Dba.Get_Language(425) + "(*.png)|*.png";

            string file_name = "";
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.InitialDirectory = Utils._DataFolder;
            sfd.Filter = filter;
            sfd.RestoreDirectory = true;
            sfd.OverwritePrompt = true;
            sfd.CheckPathExists = true;
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                file_name = sfd.FileName;
            }

            return file_name;
        }

        /// <summary>
        /// Writes the document as RTF with the exporter's options dialog off. Fixed positioning,
        /// pagination, Word 2007 compatible shapes and a drawing canvas are switched on before
        /// export.
        /// </summary>
        private void print_RTF(string ps_FlName, C1PrintDocument p_doc)
        {
            C1.C1Preview.Export.RtfExporter ex = new C1.C1Preview.Export.RtfExporter();

            ex.FixedPositioning = true;
            ex.Paginated = true;
            ex.ShapesWord2007Compatible = true;
            ex.UseDrawingCanvas = true;

            ex.ShowOptions = false;
            ex.Document = p_doc;

            // The form is disabled while the export runs, so toolbar clicks cannot start a second
            // export at the same time.
            this.Enabled = false;
            // If Export throws, the form is enabled again before the error goes on.
            try { ex.Export(ps_FlName); }
            finally { this.Enabled = true; }
        }

        /// <summary>
        /// Writes the document as PDF with the exporter's options dialog off. The form is disabled
        /// during the write and enabled again in finally, even when Export throws.
        /// </summary>
        private void print_PDF(string ps_FlName, C1PrintDocument p_doc)
        {
            C1.C1Preview.Export.PdfExporter ex = new C1.C1Preview.Export.PdfExporter();
            ex.ShowOptions = false;
            ex.Document = p_doc;

            this.Enabled = false;
            // The form is enabled again in finally whether or not the PDF write throws.
            try { ex.Export(ps_FlName); }
            finally { this.Enabled = true; }
        }

        private void print_Excel(string ps_FlName, C1PrintDocument p_doc)
        {
            C1.C1Preview.Export.XlsExporter ex = new C1.C1Preview.Export.XlsExporter();
            ex.ShowOptions = false;
            ex.Document = p_doc;

            this.Enabled = false;
            try { ex.Export(ps_FlName); }
            finally { this.Enabled = true; }
        }

        /// <summary>
        /// Writes the document through the image exporter under the name given, which Output_Report
        /// ends with ".png". Options are off and the form is disabled for the duration, as in the
        /// other exporters.
        /// </summary>
        private void print_Png(string ps_FlName, C1PrintDocument p_doc)
        {
            C1.C1Preview.Export.Exporter ex = new C1.C1Preview.Export.ImageExporter();

            ex.ShowOptions = false;
            ex.Document = p_doc;
            this.Enabled = false;
            // The form is enabled again in finally whether or not the image write throws.
            try { ex.Export(ps_FlName); }
            finally { this.Enabled = true; }
        }

        //---------------------------------------------------------------------------------------------------------------------
        // 帳票印刷のメイン関数
        private void Make_Report()
        {
            // Whether the unit is a monobloc is decided once per build from the first LORVEVEX info
            // row. print_Heating_Graph later reads this flag to blank one summary line, so it must
            // be set before any section prints.
            gb_IsMonoblocType = CM.Is_MonoblocType(Utils._dtLORVEVEXInfo.Rows[0]["Type_ID"].ToString());

            // Counters restart at zero, so the first numbered section printed gets item 1 no
            // matter which sections come before it.
            gi_ItemNo = 0;
            gi_SubItemNo = 0;

            // 余白
            c1PrintDocument1.PageLayout.PageSettings.LeftMargin = new Unit(1, UnitTypeEnum.Cm);
            // Both side margins are set to 1 cm. Top and bottom margins are not touched here.
            c1PrintDocument1.PageLayout.PageSettings.RightMargin = new Unit(1, UnitTypeEnum.Cm);

            // The header and footer are attached before any body content, and this call also hands
            // the document to the preview pane.
            Make_Page_HF(this.c1PrintDocument1, this.c1PrintPreviewControl1);

            // プロジェクト情報
            if (CM.isOutputItem(10, g_wdtNodes))
            {
                // The project block has no number and does not advance gi_ItemNo. With item 10 on
                // and item 20 off, the first numbered heading is still 1.
                print_Project(this.c1PrintDocument1);
            }

            // ------- 機器選定結果
            if (CM.isOutputItem(20, g_wdtNodes))
            {
                // Item 20 takes one top-level number, and its parts 21 to 23 take sub-numbers in
                // order. With all three on, they print as 1. 1, 1. 2 and 1. 3. The top-level
                // heading text for this item is printed inside print_Design_Condition, so it
                // appears only when item 21 is on.
                gi_ItemNo++;
                if (CM.isOutputItem(21, g_wdtNodes))
                {
                    gi_SubItemNo++;
                    print_Design_Condition(this.c1PrintDocument1);
                }
                if (CM.isOutputItem(22, g_wdtNodes))
                {
                    gi_SubItemNo++;
                    print_Material_List(this.c1PrintDocument1);
                }

                // このシステムの能力
                if (CM.isOutputItem(23, g_wdtNodes))
                {
                    gi_SubItemNo++;
                    print_Select_Solution(this.c1PrintDocument1);
                    // The heating graph follows the specification table under the same sub-number.
                    // It has no number of its own.
                    print_Heating_Graph(this.c1PrintDocument1);
                }
            }

            // ------- 室内機 情報
            if (CM.isOutputItem(30, g_wdtNodes))
            {
                gi_ItemNo++;
                // From here on, each section takes the next top-level number and sets gi_SubItemNo
                // to 1 as it starts.
                gi_SubItemNo = 1;
                print_Hydraulic_unit(this.c1PrintDocument1);
            }

            // ------- 室外機
            if (CM.isOutputItem(40, g_wdtNodes))
            {
                gi_ItemNo++;
                gi_SubItemNo = 1;
                print_Outdoor_unit(this.c1PrintDocument1);
            }
            // ------- システム構成
            if (CM.isOutputItem(60, g_wdtNodes))
            {
                gi_ItemNo++;
                gi_SubItemNo = 1;
                print_SystemConfig(this.c1PrintDocument1);
            }

            // ------- 期待損出
            if (CM.isOutputItem(70, g_wdtNodes))
            {
                // Worked numbering: with items 20 (with 21, 22 and 23), 30 and 70 selected, the
                // headings are 1, then 2 for the hydraulic unit, then 3 for the graphs, and the
                // disclaimer becomes 4.
                gi_ItemNo++;
                gi_SubItemNo = 1;
                print_Graph(this.c1PrintDocument1);
            }
            // ------- 追加部材
            if (CM.isOutputItem(80, g_wdtNodes))
            {
                gi_ItemNo++;
                gi_SubItemNo = 1;
                print_UserOption(this.c1PrintDocument1);
            }

            // ------- 免責文言
            gi_ItemNo++;
            gi_SubItemNo = 1;
            // The disclaimer has no isOutputItem check. It is printed on every build and takes the
            // number after the last printed section.
            print_Caution(this.c1PrintDocument1);

        }

        /// <summary>
        /// Builds the page header from a built-in image plus an optional logo file, generates the
        /// document and shows it in the preview pane, then sets a centred page-number footer with a
        /// rule above it.
        /// </summary>
        private void Make_Page_HF(C1.C1Preview.C1PrintDocument p_doc, C1.Win.C1Preview.C1PrintPreviewControl p_prvw)
        {
            // ページヘッダ
            C1.C1Preview.RenderArea area = new RenderArea();

            C1.C1Preview.RenderImage img1 = new C1.C1Preview.RenderImage();
            img1.Image = global::TalnoNex.Properties.Resources.WaterStage;
            // The built-in header image is sized to 40 percent of the header width, which leaves
            // room for the logo to its right.
            img1.Width = "40%";
            area.Children.Add(img1);

            // The logo file name from Utils._Header_Logo is resolved against the application's
            // startup folder, not the current directory.
            string fstr1 = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, Utils._Header_Logo);

            // When the logo file is absent, the header holds only the built-in image and no error
            // is raised.
            if (System.IO.File.Exists(fstr1))
            {
                // The stream is opened read-only and closed once copied: the image is made from
                // the copy in memory, which it keeps reading and which stays open with it.
                System.IO.FileStream fs = new FileStream(fstr1, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                C1.C1Preview.RenderImage img2 = new C1.C1Preview.RenderImage();
                MemoryStream ms = new MemoryStream();
                fs.CopyTo(ms);
                img2.Image = System.Drawing.Image.FromStream(ms);
                fs.Close();

                img2.Style.ImageAlign.KeepAspectRatio = true;
                // Positions the logo 5.5 cm to the right of the previous sibling, the built-in
                // image, at the top of the header.
                img2.X = "prev.right + 5.5cm";
                img2.Y = "0 in";
                area.Children.Add(img2);

            }

            p_doc.PageLayout.PageHeader = area;

            // The document is generated once here with only the header, then attached to the
            // preview pane at zoom 1. This replaces the 0.75 factor set in InitializeComponent.
            p_doc.Generate();

            p_prvw.PreviewPane.ZoomFactor = 1;
            p_prvw.Document = p_doc;

            // ページフッタ
            string fStr = Utils.mgo_Dba.Get_Language(207);
            // [PageNo] and [PageCount] are tags that the preview library fills in on each page.
            // The footer reads as the translated label, then the page number, a full-width slash
            // and the total page count. It takes effect at the next Generate that a section makes.
            p_doc.PageLayout.PageFooter = new C1.C1Preview.RenderText(fStr + " [PageNo] ／ [PageCount]");
            p_doc.PageLayout.PageFooter.Style.TextAlignHorz = AlignHorzEnum.Center;                    //中央
            p_doc.PageLayout.PageFooter.Style.Spacing.Top = "0.5cm";                                    // 線との距離
            p_doc.PageLayout.PageFooter.Style.Borders.Top = C1.C1Preview.LineDef.Default;   //線を引く            
        }

        // ==========================================================================================
        // 機器選定書

        // ==========================================================================================
        // プロジェクト情報
        private void print_Project(C1.C1Preview.C1PrintDocument p_doc)
        {
            string lstr;
            DataTable wtbl;

            // Only the first row of the project table is printed. When the table is empty the
            // block prints nothing and calls no Generate, and layout waits for the next section.
            wtbl = Utils.mgo_Dba.Get_ProjectInfo();

            if (wtbl.Rows.Count > 0)
            {
                // The first three fields each add a bold label RenderText and then a separate
                // plain value RenderText, and generate after each pair.
                lstr = Utils.mgo_Dba.Get_Language(248) + " : ";

                C1.C1Preview.RenderText RT = new C1.C1Preview.RenderText(lstr, new Font("Arial", 10, FontStyle.Bold));
                p_doc.Body.Children.Add(RT);

                RT = new C1.C1Preview.RenderText(wtbl.Rows[0]["PRJ_Name"].ToString());
                p_doc.Body.Children.Add(RT);
                p_doc.Generate();
                
                lstr = Utils.mgo_Dba.Get_Language(249) + " : ";

                RT = new C1.C1Preview.RenderText(lstr, new Font("Arial", 10, FontStyle.Bold));
                p_doc.Body.Children.Add(RT);

                RT = new C1.C1Preview.RenderText(wtbl.Rows[0]["ManageNo"].ToString());
                p_doc.Body.Children.Add(RT);
                p_doc.Generate();

                lstr = Utils.mgo_Dba.Get_Language(423) + " : ";
                RT = new C1.C1Preview.RenderText(lstr, new Font("Arial", 10, FontStyle.Bold));
                p_doc.Body.Children.Add(RT);

                RT = new C1.C1Preview.RenderText(wtbl.Rows[0]["ClientName"].ToString());
                p_doc.Body.Children.Add(RT);
                p_doc.Generate();

                // A blank line separates the three labelled fields above from the staff, company
                // and contact lines. Those lines join label and value in one string.
                RT = new C1.C1Preview.RenderText("\r\n");
                p_doc.Body.Children.Add(RT);
                lstr = Utils.mgo_Dba.Get_Language(282) + " : ";
                lstr += wtbl.Rows[0]["Staff"].ToString();
                RT = new C1.C1Preview.RenderText(lstr);       //(発行者)
                p_doc.Body.Children.Add(RT);
                p_doc.Generate();
                
                lstr = Utils.mgo_Dba.Get_Language(632) + " : ";
                lstr += wtbl.Rows[0]["Company"].ToString();
                RT = new C1.C1Preview.RenderText(lstr);          //(会社名)
                p_doc.Body.Children.Add(RT);
                p_doc.Generate();

                lstr = Utils.mgo_Dba.Get_Language(429) + " : ";
                lstr += wtbl.Rows[0]["your_mail"].ToString();
                RT = new C1.C1Preview.RenderText(lstr);          //(Contact)
                p_doc.Body.Children.Add(RT);
                p_doc.Generate();
            }
        }

        // ==========================================================================================
        // 設計条件
        private void print_Design_Condition(C1.C1Preview.C1PrintDocument p_doc)
        {
            string item;
            RenderText RT;


            RT = new C1.C1Preview.RenderText("\r\n");
            p_doc.Body.Children.Add(RT);

            // Prints the top-level heading for item 20 together with its first sub-heading. Only
            // this section prints the item 20 heading text.
            item = gi_ItemNo.ToString() + ". " + Utils.mgo_Dba.Get_Language(274);
            RT = new C1.C1Preview.RenderText(item, new Font("Arial", 10, FontStyle.Bold));
            p_doc.Body.Children.Add(RT);

            item = gi_ItemNo.ToString() + ". " + gi_SubItemNo.ToString() + " " + Utils.mgo_Dba.Get_Language(151);
            RT = new C1.C1Preview.RenderText(item, new Font("Arial", 10, FontStyle.Bold));
            p_doc.Body.Children.Add(RT);

            p_doc.Body.Children.Add(new C1.C1Preview.RenderText("\r\n"));
            // The location table and the design-condition table are each preceded by a blank line.
            // Both are 13 cm wide, so they line up.
            Make_Location_Table(p_doc);

            p_doc.Body.Children.Add(new C1.C1Preview.RenderText("\r\n"));
            Make_DesignCondition_Table(p_doc);

            // The hot water tank table is added only when the DHW flag of the first LORVEVEX info
            // row converts to 1.
            if (STC_GLB.Cnvrt_int(0, Utils._dtLORVEVEXInfo.Rows[0]["DHW"].ToString()) == 1)
            {
                p_doc.Body.Children.Add(new C1.C1Preview.RenderText("\r\n"));
                Make_DHW_Table(p_doc); 
            }
        }

        private void print_Cooling_Graph(C1.C1Preview.C1PrintDocument p_doc)
        {
            if (STC_GLB.Cnvrt_int(0, Utils._dtLORVEVEXInfo.Rows[0]["Application"].ToString()) == 1)
            {
                RenderText rt1 = new C1.C1Preview.RenderText("\r\n");
                p_doc.Body.Children.Add(rt1);

                string str1;
                str1 = Utils.mgo_Dba.Get_Language(284);
                rt1 = new C1.C1Preview.RenderText(str1, new Font("Arial", 10, FontStyle.Bold));
                p_doc.Body.Children.Add(rt1);

                p_doc.StartDoc();

                C1.C1Preview.RenderImage img1 = new C1.C1Preview.RenderImage();
                img1.Image = Utils._Chart_C;
                img1.Width = "80%";
                p_doc.EndDoc();

                p_doc.Body.Children.Add(img1);
                p_doc.Generate();

                p_doc.Body.Children.Add(new C1.C1Preview.RenderText("\r\n"));

                DataRow[] wdr;

                wdr = Utils._dtCoolingLoad.Select("xIndex = 1");        // 25℃以外
                if (wdr.Length > 0)
                {
                    string lTOutdr = UC.CnvertActTemperature(STC_GLB.Cnvrt_Double(wdr[0]["OutTemp"].ToString())) + UC.get_dspUnitTemp();
                    string wCap = UC.CnvertActCapacity(STC_GLB.Cnvrt_Double(wdr[0]["CLoad"].ToString())) + UC.get_dspUnitCapa();

                    str1 = Utils.mgo_Dba.Get_Language(931);
                    str1 = str1 + ": " + lTOutdr + "/" + wCap;        //cooling load
                    rt1 = new C1.C1Preview.RenderText(str1);
                    p_doc.Body.Children.Add(rt1);
                }
                // 全運転時間内の月間費用
                str1 = Utils.mgo_Dba.Get_Language(889);
                str1 = str1 + ": " + Utils._dtRowTotalCapa["EnCost_C"].ToString() + " " + UC.CurrentCurrency();
                rt1 = new C1.C1Preview.RenderText(str1);
                p_doc.Body.Children.Add(rt1);

                str1 = Utils.mgo_Dba.Get_Language(227);
                str1 = str1 + ": " + Utils._dtRowTotalCapa["AnEER"].ToString();
                rt1 = new C1.C1Preview.RenderText(str1);
                p_doc.Body.Children.Add(rt1);
                p_doc.Generate();
            }
        }

        private void print_Heating_Graph(C1.C1Preview.C1PrintDocument p_doc)
        {
            // Adds the heating chart and a block of summary lines after the specification table.
            // It reads Utils._Chart_H, Utils._dtRowTotalCapa, Utils._BalanceVal and the first
            // LORVEVEX info row, so all must be filled before the form loads.
            RenderText rt1 = new C1.C1Preview.RenderText("\r\n");
            p_doc.Body.Children.Add(rt1);

            string str1;
            str1 = Utils.mgo_Dba.Get_Language(283);
            rt1 = new C1.C1Preview.RenderText(str1, new Font("Arial", 10, FontStyle.Bold));
            p_doc.Body.Children.Add(rt1);

            // The chart RenderImage is made between StartDoc and EndDoc and added to the body only
            // after EndDoc. It is drawn at 80 percent of the body width.
            p_doc.StartDoc();
            C1.C1Preview.RenderImage img1 = new C1.C1Preview.RenderImage();
            img1.Image = Utils._Chart_H;
            img1.Width = "80%";
            p_doc.EndDoc();
            p_doc.Body.Children.Add(img1);

            p_doc.Generate();

            p_doc.Body.Children.Add(new C1.C1Preview.RenderText("\r\n"));

            str1 = Utils.mgo_Dba.Get_Language(100);
            str1 = str1 + ": " + Utils._dtRowTotalCapa["xEnCus_C"].ToString() + " %";
            // For monobloc units the text is cleared, but an empty RenderText is still added in
            // its place.
            if (gb_IsMonoblocType) str1 = "";
            rt1 = new C1.C1Preview.RenderText(str1);
            p_doc.Body.Children.Add(rt1);

            // The heating load from Ht_Load is converted by UC into the display energy unit,
            // followed by that unit's label.
            double wdbl = STC_GLB.Cnvrt_Double(Utils._dtRowTotalCapa["Ht_Load"].ToString());
            str1 = Utils.mgo_Dba.Get_Language(156);
            str1 = str1 + ": " + UC.CnvertActEnergy(wdbl) + " " + UC.get_dspUnitEnergy();       //heating load
            rt1 = new C1.C1Preview.RenderText(str1);
            p_doc.Body.Children.Add(rt1);

            // Heater hours come from Hter_Hr, are passed through Utils.RoundNumber with 1 decimal
            // place and get the fixed suffix " Hr", with no unit conversion.
            wdbl = STC_GLB.Cnvrt_Double(Utils._dtRowTotalCapa["Hter_Hr"].ToString());
            str1 = Utils.mgo_Dba.Get_Language(157);
            str1 = str1 + ": " + Utils.RoundNumber(wdbl,1) + " Hr";
            rt1 = new C1.C1Preview.RenderText(str1);
            p_doc.Body.Children.Add(rt1);

            // Looks up a temperature value by country and town code with selector 0. The line
            // below pairs it with the required capacity ReqHC, each followed by its display unit.
            string wdt2 = Utils.mgo_Dba.Get_M_Temp_MinMax(Utils._dtLORVEVEXInfo.Rows[0]["Country_Code"].ToString(), Utils._dtLORVEVEXInfo.Rows[0]["Town_Code"].ToString(), 0);
            str1 = Utils.mgo_Dba.Get_Language(158);
            str1 = str1 + ": " + UC.CnvertActTemperature(STC_GLB.Cnvrt_Double(wdt2)) + " " + UC.get_dspUnitTemp() + "/ " + UC.CnvertActCapacity(STC_GLB.Cnvrt_Double(Utils._dtLORVEVEXInfo.Rows[0]["ReqHC"].ToString())) + " " + UC.get_dspUnitCapa();       // 最低温度/負荷
            rt1 = new C1.C1Preview.RenderText(str1);
            p_doc.Body.Children.Add(rt1);

            str1 = Utils.mgo_Dba.Get_Language(159);
            // The balance line uses Utils._BalanceVal[0] as a temperature and [1] as an energy, so
            // that array must hold at least two values.
            str1 = str1 + ": " + UC.CnvertActTemperature(Utils._BalanceVal[0]) + " " + UC.get_dspUnitTemp() + "/ " + UC.CnvertActEnergy(Utils._BalanceVal[1]) + " " + UC.get_dspUnitEnergy();       // 外気バランス温度
            rt1 = new C1.C1Preview.RenderText(str1);
            p_doc.Body.Children.Add(rt1);

            p_doc.Generate();
        }

        // ==========================================================================================
        // 室内機
        // ==========================================================================================

        // 室内機 情報
        private void print_Hydraulic_unit(C1.C1Preview.C1PrintDocument p_doc)
        {
            // The hydraulic unit section starts on a new page through the empty break object that
            // NewPage adds.
            NewPage(p_doc);     // 改ページ

            string item = gi_ItemNo.ToString() + ". " + Utils.mgo_Dba.Get_Language(277);
            RenderText RT = new C1.C1Preview.RenderText(item, new Font("Arial", 10, FontStyle.Bold));
            p_doc.Body.Children.Add(RT);

            p_doc.Body.Children.Add(new C1.C1Preview.RenderText("\r\n"));
            // The heading is followed by a blank line and then the two-column label and value
            // table.
            Make_Hydraulic_Table(p_doc);
        }

        // 室内機　情報リスト　テーブルの作成
        private void Make_Hydraulic_Table(C1.C1Preview.C1PrintDocument p_doc)
        {
            // Two columns of 7 cm and 6 cm, 13 cm in total, matching the width of the
            // design-condition tables.
            int pi_Rows = 9;        // 行数
            int pi_Colms = 2;        // 列数
            double pd_Height = 0.5;   // 行幅
            double[] pd_ColWidth = { 7, 6 };    // 列幅

            RenderTable rt1 = Make_VacantRanderTable(p_doc, pd_ColWidth, pd_Height, pi_Rows, pi_Colms, -1);

            // 情報をセット
            DataTable wdt = Make_HydraulicData();

            // Copies each row of the data table into the grid by the same row index: the label
            // goes to column 0 and the value to column 1.
            for (int ii = 0; ii < wdt.Rows.Count; ii++)
            {
                C1.C1Preview.RenderText rt2 = new C1.C1Preview.RenderText(p_doc);
                rt2.Text = wdt.Rows[ii]["Column1"].ToString();
                rt1.Cells[ii, 0].RenderObject = rt2;

                rt2 = new C1.C1Preview.RenderText(p_doc);
                rt2.Text = wdt.Rows[ii]["Column2"].ToString();
                rt1.Cells[ii, 1].RenderObject = rt2;
            }

            p_doc.Body.Children.Add(rt1);
            p_doc.Generate();
        }
        private DataTable Make_HydraulicData()
        {
            // Makes the label rows first with empty values, then fills the values by fixed row
            // index 0 to 9 below. Adding, removing or moving a label row shifts which value lands
            // beside it.
            DataTable wdt = new DataTable();
            wdt.Columns.Add("Column1", typeof(string));
            wdt.Columns.Add("Column2", typeof(string));
            DataRow wdr;

            wdr = wdt.NewRow();
            wdr["Column1"] = Utils.mgo_Dba.Get_Language(299);
            wdr["Column2"] = "";
            wdt.Rows.Add(wdr);

            wdr = wdt.NewRow();
            wdr["Column1"] = Utils.mgo_Dba.Get_Language(300);
            wdr["Column2"] = "";
            wdt.Rows.Add(wdr);

            wdr = wdt.NewRow();
            wdr["Column1"] = Utils.mgo_Dba.Get_Language(301);
            wdr["Column2"] = "";
            wdt.Rows.Add(wdr);

            wdr = wdt.NewRow();
            wdr["Column1"] = Utils.mgo_Dba.Get_Language(302);
            wdr["Column2"] = "";
            wdt.Rows.Add(wdr);

            wdr = wdt.NewRow();
            wdr["Column1"] = Utils.mgo_Dba.Get_Language(998);
            wdr["Column2"] = "";
            wdt.Rows.Add(wdr);

            wdr = wdt.NewRow();
            wdr["Column1"] = Utils.mgo_Dba.Get_Language(303);
            wdr["Column2"] = "";
            wdt.Rows.Add(wdr);

            wdr = wdt.NewRow();
            wdr["Column1"] = Utils.mgo_Dba.Get_Language(304);
            wdr["Column2"] = "";
            wdt.Rows.Add(wdr);

            wdr = wdt.NewRow();
            wdr["Column1"] = Utils.mgo_Dba.Get_Language( 305);
            wdr["Column2"] = "";
            wdt.Rows.Add(wdr);

            wdr = wdt.NewRow();
            wdr["Column1"] = Utils.mgo_Dba.Get_Language(153) + "(" + Utils.mgo_Dba.Get_Language(7) + ")";
            wdr["Column2"] = "";
            wdt.Rows.Add(wdr);

            wdr = wdt.NewRow();
            wdr["Column1"] = Utils.mgo_Dba.Get_Language( 1001);
            wdr["Column2"] = "";
            wdt.Rows.Add(wdr);

            // The hydraulic master record is looked up by Hydraulic_ID from the first LORVEVEX
            // info row. With no match, every value cell stays an empty string while the labels
            // still print.
            DataTable wdt2 = Utils.mgo_Dba.Get_M_Hydraulic(Utils._dtLORVEVEXInfo.Rows[0]["Hydraulic_ID"].ToString());
            if (wdt2.Rows.Count > 0)
            {
                // The brand preference chooses the model name column: 0 reads INDR_Name_F, 1 reads
                // INDR_Name_G, and any other value reads INDR_Name_X.
                if (STC_GLB.Cnvrt_int(0, Utils._dtPrefernce.Rows[0]["Brand"].ToString()) == 0)
                {
                    wdt.Rows[0]["Column2"] = wdt2.Rows[0]["INDR_Name_F"].ToString();
                }
                else if (STC_GLB.Cnvrt_int(0, Utils._dtPrefernce.Rows[0]["Brand"].ToString()) == 1)
                {
                    wdt.Rows[0]["Column2"] = wdt2.Rows[0]["INDR_Name_G"].ToString();
                }
                else
                {
                    wdt.Rows[0]["Column2"] = wdt2.Rows[0]["INDR_Name_X"].ToString();
                }

                wdt.Rows[1]["Column2"] = wdt2.Rows[0]["PS"].ToString();
                string wstr1 = UC.CnvertActDimension(STC_GLB.Cnvrt_Double(wdt2.Rows[0]["Dimension_H"].ToString()));
                string wstr2 = UC.CnvertActDimension(STC_GLB.Cnvrt_Double(wdt2.Rows[0]["Dimension_W"].ToString()));
                string wstr3 = UC.CnvertActDimension(STC_GLB.Cnvrt_Double(wdt2.Rows[0]["Dimension_D"].ToString()));
                // Each dimension is converted on its own and the unit label appears once at the
                // end. Converted strings 800, 450 and 300 give "800 x 450 x 300" followed by the
                // unit.
                wdt.Rows[2]["Column2"] = wstr1 + " x " + wstr2 + " x " + wstr3 + UC.get_dspUnitDimension();
                wdt.Rows[3]["Column2"] = UC.CnvertActWeight(STC_GLB.Cnvrt_Double(wdt2.Rows[0]["Net_Weight"].ToString())) + UC.get_dspUnitWeight();

                wdt.Rows[4]["Column2"] = wdt2.Rows[0]["Sound"].ToString() + Utils.Get_stringUnit(20, 0, 0);
                wdt.Rows[5]["Column2"] = UC.CnvertActVolume(STC_GLB.Cnvrt_Double(wdt2.Rows[0]["BufferTank_Capa"].ToString())) + UC.get_dspUnitVolume();
                wdt.Rows[6]["Column2"] = UC.CnvertActVolume(STC_GLB.Cnvrt_Double(wdt2.Rows[0]["ExpVessel_Capa"].ToString())) + UC.get_dspUnitVolume();
                // The heater line shows one heater's converted capacity with its unit, then " x ",
                // then the raw Heater_Nos count, followed by the text for language id 310.
                wdt.Rows[7]["Column2"] = UC.CnvertActCapacity(STC_GLB.Cnvrt_Double(wdt2.Rows[0]["Heater_Capa"].ToString())) + UC.get_dspUnitCapa() + " x " + wdt2.Rows[0]["Heater_Nos"].ToString() + Utils.mgo_Dba.Get_Language(310);
                // This row shows only the upper limit LWT_Range_H_Hi, converted into the display
                // temperature unit.
                wdt.Rows[8]["Column2"] = UC.CnvertActTemperature(STC_GLB.Cnvrt_Double(wdt2.Rows[0]["LWT_Range_H_Hi"].ToString())) + UC.get_dspUnitTemp();
                // Flow and return pipe diameters are shown as "flow / return", each converted,
                // with a single dimension unit at the end.
                wdt.Rows[9]["Column2"] = UC.CnvertActDimension(STC_GLB.Cnvrt_Double(wdt2.Rows[0]["PipeDia_Flow"].ToString())) + " / " + UC.CnvertActDimension(STC_GLB.Cnvrt_Double(wdt2.Rows[0]["PipeDia_Return"].ToString())) + UC.get_dspUnitDimension();
            }

            return wdt;

        }

        // ==========================================================================================
        // 室外機
        // ==========================================================================================

        // 室外機
        private void print_Outdoor_unit(C1.C1Preview.C1PrintDocument p_doc)
        {
            string item;
            RenderText RT;

            RT = new C1.C1Preview.RenderText("\r\n");
            RT = new C1.C1Preview.RenderText("\r\n");
            p_doc.Body.Children.Add(RT);

            // The outdoor unit section has no page break. When item 30 is also selected, it
            // follows the hydraulic table on the same flow of pages.
            item = gi_ItemNo.ToString() + ". " + Utils.mgo_Dba.Get_Language(280);       // 室外機
            RT = new C1.C1Preview.RenderText(item, new Font("Arial", 10, FontStyle.Bold));
            p_doc.Body.Children.Add(RT);

            p_doc.Body.Children.Add(new C1.C1Preview.RenderText("\r\n"));

            Make_Outdoor_Table(p_doc);
        }

        // 室外機 情報リスト　テーブルの作成
        private void Make_Outdoor_Table(C1.C1Preview.C1PrintDocument p_doc)
        {
            // Same 7 cm and 6 cm layout as the hydraulic table, so the two grids line up when
            // printed one after the other.
            int pi_Rows = 9;        // 行数
            int pi_Colms = 2;        // 列数
            double pd_Height = 0.5;   // 行幅
            double[] pd_ColWidth = { 7, 6 };    // 列幅

            RenderTable rt1 = Make_VacantRanderTable(p_doc, pd_ColWidth, pd_Height, pi_Rows, pi_Colms, -1);

            // 情報をセット
            DataTable wdt = Make_OutdoorData();
            // Copies the label and value pairs into the grid row by row, as Make_Hydraulic_Table
            // does.
            for (int ii = 0; ii < wdt.Rows.Count; ii++)
            {
                C1.C1Preview.RenderText rt2 = new C1.C1Preview.RenderText(p_doc);
                rt2.Text = wdt.Rows[ii]["Column1"].ToString();
                rt1.Cells[ii, 0].RenderObject = rt2;

                rt2 = new C1.C1Preview.RenderText(p_doc);
                rt2.Text = wdt.Rows[ii]["Column2"].ToString();
                rt1.Cells[ii, 1].RenderObject = rt2;
            }

            p_doc.Body.Children.Add(rt1);
            p_doc.Generate();
        }

        // 室外機　DataTable　の作成
        private DataTable Make_OutdoorData()
        {

            // Uses the same two-column, fill-by-index pattern as Make_HydraulicData, with labels
            // for refrigerant, charge and pipe sizes. The values below are written by fixed row
            // index, so they depend on this label order.
            DataTable wdt = new DataTable();

            wdt.Columns.Add("Column1", typeof(string));
            wdt.Columns.Add("Column2", typeof(string));
            DataRow wdr;

            wdr = wdt.NewRow();
            wdr["Column1"] = Utils.mgo_Dba.Get_Language(299);
            wdr["Column2"] = "";
            wdt.Rows.Add(wdr);

            wdr = wdt.NewRow();
            wdr["Column1"] = Utils.mgo_Dba.Get_Language(300);
            wdr["Column2"] = "";
            wdt.Rows.Add(wdr);

            wdr = wdt.NewRow();
            wdr["Column1"] = Utils.mgo_Dba.Get_Language(301);
            wdr["Column2"] = "";
            wdt.Rows.Add(wdr);

            wdr = wdt.NewRow();
            wdr["Column1"] = Utils.mgo_Dba.Get_Language(509);
            wdr["Column2"] = "";
            wdt.Rows.Add(wdr);

            wdr = wdt.NewRow();
            wdr["Column1"] = Utils.mgo_Dba.Get_Language(302);
            wdr["Column2"] = "";
            wdt.Rows.Add(wdr);

            wdr = wdt.NewRow();
            wdr["Column1"] = Utils.mgo_Dba.Get_Language(998);
            wdr["Column2"] = "";
            wdt.Rows.Add(wdr);

            wdr = wdt.NewRow();
            wdr["Column1"] = Utils.mgo_Dba.Get_Language(307);
            wdr["Column2"] = "";
            wdt.Rows.Add(wdr);

            wdr = wdt.NewRow();
            wdr["Column1"] = Utils.mgo_Dba.Get_Language(308);
            wdr["Column2"] = "";
            wdt.Rows.Add(wdr);

            wdr = wdt.NewRow();
            wdr["Column1"] = Utils.mgo_Dba.Get_Language(309) + "(" + Utils.mgo_Dba.Get_Language(7) + ")";
            wdr["Column2"] = "";
            wdt.Rows.Add(wdr);

            wdr = wdt.NewRow();
            wdr["Column1"] = Utils.mgo_Dba.Get_Language(1002);
            wdr["Column2"] = "";
            wdt.Rows.Add(wdr);

            // The outdoor master record is looked up by Outdoor_ID. With no match, all value cells
            // stay empty.
            DataTable wdt2 = Utils.mgo_Dba.Get_M_Outdoor(Utils._dtLORVEVEXInfo.Rows[0]["Outdoor_ID"].ToString());
            if (wdt2.Rows.Count > 0)
            {
                // The brand preference chooses the name column here as well: 0 reads OutDR_Name_F,
                // 1 reads OutDR_Name_G, and any other value reads OutDR_Name_X.
                if (STC_GLB.Cnvrt_int(0, Utils._dtPrefernce.Rows[0]["Brand"].ToString()) == 0)
                {
                    wdt.Rows[0]["Column2"] = wdt2.Rows[0]["OutDR_Name_F"].ToString();
                }
                else if (STC_GLB.Cnvrt_int(0, Utils._dtPrefernce.Rows[0]["Brand"].ToString()) == 1)
                {
                    wdt.Rows[0]["Column2"] = wdt2.Rows[0]["OutDR_Name_G"].ToString();
                }
                else
                {
                    wdt.Rows[0]["Column2"] = wdt2.Rows[0]["OutDR_Name_X"].ToString();
                }

                wdt.Rows[1]["Column2"] = wdt2.Rows[0]["PS"].ToString();
                string wstr1 = UC.CnvertActDimension(STC_GLB.Cnvrt_Double(wdt2.Rows[0]["Dimension_H"].ToString()));
                string wstr2 = UC.CnvertActDimension(STC_GLB.Cnvrt_Double(wdt2.Rows[0]["Dimension_W"].ToString()));
                string wstr3 = UC.CnvertActDimension(STC_GLB.Cnvrt_Double(wdt2.Rows[0]["Dimension_D"].ToString()));
                wdt.Rows[2]["Column2"] = wstr1 + " x " + wstr2 + " x " + wstr3 + UC.get_dspUnitDimension();
                // The refrigerant name is printed as stored, with no conversion.
                wdt.Rows[3]["Column2"] = wdt2.Rows[0]["RefrigerantName"].ToString();  
                wdt.Rows[4]["Column2"] = UC.CnvertActWeight(STC_GLB.Cnvrt_Double(wdt2.Rows[0]["Net_Weight"].ToString())) + UC.get_dspUnitWeight();
                wdt.Rows[5]["Column2"] = wdt2.Rows[0]["Sound"].ToString() + Utils.Get_stringUnit(20, 0, 0);
                // The refrigerant charge is converted as a weight, like the net weight two rows
                // above.
                wdt.Rows[6]["Column2"] = UC.CnvertActWeight(STC_GLB.Cnvrt_Double(wdt2.Rows[0]["Refrigerant"].ToString())) + UC.get_dspUnitWeight();
                // The additional refrigerant amount is printed raw with a fixed " g/m" suffix. UC
                // does not convert it.
                wdt.Rows[7]["Column2"] = wdt2.Rows[0]["Additional_Refrigerant"].ToString() + " g/m";
                // The heating operating range is shown as "low - high", both converted, with one
                // temperature unit at the end.
                wdt.Rows[8]["Column2"] = UC.CnvertActTemperature(STC_GLB.Cnvrt_Double(wdt2.Rows[0]["OpeRange_H_Low"].ToString())) + " - " + UC.CnvertActTemperature(STC_GLB.Cnvrt_Double(wdt2.Rows[0]["OpeRange_H_Hi"].ToString())) + UC.get_dspUnitTemp();
                // Liquid and gas pipe diameters are shown as "liquid / gas" with one dimension
                // unit at the end.
                wdt.Rows[9]["Column2"] = UC.CnvertActDimension(STC_GLB.Cnvrt_Double(wdt2.Rows[0]["PipeDia_Liquid"].ToString())) + " / " + UC.CnvertActDimension(STC_GLB.Cnvrt_Double(wdt2.Rows[0]["PipeDia_Gas"].ToString())) + UC.get_dspUnitDimension();
            }

            return wdt;
        }

        // ==========================================================================================
        // 追加部材
        private void print_UserOption(C1.C1Preview.C1PrintDocument p_doc)
        {
            // The additional materials section starts on a new page and prints its numbered
            // heading before any table.
            NewPage(p_doc);     // 改ページ

            string item = gi_ItemNo.ToString() + ". " + Utils.mgo_Dba.Get_Language(428);
            RenderText RT = new C1.C1Preview.RenderText(item, new Font("Arial", 10, FontStyle.Bold));
            p_doc.Body.Children.Add(RT);

            // When there are no option rows, only Generate runs, so the heading still shows with
            // no table under it.
            DataTable wdt = Utils.mgo_Dba.Get_D_UserOptionNos();
            if (wdt.Rows.Count > 0)
            {
                make_UserOption(c1PrintDocument1, wdt);
            }
            else p_doc.Generate();
        }

        // 追加部材　テーブルの作成
        private void make_UserOption(C1.C1Preview.C1PrintDocument p_doc, DataTable pdt_UserOptn)
        {
            DataTable wdt = Utils.mgo_Dba.Get_DataGridViewIndoor(4, 2, 2);

            // The column widths 5, 5 and 2 cm, 12 cm in total, are shared by the header table and
            // the body table so that their columns line up.
            double[] pd_ColWidth = { 5, 5, 2 };    // 列幅
            int pi_Colms = pd_ColWidth.Length;        // 列数

            // The header is a separate one-row table whose three cells are filled with translated
            // column titles and shaded grey.
            RenderTable rtbl = Make_VacantRanderTable(p_doc, pd_ColWidth, 0.5, 1, pi_Colms, -1);
            C1.C1Preview.RenderText rt2 = new C1.C1Preview.RenderText(p_doc);

            rt2 = new C1.C1Preview.RenderText(p_doc);
            rt2.Text = Utils.mgo_Dba.Get_Language(275);
            rtbl.Cells[0, 0].RenderObject = rt2;

            rt2 = new C1.C1Preview.RenderText(p_doc);
            rt2.Text = Utils.mgo_Dba.Get_Language(276);
            rtbl.Cells[0, 1].RenderObject = rt2;

            rt2 = new C1.C1Preview.RenderText(p_doc);
            rt2.Text = Utils.mgo_Dba.Get_Language(194);
            rtbl.Cells[0, 2].RenderObject = rt2;
            rtbl.Rows[0].CellStyle.BackColor = Color.LightGray;

            p_doc.Body.Children.Add(rtbl);

            int pi_Rows = pdt_UserOptn.Rows.Count;        // 行数
            double pd_Height = 0.5;   // 行幅

            // The body table gets one 0.5 cm row per option row and is added directly under the
            // header table.
            rtbl = Make_VacantRanderTable(p_doc, pd_ColWidth, pd_Height, pi_Rows, pi_Colms, -1);

            // Each option row fills ClassName, ItemName and Nos into columns 0, 1 and 2.
            for (int jj = 0; jj < pdt_UserOptn.Rows.Count; jj++)
            {
                C1.C1Preview.RenderText rt3 = new C1.C1Preview.RenderText(p_doc);
                rt3.Text = pdt_UserOptn.Rows[jj]["ClassName"].ToString();
                rtbl.Cells[jj, 0].RenderObject = rt3;

                rt3 = new C1.C1Preview.RenderText(p_doc);
                rt3.Text = pdt_UserOptn.Rows[jj]["ItemName"].ToString();
                rtbl.Cells[jj, 1].RenderObject = rt3;

                rt3 = new C1.C1Preview.RenderText(p_doc);
                rt3.Text = pdt_UserOptn.Rows[jj]["Nos"].ToString();
                rtbl.Cells[jj, 2].RenderObject = rt3;
            }

            p_doc.Body.Children.Add(rtbl);
            p_doc.Generate();
        }

        // ==========================================================================================
        // システム構成　テーブルの作成
        private void print_SystemConfig(C1.C1Preview.C1PrintDocument p_doc)
        {
            // The system configuration section starts on a new page and holds a heading and one
            // image.
            NewPage(p_doc);     // 改ページ

            string item = gi_ItemNo.ToString() + ". " + Utils.mgo_Dba.Get_Language(186);
            RenderText RT = new C1.C1Preview.RenderText(item, new Font("Arial", 10, FontStyle.Bold));
            p_doc.Body.Children.Add(RT);

            p_doc.StartDoc();
            C1.C1Preview.RenderImage img1 = new C1.C1Preview.RenderImage();

            // The layout drawing is made fresh on every build: the bitmap is sized, the
            // configuration is drawn, and the finished LayoutBitmap is then read.
            Draw_Layout_Class layout_Clss = new Draw_Layout_Class();
            layout_Clss.set_BitmapSize();
            layout_Clss.Draw_System_Configuration();
            img1.Image = layout_Clss.LayoutBitmap;
        
            // The diagram is scaled to 90 percent of the body width.
            img1.Width = "90%";
            p_doc.EndDoc();
            p_doc.Body.Children.Add(img1);
            p_doc.Generate();


        }

        // ==========================================================================================
        // グラフ表示
        private void print_Graph(C1.C1Preview.C1PrintDocument p_doc)
        {
            // Prints two pages of charts. Each chart page has a caption, an image at 90 percent
            // width and a list: first graph image 2 with the CO2 list, then, after a page break,
            // graph image 3 with the energy list.
            NewPage(p_doc);     // 改ページ

            string item = gi_ItemNo.ToString() + ". " + Utils.mgo_Dba.Get_Language(33);
            RenderText RT = new C1.C1Preview.RenderText(item, new Font("Arial", 10, FontStyle.Bold));
            p_doc.Body.Children.Add(RT);

            p_doc.StartDoc();
            C1.C1Preview.RenderImage img1 = new C1.C1Preview.RenderImage();
            img1.Image = g_GraphImg[2];
            img1.Width = "90%";

            item = "  " + Utils.mgo_Dba.Get_Language(233);
            C1.C1Preview.RenderText rt1 = new C1.C1Preview.RenderText(item);
            
            p_doc.EndDoc();
            // The caption is added to the body before the image even though the image object was
            // created first, so the text prints above the chart.
            p_doc.Body.Children.Add(rt1);
            p_doc.Body.Children.Add(img1);

            p_doc.Generate();

            // Kind 0 selects the CO2 header labels and the CO2 table for the list under the first
            // chart.
            print_CO2Emmision_List(0, p_doc);

            // The second chart and its list start on a page of their own.
            NewPage(p_doc);     // 改ページ
            p_doc.StartDoc();
            C1.C1Preview.RenderImage img2 = new C1.C1Preview.RenderImage();
            img2.Image = g_GraphImg[3];
            img2.Width = "90%";

            item = "  " + Utils.mgo_Dba.Get_Language(234);
            C1.C1Preview.RenderText rt2 = new C1.C1Preview.RenderText(item);

            p_doc.EndDoc();
            p_doc.Body.Children.Add(rt2);
            p_doc.Body.Children.Add(img2);
            p_doc.Generate();

            // Kind 1 selects the energy header labels and the energy table.
            print_CO2Emmision_List(1, p_doc);
        }

        // ランニング　コスト
        private void print_RunningCost_List(C1.C1Preview.C1PrintDocument p_doc)
        {
            RenderText rt1 = new C1.C1Preview.RenderText("\r\n");
            p_doc.Body.Children.Add(rt1);

            DataTable wdt = Utils.mgo_Dba.Get_DataGridViewIndoor(5, 2, 2);

            double[] pd_ColWidth = { 1.5, 2.5, 2.5, 2.5 };    // 列幅
            RenderTable rtbl = Make_VacantRanderTable(p_doc, pd_ColWidth, 0.5, 1, pd_ColWidth.Length, -1);
            C1.C1Preview.RenderText rt2 = new C1.C1Preview.RenderText(p_doc);
            for (int ii = 0; ii < wdt.Rows.Count; ii++)
            {
                rt2 = new C1.C1Preview.RenderText(p_doc);
                rt2.Text = wdt.Rows[ii]["Message"].ToString();
                rtbl.Cells[0, ii].RenderObject = rt2;
            }
            rtbl.Rows[0].CellStyle.BackColor = Color.LightGray;

            p_doc.Body.Children.Add(rtbl);

            int pi_Rows = gdt_RnngCost_LORVEVEX.Rows.Count;        // 行数
            int pi_Colms = wdt.Rows.Count;        // 列数
            double pd_Height = 0.5;   // 行幅

            rtbl = Make_VacantRanderTable(p_doc, pd_ColWidth, pd_Height, pi_Rows, pi_Colms, -1);

            for (int jj = 0; jj < gdt_RnngCost_LORVEVEX.Rows.Count; jj++)
            {
                rt2 = new C1.C1Preview.RenderText(p_doc);
                rt2.Text = gdt_RnngCost_LORVEVEX.Rows[jj]["month"].ToString();
                rtbl.Cells[jj, 0].RenderObject = rt2;

                rt2 = new C1.C1Preview.RenderText(p_doc);
                rt2.Text = gdt_RnngCost_LORVEVEX.Rows[jj]["HeatingCost"].ToString();
                rtbl.Cells[jj, 1].RenderObject = rt2;

                rt2 = new C1.C1Preview.RenderText(p_doc);
                rt2.Text = gdt_RnngCost_LORVEVEX.Rows[jj]["CoolingCost"].ToString();
                rtbl.Cells[jj, 2].RenderObject = rt2;

                rt2 = new C1.C1Preview.RenderText(p_doc);
                rt2.Text = gdt_RnngCost_LORVEVEX.Rows[jj]["Total"].ToString();
                rtbl.Cells[jj, 3].RenderObject = rt2;
            }

            p_doc.Body.Children.Add(rtbl);
            p_doc.Generate();

        }

        // CO２排出量・一次エネルギー消費量　　リスト
        private void print_CO2Emmision_List(int pi_Kind, C1.C1Preview.C1PrintDocument p_doc)
        {
            // Prints a grey header table and a body table for CO2 (kind 0) or energy (kind 1). Any
            // kind other than 1 is treated as 0.
            RenderText rt1 = new C1.C1Preview.RenderText("\r\n");
            p_doc.Body.Children.Add(rt1);

            DataTable wdt;

            // The CO2 header labels are loaded first and replaced by the energy labels only when
            // pi_Kind is 1.
            wdt = Utils.mgo_Dba.Get_DataGridViewIndoor(5, 2, 4);               // CO2排出量
            if (pi_Kind == 1) wdt = Utils.mgo_Dba.Get_DataGridViewIndoor(5, 2, 5);        //一次エネルギー消費量

            // Three columns of 3, 2.5 and 2.5 cm. The body table's column count comes from the
            // header label count, so that count must not exceed three, or Make_VacantRanderTable
            // reads past this width array.
            double[] pd_ColWidth = { 3, 2.5, 2.5 };    // 列幅
            RenderTable rtbl = Make_VacantRanderTable(p_doc, pd_ColWidth, 0.5, 1, pd_ColWidth.Length, -1);
            C1.C1Preview.RenderText rt2 = new C1.C1Preview.RenderText(p_doc);

            // Each row of the label table becomes one header cell, left to right, from its Message
            // column.
            for (int ii = 0; ii < wdt.Rows.Count; ii++)
            {
                rt2 = new C1.C1Preview.RenderText(p_doc);
                rt2.Text = wdt.Rows[ii]["Message"].ToString();
                rtbl.Cells[0, ii].RenderObject = rt2;
            }
            rtbl.Rows[0].CellStyle.BackColor = Color.LightGray;

            p_doc.Body.Children.Add(rtbl);

            // Filters a view rather than the table itself. Rows with Index 0 or below are hidden
            // from the printed list, and the caller's table is not changed.
            DataView wdv;
            if (pi_Kind == 1)
            {
                wdv = new DataView(gdt_EnergyCost);
                wdv.RowFilter = "Index > 0";
            }
            else
            {
                wdv = new DataView(gdt_CO2Emission);
                wdv.RowFilter = "Index > 0";
            }

            // The body table is sized to the filtered row count. A view with no rows gives a body
            // table with no rows, so only the header appears.
            int pi_Rows = wdv.Count;
            int pi_Colms = wdt.Rows.Count;
            double pd_Height = 0.5;

            rtbl = Make_VacantRanderTable(p_doc, pd_ColWidth, pd_Height, pi_Rows, pi_Colms, -1);

            // Each visible row fills Name, BlrVal and DffVal into columns 0, 1 and 2 as stored
            // text.
            for (int jj = 0; jj < wdv.Count; jj++)
            {
                rt2 = new C1.C1Preview.RenderText(p_doc);
                rt2.Text = wdv[jj]["Name"].ToString();
                rtbl.Cells[jj, 0].RenderObject = rt2;

                rt2 = new C1.C1Preview.RenderText(p_doc);
                rt2.Text = wdv[jj]["BlrVal"].ToString();
                rtbl.Cells[jj, 1].RenderObject = rt2;

                rt2 = new C1.C1Preview.RenderText(p_doc);
                rt2.Text = wdv[jj]["DffVal"].ToString();
                rtbl.Cells[jj, 2].RenderObject = rt2;
            }

            p_doc.Body.Children.Add(rtbl);
            p_doc.Generate();

        }

        // 年間灯油消費量　　リスト
        private void print_HeatingCost_List(C1.C1Preview.C1PrintDocument p_doc)
        {
            RenderText rt1 = new C1.C1Preview.RenderText("\r\n");
            p_doc.Body.Children.Add(rt1);

            DataTable wdt;

            wdt = Utils.mgo_Dba.Get_DataGridViewIndoor(5, 2, 3);

            double[] pd_ColWidth = { 1, 2.5, 2.5, 2.5, 2.5, 2.5 };    // 列幅
            RenderTable rtbl = Make_VacantRanderTable(p_doc, pd_ColWidth, 0.5, 1, pd_ColWidth.Length, -1);
            C1.C1Preview.RenderText rt2 = new C1.C1Preview.RenderText(p_doc);
            for (int ii = 0; ii < wdt.Rows.Count; ii++)
            {
                rt2 = new C1.C1Preview.RenderText(p_doc);
                rt2.Text = wdt.Rows[ii]["Message"].ToString();
                rtbl.Cells[0, ii].RenderObject = rt2;
            }
            rtbl.Rows[0].CellStyle.BackColor = Color.LightGray;

            p_doc.Body.Children.Add(rtbl);

            int pi_Rows = gdt_RnngCost_H.Rows.Count;        // 行数
            int pi_Colms = wdt.Rows.Count;        // 列数
            double pd_Height = 0.5;   // 行幅

            rtbl = Make_VacantRanderTable(p_doc, pd_ColWidth, pd_Height, pi_Rows, pi_Colms, -1);

            for (int jj = 0; jj < gdt_RnngCost_H.Rows.Count; jj++)
            {
                rt2 = new C1.C1Preview.RenderText(p_doc);
                rt2.Text = gdt_RnngCost_H.Rows[jj]["month"].ToString();
                rtbl.Cells[jj, 0].RenderObject = rt2;

                rt2 = new C1.C1Preview.RenderText(p_doc);
                rt2.Text = gdt_RnngCost_H.Rows[jj]["xLORVEVEX_HCost"].ToString();
                rtbl.Cells[jj, 1].RenderObject = rt2;

                rt2 = new C1.C1Preview.RenderText(p_doc);
                rt2.Text = gdt_RnngCost_H.Rows[jj]["xGAS_HCost"].ToString();
                rtbl.Cells[jj, 2].RenderObject = rt2;

                rt2 = new C1.C1Preview.RenderText(p_doc);
                rt2.Text = gdt_RnngCost_H.Rows[jj]["xFEL_HCost"].ToString();
                rtbl.Cells[jj, 3].RenderObject = rt2;

                rt2 = new C1.C1Preview.RenderText(p_doc);
                rt2.Text = gdt_RnngCost_H.Rows[jj]["xLPG_HCost"].ToString();
                rtbl.Cells[jj, 4].RenderObject = rt2;

                rt2 = new C1.C1Preview.RenderText(p_doc);
                rt2.Text = gdt_RnngCost_H.Rows[jj]["xPLT_HCost"].ToString();
                rtbl.Cells[jj, 5].RenderObject = rt2;
            }

            p_doc.Body.Children.Add(rtbl);
            p_doc.Generate();

        }

     
        // ==========================================================================================
        // 選定結果

        // このシステムの能力　テーブルの作成
        private void print_Select_Solution(C1.C1Preview.C1PrintDocument p_doc)
        {
            string item;
            RenderText RT;

            RT = new C1.C1Preview.RenderText("\r\n");
            p_doc.Body.Children.Add(RT);

            // The heading uses the current item and sub-number, for example "1. 3" when parts 21
            // and 22 were printed before it.
            item = gi_ItemNo.ToString() + ". " + gi_SubItemNo.ToString() + " " + Utils.mgo_Dba.Get_Language(30);     // 仕様書
            RT = new C1.C1Preview.RenderText(item, new Font("Arial", 10, FontStyle.Bold));
            p_doc.Body.Children.Add(RT);

            p_doc.Body.Children.Add(new C1.C1Preview.RenderText("\r\n"));
            // A blank line separates the heading from the specification table.
            Make_SelectSolution_Table(p_doc);
        }

        // 　選定結果　テーブルの作成
        private void Make_SelectSolution_Table(C1.C1Preview.C1PrintDocument p_doc)
        {
            // The grid is pre-sized to 10 rows of two 5 cm columns. Row labels come from CM and
            // values from the shared capacity row.
            int pi_Rows = 10;        // 行数
            int pi_Colms = 2;        // 列数
            double pd_Height = 0.5;   // 行幅
            double[] pd_ColWidth = { 5, 5 };    // 列幅

            RenderTable rt1 = Make_VacantRanderTable(p_doc, pd_ColWidth, pd_Height, pi_Rows, pi_Colms, -1);

            // 情報をセット
            int ii = 0;     //行Index
            RenderText rt2 = new C1.C1Preview.RenderText(p_doc);
            // The labels come from CM.set_dtg_Indr_Header(2, 11). The label count sets how many
            // rows are filled.
            List<string> wli = CM.set_dtg_Indr_Header(2, 11);        //MainDataとしては11
            for (int jj = 0; jj < wli.Count; jj++)     // 製品名
            {
                rt2 = new C1.C1Preview.RenderText(p_doc);
                rt2.Text = wli[jj];
                rt1.Cells[ii, 0].RenderObject = rt2;

                rt2 = new C1.C1Preview.RenderText(p_doc);
                // The label index jj chooses the value field: 0 and 1 are the outdoor and indoor
                // names, 2 is the required capacity, and 3 to 9 are capacity row fields. An index
                // above 9 leaves the value cell with empty text.
                switch (jj)
                {
                    case 0:
                        rt2.Text = Utils._dtRowTotalCapa["OutDR_Name"].ToString();        //機種名
                        break;
                    case 1:
                        rt2.Text = Utils._dtRowTotalCapa["INDR_Name"].ToString();        //機種名
                        break;
                    case 2:
                        // The required capacity is converted without a unit suffix, unlike in the
                        // design-condition table.
                        rt2.Text = UC.CnvertActCapacity(STC_GLB.Cnvrt_Double(Utils._dtLORVEVEXInfo.Rows[0]["ReqHC"].ToString()));    //負荷
                        break;
                    case 3:
                        rt2.Text = Utils._dtRowTotalCapa["HP_H"].ToString();
                        break;
                    case 4:
                        rt2.Text = Utils._dtRowTotalCapa["BHU"].ToString();
                        break;
                    case 5:
                        rt2.Text = Utils._dtRowTotalCapa["xEnCus_H"].ToString();
                        break;
                    case 6:
                        // The heating energy cost is formatted by UC.CurrencyFormat2. The other
                        // fields are printed as stored.
                        rt2.Text = UC.CurrencyFormat2(STC_GLB.Cnvrt_Double(Utils._dtRowTotalCapa["EnCost_H"].ToString()));
                        break;
                    case 7:
                        rt2.Text = Utils._dtRowTotalCapa["xSpCap_H"].ToString();
                        break;
                    case 8:
                        rt2.Text = Utils._dtRowTotalCapa["xEnCus_C"].ToString();
                        break;
                    case 9:
                        rt2.Text = Utils._dtRowTotalCapa["AnEER"].ToString();
                        break;
                }
                rt1.Cells[ii, 1].RenderObject = rt2;
                // ii and jj advance together, so label jj and its value land on grid row jj.
                ii++;
            }

            p_doc.Body.Children.Add(rt1);
            p_doc.Generate();
        }

        // 部材表
        private void print_Material_List(C1.C1Preview.C1PrintDocument p_doc)
        {
            string item;
            RenderText RT;

            RT = new C1.C1Preview.RenderText("\r\n");
            p_doc.Body.Children.Add(RT);

            // The sub-number here depends on whether part 21 was printed: 1. 2 when it was, 1. 1
            // when it was not.
            item = gi_ItemNo.ToString() + ". " + gi_SubItemNo.ToString() + " " + Utils.mgo_Dba.Get_Language(212);     // 部材表
            RT = new C1.C1Preview.RenderText(item, new Font("Arial", 10, FontStyle.Bold));
            p_doc.Body.Children.Add(RT);

            p_doc.Body.Children.Add(new C1.C1Preview.RenderText("\r\n"));
            Make_MaterialList_Table(p_doc);
        }

        // 部材プリント　テーブルの作成
        private void Make_MaterialList_Table(C1.C1Preview.C1PrintDocument p_doc)
        {
            // Four columns of 5, 3.5, 1.8 and 10 cm, shared by the header and body tables so their
            // columns line up.
            double[] pd_ColWidth = { 5, 3.5, 1.8, 10 };    // 列幅

            // The header labels come from the label table's Message column, one per header cell,
            // left to right.
            DataTable wdt = Utils.mgo_Dba.Get_DataGridViewIndoor(4, 2, 2);

            RenderTable rt1 = Make_VacantRanderTable(p_doc, pd_ColWidth, 0.5, 1, pd_ColWidth.Length, -1);

            C1.C1Preview.RenderText rt2 = new C1.C1Preview.RenderText(p_doc);

            for (int ii = 0; ii < wdt.Rows.Count; ii++)     // 製品名
            {
                rt2 = new C1.C1Preview.RenderText(p_doc);
                rt2.Text = wdt.Rows[ii]["Message"].ToString();
                rt1.Cells[0, ii].RenderObject = rt2;
            }
            rt1.Rows[0].CellStyle.BackColor = Color.LightGray;
            p_doc.Body.Children.Add(rt1);

            // 情報をセット
            DataTable wdt2 = CM.Make_Layout_MaterialList();

            // Body rows come from CM.Make_Layout_MaterialList, and the column count comes from the
            // header label count, which must not exceed the four widths above.
            int pi_Rows = wdt2.Rows.Count;        // 行数
            int pi_Colms = wdt.Rows.Count;        // 列数
            // Material rows are 0.8 cm high, taller than the 0.5 cm used in the other tables.
            double pd_Height = 0.8;   // 行幅

            rt1 = Make_VacantRanderTable(p_doc, pd_ColWidth, pd_Height, pi_Rows, pi_Colms, -1);

            // Each material row fills Item, ModelCD, Quantity and Type into columns 0 to 3.
            for (int jj = 0; jj < wdt2.Rows.Count; jj++)
            {   
                rt2 = new C1.C1Preview.RenderText(p_doc);
                rt2.Text = wdt2.Rows[jj]["Item"].ToString();               
                rt1.Cells[jj, 0].RenderObject = rt2;           

                rt2 = new C1.C1Preview.RenderText(p_doc);
                rt2.Text = wdt2.Rows[jj]["ModelCD"].ToString();           
                rt1.Cells[jj, 1].RenderObject = rt2;           

                rt2 = new C1.C1Preview.RenderText(p_doc);
                rt2.Text = wdt2.Rows[jj]["Quantity"].ToString();           
                rt1.Cells[jj, 2].RenderObject = rt2;           

                rt2 = new C1.C1Preview.RenderText(p_doc);
                rt2.Text = wdt2.Rows[jj]["Type"].ToString();           
                rt1.Cells[jj, 3].RenderObject = rt2;           
            }

            p_doc.Body.Children.Add(rt1);
            p_doc.Generate();
        }

        private void Make_DHW_Table(C1.C1Preview.C1PrintDocument p_doc)
        {
            double[] pd_ColWidth = { };    // 列幅

            RenderTable rt1;

            RenderText rt2;

            #region  TANK情報

            // The title bar is one 13 cm cell, as wide as the 5, 4 and 4 cm columns below, so the
            // two tables line up.
            rt1 = Make_VacantRanderTable(p_doc, new double[] { 13 }, 0.5, 1, 1, -1);

            rt2 = new C1.C1Preview.RenderText(p_doc);
            rt2.Text = Utils.mgo_Dba.Get_Language(167);
            rt1.Cells[0, 0].RenderObject = rt2;
            rt1.Rows[0].CellStyle.BackColor = Color.LightGray;

            p_doc.Body.Children.Add(rt1);

            int pi_Rows = 1;        // 行数
            int pi_Colms = 3;        // 列数
            double pd_Height = 0.5;   // 行幅
            pd_ColWidth = new double[] { 5, 4, 4 };    // 列幅

            // The tank master rows are looked up by TankID from the first LORVEVEX info row. Each
            // returned row fills one body row.
            DataTable wdt = Utils.mgo_Dba.Get_M_Tank(Utils._dtLORVEVEXInfo.Rows[0]["TankID"].ToString());

            // The table starts with one row. The loop writes into row ii for every returned tank
            // row.
            rt1 = Make_VacantRanderTable(p_doc, pd_ColWidth, pd_Height, pi_Rows, pi_Colms, -1);
            // 情報をセット
            for (int ii = 0; ii < wdt.Rows.Count; ii++)
            {
                rt2 = new C1.C1Preview.RenderText(p_doc);
                rt2.Text = wdt.Rows[ii]["Message"].ToString();
                rt1.Cells[ii, 0].RenderObject = rt2;

                rt2 = new C1.C1Preview.RenderText(p_doc);
                string werial = "";
                // The brand preference chooses the tank name column: 0 reads TankName_F, 1 reads
                // TankName_G, and any other value reads TankName_X.
                if (STC_GLB.Cnvrt_int(0, Utils._dtPrefernce.Rows[0]["Brand"].ToString()) == 0)
                {
                    werial = wdt.Rows[ii]["TankName_F"].ToString();
                }
                else if (STC_GLB.Cnvrt_int(0, Utils._dtPrefernce.Rows[0]["Brand"].ToString()) == 1)
                {
                    werial = wdt.Rows[ii]["TankName_G"].ToString();
                }
                else
                {
                    werial = wdt.Rows[ii]["TankName_X"].ToString();
                }

                rt2.Text = werial;
                rt1.Cells[ii, 1].RenderObject = rt2;

                rt2 = new C1.C1Preview.RenderText(p_doc);
                // The tank volume is converted into the display volume unit and followed by its
                // label.
                rt2.Text = UC.CnvertActVolume(STC_GLB.Cnvrt_Double(wdt.Rows[ii]["Tank_Volume"].ToString())) + UC.get_dspUnitVolume();

                rt1.Cells[ii, 2].RenderObject = rt2;
            }
            #endregion

            p_doc.Body.Children.Add(rt1);

            p_doc.Generate();

        }

        private void Make_DesignCondition_Table(C1.C1Preview.C1PrintDocument p_doc)
        {
            double[] pd_ColWidth = { };    // 列幅

            RenderTable rt1;

            RenderText rt2;


            #region  システム運転設定


            // A one-cell, 13 cm grey title bar sits over a 6 cm and 7 cm two-column table, so both
            // are the same width.
            rt1 = Make_VacantRanderTable(p_doc, new double[] { 13 }, 0.5, 1, 1, -1);

            rt2 = new C1.C1Preview.RenderText(p_doc);
            rt2.Text = Utils.mgo_Dba.Get_Language(151);
            rt1.Cells[0, 0].RenderObject = rt2;
            rt1.Rows[0].CellStyle.BackColor = Color.LightGray;

            p_doc.Body.Children.Add(rt1);

            int pi_Rows = 2;        // 行数
            int pi_Colms = 2;        // 列数
            double pd_Height = 0.5;   // 行幅
            pd_ColWidth = new double[] { 6, 7 };    // 列幅

            // The table starts with 2 rows. The loop below writes one grid row for each of the
            // eight rows from Make_DesignCondtionData.
            rt1 = Make_VacantRanderTable(p_doc, pd_ColWidth, pd_Height, pi_Rows, pi_Colms, -1);


            // 情報をセット
            DataTable wdt = Make_DesignCondtionData();
            // Label to column 0 and value to column 1, by the same row index as in the data table.
            for (int ii = 0; ii < wdt.Rows.Count; ii++)
            {
                rt2 = new C1.C1Preview.RenderText(p_doc);
                rt2.Text = wdt.Rows[ii]["Column1"].ToString();
                rt1.Cells[ii, 0].RenderObject = rt2;

                rt2 = new C1.C1Preview.RenderText(p_doc);
                rt2.Text = wdt.Rows[ii]["Column2"].ToString();
                rt1.Cells[ii, 1].RenderObject = rt2;
            }

            #endregion

            p_doc.Body.Children.Add(rt1);
            p_doc.Generate();
        }

        private void Make_Location_Table(C1.C1Preview.C1PrintDocument p_doc)
        {
            double[] pd_ColWidth = { };    // 列幅

            RenderTable rt1;

            RenderText rt2;


            #region  設置場所

            // Uses the same 13 cm title bar over a 6 cm and 7 cm layout as the design-condition
            // table, for the country and city rows.
            rt1 = Make_VacantRanderTable(p_doc, new double[] { 13 }, 0.5, 1, 1, -1);

            rt2 = new C1.C1Preview.RenderText(p_doc);
            rt2.Text = Utils.mgo_Dba.Get_Language(29);
            rt1.Cells[0, 0].RenderObject = rt2;
            rt1.Rows[0].CellStyle.BackColor = Color.LightGray;

            p_doc.Body.Children.Add(rt1);

            int pi_Rows = 2;        // 行数
            int pi_Colms = 2;        // 列数
            double pd_Height = 0.5;   // 行幅
            pd_ColWidth = new double[] { 6, 7 };    // 列幅

            rt1 = Make_VacantRanderTable(p_doc, pd_ColWidth, pd_Height, pi_Rows, pi_Colms, -1);


            // 情報をセット
            DataTable wdt = Make_LocationData();
            // Writes the two location rows, country then city, into the grid by index.
            for (int ii = 0; ii < wdt.Rows.Count; ii++)
            {
                rt2 = new C1.C1Preview.RenderText(p_doc);
                rt2.Text = wdt.Rows[ii]["Column1"].ToString();
                rt1.Cells[ii, 0].RenderObject = rt2;

                rt2 = new C1.C1Preview.RenderText(p_doc);
                rt2.Text = wdt.Rows[ii]["Column2"].ToString();
                rt1.Cells[ii, 1].RenderObject = rt2;
            }

            #endregion

            p_doc.Body.Children.Add(rt1);
            p_doc.Generate();
        }

        /// <summary>
        /// This table holds the country and city names looked up from the codes in the LORVEVEX info
        /// row.
        /// </summary>
        private DataTable Make_LocationData()
        {
            DataTable wdt = new DataTable();

             wdt.Columns.Add("Column1", typeof(string));
             wdt.Columns.Add("Column2", typeof(string));
             DataRow wdr;

             wdr = wdt.NewRow();
             wdr["Column1"] = Utils.mgo_Dba.Get_Language(113);
             wdr["Column2"] = Utils.mgo_Dba.Get_Country_Name(Utils._dtLORVEVEXInfo.Rows[0]["Country_Code"].ToString());
             wdt.Rows.Add(wdr);

             wdr = wdt.NewRow();
             wdr["Column1"] = Utils.mgo_Dba.Get_Language(114);
             // The city name needs both the country code and the town code from the first LORVEVEX
             // info row.
             wdr["Column2"] = Utils.mgo_Dba.Get_CityName(Utils._dtLORVEVEXInfo.Rows[0]["Country_Code"].ToString(),Utils._dtLORVEVEXInfo.Rows[0]["Town_Code"].ToString());
             wdt.Rows.Add(wdr);

            return wdt;
        }
        private DataTable Make_DesignCondtionData()
        {
            DataTable wdt = new DataTable();

            wdt.Columns.Add("Column1", typeof(string));
            wdt.Columns.Add("Column2", typeof(string));
            DataRow wdr;

            wdr = wdt.NewRow();
            wdr["Column1"] = Utils.mgo_Dba.Get_Language( 141);
            // An Application value of 1 shows the text for language id 161. Any other value,
            // including one that does not convert, shows the text for id 160.
            if (STC_GLB.Cnvrt_int(0, Utils._dtLORVEVEXInfo.Rows[0]["Application"].ToString()) == 1) wdr["Column2"] = Utils.mgo_Dba.Get_Language( 161);
            else wdr["Column2"] = Utils.mgo_Dba.Get_Language( 160);
            wdt.Rows.Add(wdr);

            wdr = wdt.NewRow();
            string wStr1,wStr2;
            wStr1 = Utils.mgo_Dba.Get_TypeName(Utils._dtLORVEVEXInfo.Rows[0]["Type_ID"].ToString());
            wStr2 = Utils.mgo_Dba.Get_SeriesName(Utils._dtLORVEVEXInfo.Rows[0]["Series_ID"].ToString());
            wdr["Column1"] = "";
            // This row has an empty label. It prints the type name and the series name joined by a
            // space, right under the application row.
            wdr["Column2"] = wStr1 + " " +  wStr2;
            wdt.Rows.Add(wdr);

            wdr = wdt.NewRow();
            wdr["Column1"] = Utils.mgo_Dba.Get_Language( 150);
            wdr["Column2"] = Utils._dtLORVEVEXInfo.Rows[0]["PS"].ToString();
            wdt.Rows.Add(wdr);
            
            wdr = wdt.NewRow();
            wdr["Column1"] = Utils.mgo_Dba.Get_Language( 167);
            wdr["Column2"] = Utils.mgo_Dba.Get_Language(163);
            // The default is the text for id 163, replaced by the text for id 162 only when the
            // DHW flag converts to 1. print_Design_Condition uses the same flag to add the tank
            // table.
            if (STC_GLB.Cnvrt_int(0, Utils._dtLORVEVEXInfo.Rows[0]["DHW"].ToString()) == 1) wdr["Column2"] = Utils.mgo_Dba.Get_Language(162);
            wdt.Rows.Add(wdr);

            wdr = wdt.NewRow();
            wdr["Column1"] = Utils.mgo_Dba.Get_Language(149);
            wdr["Column2"] = UC.CnvertActSurface(STC_GLB.Cnvrt_Double(Utils._dtLORVEVEXInfo.Rows[0]["Surface"].ToString())) + UC.get_dspUnitSurface();
            wdt.Rows.Add(wdr);

            wdr = wdt.NewRow();
            wdr["Column1"] = Utils.mgo_Dba.Get_Language(297);
            wdr["Column2"] = UC.CnvertActCapacity(STC_GLB.Cnvrt_Double(Utils._dtLORVEVEXInfo.Rows[0]["ReqHC"].ToString())) + UC.get_dspUnitCapa();
            wdt.Rows.Add(wdr);
            
            wdr = wdt.NewRow();
            wdr["Column1"] = Utils.mgo_Dba.Get_Language(168);
            // The emitter code is converted to an int and its name comes from DA.Get_Emitter_Name.
            int wInt = STC_GLB.Cnvrt_int(0, Utils._dtLORVEVEXInfo.Rows[0]["Emitter"].ToString());
            wdr["Column2"] = DA.Get_Emitter_Name(wInt);
            wdt.Rows.Add(wdr);
            
            wdr = wdt.NewRow();
            wdr["Column1"] = Utils.mgo_Dba.Get_Language(153) + "(" + Utils.mgo_Dba.Get_Language(7) + ")";
            // The flow temperature range is shown as "low - high", both converted, with one
            // temperature unit at the end.
            wdr["Column2"] = UC.CnvertActTemperature(STC_GLB.Cnvrt_Double(Utils._dtLORVEVEXInfo.Rows[0]["FTH_Low"].ToString())) + " - " + UC.CnvertActTemperature(STC_GLB.Cnvrt_Double(Utils._dtLORVEVEXInfo.Rows[0]["FTH_High"].ToString())) + UC.get_dspUnitTemp() ;
            wdt.Rows.Add(wdr);

            return wdt;
        }
        // ==========================================================================================
        // 免責
        private void print_Caution(C1.C1Preview.C1PrintDocument p_doc)
        {
            // A blank line, then the numbered heading, then the body text for language id 816,
            // both in bold Arial 10. The final Generate lays out the finished document with its
            // footer.
            RenderText rt1 = new C1.C1Preview.RenderText("\r\n");
            p_doc.Body.Children.Add(rt1);

            string item = gi_ItemNo.ToString() + ". " + Utils.mgo_Dba.Get_Language(268);
            RenderText RT = new C1.C1Preview.RenderText(item, new Font("Arial", 10, FontStyle.Bold));
            p_doc.Body.Children.Add(RT);

            item = Utils.mgo_Dba.Get_Language(816);
            RT = new C1.C1Preview.RenderText(item, new Font("Arial", 10, FontStyle.Bold));
            p_doc.Body.Children.Add(RT);


            p_doc.Generate();

        }

        // ==========================================================================================
        // 共通関数
        // 初期
        private C1.C1Preview.RenderTable Make_VacantRanderTable(C1.C1Preview.C1PrintDocument p_doc, double[] pd_ColWidth, double pd_height, int pi_Rows, int pi_Colms, int pi_imgColm)
        {
            // Builds a pi_Rows by pi_Colms grid with black lines. Every cell holds an empty
            // RenderText, except cells in column pi_imgColm, which hold an empty RenderImage. Rows
            // get the height pd_height and columns the matching pd_ColWidth entry, all in
            // centimetres.
            C1.C1Preview.RenderTable Ren_tbl = new C1.C1Preview.RenderTable(p_doc);

            for (int ii = 0; ii < pi_Rows; ii++)
            {
                for (int jj = 0; jj < pi_Colms; jj++)
                {
                    // The check needs pi_imgColm above 0, so column 0 never gets an image cell,
                    // and -1 gives a text-only grid.
                    if (pi_imgColm > 0 && jj == pi_imgColm)
                    {
                        C1.C1Preview.RenderImage rt2 = new C1.C1Preview.RenderImage(p_doc);
                        Ren_tbl.Cells[ii, jj].RenderObject = rt2;
                    }
                    else
                    {
                        C1.C1Preview.RenderText rt2 = new C1.C1Preview.RenderText(p_doc);
                        Ren_tbl.Cells[ii, jj].RenderObject = rt2;
                    }
                }
            }

            // One black line style is used for all grid lines, inner and outer.
            Ren_tbl.Style.GridLines.All = new C1.C1Preview.LineDef(Color.Black);

            for (int ii = 0; ii < pi_Rows; ii++)
            {
                // Every row gets the same height: 0.5 gives 0.5 cm rows.
                Ren_tbl.Rows[ii].Height = new C1.C1Preview.Unit(pd_height, UnitTypeEnum.Cm);
            }

            for (int jj = 0; jj < pi_Colms; jj++)
            {
                // pd_ColWidth must have at least pi_Colms entries. For {5, 5} with 2 columns, the
                // grid is 10 cm wide.
                Ren_tbl.Cols[jj].Width = new C1.C1Preview.Unit(pd_ColWidth[jj], UnitTypeEnum.Cm);
            }
            return Ren_tbl;
        }

        // 改ページ
        private void NewPage(C1.C1Preview.C1PrintDocument p_doc)
        {
            // Adds an empty object that breaks the page after itself, so the next body content
            // starts on a new page.
            C1.C1Preview.RenderEmpty RT = new C1.C1Preview.RenderEmpty();
            RT.BreakAfter = BreakEnum.Page;
            p_doc.Body.Children.Add(RT);
        }
    }
}
