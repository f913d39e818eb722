/*
 * Renders a fixed-size system diagram into a bitmap from the first row of Utils._dtLORVEVEXInfo,
 * looking up names, models and pictures through STC_GLB.mgo_Dba, CM and DA. set_BitmapSize must
 * run before Draw_System_Configuration, because it fills the canvas size, offsets, anchor points,
 * font and brush that drawing reads; with the fields still at their defaults the zero-size Bitmap
 * and null font would fail. Drawing walks left to right through outdoor, hydraulic, boiler and
 * emitter sections, then the DHW branch, power supply and legend. A running start x carries the
 * right edge of the last box drawn, so each connecting pipe starts where the previous part ended.
 * The finished picture is exposed through LayoutBitmap and replaced on every draw.
 */
using System.Data;

using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

using TalnoNex.Properties;
using ClsSTC_GLB;

namespace TalnoNex
{
    internal class Draw_Layout_Class
    {
        #region Class Definition
        private CommonModule CM = new CommonModule();
        private DataAccess_Module DA = new DataAccess_Module();

        #endregion 

        #region Variable Definition
        /// <summary>
        /// Canvas size, plus offsets subtracted from every hard-coded coordinate in the draw
        /// method; set_BitmapSize sets both offsets to 0, so coordinates are used as written.
        /// </summary>
        private int gi_btmpWidt = 0;
        private int gi_btmpHeigh = 0;
        private int gi_Xbias = 0;
        private int gi_Ybias = 0;

        private Graphics _g;
        private Bitmap g_Bitmap;
        /// <summary>
        /// Image box anchors, paired by number with the sizes below: 2 outdoor, 3 hydraulic, 4
        /// boiler, 5 emitter, 6 add-on image, 7 tank, 8 hot-water supply image.
        /// </summary>
        private Point gpt_pctBox2, gpt_pctBox3, gpt_pctBox4, gpt_pctBox5, gpt_pctBox6, gpt_pctBox7, gpt_pctBox8;
        private Size gsz_pctBox2, gsz_pctBox3, gsz_pctBox4, gsz_pctBox5, gsz_pctBox6, gsz_pctBox7, gsz_pctBox8;
        private Point gpt_lblModel, gpt_lblIndr, gpt_lblTank;
        /// <summary>
        /// Caption anchors; lbl10 to lbl12 are the three legend rows, 30 px apart, matching the
        /// legend line spacing in the draw method.
        /// </summary>
        private Point gpt_lbl2, gpt_lbl3, gpt_lbl4, gpt_lbl5, gpt_lbl6, gpt_lbl7, gpt_lbl8, gpt_lbl9, gpt_lbl10, gpt_lbl11, gpt_lbl12;
        private Point gpt_lblPSa, gpt_lblPSb;
        private Font gf_Fnt;
        private Brush g_Brush;
        /// <summary>
        /// Null until Draw_System_Configuration has run once.
        /// </summary>
        public Bitmap LayoutBitmap
        {
            get { return g_Bitmap; }
        }
        #endregion

