using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ClsSTC_GLB;

namespace TalnoNex
{
    /// <summary>
    /// Base of the design screens (Location 1, Solution 2, Graph 5, Report 6): the bar of screen buttons,
    /// enabled by Utils._displayStatus, the Menu button back to the main menu, and the status strip.
    /// Estm_Base_Form is its estimation-side twin.
    /// </summary>
    public class LORVEVEX_Base_Form : System.Windows.Forms.Form
    {
        /// <summary>The screen shown now.</summary>
        public static Form _DispForm = null;
        private int gi_dispNo = 0;
        private const int gi_BtnNos = 6;

        /// <summary>Screen number (enm_DispNo).</summary>
        public int DisplayNo
        {
            get { return gi_dispNo; }
            set { gi_dispNo = value; }
        }

        public LORVEVEX_Base_Form()
        {
            InitializeComponent();
            this.FormClosing += new FormClosingEventHandler(this.LORVEVEX_Base_Form_FormClosing);
            this.Mnubtn_Mnyu.Click += new EventHandler(this.Mnubtn_Mnyu_Click);
            for (int i = 1; i <= gi_BtnNos; i++)
            {
                this.MnyuBtn(i).Click += new EventHandler(this.Mnubtn_Click);
            }
        }

        /// <summary>
        /// The screens by number (enm_DispNo).
        /// </summary>
        private static readonly Dictionary<int, Func<Form>> gd_Screens = new Dictionary<int, Func<Form>>
        {
            { (int)enm_DispNo.Location_Form, () => new Location_Form() },
            { (int)enm_DispNo.Solution_Form, () => new Solution_Form() },
            { (int)enm_DispNo.Graph_Form, () => new Graph_Form() },
            { (int)enm_DispNo.Report_Form, Open_Report },
        };

        /// <summary>The report items, all chosen.</summary>
        private static readonly int[] gi_ReportItems = { 10, 20, 21, 22, 23, 30, 40, 60, 70, 80 };

        /// <summary>
        /// Previews the report over the screen shown, with the Graph screen's tables and charts worked out from
        /// the project; no screen takes its place (null).
        /// </summary>
        private static Form Open_Report()
        {
            Graph_Class GP = new Graph_Class();
            GP.Make_Montly_RunningCost();
            GP.Make_Heating_Monthly_RunningCost();
            GP.Make_Heating_CO2Emission();
            GP.Make_Heating_EnrgyCost();
            Image[] lo_Images = new Image[4];
            for (int i = 0; i < lo_Images.Length; i++)
            {
                using (C1.Win.C1Chart.C1Chart lo_Chart = new C1.Win.C1Chart.C1Chart())
                {
                    lo_Chart.Size = new Size(600, 400);
                    GraphDetail_Form.Draw(GP, i + 1, lo_Chart);
                    lo_Images[i] = lo_Chart.GetImage(System.Drawing.Imaging.ImageFormat.Png);
                }
            }
            DataTable ldt_Nodes = new DataTable("Nodes");
            ldt_Nodes.Columns.Add("ItemNo", typeof(int));
            ldt_Nodes.Columns.Add("output_chek", typeof(bool));
            foreach (int li_Item in gi_ReportItems) ldt_Nodes.Rows.Add(li_Item, true);
            using (Report_Preview_Form lo_Report = new Report_Preview_Form())
            {
                lo_Report.DtbNodes = ldt_Nodes;
                lo_Report.GraphImages = lo_Images;
                lo_Report.RnngCost_ATM = GP.RnngCost_ATM;
                lo_Report.RnngCost_Heting = GP.RnngCost_Heting;
                lo_Report.CO2Emission = GP.CO2Emission;
                lo_Report.EnergyCost = GP.EnergyCost;
                lo_Report.ShowDialog();
            }
            return null;
        }

        /// <summary>
        /// The form of a screen number; null for a screen this program does not have.
        /// </summary>
        private static Form Make_Screen(int pi_dispNo)
        {
            return gd_Screens.ContainsKey(pi_dispNo) ? gd_Screens[pi_dispNo]() : null;
        }

        /// <summary>
        /// Shows a screen in place of the one shown now (or of the main menu), after the screen
        /// left has stored its inputs.
        /// </summary>
        public static void Open_Screen(int pi_dispNo)
        {
            Form lo_New = Make_Screen(pi_dispNo);
            if (lo_New == null) return;
            Cursor.Current = Utils.WaitCursol(true);
            Utils._DoingFlg = true;
            Form lo_Old = _DispForm;
            Closing_Form(lo_Old);
            _DispForm = lo_New;
            lo_New.StartPosition = FormStartPosition.CenterScreen;
            lo_New.Show();
            if (lo_Old != null)
            {
                Utils._CloseFlg = true;
                lo_Old.Close();
                if (!lo_Old.IsDisposed) lo_Old.Dispose();
            }
            STC_GLB.mgf_mForm.Hide();
            Utils._DoingFlg = false;
            Cursor.Current = Utils.WaitCursol(false);
        }

        /// <summary>The screen being left stores what the user set on it in the project's tables.</summary>
        private static void Closing_Form(Form p_Form)
        {
            if (p_Form is Location_Form)
            {
                if (Utils._dtLORVEVEXInfo.Rows.Count == 0) Utils._dtLORVEVEXInfo.Rows.Add(Utils._dtLORVEVEXInfo.NewRow());
                ((Location_Form)p_Form).FormClosingProsess();
            }
            else if (p_Form is Solution_Form)
            {
                ((Solution_Form)p_Form).FormClosingProsess();
            }
            else
            {
                return;
            }
            STC_GLB.mgo_Dba.Ins_D_LORVEVEXInfo(Utils._dtLORVEVEXInfo);
        }

