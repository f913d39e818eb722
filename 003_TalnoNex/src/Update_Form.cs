/*
 * A small modal dialog that, on its first activation, connects through FTP_Class, downloads the
 * latest history XML into the startup folder, and then shows the result. The constructor wires
 * Load and Activated: Load sets gb_Init and clears the controls with both buttons disabled, and
 * Activated runs the FTP check once and clears the flag. Status text goes to lbl_Err in blue or
 * red, with DoEvents so it repaints during the blocking FTP calls. gi_Mode picks between a
 * local-versus-master history comparison and two fixed captions. button1 closes with OK and
 * button2 with No.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace TalnoNex
{
    /// <summary>
    /// Update Form
    /// </summary>
    public partial class Update_Form : System.Windows.Forms.Form
    {
        #region Variable Defind
        /// <summary>
        /// Common module
        /// </summary>
        CommonModule CM = new CommonModule();
        
        /// <summary>
        /// Yet initlalized
        /// </summary>
        bool gb_Init = false;

        /// <summary>
        /// Mode
        /// </summary>
        int gi_Mode = 0;

        #endregion

        #region Class creater
        /// <summary>
        /// Class creater
        /// </summary>
        /// <param name="pi_Mode">Mode number</param>
        public Update_Form(int pi_Mode)
        {
            // Must come first: the buttons wired below are created here.
            InitializeComponent();

            // 0 shows the history comparison in UnitLabel; any other value shows two fixed
            // captions.
            gi_Mode = pi_Mode;

            this.Load += new System.EventHandler(this.Input_Form_Load);
            this.Activated += new System.EventHandler(this.Update_Form_Activated);

            this.button1.Click += new System.EventHandler(this.button_Click);
            this.button2.Click += new System.EventHandler(this.button_Click);
        }
        /// <summary>
        /// Shared by both buttons and decided by Name, so any button other than button1 returns No;
        /// DialogResult is set before Close so ShowDialog returns it.
        /// </summary>
        private void button_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Button btn = (System.Windows.Forms.Button)sender;

            if (btn.Name == "button1")
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else
            {
                this.DialogResult = System.Windows.Forms.DialogResult.No;
            }
            this.Close();

        }
        #endregion
        
        #region Form event
        
        /// <summary>
        /// Form load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Input_Form_Load(object sender, System.EventArgs e)
        {
            // Activated also fires every time the form regains focus, so this flag limits the FTP
            // check to the first activation after Load.
            gb_Init = true;
            this.init_Controles();
        }

        /// <summary>
        /// Form activated
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Update_Form_Activated(object sender, System.EventArgs e)
        {
            if (gb_Init == true)
            {
                // Cleared before the work, because DoEvents and the modal dialog inside
                // get_HostHistory can activate this form again and would otherwise start the check
                // a second time.
                gb_Init = false;

                string ls_msg = "";
                // A true result with a message comes only from the connect result 1 path and
                // closes the dialog with No; true with no message is a successful download; false
                // shows the message with only button2 enabled.
                if (this.get_HostHistory(out ls_msg) == true)
                {
                    if (ls_msg != "")
                    {
                        this.DialogResult = System.Windows.Forms.DialogResult.No;
                        this.Close();
                    }
                    else
                    {
                        // Passing the empty message clears the last download status.
                        StsStrp_OK(ls_msg);
                        this.button2.Enabled = true;

                        if (ls_msg == "")
                        {
                            this.button1.Enabled = true;
                            if (gi_Mode == 0)
                            {
                                UnitLabel();
                            }
                            else
                            {
                                this.label1.Text = ClsSTC_GLB.STC_GLB.mgo_Dba.Get_Language(576);
                                this.label2.Text = ClsSTC_GLB.STC_GLB.mgo_Dba.Get_Language(631);
                            }
                        }
                    }
                }
                else
                {
                    if (ls_msg != "")
                    {
                        StsStrp_NG(ls_msg);
                    }
                    else
                    {
                        StsStrp_NG(ClsSTC_GLB.STC_GLB.mgo_Dba.Get_Language(397));
                    }
                    this.button2.Enabled = true;
                }
            }
            gb_Init = false;
        }

        #endregion
        
        #region Methods
        /// <summary>
        /// Both buttons stay disabled until the activation check decides which ones apply.
        /// </summary>
        private void init_Controles()
        {
            this.label1.Text = "";
            this.label2.Text = "";

            this.Icon = TalnoNex.Properties.Resources.pen;
            
            CM.button_Image(this.button1, 1);
            CM.button_Image(this.button2, 6);
            
            disp_Controls_Caption();

            this.button1.Enabled = false;
            this.button2.Enabled = false;
        }

        /// <summary>
        /// Display Label caption 
        /// </summary>
        protected void disp_Controls_Caption()
        {

            this.Text = ClsSTC_GLB.STC_GLB.mgo_Dba.Get_Language((int)enm_DispNo.Common, 0, 2, 1);
            button1.Text = ClsSTC_GLB.STC_GLB.mgo_Dba.Get_Language((int)enm_DispNo.Common, 5, 2, 1);
            button2.Text = ClsSTC_GLB.STC_GLB.mgo_Dba.Get_Language((int)enm_DispNo.Common, 5, 2, 2);

        }
        /// <summary>
        /// Builds two lines, local and master, each with a history date and number; li_HistNo from
        /// Read_LocalHistoryData is passed by ref to Read_LatestDateFromHistoryXML, which may
        /// change it. Dates are parsed as yyyy/MM/dd and shown in the short date form of the
        /// current culture; an empty date stays empty.
        /// </summary>
        private void UnitLabel()
        {
            int li_HistNo = 0;
            string ls_LocalHistDate = "";

            //Latest History
            li_HistNo = CM.Read_LocalHistoryData();
            ls_LocalHistDate = CM.Read_LatestDateFromHistoryXML(ref li_HistNo);
            if (ls_LocalHistDate != "")
            {
                ls_LocalHistDate = Utils.Cnvrt_DateType(ls_LocalHistDate, "yyyy/MM/dd").ToShortDateString();
            }

            //Master Data
            int Master_liHistID = 0;
            string Master_lsLocalHistDate = CM.Read_LatestDate(out Master_liHistID);
            if (Master_lsLocalHistDate != "")
            {
                Master_lsLocalHistDate = Utils.Cnvrt_DateType(Master_lsLocalHistDate, "yyyy/MM/dd").ToShortDateString();
            }

            this.label1.Text = string.Concat(ClsSTC_GLB.STC_GLB.mgo_Dba.Get_Language(423), " ", ClsSTC_GLB.STC_GLB.mgo_Dba.Get_Language(345), " : ", ls_LocalHistDate, " (", li_HistNo.ToString(), ")");
            this.label2.Text = string.Concat(ClsSTC_GLB.STC_GLB.mgo_Dba.Get_Language(422), " ", ClsSTC_GLB.STC_GLB.mgo_Dba.Get_Language(345), " : ", Master_lsLocalHistDate, " (", Master_liHistID.ToString(), ")");

            //Changed message
            if (li_HistNo == Master_liHistID)
            {
                StsStrp_OK(ClsSTC_GLB.STC_GLB.mgo_Dba.Get_Language(400));
            }
        }
        /// <summary>
        /// Connect_FTPServer result 0 downloads the history file, 1 returns true with a message
        /// after showing UnderMaintenance_Form, and any other value returns false with the
        /// multi-line FTP error text; close_FTP runs after every branch.
        /// </summary>
        private bool get_HostHistory(out string ws_msg)
        {
            bool lb_RC = true;
            ws_msg = "";

            FTP_Class lo_ftp = new FTP_Class();
            StsStrp_OK(ClsSTC_GLB.STC_GLB.mgo_Dba.Get_Language(792));

            int li_RC = lo_ftp.Connect_FTPServer();
            if (li_RC == 0)
            {

                StsStrp_OK("Connect succeeded");

                // Plain concatenation, so ServerPath_DLL has to end with its own separator.
                string ls_ServerFile = lo_ftp.ServerPath_DLL + Utils._LatestHistoryXML;
                string ls_LocalFile = System.IO.Path.Combine(Application.StartupPath, Utils._LatestHistoryXML);
                bool bFtp = lo_ftp.ReceiveFile(ls_ServerFile, ls_LocalFile);
                if (bFtp)
                {
                    StsStrp_OK(ls_ServerFile + " was received.");
                }
                else
                {
                    lb_RC = false;
                    ws_msg = ClsSTC_GLB.STC_GLB.mgo_Dba.Get_Language(403);
                }
            }
            else if (li_RC == 1)
            {
                ws_msg = ClsSTC_GLB.STC_GLB.mgo_Dba.Get_Language(791);

                TalnoNex.UnderMaintenance_Form lo_fuaMainte = new UnderMaintenance_Form();
                string ls_LocalFile = System.IO.Path.Combine(Application.StartupPath, Utils._MenteFile);
                lo_fuaMainte.MainteFile = ls_LocalFile;
                lo_fuaMainte.ShowDialog();
                lo_fuaMainte.Dispose();

            }
            else
            {

                StsStrp_NG("Connect failed");

                lb_RC = false;
                ws_msg = ftpErrorMessage();

            }
            lo_ftp.close_FTP();

            return lb_RC;
        }
        /// <summary>
        /// Status Strip OK (Blue)
        /// </summary>
        /// <param name="ps_msg"></param>
        private void StsStrp_OK(string ps_msg)
        {
            this.lbl_Err.ForeColor = System.Drawing.Color.Blue;
            this.lbl_Err.Text = ps_msg;

            // Lets the label repaint before the next blocking call; this also processes any other
            // pending input.
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Status Strip NG (Red)
        /// </summary>
        /// <param name="ps_msg"></param>
        private void StsStrp_NG(string ps_msg)
        {
            this.lbl_Err.ForeColor = System.Drawing.Color.Red;
            this.lbl_Err.Text = ps_msg;

            System.Windows.Forms.Application.DoEvents();
        }
        /// <summary>
        /// Five lookups joined by CRLF, with no line break after the last.
        /// </summary>
        private string ftpErrorMessage()
        {
            string ls_msg = "";

            ls_msg = ClsSTC_GLB.STC_GLB.mgo_Dba.Get_Language(570) + "\r\n";

            ls_msg = ls_msg + ClsSTC_GLB.STC_GLB.mgo_Dba.Get_Language(571) + "\r\n";

            ls_msg = ls_msg + ClsSTC_GLB.STC_GLB.mgo_Dba.Get_Language(572) + "\r\n";

            ls_msg = ls_msg +  ClsSTC_GLB.STC_GLB.mgo_Dba.Get_Language(573) + "\r\n";

            ls_msg = ls_msg + ClsSTC_GLB.STC_GLB.mgo_Dba.Get_Language(574);

            return ls_msg;
        }
        #endregion
    }

}
