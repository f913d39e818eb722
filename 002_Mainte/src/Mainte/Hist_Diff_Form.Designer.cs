namespace Mainte
{
    partial class Hist_Diff_Form
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle headerCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowHeaderCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.stsStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.btn_Pref2 = new System.Windows.Forms.Button();
            this.btn_Pref1 = new System.Windows.Forms.Button();
            this.btn_Pref3 = new System.Windows.Forms.Button();
            this.btn_Pref4 = new System.Windows.Forms.Button();
            this.dGViewEx = new TalnoNex.DataGridViewEx();
            this.stsStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGViewEx)).BeginInit();
            this.SuspendLayout();
            // 
            // stsStrip
            // 
            this.stsStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.stsStrip.Location = new System.Drawing.Point(0, 676);
            this.stsStrip.Name = "stsStrip";
            this.stsStrip.Size = new System.Drawing.Size(770, 22);
            this.stsStrip.TabIndex = 27;
            this.stsStrip.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // btn_Pref2
            // 
            this.btn_Pref2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Pref2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold);
            this.btn_Pref2.ForeColor = System.Drawing.Color.Black;
            this.btn_Pref2.Location = new System.Drawing.Point(482, 638);
            this.btn_Pref2.Name = "btn_Pref2";
            this.btn_Pref2.Size = new System.Drawing.Size(105, 32);
            this.btn_Pref2.TabIndex = 29;
            this.btn_Pref2.Text = "作成";
            this.btn_Pref2.UseVisualStyleBackColor = true;
            this.btn_Pref2.Click += new System.EventHandler(this.button_Click);
            // 
            // btn_Pref1
            // 
            this.btn_Pref1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Pref1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold);
            this.btn_Pref1.ForeColor = System.Drawing.Color.Black;
            this.btn_Pref1.Location = new System.Drawing.Point(652, 638);
            this.btn_Pref1.Name = "btn_Pref1";
            this.btn_Pref1.Size = new System.Drawing.Size(105, 32);
            this.btn_Pref1.TabIndex = 28;
            this.btn_Pref1.Text = "Cancel";
            this.btn_Pref1.UseVisualStyleBackColor = true;
            this.btn_Pref1.Click += new System.EventHandler(this.button_Click);
            // 
            // btn_Pref3
            // 
            this.btn_Pref3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Pref3.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Pref3.ForeColor = System.Drawing.Color.Black;
            this.btn_Pref3.Location = new System.Drawing.Point(12, 638);
            this.btn_Pref3.Name = "btn_Pref3";
            this.btn_Pref3.Size = new System.Drawing.Size(105, 32);
            this.btn_Pref3.TabIndex = 31;
            this.btn_Pref3.Text = "追加";
            this.btn_Pref3.UseVisualStyleBackColor = true;
            this.btn_Pref3.Click += new System.EventHandler(this.button_Click);
            // 
            // btn_Pref4
            // 
            this.btn_Pref4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Pref4.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Pref4.ForeColor = System.Drawing.Color.Black;
            this.btn_Pref4.Location = new System.Drawing.Point(179, 638);
            this.btn_Pref4.Name = "btn_Pref4";
            this.btn_Pref4.Size = new System.Drawing.Size(105, 32);
            this.btn_Pref4.TabIndex = 32;
            this.btn_Pref4.Text = "空行を探す";
            this.btn_Pref4.UseVisualStyleBackColor = true;
            this.btn_Pref4.Click += new System.EventHandler(this.button_Click);
            // 
            // dGViewEx
            // 
            this.dGViewEx.AllowUserToAddRows = false;
            this.dGViewEx.AllowUserToDeleteRows = false;
            this.dGViewEx.AllowUserToResizeColumns = false;
            this.dGViewEx.AllowUserToResizeRows = false;
            this.dGViewEx.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dGViewEx.AutoFocusOut = true;
            headerCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerCellStyle.BackColor = System.Drawing.Color.LightGray;
            headerCellStyle.ForeColor = System.Drawing.Color.Black;
            headerCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dGViewEx.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.dGViewEx.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            defaultCellStyle.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            defaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dGViewEx.DefaultCellStyle = defaultCellStyle;
            this.dGViewEx.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dGViewEx.IsSetColor = true;
            this.dGViewEx.Location = new System.Drawing.Point(12, 6);
            this.dGViewEx.Name = "dGViewEx";
            rowHeaderCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            rowHeaderCellStyle.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderCellStyle.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            rowHeaderCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            rowHeaderCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            rowHeaderCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            rowHeaderCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dGViewEx.RowHeadersDefaultCellStyle = rowHeaderCellStyle;
            this.dGViewEx.RowHeadersVisible = false;
            this.dGViewEx.RowTemplate.Height = 21;
            this.dGViewEx.Size = new System.Drawing.Size(746, 622);
            this.dGViewEx.TabIndex = 33;
            this.dGViewEx.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGViewEx_CellValidated);
            this.dGViewEx.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dGViewEx_CellValidating);
            this.dGViewEx.Paint += new System.Windows.Forms.PaintEventHandler(this.dGViewEx_Paint);
            // 
            // Hist_Diff_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(770, 698);
            this.Controls.Add(this.dGViewEx);
            this.Controls.Add(this.btn_Pref4);
            this.Controls.Add(this.btn_Pref3);
            this.Controls.Add(this.btn_Pref2);
            this.Controls.Add(this.btn_Pref1);
            this.Controls.Add(this.stsStrip);
            this.MaximizeBox = false;
            this.Name = "Hist_Diff_Form";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Hist_Diff_Form";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Hist_Diff_Form_FormClosing);
            this.Load += new System.EventHandler(this.Hist_Diff_Form_Load);
            this.stsStrip.ResumeLayout(false);
            this.stsStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGViewEx)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
