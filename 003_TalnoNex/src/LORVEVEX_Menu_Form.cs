using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ClsSTC_GLB;

namespace TalnoNex
{
    /// <summary>
    /// The start form: sets up the database, the preferences, the language table and the project's
    /// state, and leads to the screens.
    /// </summary>
    public class LORVEVEX_Menu_Form : Form
    {
        private XMLFileAccess XML = null;

        public LORVEVEX_Menu_Form()
        {
            InitializeComponent();
            Start_Up();
            STC_GLB.mgf_mForm = this;
            disp_Controls_Caption();
        }

        /// <summary>
        /// Preferences from the settings file (the database's when there is none), the database of the
        /// district, the language file into the language table, then the project's state.
        /// </summary>
        private void Start_Up()
        {
            Utils.ReadConfig();
            int li_District = 0;
            if (Utils._dtPrefernce.Rows.Count > 0 && Utils._dtPrefernce.Columns.Contains("District"))
            {
                li_District = STC_GLB.Cnvrt_int(0, Utils._dtPrefernce.Rows[0]["District"].ToString());
            }
            STC_GLB.mgo_Ini.ChangeMDB(li_District);
            STC_GLB.mgo_Dba = new MDB_Access();
            if (Utils._dtPrefernce.Rows.Count == 0 || !Utils._dtPrefernce.Columns.Contains("Language"))
            {
                Utils._dtPrefernce = STC_GLB.mgo_Dba.Get_Preference();
            }

            UnitConversion UC = new UnitConversion();
            UC.CompareLanguageXML();
            UC.CompareLanguageXMLDay();

            XML = new XMLFileAccess();
            XML.initStaticValue(true);
        }

        /// <summary>Captions: the menu's buttons are group 3 of the menu display's language map.</summary>
        private void disp_Controls_Caption()
        {
            this.Text = STC_GLB.mgo_Dba.Get_Language((int)enm_DispNo.Menu_Form, 0, 0, 1);
            foreach (Button btn in flp_Buttons.Controls)
            {
                btn.Text = STC_GLB.mgo_Dba.Get_Language((int)enm_DispNo.Menu_Form, 5, 3, (int)btn.Tag);
            }
        }

        /// <summary>Opens a screen; its button is item pi_DispNo of the menu's group 3.</summary>
        private void btn_Screen_Click(object sender, EventArgs e)
        {
            LORVEVEX_Base_Form.Open_Screen((int)((Button)sender).Tag);
        }

        /// <summary>Each screen's button is enabled while that screen is available.</summary>
        private void LORVEVEX_Menu_Form_VisibleChanged(object sender, EventArgs e)
        {
            foreach (Button btn in flp_Buttons.Controls)
            {
                if (btn.Name.StartsWith("btn_Screen")) btn.Enabled = Utils._displayStatus[(int)btn.Tag] == 1;
                else if (btn.Name == "btn_Estimate") btn.Enabled = Utils._displayStatus[3] == 1;
            }
        }

        /// <summary>The estimation side, from its unit-price screen (once a combination is chosen).</summary>
        private void btn_Estimate_Click(object sender, EventArgs e)
        {
            Estm_Base_Form._DispForm = Estm_Base_Form.UnitPrice_Instance;
            Estm_Base_Form._DispForm.Text = STC_GLB.mgo_Dba.Get_Language(STC_GLB.ENUM_DispNo.NO_DISP_40, 0, 0, 1);
            Estm_Base_Form._DispForm.StartPosition = FormStartPosition.CenterScreen;
            Estm_Base_Form._DispForm.Show();
            this.Hide();
        }

        /// <summary>Edits the current language's texts; after OK the language table is read again from the file.</summary>
        private void btn_Language_Click(object sender, EventArgs e)
        {
            int li_Lang = STC_GLB.Cnvrt_int(0, Utils._dtPrefernce.Rows[0]["Language"].ToString());
            Modify_Language_Form frm = new Modify_Language_Form(li_Lang);
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                new UnitConversion().ChangeLangage();
                disp_Controls_Caption();
            }
            frm.Dispose();
        }

        /// <summary>Compares this installation's update history with the server's.</summary>
        private void btn_Update_Click(object sender, EventArgs e)
        {
            string ls_Setting = System.IO.Path.Combine(Application.StartupPath, Utils._FTPSettingXml);
            if (System.IO.File.Exists(ls_Setting)) FTP_Class.Read_FTPSetting(ls_Setting);
            using (Update_Form frm = new Update_Form(0))
            {
                if (frm.ShowDialog(this) != DialogResult.OK) return;
            }
            Start_Updater();
        }

        /// <summary>
        /// Update: the updater beside the program gets the server of the check, the language file and the
        /// database in its settings file, and the program closes so that its files can be replaced.
        /// </summary>
        private void Start_Updater()
        {
            Utils._LangXMLName = System.IO.Path.GetFileName(XML.LanguageXMLFileName());
            Utils._VRF_MDB = System.IO.Path.GetFileName(STC_GLB.mgo_Ini.mgs_Access);
            Utils._DistrictCD = STC_GLB.mgo_Ini.mgi_District.ToString();
            FTP_Class.Write_FTPSetting(System.IO.Path.Combine(Application.StartupPath, "FTPArg.xml"));
            System.Diagnostics.Process.Start(System.IO.Path.Combine(Application.StartupPath, "TORDADOR.exe"), "FTPArg.xml");
            this.Close();
        }

