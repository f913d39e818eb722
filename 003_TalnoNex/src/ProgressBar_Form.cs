/*
 * A small, centered form with a message label and a progress bar, and with no control box, shown
 * while long work runs. The caller sets Title and calls IncreasePGB repeatedly. Each call advances
 * the bar and pumps window messages, so the form repaints while the caller keeps the UI thread
 * busy.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TalnoNex
{
    public partial class ProgressBar_Form : Form
    {
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label lbl_Msg;

        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용하는 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lbl_Msg = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // progressBar1 
            // 
            this.progressBar1.Location = new System.Drawing.Point(0, 22);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(547, 26);
            this.progressBar1.TabIndex = 4;
            // 
            // lbl_Msg
            // 
            this.lbl_Msg.AutoSize = true;
            this.lbl_Msg.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbl_Msg.Location = new System.Drawing.Point(0, 3);
            this.lbl_Msg.Name = "lbl_Msg";
            this.lbl_Msg.Size = new System.Drawing.Size(49, 15);
            this.lbl_Msg.TabIndex = 3;
            this.lbl_Msg.Text = "label1";
            // 
            // ProgressBar_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(211)))), ((int)(((byte)(221)))));
            this.ClientSize = new System.Drawing.Size(552, 59);
            this.ControlBox = false;
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.lbl_Msg);
            this.Name = "ProgressBar_Form";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private int g_PgbVal = 0;

        public ProgressBar_Form()
        {
            InitializeComponent();

            InitializeProgressBar();
        }

        public string Title
        {
            set { this.lbl_Msg.Text = value; }
        }

        public void IncreasePGB()
        {
            // The bar cycles instead of tracking real progress: 0, 2, ..., 100, then 102 wraps to
            // 1, which gives 3, 5, ..., 99, and then 101 wraps to 1 again.
            g_PgbVal += 2;
            if (g_PgbVal > 100) g_PgbVal = 1;

            progressBar1.Value = g_PgbVal;

            Application.DoEvents();
        }

        private void InitializeProgressBar()
        {
            // IncreasePGB sets Value directly and does not use Step.
            progressBar1.Step = 3;
            progressBar1.Maximum = 100;
            progressBar1.Value = 0;
            progressBar1.Visible = true;
        }
   }
}
