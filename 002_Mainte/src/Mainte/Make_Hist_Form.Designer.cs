namespace Mainte {
	partial class Make_Hist_Form {
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナーで生成されたコード

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent() {
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			this.button3 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.txt_Hist_No = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.txt_LC_Holder4 = new System.Windows.Forms.TextBox();
			this.txt_LC_Holder3 = new System.Windows.Forms.TextBox();
			this.txt_LC_Holder2 = new System.Windows.Forms.TextBox();
			this.txt_LC_Holder1 = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.txt_File_Name = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.comboBox2 = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.button4 = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.button5 = new System.Windows.Forms.Button();
			this.dtGridEx = new TalnoNex.DataGridViewEx();
			((System.ComponentModel.ISupportInitialize)(this.dtGridEx)).BeginInit();
			this.SuspendLayout();
			// 
			// button3
			// 
			this.button3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.button3.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold);
			this.button3.ForeColor = System.Drawing.Color.Black;
			this.button3.Location = new System.Drawing.Point(862, 458);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(105, 32);
			this.button3.TabIndex = 33;
			this.button3.Text = "履歴XML作成";
			this.button3.UseVisualStyleBackColor = true;
			this.button3.Click += new System.EventHandler(this.button_Click);
			// 
			// button2
			// 
			this.button2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold);
			this.button2.ForeColor = System.Drawing.Color.Black;
			this.button2.Location = new System.Drawing.Point(357, 474);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(37, 26);
			this.button2.TabIndex = 32;
			this.button2.Text = ".....";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Visible = false;
			this.button2.Click += new System.EventHandler(this.button_Click);
			// 
			// button1
			// 
			this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.button1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold);
			this.button1.ForeColor = System.Drawing.Color.Black;
			this.button1.Location = new System.Drawing.Point(12, 513);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(105, 32);
			this.button1.TabIndex = 34;
			this.button1.Text = "実行";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button_Click);
			// 
			// txt_Hist_No
			// 
			this.txt_Hist_No.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.txt_Hist_No.Location = new System.Drawing.Point(71, 422);
			this.txt_Hist_No.Name = "txt_Hist_No";
			this.txt_Hist_No.ReadOnly = true;
			this.txt_Hist_No.Size = new System.Drawing.Size(34, 19);
			this.txt_Hist_No.TabIndex = 36;
			this.txt_Hist_No.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(10, 425);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(43, 12);
			this.label1.TabIndex = 35;
			this.label1.Text = "履歴No";
			// 
			// txt_LC_Holder4
			// 
			this.txt_LC_Holder4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txt_LC_Holder4.Location = new System.Drawing.Point(407, 506);
			this.txt_LC_Holder4.MaxLength = 100;
			this.txt_LC_Holder4.Name = "txt_LC_Holder4";
			this.txt_LC_Holder4.Size = new System.Drawing.Size(308, 19);
			this.txt_LC_Holder4.TabIndex = 44;
			this.txt_LC_Holder4.Visible = false;
			// 
			// txt_LC_Holder3
			// 
			this.txt_LC_Holder3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txt_LC_Holder3.Location = new System.Drawing.Point(407, 481);
			this.txt_LC_Holder3.MaxLength = 100;
			this.txt_LC_Holder3.Name = "txt_LC_Holder3";
			this.txt_LC_Holder3.Size = new System.Drawing.Size(308, 19);
			this.txt_LC_Holder3.TabIndex = 43;
			this.txt_LC_Holder3.Visible = false;
			// 
			// txt_LC_Holder2
			// 
			this.txt_LC_Holder2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txt_LC_Holder2.Location = new System.Drawing.Point(407, 456);
			this.txt_LC_Holder2.MaxLength = 100;
			this.txt_LC_Holder2.Name = "txt_LC_Holder2";
			this.txt_LC_Holder2.Size = new System.Drawing.Size(308, 19);
			this.txt_LC_Holder2.TabIndex = 42;
			this.txt_LC_Holder2.Visible = false;
			// 
			// txt_LC_Holder1
			// 
			this.txt_LC_Holder1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txt_LC_Holder1.Location = new System.Drawing.Point(407, 431);
			this.txt_LC_Holder1.MaxLength = 100;
			this.txt_LC_Holder1.Name = "txt_LC_Holder1";
			this.txt_LC_Holder1.Size = new System.Drawing.Size(308, 19);
			this.txt_LC_Holder1.TabIndex = 41;
			this.txt_LC_Holder1.Visible = false;
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(10, 480);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(51, 12);
			this.label3.TabIndex = 40;
			this.label3.Text = "ファイル名";
			// 
			// comboBox1
			// 
			this.comboBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.comboBox1.FormattingEnabled = true;
			this.comboBox1.Location = new System.Drawing.Point(71, 452);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(72, 20);
			this.comboBox1.TabIndex = 39;
			this.comboBox1.Visible = false;
			// 
			// txt_File_Name
			// 
			this.txt_File_Name.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.txt_File_Name.Location = new System.Drawing.Point(71, 477);
			this.txt_File_Name.MaxLength = 100;
			this.txt_File_Name.Name = "txt_File_Name";
			this.txt_File_Name.Size = new System.Drawing.Size(281, 19);
			this.txt_File_Name.TabIndex = 38;
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(10, 455);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(53, 12);
			this.label2.TabIndex = 37;
			this.label2.Text = "処理種別";
			this.label2.Visible = false;
			// 
			// comboBox2
			// 
			this.comboBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.comboBox2.FormattingEnabled = true;
			this.comboBox2.Location = new System.Drawing.Point(71, 396);
			this.comboBox2.Name = "comboBox2";
			this.comboBox2.Size = new System.Drawing.Size(164, 20);
			this.comboBox2.TabIndex = 46;
			this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
			// 
			// label4
			// 
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(10, 399);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(29, 12);
			this.label4.TabIndex = 45;
			this.label4.Text = "機能";
			// 
			// button4
			// 
			this.button4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.button4.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold);
			this.button4.ForeColor = System.Drawing.Color.Black;
			this.button4.Location = new System.Drawing.Point(862, 512);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(105, 32);
			this.button4.TabIndex = 47;
			this.button4.Text = "Cancel";
			this.button4.UseVisualStyleBackColor = true;
			this.button4.Click += new System.EventHandler(this.button_Click);
			// 
			// label5
			// 
			this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(463, 416);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(34, 12);
			this.label5.TabIndex = 48;
			this.label5.Text = "ホルダ";
			this.label5.Visible = false;
			// 
			// button5
			// 
			this.button5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.button5.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold);
			this.button5.ForeColor = System.Drawing.Color.Black;
			this.button5.Location = new System.Drawing.Point(862, 405);
			this.button5.Name = "button5";
			this.button5.Size = new System.Drawing.Size(105, 32);
			this.button5.TabIndex = 49;
			this.button5.Text = "CSV出力";
			this.button5.UseVisualStyleBackColor = true;
			this.button5.Visible = false;
			this.button5.Click += new System.EventHandler(this.button_Click);
			// 
			// dtGridEx
			// 
			this.dtGridEx.AllowUserToAddRows = false;
			this.dtGridEx.AllowUserToDeleteRows = false;
			this.dtGridEx.AllowUserToResizeColumns = false;
			this.dtGridEx.AllowUserToResizeRows = false;
			this.dtGridEx.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dtGridEx.AutoFocusOut = true;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightGray;
			dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dtGridEx.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dtGridEx.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dtGridEx.DefaultCellStyle = dataGridViewCellStyle2;
			this.dtGridEx.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.dtGridEx.IsSetColor = true;
			this.dtGridEx.Location = new System.Drawing.Point(6, 4);
			this.dtGridEx.Name = "dtGridEx";
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dtGridEx.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.dtGridEx.RowHeadersVisible = false;
			this.dtGridEx.RowTemplate.Height = 21;
			this.dtGridEx.Size = new System.Drawing.Size(974, 378);
			this.dtGridEx.TabIndex = 50;
			this.dtGridEx.CurrentCellDirtyStateChanged += new System.EventHandler(this.dtGridEx_CurrentCellDirtyStateChanged);
			this.dtGridEx.SelectionChanged += new System.EventHandler(this.dtGridEx_SelectionChanged);
			// 
			// Make_Hist_Form
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(986, 549);
			this.Controls.Add(this.dtGridEx);
			this.Controls.Add(this.button5);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.button4);
			this.Controls.Add(this.comboBox2);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.txt_LC_Holder4);
			this.Controls.Add(this.txt_LC_Holder3);
			this.Controls.Add(this.txt_LC_Holder2);
			this.Controls.Add(this.txt_LC_Holder1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.comboBox1);
			this.Controls.Add(this.txt_File_Name);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txt_Hist_No);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.button3);
			this.Controls.Add(this.button2);
			this.Name = "Make_Hist_Form";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ホスト履歴ファイル作成";
			this.Load += new System.EventHandler(this.Make_Hist_Form_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Make_Hist_Form_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.dtGridEx)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.TextBox txt_Hist_No;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txt_LC_Holder4;
		private System.Windows.Forms.TextBox txt_LC_Holder3;
		private System.Windows.Forms.TextBox txt_LC_Holder2;
		private System.Windows.Forms.TextBox txt_LC_Holder1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.TextBox txt_File_Name;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox comboBox2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button button4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button button5;
		private TalnoNex.DataGridViewEx dtGridEx;
	}
}