        /// <summary>A new project: the project's tables are cleared (the project row, header and footer as shipped) and the screens locked again.</summary>
        private void btn_New_Click(object sender, EventArgs e)
        {
            STC_GLB.mgo_Dba.Delete_AllDataTable();
            STC_GLB.mgo_Dba.Init_NewProject();
            XML.initStaticValue(true);
            LORVEVEX_Menu_Form_VisibleChanged(this, EventArgs.Empty);
        }

        /// <summary>Opens a project file; a file of another district is not kept.</summary>
        private void btn_Open_Click(object sender, EventArgs e)
        {
            int li_Ret = XML.ReadXML_File();
            if (li_Ret == 96)
            {
                Utils.ShowErrorMessage(STC_GLB.mgo_Dba.Get_Language(1329));
                btn_New_Click(sender, e);
            }
            else if (li_Ret == 97) Utils.ShowErrorMessage(ErrorMessageType.ReadDataVersion, "");
            else if (li_Ret != 0 && li_Ret != -99) Utils.ShowErrorMessage(ErrorMessageType.ReadFileInvalid, "");
            LORVEVEX_Menu_Form_VisibleChanged(this, EventArgs.Empty);
        }

        /// <summary>Save and Save as both write the whole project to the file chosen in the dialog.</summary>
        private void btn_Save_Click(object sender, EventArgs e)
        {
            XML.WriteXML_File();
        }

        private void btn_Exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void LORVEVEX_Menu_Form_FormClosed(object sender, FormClosedEventArgs e)
        {
            STC_GLB.mgo_Dba.Close();
        }

        private FlowLayoutPanel flp_Buttons;
        private Button btn_Exit;

        /// <summary>A menu button; its caption is item pi_CaptionNo of the menu's group 3.</summary>
        private Button Add_Button(string ps_Name, int pi_CaptionNo, EventHandler p_Click)
        {
            Button btn = new Button();
            btn.Name = ps_Name;
            btn.Tag = pi_CaptionNo;
            btn.Size = new System.Drawing.Size(220, 36);
            btn.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            btn.Click += p_Click;
            flp_Buttons.Controls.Add(btn);
            return btn;
        }

        private void InitializeComponent()
        {
            this.flp_Buttons = new FlowLayoutPanel();
            this.SuspendLayout();
            this.flp_Buttons.Dock = DockStyle.Fill;
            this.flp_Buttons.FlowDirection = FlowDirection.TopDown;
            this.flp_Buttons.Padding = new Padding(20);
            this.flp_Buttons.Name = "flp_Buttons";
            Add_Button("btn_New", 10, new EventHandler(this.btn_New_Click)).Image = TalnoNex.Properties.Resources.Newprj.ToBitmap();
            Add_Button("btn_Open", 11, new EventHandler(this.btn_Open_Click)).Image = TalnoNex.Properties.Resources.Open.ToBitmap();
            Add_Button("btn_Save", 12, new EventHandler(this.btn_Save_Click)).Image = TalnoNex.Properties.Resources.Save.ToBitmap();
            Add_Button("btn_SaveAs", 13, new EventHandler(this.btn_Save_Click)).Image = TalnoNex.Properties.Resources.saveas.ToBitmap();
            Add_Button("btn_Screen1", (int)enm_DispNo.Location_Form, new EventHandler(this.btn_Screen_Click));
            Add_Button("btn_Screen2", (int)enm_DispNo.Solution_Form, new EventHandler(this.btn_Screen_Click));
            Add_Button("btn_Screen5", (int)enm_DispNo.Graph_Form, new EventHandler(this.btn_Screen_Click));
            Add_Button("btn_Screen6", (int)enm_DispNo.Report_Form, new EventHandler(this.btn_Screen_Click));
            Add_Button("btn_Estimate", 14, new EventHandler(this.btn_Estimate_Click));
            Add_Button("btn_Language", 7, new EventHandler(this.btn_Language_Click));
            Add_Button("btn_Update", 8, new EventHandler(this.btn_Update_Click));
            this.btn_Exit = Add_Button("btn_Exit", 9, new EventHandler(this.btn_Exit_Click));
            this.ClientSize = new System.Drawing.Size(270, 720);
            this.Controls.Add(this.flp_Buttons);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Icon = TalnoNex.Properties.Resources.About;
            this.Name = "LORVEVEX_Menu_Form";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormClosed += new FormClosedEventHandler(this.LORVEVEX_Menu_Form_FormClosed);
            this.VisibleChanged += new EventHandler(this.LORVEVEX_Menu_Form_VisibleChanged);
            this.ResumeLayout(false);
        }
    }
}
