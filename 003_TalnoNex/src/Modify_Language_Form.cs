/*
 * Edits the translation of every standard message into one target language and writes the result
 * back to that language's XML file. On load, the standard language XML and the target file are
 * read, each standard row gains the target text and a change flag, and the table is bound to the
 * grid. Cell validation checks each edited translation and marks its row changed, while painting
 * colours rows by update kind and change flag. OK copies every flagged row into the target table
 * and saves it; Cancel, or OK with nothing changed, closes without writing.
 */
using ClsSTC_GLB;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace TalnoNex
{
    public class Modify_Language_Form : Form
    {
        private Panel panel1;
        private Button btn_Pref2;
        private Button btn_Pref1;
        private Panel panel2;
        private Button button3;
        private DataGridViewEx dGViewEx;
        protected StatusStrip stsStrip;
        private ToolStripStatusLabel toolStripStatusLabel1;

        /// <summary>
        /// Set by validation of an edited cell and by load when the target file lacks a standard
        /// message; OK saves only when it is true.
        /// </summary>
        private bool gb_ChngFlg = false; // true:change
        /// <summary>
        /// Standard messages keyed by Msg_No, plus the added Lng_Message and Lng_Mod columns; it is
        /// the grid's data source.
        /// </summary>
        private System.Data.DataTable gdt_Std = null; // xml Standard
        /// <summary>
        /// Target language messages keyed by Msg_No, also used to look up this form's own captions.
        /// </summary>
        private System.Data.DataTable gdt_Lang = null; // xml
        int gi_LngNo = 0;

        private IContainer components = null;

        public Modify_Language_Form(int wi_LngNo)
        {
            InitializeComponent();

            btn_Pref1.BackgroundImage = TalnoNex.Properties.Resources.btn_cancel;
            btn_Pref1.BackgroundImageLayout = ImageLayout.Stretch;
            btn_Pref2.BackgroundImage = TalnoNex.Properties.Resources.btn_ok;
            btn_Pref2.BackgroundImageLayout = ImageLayout.Stretch;

            gi_LngNo = wi_LngNo;
            gb_ChngFlg = false;

            // The output button is shown only for one particular debug setting.
            if (Utils._Debug == "Macs")
            {
                button3.Visible = true;
            }
            else
            {
                button3.Visible = false;
            }
        }
        private void Modify_Language_Form_Load(object sender, EventArgs e)
        {
            Get_StdLanguage();
            disp_Controls_Caption(); //Load language text
        }
        private void btn_Pref1_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;   //Cancel button click
            Close();
        }
        private void btn_Pref2_Click(object sender, EventArgs e)
        {
            // Pressing OK without any change still reports Cancel, so callers see OK only when a
            // file was written.
            if (gb_ChngFlg)
            {
                Save_Language();
                Utils._ChangePreference = true;
                DialogResult = DialogResult.OK;
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }
            Close();
        }
        private void Save_Language()
        {
            // Only rows whose Lng_Mod is "1" are copied; unchanged rows keep their existing target
            // text.
            for (int wi_i = 0; wi_i < gdt_Std.Rows.Count; wi_i++)
            {
                if (gdt_Std.Rows[wi_i]["Lng_Mod"].ToString() == "1") // Language change: 1
                {
                    DataRow dtRow = gdt_Lang.Rows.Find(gdt_Std.Rows[wi_i]["Msg_No"].ToString());
                    // A message number absent from the target file becomes a new row, so the saved
                    // file ends up holding every changed standard message.
                    if (dtRow == null)
                    {
                        dtRow = gdt_Lang.NewRow();
                        dtRow["Msg_No"] = gdt_Std.Rows[wi_i]["Msg_No"];
                        dtRow["Message"] = gdt_Std.Rows[wi_i]["Lng_Message"];
                        gdt_Lang.Rows.Add(dtRow);
                    }
                    else
                    {
                        dtRow["Message"] = gdt_Std.Rows[wi_i]["Lng_Message"];
                    }
                }
            }

            // Language.xml Save
            XMLFileAccess xmlAccess = new XMLFileAccess();
            xmlAccess.outputLanguage(gi_LngNo, gdt_Lang);
        }
        private void Get_StdLanguage()
        {
            string sPath = Application.StartupPath;
            XMLFileAccess xmlAccess = new XMLFileAccess();
            string sFnam = xmlAccess.LanguageXMLFileName(gi_LngNo);

            // Nothing is loaded unless the target file exists, the standard file exists and both
            // XML files hold a table; otherwise gdt_Lang stays null and the grid gets no columns.
            if (File.Exists(sFnam))
            {
                string sStdLangPath = Utils.PathCombine(new string[] { sPath, "Language", Utils._StdLanguageXml });
                if (File.Exists(sStdLangPath))
                {
                    DataSet dtStdLangDsReader = new DataSet();
                    dtStdLangDsReader.ReadXml(sStdLangPath);

                    if (dtStdLangDsReader.Tables.Count > 0)
                    {
                        // Clone copies only the schema, so Msg_No can be retyped to Int32 before
                        // any row is imported; the rows are imported after the change so their
                        // numbers land in the Int32 column.
                        gdt_Std = dtStdLangDsReader.Tables[0].Clone();
                        gdt_Std.Columns["Msg_No"].DataType = typeof(Int32);
                        foreach (DataRow dtRow in dtStdLangDsReader.Tables[0].Rows)
                        {
                            gdt_Std.ImportRow(dtRow);
                        }
                        // UpdKind is added only when the standard file lacks it, so the grid's
                        // UpdKind column always has a source.
                        AddColumn_UpdKind();
                        gdt_Std.Columns.Add("Lng_Message"); // Target language
                        gdt_Std.Columns.Add("Lng_Mod"); // Target language Change (1:Change)

                        gdt_Std.PrimaryKey = new DataColumn[] { gdt_Std.Columns["Msg_No"] };


                        // Language.xml 
                        dtStdLangDsReader = new DataSet();
                        dtStdLangDsReader.ReadXml(sFnam);
                        if (dtStdLangDsReader.Tables.Count > 0)
                        {
                            gdt_Lang = dtStdLangDsReader.Tables[0].Copy();
                            gdt_Lang.PrimaryKey = new DataColumn[] { gdt_Lang.Columns["Msg_No"] };

                            // A standard message missing from the target file is prefilled with
                            // the standard text and flagged changed, which also sets gb_ChngFlg so
                            // OK saves it even if the user edits nothing; e.g. with 500 standard
                            // messages and 498 found in the target file, two rows start yellow and
                            // are written on OK.
                            for (int wi_i = 0; wi_i < gdt_Std.Rows.Count; wi_i++)
                            {
                                DataRow dtRow = gdt_Lang.Rows.Find(gdt_Std.Rows[wi_i]["Msg_No"].ToString());
                                if (dtRow == null)
                                {
                                    gb_ChngFlg = true;
                                    gdt_Std.Rows[wi_i]["Lng_Message"] = gdt_Std.Rows[wi_i]["Message"];
                                    gdt_Std.Rows[wi_i]["Lng_Mod"] = "1";
                                }
                                else
                                {
                                    gdt_Std.Rows[wi_i]["Lng_Message"] = dtRow["Message"];
                                }
                            }
                            DGV_format();
                        }
                    }
                }
            }
        }
        private void AddColumn_UpdKind()
        {
            bool bFnd = false;
            // Exact, case-sensitive match on the column name.
            foreach (DataColumn dtColumn in gdt_Std.Columns)
            {
                if (dtColumn.ColumnName == "UpdKind")
                {
                    bFnd = true;
                    break;
                }
            }
            if (!bFnd)
            {
                gdt_Std.Columns.Add("UpdKind", typeof(Int32));
            }
        }

        /// <summary>
        /// DataGridViewEx Format
        /// </summary>
        private void DGV_format()
        {
            // Columns are added in this order and bound by name through DataPropertyName; hidden
            // UpdDay, Lng_Mod and UpdKind are still needed because the paint and validation
            // handlers read their cells by these names.
            DataGridViewTextBoxColumn clmTexBox = new DataGridViewTextBoxColumn();

            clmTexBox.DataPropertyName = "Msg_No";
            clmTexBox.Name = "Msg_No"; // Item or Column
            clmTexBox.HeaderText = "No";  // No
            clmTexBox.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            clmTexBox.ReadOnly = true;
            clmTexBox.Width = 40;
            dGViewEx.Columns.Add(clmTexBox);

            clmTexBox = new DataGridViewTextBoxColumn();
            clmTexBox.DataPropertyName = "Message";
            clmTexBox.Name = "Message"; // Item or Column
            clmTexBox.HeaderText = get_XMLLanguageMessage(61);  // Standard language
            clmTexBox.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            clmTexBox.ReadOnly = true;
            clmTexBox.Width = 300;
            dGViewEx.Columns.Add(clmTexBox);

            clmTexBox = new DataGridViewTextBoxColumn();
            clmTexBox.DataPropertyName = "UpdDay";
            clmTexBox.Name = "UpdDay"; // Item or Column
            clmTexBox.HeaderText = "UpdDay";
            clmTexBox.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            clmTexBox.ReadOnly = true;
            clmTexBox.Width = 20;
            clmTexBox.Visible = false;
            dGViewEx.Columns.Add(clmTexBox);

            clmTexBox = new DataGridViewTextBoxColumn();
            clmTexBox.DataPropertyName = "Dummy";
            clmTexBox.Name = "Dummy"; // Item or Column
            clmTexBox.HeaderText = "Dummy";  
            clmTexBox.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            clmTexBox.ReadOnly = true;
            clmTexBox.Width = 10;
            dGViewEx.Columns.Add(clmTexBox);

            clmTexBox = new DataGridViewTextBoxColumn();
            clmTexBox.DataPropertyName = "Lng_Message";
            clmTexBox.Name = "Lng_Message"; // Item or Column
            clmTexBox.HeaderText = get_XMLLanguageMessage(383);  // Foreign language
            clmTexBox.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // Only this column accepts input, and the validation handler applies just to it.
            clmTexBox.ReadOnly = false;
            clmTexBox.Width = 375;
            dGViewEx.Columns.Add(clmTexBox);

            clmTexBox = new DataGridViewTextBoxColumn();
            clmTexBox.DataPropertyName = "Lng_Mod";
            clmTexBox.Name = "Lng_Mod"; // Item or Column
            clmTexBox.HeaderText = "Lng_Mod";  // Changed
            clmTexBox.ReadOnly = true;
            clmTexBox.Width = 20;
            clmTexBox.Visible = false;
            dGViewEx.Columns.Add(clmTexBox);

            clmTexBox = new DataGridViewTextBoxColumn();
            clmTexBox.DataPropertyName = "UpdKind";
            clmTexBox.Name = "UpdKind"; // Item or Column
            clmTexBox.HeaderText = "UpdKind"; 
            clmTexBox.ReadOnly = true;
            clmTexBox.Width = 20;
            clmTexBox.Visible = false;
            dGViewEx.Columns.Add(clmTexBox);

            dGViewEx.DataSource = gdt_Std;
        }
        private string get_XMLLanguageMessage(int pi_MsgNo)
        {
            // Returns "." when the target table was not loaded or lacks the number, so captions
            // never end up empty from this lookup.
            string sMsg = ".";

            if (gdt_Lang != null)
            {
                DataRow dtRow = gdt_Lang.Rows.Find(pi_MsgNo);
                if (dtRow != null)
                {
                    sMsg = dtRow["Message"].ToString();
                }
            }
            return sMsg;
        }

        private void dGViewEx_Paint(object sender, PaintEventArgs e)
        {
            // Colours are reapplied to every row on each paint, so a newly set Lng_Mod shows on
            // the next repaint without other bookkeeping.
            for (int wi_i = 0; wi_i < dGViewEx.Rows.Count; wi_i++)
            {
                // Only rows with a non-empty UpdDay are coloured by update kind: 0 or 1 gives
                // aquamarine, 2 gives light green, and any other value gives no colour.
                if (dGViewEx.Rows[wi_i].Cells["UpdDay"].Value != null)
                {
                    if (dGViewEx.Rows[wi_i].Cells["UpdDay"].Value.ToString() != "")
                    {
                        int wi_UpdKind = ClsSTC_GLB.STC_GLB.Cnvrt_int(0, dGViewEx.Rows[wi_i].Cells["UpdKind"].Value.ToString());
                        if (wi_UpdKind == 0 || wi_UpdKind == 1)
                        {
                            dGViewEx.Rows[wi_i].Cells["Msg_No"].Style.BackColor = Color.Aquamarine;
                            dGViewEx.Rows[wi_i].Cells["Message"].Style.BackColor = Color.Aquamarine;
                        }
                        else if (wi_UpdKind == 2)
                        {
                            dGViewEx.Rows[wi_i].Cells["Msg_No"].Style.BackColor = Color.LightGreen;
                            dGViewEx.Rows[wi_i].Cells["Message"].Style.BackColor = Color.LightGreen;
                        }
                    }
                }
                // Rows flagged changed, by load or by an accepted edit, get a light yellow
                // translation cell.
                if (dGViewEx.Rows[wi_i].Cells["Lng_Mod"].Value.ToString() == "1")
                {
                    dGViewEx.Rows[wi_i].Cells["Lng_Message"].Style.BackColor = Color.LightYellow;
                }
            }
        }
        private void disp_Controls_Caption()
        {
            // Display caption etc. in language
            Control[] conarr = Utils.GetAllControls(this);
            foreach (Control con in conarr)
            {
                // Each control's type name must be a member of enm_Control, or Enum.Parse throws;
                // the kind is the enum value plus one, so kind 5 is the member whose value is 4.
                int wi_kind = (int)Enum.Parse(typeof(enm_Control), con.GetType().Name) + 1;
                System.Console.WriteLine("wi_kind:{0}, {1}, type{2}", wi_kind, con.Name, con.GetType().Name);
                if (wi_kind == 5)
                {
                    string sLanguage = "";
                    // The number Utils.getNumeric takes from the control's name picks the caption:
                    // 1 gives message 36, 2 gives 72, 3 gives 0, and any other number leaves the
                    // text empty.
                    switch (ClsSTC_GLB.STC_GLB.Cnvrt_int(0, Utils.getNumeric(con.Name)))
                    {
                        case 1:
                            sLanguage = get_XMLLanguageMessage(36);
                            break;
                        case 2:
                            sLanguage = get_XMLLanguageMessage(72);
                            break;
                        case 3:
                            sLanguage = get_XMLLanguageMessage(0);
                            break;
                    }
                    con.Text = sLanguage;
                }
            }

            // The title reuses message 383, the same text as the translation column header.
            this.Text = get_XMLLanguageMessage(383);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            XMLFileAccess xmlAccess = new XMLFileAccess();
            // Calls the parameterless overload of outputLanguage, separate from the save done by
            // OK.
            xmlAccess.outputLanguage();
        }

        private void dGViewEx_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Resets the status strip through initStsStrp once a cell has passed validation, after
            // any error CellValidating showed there.
            ClsSTC_GLB.STC_GLB.initStsStrp(stsStrip);
        }

        // Check
        private void dGViewEx_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            DataGridViewEx dgvx = (DataGridViewEx)sender;

            if (dgvx.Columns[e.ColumnIndex].Name == "Lng_Message")
            {
                string sFmtData = e.FormattedValue.ToString();
                string sStd = dgvx.Rows[e.RowIndex].Cells["Message"].Value.ToString(); // standard language
                // Checks run only when the typed text differs from the stored value, so leaving a
                // cell unchanged never flags the row.
                if (sFmtData != dgvx.Rows[e.RowIndex].Cells["Lng_Message"].Value.ToString()) 
                {
                    string sChk = Check_DGVInputData(sStd, sFmtData);
                    if (sChk == "")
                    {
                        gb_ChngFlg = true;
                        dgvx.Rows[e.RowIndex].Cells["Lng_Mod"].Value = "1";
                    }
                    else
                    {
                        ClsSTC_GLB.STC_GLB.StsStrp_NG(stsStrip, sChk);
                        // On a failed check the edit is discarded, the error goes to the status
                        // strip, and e.Cancel keeps focus in the cell.
                        dgvx.CancelEdit();
                        e.Cancel = true;
                    }
                }
            }
        }
        /// <summary>
        /// Returns an empty string when the text is acceptable, otherwise the language message for
        /// the first failed rule: empty text, a missing placeholder, or more than 250 UTF-8 bytes.
        /// </summary>
        private string Check_DGVInputData(string ps_stdstr, string ps_StrX)
        {
            string stmemo = "";
            if (ps_StrX == "")
            {
                stmemo = ClsSTC_GLB.STC_GLB.mgo_Dba.Get_Language(99, 99, 1, 21);
            }
            else
            {
                bool bChkPram = true;
                // Placeholders are checked from {0} upward, and the loop stops at the first one
                // the standard text lacks; e.g. standard "{0} of {1}" requires both in the
                // translation, while for "{1} only" nothing is checked because {0} is absent.
                for (int wi_i = 0; wi_i < 10; wi_i++)
                {
                    string sParam = "{" + wi_i.ToString() + "}";
                    int wi_ind = ps_stdstr.IndexOf(sParam);
                    if (wi_ind >= 0)
                    {
                        int len2 = ps_StrX.IndexOf(sParam);
                        if (len2 < 0)
                        {
                            bChkPram = false;
                            break;
                        }
                    }
                    else
                    {
                        break;
                    }
                }
                if (!bChkPram)
                {
                    stmemo = ClsSTC_GLB.STC_GLB.mgo_Dba.Get_Language(99, 99, 1, 22);
                }
                else
                {
                    Encoding sjisEnc = Encoding.GetEncoding("utf-8");
                    // The limit counts bytes, not characters: 100 characters of three bytes each
                    // make 300 bytes and fail, while 250 ASCII characters pass.
                    int len = sjisEnc.GetByteCount(ps_StrX);
                    if (len > 250)
                    {
                        stmemo = ClsSTC_GLB.STC_GLB.mgo_Dba.Get_Language(99, 99, 1, 23);
                    }
                }
            }
            return stmemo;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button3 = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dGViewEx = new DataGridViewEx();
            this.btn_Pref2 = new System.Windows.Forms.Button();
            this.btn_Pref1 = new System.Windows.Forms.Button();
            this.stsStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGViewEx)).BeginInit();
            this.stsStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(230, 218, 210);
            this.panel1.Controls.Add(this.button3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.btn_Pref2);
            this.panel1.Controls.Add(this.btn_Pref1);
            this.panel1.Location = new System.Drawing.Point(4, 6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(774, 667);
            this.panel1.TabIndex = 0;
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.SystemColors.Control;
            this.button3.Location = new System.Drawing.Point(8, 637);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(130, 24);
            this.button3.TabIndex = 24;
            this.button3.Text = "Output Language";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Visible = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(222, 229, 235);
            this.panel2.Controls.Add(this.dGViewEx);
            this.panel2.Location = new System.Drawing.Point(6, 6);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(763, 615);
            this.panel2.TabIndex = 23;
            // 
            // dGViewEx
            // 
            this.dGViewEx.AllowUserToAddRows = false;
            this.dGViewEx.AllowUserToDeleteRows = false;
            this.dGViewEx.AllowUserToResizeColumns = false;
            this.dGViewEx.AllowUserToResizeRows = false;
            this.dGViewEx.AutoFocusOut = true;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dGViewEx.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dGViewEx.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGViewEx.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dGViewEx.IsSetColor = true;
            this.dGViewEx.Location = new System.Drawing.Point(10, 8);
            this.dGViewEx.Name = "dGViewEx";
            this.dGViewEx.RowHeadersVisible = false;
            this.dGViewEx.RowTemplate.Height = 21;
            this.dGViewEx.Size = new System.Drawing.Size(745, 600);
            this.dGViewEx.TabIndex = 0;
            this.dGViewEx.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGViewEx_CellValidated);
            this.dGViewEx.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dGViewEx_CellValidating);
            this.dGViewEx.Paint += new System.Windows.Forms.PaintEventHandler(this.dGViewEx_Paint);
            // 
            // btn_Pref2
            // 
            this.btn_Pref2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Pref2.ForeColor = System.Drawing.Color.White;
            this.btn_Pref2.Location = new System.Drawing.Point(469, 629);
            this.btn_Pref2.Name = "btn_Pref2";
            this.btn_Pref2.Size = new System.Drawing.Size(105, 32);
            this.btn_Pref2.TabIndex = 22;
            this.btn_Pref2.Text = "OK";
            this.btn_Pref2.UseVisualStyleBackColor = true;
            this.btn_Pref2.Click += new System.EventHandler(this.btn_Pref2_Click);
            // 
            // btn_Pref1
            // 
            this.btn_Pref1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Pref1.ForeColor = System.Drawing.Color.White;
            this.btn_Pref1.Location = new System.Drawing.Point(632, 629);
            this.btn_Pref1.Name = "btn_Pref1";
            this.btn_Pref1.Size = new System.Drawing.Size(105, 32);
            this.btn_Pref1.TabIndex = 21;
            this.btn_Pref1.Text = "Cancel";
            this.btn_Pref1.UseVisualStyleBackColor = true;
            this.btn_Pref1.Click += new System.EventHandler(this.btn_Pref1_Click);
            // 
            // stsStrip
            // 
            this.stsStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.stsStrip.Location = new System.Drawing.Point(0, 677);
            this.stsStrip.Name = "stsStrip";
            this.stsStrip.Size = new System.Drawing.Size(782, 22);
            this.stsStrip.TabIndex = 26;
            this.stsStrip.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // Modify_Language_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(165, 120, 107);
            this.ClientSize = new System.Drawing.Size(782, 699);
            this.ControlBox = false;
            this.Controls.Add(this.stsStrip);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "Modify_Language_Form";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Modification of the language word";
            this.Load += new System.EventHandler(this.Modify_Language_Form_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGViewEx)).EndInit();
            this.stsStrip.ResumeLayout(false);
            this.stsStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
