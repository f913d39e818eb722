namespace Mainte
{
    partial class MakeTempData_Form
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel3 = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.comb_City = new System.Windows.Forms.ComboBox();
            this.comb_Country = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.dataGridViewEx2 = new TalnoNex.DataGridViewEx();
            this.dataGridViewEx1 = new TalnoNex.DataGridViewEx();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEx2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEx1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(218)))), ((int)(((byte)(210)))));
            this.panel3.Controls.Add(this.button3);
            this.panel3.Controls.Add(this.button2);
            this.panel3.Controls.Add(this.button1);
            this.panel3.Controls.Add(this.comb_City);
            this.panel3.Controls.Add(this.comb_Country);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(775, 95);
            this.panel3.TabIndex = 1;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(591, 3);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(172, 29);
            this.button2.TabIndex = 14;
            this.button2.Text = "データ表示";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(532, 56);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(231, 29);
            this.button1.TabIndex = 13;
            this.button1.Text = "CSVファイル読込";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // comb_City
            // 
            this.comb_City.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comb_City.FormattingEnabled = true;
            this.comb_City.Location = new System.Drawing.Point(32, 61);
            this.comb_City.Name = "comb_City";
            this.comb_City.Size = new System.Drawing.Size(188, 20);
            this.comb_City.TabIndex = 7;
            // 
            // comb_Country
            // 
            this.comb_Country.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comb_Country.FormattingEnabled = true;
            this.comb_Country.Location = new System.Drawing.Point(32, 21);
            this.comb_Country.Name = "comb_Country";
            this.comb_Country.Size = new System.Drawing.Size(188, 20);
            this.comb_Country.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 45);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(26, 12);
            this.label4.TabIndex = 4;
            this.label4.Text = "City";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(51, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "Countory";
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(267, 56);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(231, 29);
            this.button3.TabIndex = 15;
            this.button3.Text = "CSV1次ファイル読込";
            this.button3.UseVisualStyleBackColor = true;
            // 
            // dataGridViewEx2
            // 
			this.dataGridViewEx2.AllowUserToAddRows = false;
			this.dataGridViewEx2.AllowUserToDeleteRows = false;
			this.dataGridViewEx2.AllowUserToResizeColumns = false;
			this.dataGridViewEx2.AllowUserToResizeRows = false;
			this.dataGridViewEx2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left))));
			this.dataGridViewEx2.AutoFocusOut = true;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle3.BackColor = System.Drawing.Color.LightGray;
			dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewEx2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.dataGridViewEx2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewEx2.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.dataGridViewEx2.IsSetColor = true;
			this.dataGridViewEx2.Location = new System.Drawing.Point(5, 99);
			this.dataGridViewEx2.Name = "dataGridViewEx2";
			this.dataGridViewEx2.RowHeadersVisible = false;
			this.dataGridViewEx2.RowTemplate.Height = 21;
			this.dataGridViewEx2.Size = new System.Drawing.Size(283, 445);
			this.dataGridViewEx2.TabIndex = 3;
			// 
			// dataGridViewEx1
			// 
			this.dataGridViewEx1.AllowUserToAddRows = false;
			this.dataGridViewEx1.AllowUserToDeleteRows = false;
			this.dataGridViewEx1.AllowUserToResizeColumns = false;
			this.dataGridViewEx1.AllowUserToResizeRows = false;
			this.dataGridViewEx1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridViewEx1.AutoFocusOut = true;
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle4.BackColor = System.Drawing.Color.LightGray;
			dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewEx1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
			this.dataGridViewEx1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewEx1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.dataGridViewEx1.IsSetColor = true;
			this.dataGridViewEx1.Location = new System.Drawing.Point(293, 99);
			this.dataGridViewEx1.Name = "dataGridViewEx1";
			this.dataGridViewEx1.RowHeadersVisible = false;
			this.dataGridViewEx1.RowTemplate.Height = 21;
			this.dataGridViewEx1.Size = new System.Drawing.Size(475, 446);
			this.dataGridViewEx1.TabIndex = 2;
            // 
            // MakeTempData_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(775, 547);
            this.Controls.Add(this.dataGridViewEx2);
            this.Controls.Add(this.dataGridViewEx1);
            this.Controls.Add(this.panel3);
            this.Name = "MakeTempData_Form";
            this.Text = "MakeTempData_Form";
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEx2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEx1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ComboBox comb_City;
        private System.Windows.Forms.ComboBox comb_Country;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private TalnoNex.DataGridViewEx dataGridViewEx1;
        private TalnoNex.DataGridViewEx dataGridViewEx2;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
    }
}
