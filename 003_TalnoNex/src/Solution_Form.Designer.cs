// ReSharper disable once CheckNamespace
namespace TalnoNex
{
	partial class Solution_Form
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Solution_Form));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			this.panel2 = new System.Windows.Forms.Panel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.panel4 = new System.Windows.Forms.Panel();
			this.label8 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.pictureBox_NG = new System.Windows.Forms.PictureBox();
			this.pictureBox_OK = new System.Windows.Forms.PictureBox();
			this.label14 = new System.Windows.Forms.Label();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.lbl_point = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.lbl_CAP = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.lbl_Hur = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.lbl_ENG = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.lbl_COP = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.c1Chart1 = new C1.Win.C1Chart.C1Chart();
			this.dataGridViewEx2 = new DataGridViewEx();
			this.dataGridViewEx1 = new DataGridViewEx();
			this.panel3 = new System.Windows.Forms.Panel();
			this.comb_Zone = new System.Windows.Forms.ComboBox();
			this.label13 = new System.Windows.Forms.Label();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.nmTextBox4 = new NmTextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.combo_FTH_High = new System.Windows.Forms.ComboBox();
			this.label9 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.combo_Emitter = new System.Windows.Forms.ComboBox();
			this.unitLabel2 = new UnitLabel();
			this.nmTextBox2 = new NmTextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.unitLabel1 = new UnitLabel();
			this.nmTextBox1 = new NmTextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.lbl_TankModel = new System.Windows.Forms.Label();
			this.unitLabel4 = new UnitLabel();
			this.label20 = new System.Windows.Forms.Label();
			this.comboVolume = new System.Windows.Forms.ComboBox();
			this.label21 = new System.Windows.Forms.Label();
			this.comboTankType = new System.Windows.Forms.ComboBox();
			this.radioButton4 = new System.Windows.Forms.RadioButton();
			this.radioButton3 = new System.Windows.Forms.RadioButton();
			this.comb_PS = new System.Windows.Forms.ComboBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.button2 = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.comb_Series = new System.Windows.Forms.ComboBox();
			this.comb_Type = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.panel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_NG)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_OK)).BeginInit();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.groupBox5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.c1Chart1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewEx2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewEx1)).BeginInit();
			this.panel3.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel2
			// 
			this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panel2.BackColor = System.Drawing.Color.FromArgb(246, 242, 240);
			this.panel2.Controls.Add(this.pictureBox1);
			this.panel2.Controls.Add(this.panel4);
			this.panel2.Controls.Add(this.panel3);
			this.panel2.Location = new System.Drawing.Point(10, 59);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(984, 640);
			this.panel2.TabIndex = 22;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackgroundImage = TalnoNex.Properties.Resources.img_triangle;
			this.pictureBox1.Location = new System.Drawing.Point(320, 272);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(16, 40);
			this.pictureBox1.TabIndex = 3;
			this.pictureBox1.TabStop = false;
			// 
			// panel4
			// 
			this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panel4.BackColor = System.Drawing.Color.FromArgb(230, 218, 210);
			this.panel4.Controls.Add(this.label8);
			this.panel4.Controls.Add(this.label22);
			this.panel4.Controls.Add(this.pictureBox_NG);
			this.panel4.Controls.Add(this.pictureBox_OK);
			this.panel4.Controls.Add(this.label14);
			this.panel4.Controls.Add(this.tabControl1);
			this.panel4.Controls.Add(this.dataGridViewEx2);
			this.panel4.Controls.Add(this.dataGridViewEx1);
			this.panel4.Location = new System.Drawing.Point(339, 5);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(639, 627);
			this.panel4.TabIndex = 2;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.label8.Location = new System.Drawing.Point(416, 303);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(102, 15);
			this.label8.TabIndex = 21;
			this.label8.Text = "Design Condition";
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.label22.Location = new System.Drawing.Point(133, 286);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(102, 15);
			this.label22.TabIndex = 20;
			this.label22.Text = "Design Condition";
			// 
			// pictureBox_NG
			// 
			this.pictureBox_NG.BackgroundImage = TalnoNex.Properties.Resources.ng;
			this.pictureBox_NG.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pictureBox_NG.Location = new System.Drawing.Point(1, 157);
			this.pictureBox_NG.Name = "pictureBox_NG";
			this.pictureBox_NG.Size = new System.Drawing.Size(21, 126);
			this.pictureBox_NG.TabIndex = 19;
			this.pictureBox_NG.TabStop = false;
			// 
			// pictureBox_OK
			// 
			this.pictureBox_OK.BackgroundImage = TalnoNex.Properties.Resources.ok;
			this.pictureBox_OK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pictureBox_OK.ErrorImage = null;
			this.pictureBox_OK.Image = TalnoNex.Properties.Resources.ok;
			this.pictureBox_OK.Location = new System.Drawing.Point(1, 23);
			this.pictureBox_OK.Name = "pictureBox_OK";
			this.pictureBox_OK.Size = new System.Drawing.Size(21, 135);
			this.pictureBox_OK.TabIndex = 18;
			this.pictureBox_OK.TabStop = false;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.label14.Location = new System.Drawing.Point(5, 5);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(91, 15);
			this.label14.TabIndex = 16;
			this.label14.Text = "Select solution";
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Location = new System.Drawing.Point(7, 319);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(625, 306);
			this.tabControl1.TabIndex = 2;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.groupBox5);
			this.tabPage1.Controls.Add(this.c1Chart1);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(617, 280);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Heating";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// groupBox5
			// 
			this.groupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox5.Controls.Add(this.lbl_point);
			this.groupBox5.Controls.Add(this.label19);
			this.groupBox5.Controls.Add(this.lbl_CAP);
			this.groupBox5.Controls.Add(this.label18);
			this.groupBox5.Controls.Add(this.lbl_Hur);
			this.groupBox5.Controls.Add(this.label17);
			this.groupBox5.Controls.Add(this.lbl_ENG);
			this.groupBox5.Controls.Add(this.label16);
			this.groupBox5.Controls.Add(this.lbl_COP);
			this.groupBox5.Controls.Add(this.label15);
			this.groupBox5.Location = new System.Drawing.Point(410, -2);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(203, 187);
			this.groupBox5.TabIndex = 2;
			this.groupBox5.TabStop = false;
			// 
			// lbl_point
			// 
			this.lbl_point.AutoSize = true;
			this.lbl_point.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lbl_point.ForeColor = System.Drawing.Color.Blue;
			this.lbl_point.Location = new System.Drawing.Point(31, 164);
			this.lbl_point.Name = "lbl_point";
			this.lbl_point.Size = new System.Drawing.Size(85, 12);
			this.lbl_point.TabIndex = 37;
			this.lbl_point.Text = "0.517 kg/kwh";
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.label19.Location = new System.Drawing.Point(8, 147);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(119, 15);
			this.label19.TabIndex = 36;
			this.label19.Text = "(2) Equilibrium point";
			// 
			// lbl_CAP
			// 
			this.lbl_CAP.AutoSize = true;
			this.lbl_CAP.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lbl_CAP.ForeColor = System.Drawing.Color.Blue;
			this.lbl_CAP.Location = new System.Drawing.Point(31, 130);
			this.lbl_CAP.Name = "lbl_CAP";
			this.lbl_CAP.Size = new System.Drawing.Size(85, 12);
			this.lbl_CAP.TabIndex = 35;
			this.lbl_CAP.Text = "0.517 kg/kwh";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.label18.Location = new System.Drawing.Point(8, 113);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(130, 15);
			this.label18.TabIndex = 34;
			this.label18.Text = "(1) Cap space heating";
			// 
			// lbl_Hur
			// 
			this.lbl_Hur.AutoSize = true;
			this.lbl_Hur.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lbl_Hur.ForeColor = System.Drawing.Color.Blue;
			this.lbl_Hur.Location = new System.Drawing.Point(31, 62);
			this.lbl_Hur.Name = "lbl_Hur";
			this.lbl_Hur.Size = new System.Drawing.Size(85, 12);
			this.lbl_Hur.TabIndex = 33;
			this.lbl_Hur.Text = "0.517 kg/kwh";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.label17.Location = new System.Drawing.Point(8, 79);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(128, 15);
			this.label17.TabIndex = 32;
			this.label17.Text = "The BHU has worked ";
			// 
			// lbl_ENG
			// 
			this.lbl_ENG.AutoSize = true;
			this.lbl_ENG.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lbl_ENG.ForeColor = System.Drawing.Color.Blue;
			this.lbl_ENG.Location = new System.Drawing.Point(31, 96);
			this.lbl_ENG.Name = "lbl_ENG";
			this.lbl_ENG.Size = new System.Drawing.Size(85, 12);
			this.lbl_ENG.TabIndex = 31;
			this.lbl_ENG.Text = "0.517 kg/kwh";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.label16.Location = new System.Drawing.Point(8, 45);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(123, 15);
			this.label16.TabIndex = 30;
			this.label16.Text = "Total thermal energy";
			// 
			// lbl_COP
			// 
			this.lbl_COP.AutoSize = true;
			this.lbl_COP.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lbl_COP.ForeColor = System.Drawing.Color.Blue;
			this.lbl_COP.Location = new System.Drawing.Point(28, 28);
			this.lbl_COP.Name = "lbl_COP";
			this.lbl_COP.Size = new System.Drawing.Size(85, 12);
			this.lbl_COP.TabIndex = 29;
			this.lbl_COP.Text = "0.517 kg/kwh";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.label15.Location = new System.Drawing.Point(5, 11);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(112, 15);
			this.label15.TabIndex = 28;
			this.label15.Text = "Seasonal COP        ";
			// 
			// c1Chart1
			// 
			this.c1Chart1.BackColor = System.Drawing.Color.White;
			this.c1Chart1.Font = new System.Drawing.Font("Arial", 9F);
			this.c1Chart1.Location = new System.Drawing.Point(5, 4);
			this.c1Chart1.Name = "c1Chart1";
			this.c1Chart1.PropBag = resources.GetString("c1Chart1.PropBag");
			this.c1Chart1.Size = new System.Drawing.Size(400, 270);
			this.c1Chart1.TabIndex = 1;
			// 
			// dataGridViewEx2
			// 
			this.dataGridViewEx2.AllowUserToAddRows = false;
			this.dataGridViewEx2.AllowUserToDeleteRows = false;
			this.dataGridViewEx2.AllowUserToResizeColumns = false;
			this.dataGridViewEx2.AllowUserToResizeRows = false;
			this.dataGridViewEx2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridViewEx2.AutoFocusOut = true;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightGray;
			dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewEx2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dataGridViewEx2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9F);
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridViewEx2.DefaultCellStyle = dataGridViewCellStyle2;
			this.dataGridViewEx2.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.dataGridViewEx2.IsSetColor = true;
			this.dataGridViewEx2.Location = new System.Drawing.Point(22, 158);
			this.dataGridViewEx2.Name = "dataGridViewEx2";
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 9F);
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewEx2.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.dataGridViewEx2.RowHeadersVisible = false;
			this.dataGridViewEx2.RowTemplate.Height = 21;
			this.dataGridViewEx2.Size = new System.Drawing.Size(613, 125);
			this.dataGridViewEx2.TabIndex = 1;
			// 
			// dataGridViewEx1
			// 
			this.dataGridViewEx1.AllowUserToAddRows = false;
			this.dataGridViewEx1.AllowUserToDeleteRows = false;
			this.dataGridViewEx1.AllowUserToResizeColumns = false;
			this.dataGridViewEx1.AllowUserToResizeRows = false;
			this.dataGridViewEx1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridViewEx1.AutoFocusOut = true;
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle4.BackColor = System.Drawing.Color.LightGray;
			dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewEx1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
			this.dataGridViewEx1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle5.Font = new System.Drawing.Font("Arial", 9F);
			dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridViewEx1.DefaultCellStyle = dataGridViewCellStyle5;
			this.dataGridViewEx1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.dataGridViewEx1.IsSetColor = true;
			this.dataGridViewEx1.Location = new System.Drawing.Point(22, 23);
			this.dataGridViewEx1.Name = "dataGridViewEx1";
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewEx1.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
			this.dataGridViewEx1.RowHeadersVisible = false;
			this.dataGridViewEx1.RowTemplate.Height = 21;
			this.dataGridViewEx1.Size = new System.Drawing.Size(613, 134);
			this.dataGridViewEx1.TabIndex = 0;
			// 
			// panel3
			// 
			this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.panel3.BackColor = System.Drawing.Color.FromArgb(230, 218, 210);
			this.panel3.Controls.Add(this.comb_Zone);
			this.panel3.Controls.Add(this.label13);
			this.panel3.Controls.Add(this.tableLayoutPanel1);
			this.panel3.Controls.Add(this.label9);
			this.panel3.Controls.Add(this.groupBox3);
			this.panel3.Controls.Add(this.unitLabel2);
			this.panel3.Controls.Add(this.nmTextBox2);
			this.panel3.Controls.Add(this.label7);
			this.panel3.Controls.Add(this.label6);
			this.panel3.Controls.Add(this.unitLabel1);
			this.panel3.Controls.Add(this.nmTextBox1);
			this.panel3.Controls.Add(this.label2);
			this.panel3.Controls.Add(this.groupBox2);
			this.panel3.Controls.Add(this.comb_PS);
			this.panel3.Controls.Add(this.groupBox1);
			this.panel3.Controls.Add(this.label1);
			this.panel3.Controls.Add(this.button2);
			this.panel3.Controls.Add(this.button1);
			this.panel3.Controls.Add(this.comb_Series);
			this.panel3.Controls.Add(this.comb_Type);
			this.panel3.Controls.Add(this.label5);
			this.panel3.Controls.Add(this.label4);
			this.panel3.Controls.Add(this.label3);
			this.panel3.Location = new System.Drawing.Point(4, 5);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(315, 628);
			this.panel3.TabIndex = 1;
			// 
			// comb_Zone
			// 
			this.comb_Zone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comb_Zone.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comb_Zone.FormattingEnabled = true;
			this.comb_Zone.Location = new System.Drawing.Point(70, 79);
			this.comb_Zone.Name = "comb_Zone";
			this.comb_Zone.Size = new System.Drawing.Size(218, 23);
			this.comb_Zone.TabIndex = 32;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.label13.Location = new System.Drawing.Point(12, 63);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(91, 15);
			this.label13.TabIndex = 33;
			this.label13.Text = "System Layout";
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
			this.tableLayoutPanel1.ColumnCount = 3;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
			this.tableLayoutPanel1.Controls.Add(this.label10, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.label11, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.nmTextBox4, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.label12, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.combo_FTH_High, 2, 1);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(6, 522);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(304, 60);
			this.tableLayoutPanel1.TabIndex = 9;
			// 
			// label10
			// 
			this.label10.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label10.AutoSize = true;
			this.label10.Font = new System.Drawing.Font("Arial", 9F);
			this.label10.Location = new System.Drawing.Point(4, 37);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(50, 15);
			this.label10.TabIndex = 28;
			this.label10.Text = "Heating";
			// 
			// label11
			// 
			this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.label11.AutoSize = true;
			this.label11.Font = new System.Drawing.Font("Arial", 9F);
			this.label11.Location = new System.Drawing.Point(125, 7);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(84, 15);
			this.label11.TabIndex = 32;
			this.label11.Text = "Min.(C)";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// nmTextBox4
			// 
			this.nmTextBox4.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.nmTextBox4.CurrencyValue = 0;
			this.nmTextBox4.DecimalPlace = 0;
			this.nmTextBox4.Font = new System.Drawing.Font("Arial", 9F);
			this.nmTextBox4.isModified = false;
			this.nmTextBox4.Location = new System.Drawing.Point(129, 34);
			this.nmTextBox4.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
			this.nmTextBox4.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
			this.nmTextBox4.Name = "nmTextBox4";
			this.nmTextBox4.Size = new System.Drawing.Size(80, 21);
			this.nmTextBox4.TabIndex = 9;
			this.nmTextBox4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label12
			// 
			this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.label12.AutoSize = true;
			this.label12.Font = new System.Drawing.Font("Arial", 9F);
			this.label12.Location = new System.Drawing.Point(216, 7);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(84, 15);
			this.label12.TabIndex = 33;
			this.label12.Text = "Min.(C)";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// combo_FTH_High
			// 
			this.combo_FTH_High.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.combo_FTH_High.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.combo_FTH_High.FormattingEnabled = true;
			this.combo_FTH_High.Location = new System.Drawing.Point(216, 33);
			this.combo_FTH_High.Name = "combo_FTH_High";
			this.combo_FTH_High.Size = new System.Drawing.Size(84, 23);
			this.combo_FTH_High.TabIndex = 34;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.label9.Location = new System.Drawing.Point(4, 502);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(197, 15);
			this.label9.TabIndex = 31;
			this.label9.Text = "Leaving water temperature range";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.combo_Emitter);
			this.groupBox3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.groupBox3.Location = new System.Drawing.Point(6, 454);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(304, 45);
			this.groupBox3.TabIndex = 8;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Emitter system";
			// 
			// combo_Emitter
			// 
			this.combo_Emitter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.combo_Emitter.Font = new System.Drawing.Font("Arial", 9F);
			this.combo_Emitter.FormattingEnabled = true;
			this.combo_Emitter.Location = new System.Drawing.Point(64, 16);
			this.combo_Emitter.Name = "combo_Emitter";
			this.combo_Emitter.Size = new System.Drawing.Size(218, 23);
			this.combo_Emitter.TabIndex = 26;
			// 
			// unitLabel2
			// 
			this.unitLabel2.AutoSize = true;
			this.unitLabel2.Font = new System.Drawing.Font("Arial", 9F);
			this.unitLabel2.ForeColor = System.Drawing.Color.Blue;
			this.unitLabel2.Location = new System.Drawing.Point(163, 435);
			this.unitLabel2.messageSubIndex = 0;
			this.unitLabel2.Name = "unitLabel2";
			this.unitLabel2.Preference = enm_Preference.enm_Language;
			this.unitLabel2.Size = new System.Drawing.Size(26, 15);
			this.unitLabel2.TabIndex = 26;
			this.unitLabel2.Text = "KW";
			// 
			// nmTextBox2
			// 
			this.nmTextBox2.CurrencyValue = 0;
			this.nmTextBox2.DecimalPlace = 0;
			this.nmTextBox2.Font = new System.Drawing.Font("Arial", 9F);
			this.nmTextBox2.isModified = false;
			this.nmTextBox2.Location = new System.Drawing.Point(201, 431);
			this.nmTextBox2.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
			this.nmTextBox2.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
			this.nmTextBox2.Name = "nmTextBox2";
			this.nmTextBox2.Size = new System.Drawing.Size(63, 21);
			this.nmTextBox2.TabIndex = 6;
			this.nmTextBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Font = new System.Drawing.Font("Arial", 9F);
			this.label7.Location = new System.Drawing.Point(64, 434);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(50, 15);
			this.label7.TabIndex = 24;
			this.label7.Text = "Heating";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.label6.Location = new System.Drawing.Point(4, 415);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(109, 15);
			this.label6.TabIndex = 23;
			this.label6.Text = "Required capacity";
			// 
			// unitLabel1
			// 
			this.unitLabel1.AutoSize = true;
			this.unitLabel1.Font = new System.Drawing.Font("Arial", 9F);
			this.unitLabel1.ForeColor = System.Drawing.Color.Blue;
			this.unitLabel1.Location = new System.Drawing.Point(163, 394);
			this.unitLabel1.messageSubIndex = 0;
			this.unitLabel1.Name = "unitLabel1";
			this.unitLabel1.Preference = enm_Preference.enm_Language;
			this.unitLabel1.Size = new System.Drawing.Size(25, 15);
			this.unitLabel1.TabIndex = 22;
			this.unitLabel1.Text = "m2";
			// 
			// nmTextBox1
			// 
			this.nmTextBox1.CurrencyValue = 0;
			this.nmTextBox1.DecimalPlace = 0;
			this.nmTextBox1.Font = new System.Drawing.Font("Arial", 9F);
			this.nmTextBox1.isModified = false;
			this.nmTextBox1.Location = new System.Drawing.Point(201, 390);
			this.nmTextBox1.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
			this.nmTextBox1.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
			this.nmTextBox1.Name = "nmTextBox1";
			this.nmTextBox1.Size = new System.Drawing.Size(63, 21);
			this.nmTextBox1.TabIndex = 5;
			this.nmTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(12, 393);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(118, 15);
			this.label2.TabIndex = 20;
			this.label2.Text = "Conditioned serface";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.groupBox6);
			this.groupBox2.Controls.Add(this.radioButton4);
			this.groupBox2.Controls.Add(this.radioButton3);
			this.groupBox2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.groupBox2.Location = new System.Drawing.Point(14, 247);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(295, 126);
			this.groupBox2.TabIndex = 4;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Domestic hot water";
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.lbl_TankModel);
			this.groupBox6.Controls.Add(this.unitLabel4);
			this.groupBox6.Controls.Add(this.label20);
			this.groupBox6.Controls.Add(this.comboVolume);
			this.groupBox6.Controls.Add(this.label21);
			this.groupBox6.Controls.Add(this.comboTankType);
			this.groupBox6.Location = new System.Drawing.Point(0, 34);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(295, 92);
			this.groupBox6.TabIndex = 2;
			this.groupBox6.TabStop = false;
			// 
			// lbl_TankModel
			// 
			this.lbl_TankModel.AutoSize = true;
			this.lbl_TankModel.Font = new System.Drawing.Font("Arial", 9F);
			this.lbl_TankModel.Location = new System.Drawing.Point(141, 72);
			this.lbl_TankModel.Name = "lbl_TankModel";
			this.lbl_TankModel.Size = new System.Drawing.Size(41, 15);
			this.lbl_TankModel.TabIndex = 30;
			this.lbl_TankModel.Text = "label2";
			// 
			// unitLabel4
			// 
			this.unitLabel4.AutoSize = true;
			this.unitLabel4.Font = new System.Drawing.Font("Arial", 9F);
			this.unitLabel4.ForeColor = System.Drawing.Color.Blue;
			this.unitLabel4.Location = new System.Drawing.Point(111, 21);
			this.unitLabel4.messageSubIndex = 0;
			this.unitLabel4.Name = "unitLabel4";
			this.unitLabel4.Preference = enm_Preference.enm_Language;
			this.unitLabel4.Size = new System.Drawing.Size(25, 15);
			this.unitLabel4.TabIndex = 29;
			this.unitLabel4.Text = "m2";
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Font = new System.Drawing.Font("Arial", 9F);
			this.label20.Location = new System.Drawing.Point(21, 22);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(48, 15);
			this.label20.TabIndex = 28;
			this.label20.Text = "label20";
			// 
			// comboVolume
			// 
			this.comboVolume.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboVolume.Font = new System.Drawing.Font("Arial", 9F);
			this.comboVolume.FormattingEnabled = true;
			this.comboVolume.Location = new System.Drawing.Point(143, 15);
			this.comboVolume.Name = "comboVolume";
			this.comboVolume.Size = new System.Drawing.Size(131, 23);
			this.comboVolume.TabIndex = 27;
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Font = new System.Drawing.Font("Arial", 9F);
			this.label21.Location = new System.Drawing.Point(21, 50);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(48, 15);
			this.label21.TabIndex = 26;
			this.label21.Text = "label21";
			// 
			// comboTankType
			// 
			this.comboTankType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboTankType.Font = new System.Drawing.Font("Arial", 9F);
			this.comboTankType.FormattingEnabled = true;
			this.comboTankType.Location = new System.Drawing.Point(143, 43);
			this.comboTankType.Name = "comboTankType";
			this.comboTankType.Size = new System.Drawing.Size(131, 23);
			this.comboTankType.TabIndex = 25;
			// 
			// radioButton4
			// 
			this.radioButton4.AutoSize = true;
			this.radioButton4.Location = new System.Drawing.Point(159, 14);
			this.radioButton4.Name = "radioButton4";
			this.radioButton4.Size = new System.Drawing.Size(40, 19);
			this.radioButton4.TabIndex = 1;
			this.radioButton4.TabStop = true;
			this.radioButton4.Text = "No";
			this.radioButton4.UseVisualStyleBackColor = true;
			// 
			// radioButton3
			// 
			this.radioButton3.AutoSize = true;
			this.radioButton3.Location = new System.Drawing.Point(17, 14);
			this.radioButton3.Name = "radioButton3";
			this.radioButton3.Size = new System.Drawing.Size(45, 19);
			this.radioButton3.TabIndex = 0;
			this.radioButton3.TabStop = true;
			this.radioButton3.Text = "Yes";
			this.radioButton3.UseVisualStyleBackColor = true;
			// 
			// comb_PS
			// 
			this.comb_PS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comb_PS.Font = new System.Drawing.Font("Arial", 9F);
			this.comb_PS.FormattingEnabled = true;
			this.comb_PS.Location = new System.Drawing.Point(70, 197);
			this.comb_PS.Name = "comb_PS";
			this.comb_PS.Size = new System.Drawing.Size(218, 23);
			this.comb_PS.TabIndex = 3;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.radioButton2);
			this.groupBox1.Controls.Add(this.radioButton1);
			this.groupBox1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox1.Location = new System.Drawing.Point(13, 18);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(295, 36);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Application";
			// 
			// radioButton2
			// 
			this.radioButton2.AutoSize = true;
			this.radioButton2.Location = new System.Drawing.Point(159, 14);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(103, 19);
			this.radioButton2.TabIndex = 1;
			this.radioButton2.TabStop = true;
			this.radioButton2.Text = "Heating pump";
			this.radioButton2.UseVisualStyleBackColor = true;
			this.radioButton2.Visible = false;
			// 
			// radioButton1
			// 
			this.radioButton1.AutoSize = true;
			this.radioButton1.Location = new System.Drawing.Point(17, 14);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(96, 19);
			this.radioButton1.TabIndex = 0;
			this.radioButton1.TabStop = true;
			this.radioButton1.Text = "Heating Only";
			this.radioButton1.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(4, 4);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(77, 15);
			this.label1.TabIndex = 15;
			this.label1.Text = "System type";
			// 
			// button2
			// 
			this.button2.BackgroundImage = TalnoNex.Properties.Resources.btn_ok;
			this.button2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.button2.ForeColor = System.Drawing.Color.White;
			this.button2.Location = new System.Drawing.Point(84, 586);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(126, 26);
			this.button2.TabIndex = 13;
			this.button2.Text = "OK";
			this.button2.UseVisualStyleBackColor = true;
			// 
			// button1
			// 
			this.button1.BackgroundImage = TalnoNex.Properties.Resources.btn_advice;
			this.button1.Location = new System.Drawing.Point(278, 431);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(29, 25);
			this.button1.TabIndex = 14;
			this.button1.UseVisualStyleBackColor = true;
			// 
			// comb_Series
			// 
			this.comb_Series.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comb_Series.Font = new System.Drawing.Font("Arial", 9F);
			this.comb_Series.FormattingEnabled = true;
			this.comb_Series.Location = new System.Drawing.Point(70, 153);
			this.comb_Series.Name = "comb_Series";
			this.comb_Series.Size = new System.Drawing.Size(218, 23);
			this.comb_Series.TabIndex = 2;
			// 
			// comb_Type
			// 
			this.comb_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comb_Type.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comb_Type.FormattingEnabled = true;
			this.comb_Type.Location = new System.Drawing.Point(70, 126);
			this.comb_Type.Name = "comb_Type";
			this.comb_Type.Size = new System.Drawing.Size(218, 23);
			this.comb_Type.TabIndex = 1;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.label5.Location = new System.Drawing.Point(4, 378);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(102, 15);
			this.label5.TabIndex = 5;
			this.label5.Text = "Design Condition";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.label4.Location = new System.Drawing.Point(12, 180);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(84, 15);
			this.label4.TabIndex = 4;
			this.label4.Text = "Power supply";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.label3.Location = new System.Drawing.Point(12, 110);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(91, 15);
			this.label3.TabIndex = 3;
			this.label3.Text = "System Layout";
			// 
			// Solution_Form
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.ClientSize = new System.Drawing.Size(1004, 722);
			this.Controls.Add(this.panel2);
			this.Name = "Solution_Form";
			this.Controls.SetChildIndex(this.panel2, 0);
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_NG)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_OK)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.c1Chart1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewEx2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewEx1)).EndInit();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.ComboBox comb_Series;
		private System.Windows.Forms.ComboBox comb_Type;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox comb_PS;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton radioButton4;
		private System.Windows.Forms.RadioButton radioButton3;
		private UnitLabel unitLabel2;
		private NmTextBox nmTextBox2;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private UnitLabel unitLabel1;
		private NmTextBox nmTextBox1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private NmTextBox nmTextBox4;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label14;
		private DataGridViewEx dataGridViewEx2;
		private DataGridViewEx dataGridViewEx1;
		private System.Windows.Forms.PictureBox pictureBox_NG;
		private System.Windows.Forms.PictureBox pictureBox_OK;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.Label lbl_TankModel;
		private UnitLabel unitLabel4;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.ComboBox comboVolume;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.ComboBox comboTankType;
		private System.Windows.Forms.ComboBox combo_Emitter;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.ComboBox comb_Zone;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.ComboBox combo_FTH_High;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.Label lbl_point;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label lbl_CAP;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label lbl_Hur;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label lbl_ENG;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label lbl_COP;
		private System.Windows.Forms.Label label15;
		private C1.Win.C1Chart.C1Chart c1Chart1;
		private System.Windows.Forms.Label label8;
	}
}