        /// <summary>
        /// Captions of the form's controls from the language map (display number, control kind,
        /// group 1, the number in the control's name).
        /// </summary>
        protected void disp_Controls_Caption()
        {
            new CommonModule().disp_Controls_Caption_Common(this, DisplayNo, 1, true);
        }

        public MnuBtnEx MnyuBtn(int index)
        {
            Control[] lo_Found = Controls.Find(string.Format("mnuBtnEx{0}", index), true);
            return lo_Found.Length > 0 ? (MnuBtnEx)lo_Found[0] : null;
        }

        /// <summary>
        /// Marks the button of the screen shown; the others are enabled where their screen is
        /// available (Utils._displayStatus) and the program has it.
        /// </summary>
        public void ChangeMenuBtnBackColor(int pi_dispNo)
        {
            for (int i = 1; i <= gi_BtnNos; i++)
            {
                MnuBtnEx lo_Btn = MnyuBtn(i);
                bool lb_Able = i < Utils._displayStatus.Length && Utils._displayStatus[i] == 1 && gd_Screens.ContainsKey(i);
                lo_Btn.Enabled = lb_Able || i == pi_dispNo;
                if (i == pi_dispNo)
                    lo_Btn.ImageIndex = (int)STC_GLB.ENUM_ChangeColorEnum.CHECKED;
                else
                    lo_Btn.ImageIndex = lb_Able ? (int)STC_GLB.ENUM_ChangeColorEnum.UNCHECKED : (int)STC_GLB.ENUM_ChangeColorEnum.DISABLE;
                lo_Btn.Text = STC_GLB.mgo_Dba.Get_Language((int)enm_DispNo.Menu_Form, 5, 1, i);
            }
            Mnubtn_Mnyu.Text = STC_GLB.mgo_Dba.Get_Language((int)enm_DispNo.Menu_Form, 5, 2, 1);
        }

        private void Mnubtn_Click(object sender, EventArgs e)
        {
            if (Utils._DoingFlg) return;
            Button btn = (Button)sender;
            Open_Screen(STC_GLB.Cnvrt_int(0, Utils.getNumeric(btn.Name)));
        }

        /// <summary>Back to the main menu.</summary>
        private void Mnubtn_Mnyu_Click(object sender, EventArgs e)
        {
            Closing_Form(this);
            _DispForm = null;
            Utils._CloseFlg = true;
            this.Close();
            STC_GLB.mgf_mForm.Show();
        }

        /// <summary>A screen closed by the user, not by the program, ends the program as the main menu's Exit does.</summary>
        private void LORVEVEX_Base_Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!Utils._CloseFlg)
            {
                Closing_Form(this);
                _DispForm = null;
                STC_GLB.mgf_mForm.Close();
            }
            Utils._CloseFlg = false;
        }

        protected StatusStrip stsStrip;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private Panel pnl_Menu;
        protected Button Mnubtn_Mnyu;
        private MnuBtnEx mnuBtnEx1;
        private MnuBtnEx mnuBtnEx2;
        private MnuBtnEx mnuBtnEx3;
        private MnuBtnEx mnuBtnEx4;
        private MnuBtnEx mnuBtnEx5;
        private MnuBtnEx mnuBtnEx6;

        private void InitializeComponent()
        {
            this.stsStrip = new StatusStrip();
            this.toolStripStatusLabel1 = new ToolStripStatusLabel();
            this.pnl_Menu = new Panel();
            this.Mnubtn_Mnyu = new Button();
            this.mnuBtnEx1 = new MnuBtnEx();
            this.mnuBtnEx2 = new MnuBtnEx();
            this.mnuBtnEx3 = new MnuBtnEx();
            this.mnuBtnEx4 = new MnuBtnEx();
            this.mnuBtnEx5 = new MnuBtnEx();
            this.mnuBtnEx6 = new MnuBtnEx();
            this.SuspendLayout();
            // stsStrip
            this.stsStrip.Items.Add(this.toolStripStatusLabel1);
            this.stsStrip.Name = "stsStrip";
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            // pnl_Menu: the screen buttons and the Menu button
            this.pnl_Menu.Dock = DockStyle.Top;
            this.pnl_Menu.Name = "pnl_Menu";
            this.pnl_Menu.Size = new System.Drawing.Size(1004, 57);
            MnuBtnEx[] lo_Btns = { mnuBtnEx1, mnuBtnEx2, mnuBtnEx3, mnuBtnEx4, mnuBtnEx5, mnuBtnEx6 };
            for (int i = 0; i < lo_Btns.Length; i++)
            {
                lo_Btns[i].Name = "mnuBtnEx" + (i + 1);
                lo_Btns[i].Location = new System.Drawing.Point(7 + i * (lo_Btns[i].Width + 6), 10);
                lo_Btns[i].TabIndex = i;
                this.pnl_Menu.Controls.Add(lo_Btns[i]);
            }
            this.Mnubtn_Mnyu.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Mnubtn_Mnyu.Location = new System.Drawing.Point(925, 14);
            this.Mnubtn_Mnyu.Name = "Mnubtn_Mnyu";
            this.Mnubtn_Mnyu.Size = new System.Drawing.Size(69, 26);
            this.Mnubtn_Mnyu.Text = "Menu";
            this.pnl_Menu.Controls.Add(this.Mnubtn_Mnyu);
            // LORVEVEX_Base_Form
            this.ClientSize = new System.Drawing.Size(1004, 722);
            this.Controls.Add(this.pnl_Menu);
            this.Controls.Add(this.stsStrip);
            this.Icon = TalnoNex.Properties.Resources.About;
            this.Name = "LORVEVEX_Base_Form";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