        /// <summary>
        /// Pipe ends in the draw method are tuned to these boxes, so moving a box means moving its
        /// pipes too; box2 at x 26 with width 75 ends at 101, and the first pipe starts at 103.
        /// </summary>
        public void set_BitmapSize()
        {
            gi_btmpWidt = 492;
            gi_btmpHeigh = 340;
            gi_Xbias = 0;
            gi_Ybias = 0;

            gpt_pctBox2 = new Point(26, 70);
            gpt_pctBox3 = new Point(141, 70);
            gpt_pctBox4 = new Point(256, 70);
            gpt_pctBox5 = new Point(382, 70);
            gpt_pctBox6 = new Point(376, 150);
            gpt_pctBox7 = new Point(256, 240);
            gpt_pctBox8 = new Point(371, 250);

            gsz_pctBox2 = new Size(75, 105);
            gsz_pctBox3 = new Size(75, 105);
            gsz_pctBox4 = new Size(45, 45);
            gsz_pctBox5 = new Size(60, 50);
            gsz_pctBox6 = new Size(75, 40);
            gsz_pctBox7 = new Size(45, 100);
            gsz_pctBox8 = new Size(85, 75);

            gpt_lblModel = new Point(24, 54);
            gpt_lblIndr = new Point(139, 54);
            gpt_lblTank = new Point(245, 225);

            gpt_lbl2 = new Point(24, 32);
            gpt_lbl3 = new Point(139, 32);
            gpt_lbl4 = new Point(254, 32);
            gpt_lbl5 = new Point(380, 32);
            gpt_lbl6 = new Point(366, 133);
            gpt_lbl7 = new Point(245, 205);
            gpt_lbl8 = new Point(358, 219);
            gpt_lbl9 = new Point(382, 54);
            gpt_lbl10 = new Point(26, 253);
            gpt_lbl11 = new Point(26, 283);
            gpt_lbl12 = new Point(26, 313);

            gpt_lblPSa = new Point(65, 179);
            gpt_lblPSb = new Point(192, 179);

            gf_Fnt = new Font("Arial", 8.0F, FontStyle.Regular);
            g_Brush = new SolidBrush(Color.Black);
        }

        /// <summary>
        /// Each call makes a new bitmap and Graphics, so the layout can be redrawn after the
        /// configuration rows change.
        /// </summary>
        public void Draw_System_Configuration()
        {
            // Passed as the first argument to each caption lookup in this method.
            int li_CurLangNo = 4;
            string ls_TmpStr = "";
            // Fixed resource pictures, used for the sections whose image is not chosen by an ID.
            Image img_Boiler = Resources.Boiler;
            Image img_add = Resources.addEmitter;
            Image img_ws = Resources.HOTWatersupply;
            // The legend at the end draws water, freon and electric lines in this order with these
            // same pens, so a colour changed here changes the legend too.
            Pen pen_Water = new Pen(Color.FromArgb(0, 153, 51), 2);      // Water
            Pen pen_Freon = new Pen(Color.FromArgb(153, 51, 0), 2);      //Freon
            Pen pen_Elec = new Pen(Color.Black, 2);
            pen_Elec.DashStyle = DashStyle.Dash;
            
            g_Bitmap = new Bitmap(gi_btmpWidt, gi_btmpHeigh);
            _g = Graphics.FromImage(g_Bitmap);
            SolidBrush brush = new SolidBrush(Color.FromArgb(246, 242, 240));
            _g.FillRectangle(brush, 0, 0, g_Bitmap.Width, g_Bitmap.Height);


            //-----------------------------
            //Outdoor Scetion

            int li_Xstart = -1;
            // y 95 is the main horizontal pipe line that the boiler and emitter pipes share.
            int li_Ystart = 95 - gi_Ybias;
            int li_X1 = 0;
            int li_X2 = 0;
            int li_Y1 = 0;
            int li_Y2 = 0;
            string ls_Model = "";

            ls_TmpStr = STC_GLB.mgo_Dba.Get_Language(li_CurLangNo, 1, 1, 2);
            _g.DrawString(ls_TmpStr, gf_Fnt, g_Brush, gpt_lbl2);
            // Row 0 of _dtLORVEVEXInfo is read with no count check, so this assumes the configuration
            // table already holds a row. A null image just leaves that box empty.
            Image designImg = CM.get_PictureImage(0, Utils._dtLORVEVEXInfo.Rows[0]["Outdoor_ID"].ToString());
            if (designImg != null)
                _g.DrawImage(designImg, gpt_pctBox2.X, gpt_pctBox2.Y, gsz_pctBox2.Width, gsz_pctBox2.Height);

            // dtbl_Outdoor is kept for the power supply label further down, which reuses its
            // row-count check.
            DataTable dtbl_Outdoor = STC_GLB.mgo_Dba.Get_M_Outdoor(Utils._dtLORVEVEXInfo.Rows[0]["Outdoor_ID"].ToString());
            if (dtbl_Outdoor.Rows.Count > 0)
            {
                // Brand in the preference row picks the model column: 1 selects the _G name, any
                // other value the _F name; the hydraulic section uses the same rule.
                int li_Boilr = STC_GLB.Cnvrt_int(0, Utils._dtPrefernce.Rows[0]["Brand"].ToString());
                if (li_Boilr == 1)
                {
                    ls_Model = dtbl_Outdoor.Rows[0]["OutDR_Name_G"].ToString();
                }
                else
                {
                    ls_Model = dtbl_Outdoor.Rows[0]["OutDR_Name_F"].ToString();
                }
            }
            _g.DrawString(ls_Model, gf_Fnt, g_Brush, gpt_lblModel);

            //-----------------------------
            //Hydraulic Scetion

            string ls_Hydraulic = "";
            DataTable dtbl_Hydraulic = new DataTable();

            // li_Temp is the hydraulic ID as an int; above 0 means a hydraulic unit is shown, and
            // it is read again for the DHW start height and the second power-supply line.
            int li_Temp = STC_GLB.Cnvrt_int(0, Utils._dtLORVEVEXInfo.Rows[0]["Hydraulic_ID"].ToString());
            if (li_Temp > 0)
            {
                ls_TmpStr = STC_GLB.mgo_Dba.Get_Language(li_CurLangNo, 1, 1, 3);
                _g.DrawString(ls_TmpStr, gf_Fnt, g_Brush, gpt_lbl3);
                designImg = CM.get_PictureImage(1, Utils._dtLORVEVEXInfo.Rows[0]["Hydraulic_ID"].ToString());
                if (designImg != null)
                    _g.DrawImage(designImg, gpt_pctBox3.X, gpt_pctBox3.Y, gsz_pctBox3.Width, gsz_pctBox3.Height);

                dtbl_Hydraulic = STC_GLB.mgo_Dba.Get_M_Hydraulic(Utils._dtLORVEVEXInfo.Rows[0]["Hydraulic_ID"].ToString());
                if (dtbl_Hydraulic.Rows.Count > 0)
                {
                    int li_Boilr = STC_GLB.Cnvrt_int(0, Utils._dtPrefernce.Rows[0]["Brand"].ToString());
                    if (li_Boilr == 1)
                    {
                        ls_Hydraulic = dtbl_Hydraulic.Rows[0]["INDR_Name_G"].ToString();
                    }
                    else
                    {
                        ls_Hydraulic = dtbl_Hydraulic.Rows[0]["INDR_Name_F"].ToString();
                    }
                }
                _g.DrawString(ls_Hydraulic, gf_Fnt, g_Brush, gpt_lblIndr);

                // Water pipe at y 120 from just right of the outdoor box (26+75=101) to x 145.
                li_X1 = 103 - gi_Xbias;
                li_X2 = 145 - gi_Xbias;
                li_Y1 = 120 - gi_Ybias;
                li_Y2 = 120 - gi_Ybias;
                _g.DrawLine(pen_Water, li_X1, li_Y1, li_X2, li_Y2);
                // Hydraulic box spans 141 to 216, so later pipes start at 218; without it they
                // start at 103, right of the outdoor box.
                li_Xstart = 218 - gi_Xbias; 
            }
            else
            {
                li_Xstart = 103 - gi_Xbias; 
            }

            //-----------------------------
            //Boiler lne Scetion

            DataTable dtbl_Boiler = STC_GLB.mgo_Dba.Get_selected_Boiler(1);
            // When a boiler row exists, a pipe runs from the current start to x 260, at box4's
            // left edge (256), and the start moves to 303, past box4's right edge (256+45=301);
            // without a boiler the emitter pipe starts from the hydraulic or outdoor edge.
            if (dtbl_Boiler.Rows.Count > 0)
            {
                ls_TmpStr = STC_GLB.mgo_Dba.Get_Language(li_CurLangNo, 1, 1, 4);
                _g.DrawString(ls_TmpStr, gf_Fnt, g_Brush, gpt_lbl4);
                if (img_Boiler != null)
                    _g.DrawImage(img_Boiler, gpt_pctBox4.X, gpt_pctBox4.Y, gsz_pctBox4.Width, gsz_pctBox4.Height);

                li_X1 = li_Xstart;
                li_Y1 = li_Ystart;
                li_X2 = 260 - gi_Xbias;
                li_Y2 = li_Y1;
                _g.DrawLine(pen_Freon, li_X1, li_Y1, li_X2, li_Y2);
                li_Xstart = 303 - gi_Xbias;
            }

            //-----------------------------
            //Emitter Scetion
            bool[] lba_Line = new bool[] { true, false };
            dtbl_Boiler = STC_GLB.mgo_Dba.Get_selected_Boiler(2);
            // Rows here turn on the add-on image and its branch pipe below.
            if (dtbl_Boiler.Rows.Count > 0)
            {
                lba_Line[0] = true;
                lba_Line[1] = true;
            }
             
            //Set Emitter
            int li_EmitterID = STC_GLB.Cnvrt_int(0, Utils._dtLORVEVEXInfo.Rows[0]["Emitter"].ToString());
            ls_TmpStr = DA.Get_Emitter_Name(li_EmitterID);
            designImg = CM.get_PictureImage(5, li_EmitterID.ToString());
            _g.DrawString(ls_TmpStr, gf_Fnt, g_Brush, gpt_lbl9);
                 
            ls_TmpStr = STC_GLB.mgo_Dba.Get_Language(li_CurLangNo, 1, 1, 5);
            _g.DrawString(ls_TmpStr, gf_Fnt, g_Brush, gpt_lbl5);
            if (designImg != null)
                _g.DrawImage(designImg, gpt_pctBox5.X, gpt_pctBox5.Y, gsz_pctBox5.Width, gsz_pctBox5.Height);

            // Pipe to x 386, inside the emitter box at 382; for example, with hydraulic and boiler
            // present it runs from 303 to 386, and with hydraulic only from 218 to 386.
            li_X1 = li_Xstart;
            li_Y1 = li_Ystart;
            li_X2 = 386 - gi_Xbias;
            li_Y2 = li_Y1;
            _g.DrawLine(pen_Freon, li_X1, li_Y1, li_X2, li_Y2);

            if (lba_Line[1])
            {
                ls_TmpStr = "";
                _g.DrawString(ls_TmpStr, gf_Fnt, g_Brush, gpt_lbl6);
                if (img_add != null)
                    _g.DrawImage(img_add, gpt_pctBox6.X, gpt_pctBox6.Y, gsz_pctBox6.Width, gsz_pctBox6.Height);

                // Branch drops at x 340 from the main line (95) to y 170, then runs right to 380,
                // just inside box6 at 376.
                li_X1 = 340 - gi_Xbias;
                li_Y1 = 95 - gi_Ybias;
                li_X2 = 340 - gi_Xbias;
                li_Y2 = 170 - gi_Ybias;
                _g.DrawLine(pen_Freon, li_X1, li_Y1, li_X2, li_Y2);
                //
                li_X1 = 340 - gi_Xbias;
                li_Y1 = 170 - gi_Ybias;
                li_X2 = 380 - gi_Xbias;
                li_Y2 = 170 - gi_Ybias;
                _g.DrawLine(pen_Freon, li_X1, li_Y1, li_X2, li_Y2);
            }


            //-----------------------------
            //DHW Scetion
            string ls_TankID = "";
            // li_EndPoint: 0 draws no DHW branch; 1 comes from the type's DHW flag and draws only
            // the hot-water supply; 2 comes from the configuration's own DHW flag, is checked
            // second so it overrides 1, and adds the tank.
            int li_EndPoint = 0;

            dtbl_Boiler = STC_GLB.mgo_Dba.Get_M_Type(Utils._dtLORVEVEXInfo.Rows[0]["Type_ID"].ToString());
            if (dtbl_Boiler.Rows.Count > 0)
            {
                if (STC_GLB.Cnvrt_int(0, dtbl_Boiler.Rows[0]["DHW"].ToString()) == 1)
                    li_EndPoint = 1;
            }
            if (STC_GLB.Cnvrt_int(0, Utils._dtLORVEVEXInfo.Rows[0]["DHW"].ToString()) == 1)
            {
                li_EndPoint = 2;
            }

            if (li_EndPoint != 0)
            {
                // Vertical pipe at x 160, inside the hydraulic box, from its bottom (70+105=175,
                // so 177) or from the main line at 95 when there is no hydraulic unit, down to y
                // 290.
                li_Xstart = 160 - gi_Xbias;
                if (li_Temp > 0)
                    li_Ystart = 177 - gi_Ybias;
                else
                    li_Ystart = 95 - gi_Ybias;
                
                li_X1 = li_Xstart;
                li_Y1 = li_Ystart;
                li_X2 = li_X1;
                li_Y2 = 290 - gi_Ybias;
                _g.DrawLine(pen_Freon, li_X1, li_Y1, li_X2, li_Y2);

                if (li_EndPoint == 1)
                {
                    ls_TmpStr = STC_GLB.mgo_Dba.Get_Language(li_CurLangNo, 1, 1, 8);
                    _g.DrawString(ls_TmpStr, gf_Fnt, g_Brush, gpt_lbl8);
                    if (img_ws != null)
                        _g.DrawImage(img_ws, gpt_pctBox8.X, gpt_pctBox8.Y, gsz_pctBox8.Width, gsz_pctBox8.Height);

                    // Endpoint 1: one pipe from x 160 straight to 375, inside box8 at 371.
                    li_X1 = li_Xstart;
                    li_Y1 = 290 - gi_Ybias;
                    li_X2 = 375 - gi_Xbias;
                    li_Y2 = li_Y1;
                    _g.DrawLine(pen_Freon, li_X1, li_Y1, li_X2, li_Y2);
                    
                }
                else
                {
                    ls_TmpStr = STC_GLB.mgo_Dba.Get_Language(li_CurLangNo, 1, 1, 7);
                    _g.DrawString(ls_TmpStr, gf_Fnt, g_Brush, gpt_lbl7);
                 
                    //Tank
                    ls_TankID = STC_GLB.mgo_Dba.Get_TankModel(Utils._dtLORVEVEXInfo.Rows[0]["TankID"].ToString());
                    _g.DrawString(ls_TankID, gf_Fnt, g_Brush, gpt_lblTank);
                    designImg = CM.get_PictureImage(2, Utils._dtLORVEVEXInfo.Rows[0]["TankID"].ToString());
                    if (designImg != null)
                        _g.DrawImage(designImg, gpt_pctBox7.X, gpt_pctBox7.Y, gsz_pctBox7.Width, gsz_pctBox7.Height);

                    //ws 
                    ls_TmpStr = STC_GLB.mgo_Dba.Get_Language(li_CurLangNo, 1, 1, 8);
                    _g.DrawString(ls_TmpStr, gf_Fnt, g_Brush, gpt_lbl8);
                    if (img_ws != null)
                        _g.DrawImage(img_ws, gpt_pctBox8.X, gpt_pctBox8.Y, gsz_pctBox8.Width, gsz_pctBox8.Height);

                    // Endpoint 2: the pipe is split around the tank box (256 to 301), running 160
                    // to 260 and then 303 to 375.
                    li_X1 = li_Xstart;
                    li_Y1 = 290 - gi_Ybias;
                    li_X2 = 260 - gi_Xbias;
                    li_Y2 = li_Y1;
                    _g.DrawLine(pen_Freon, li_X1, li_Y1, li_X2, li_Y2);

                    li_X1 = 303 - gi_Xbias;
                    li_Y1 = 290 - gi_Ybias;
                    li_X2 = 375 - gi_Xbias;
                    li_Y2 = li_Y1;
                    _g.DrawLine(pen_Freon, li_X1, li_Y1, li_X2, li_Y2);
                }
            }

            //-----------------------------
            //Power supply Scetion

            string ls_PS = "";
            // Without an outdoor row the label is skipped, but the dashed power line below is
            // still drawn.
            if (dtbl_Outdoor.Rows.Count > 0)
            {
                ls_PS = dtbl_Outdoor.Rows[0]["PS"].ToString();
                _g.DrawString(ls_PS, gf_Fnt, g_Brush, gpt_lblPSa);
            }

            // Dashed L shape under the outdoor box: down x 55 from 177 to 195, then right 50 px to
            // x 105.
            li_X1 = 55 - gi_Xbias;
            li_Y1 = 177 - gi_Ybias;
            li_X2 = li_X1;
            li_Y2 = 195 - gi_Ybias;
            _g.DrawLine(pen_Elec, li_X1, li_Y1, li_X2, li_Y2);
            li_X1 = 55 - gi_Xbias;
            li_Y1 = 195 - gi_Ybias;
            li_X2 = li_X1 + 50;
            li_Y2 = 195 - gi_Ybias;
            _g.DrawLine(pen_Elec, li_X1, li_Y1, li_X2, li_Y2);

            // When there is no hydraulic unit, dtbl_Hydraulic is still the empty table created
            // above, so its row check also holds.
            if (li_Temp > 0)
            {
                ls_PS = "";
                if (dtbl_Hydraulic.Rows.Count > 0)
                {
                    ls_PS = dtbl_Hydraulic.Rows[0]["PS"].ToString();
                    _g.DrawString(ls_PS, gf_Fnt, g_Brush, gpt_lblPSb);
                }
                
                // Same L shape as the outdoor one, shifted to x 185 under the hydraulic box.
                li_X1 = 185 - gi_Xbias;
                li_Y1 = 177 - gi_Ybias;
                li_X2 = li_X1;
                li_Y2 = 195 - gi_Ybias; 
                _g.DrawLine(pen_Elec, li_X1, li_Y1, li_X2, li_Y2);
                li_X1 = 185 - gi_Xbias;
                li_Y1 = 195 - gi_Ybias;
                li_X2 = li_X1 + 50;
                li_Y2 = 195 - gi_Ybias;
                _g.DrawLine(pen_Elec, li_X1, li_Y1, li_X2, li_Y2);
            }

            //-----------------------------
            //Legend Scetion

            ls_TmpStr = STC_GLB.mgo_Dba.Get_Language(li_CurLangNo, 1, 1, 10);
            _g.DrawString(ls_TmpStr, gf_Fnt, g_Brush, gpt_lbl10);
            // Legend lines run x 25 to 120 at y 270, 300 and 330, each about 17 px below its
            // caption (253, 283, 313).
            li_X1 = 25 - gi_Xbias;
            li_Y1 = 270 - gi_Ybias;
            li_X2 = 120 - gi_Xbias;
            li_Y2 = 270 - gi_Ybias;
            _g.DrawLine(pen_Water, li_X1, li_Y1, li_X2, li_Y2);

            ls_TmpStr = STC_GLB.mgo_Dba.Get_Language(li_CurLangNo, 1, 1, 11);
            _g.DrawString(ls_TmpStr, gf_Fnt, g_Brush, gpt_lbl11);
            li_Y1 = li_Y1 + 30;
            li_Y2 = li_Y2 + 30;
            _g.DrawLine(pen_Freon, li_X1, li_Y1, li_X2, li_Y2);


            ls_TmpStr = STC_GLB.mgo_Dba.Get_Language(li_CurLangNo, 1, 1, 12);
            _g.DrawString(ls_TmpStr, gf_Fnt, g_Brush, gpt_lbl12);
            li_Y1 = li_Y1 + 30;
            li_Y2 = li_Y2 + 30;
            _g.DrawLine(pen_Elec, li_X1, li_Y1, li_X2, li_Y2);

            // The bitmap keeps the drawing; the drawing tools are released.
            _g.Dispose();
            brush.Dispose();
            pen_Water.Dispose();
            pen_Freon.Dispose();
            pen_Elec.Dispose();
        }
        
    }
}
