namespace TalnoNex
{
    partial class Graph_Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Graph_Form));
            this.panel2 = new System.Windows.Forms.Panel();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.c1Chart4 = new C1.Win.C1Chart.C1Chart();
            this.label3 = new System.Windows.Forms.Label();
            this.c1Chart3 = new C1.Win.C1Chart.C1Chart();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1Chart4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1Chart3)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(242)))), ((int)(((byte)(240)))));
            this.panel2.Controls.Add(this.pictureBox4);
            this.panel2.Controls.Add(this.pictureBox3);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.c1Chart4);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.c1Chart3);
            this.panel2.Location = new System.Drawing.Point(9, 64);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(984, 626);
            this.panel2.TabIndex = 23;
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackgroundImage = global::TalnoNex.Properties.Resources.btn_graph_open;
            this.pictureBox4.Location = new System.Drawing.Point(962, 148);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(20, 20);
            this.pictureBox4.TabIndex = 11;
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackgroundImage = global::TalnoNex.Properties.Resources.btn_graph_open;
            this.pictureBox3.Location = new System.Drawing.Point(468, 148);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(20, 20);
            this.pictureBox3.TabIndex = 10;
            this.pictureBox3.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold);
            this.label4.Location = new System.Drawing.Point(506, 108);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(258, 22);
            this.label4.TabIndex = 7;
            this.label4.Text = "LORVEVEX monthry running cost";
            // 
            // c1Chart4
            // 
            this.c1Chart4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(242)))), ((int)(((byte)(240)))));
            this.c1Chart4.Font = new System.Drawing.Font("Arial", 9F);
            this.c1Chart4.Location = new System.Drawing.Point(503, 148);
            this.c1Chart4.Name = "c1Chart4";
            this.c1Chart4.PropBag = resources.GetString("c1Chart4.PropBag");
            this.c1Chart4.Size = new System.Drawing.Size(480, 291);
            this.c1Chart4.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(11, 108);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(258, 22);
            this.label3.TabIndex = 5;
            this.label3.Text = "LORVEVEX monthry running cost";
            // 
            // c1Chart3
            // 
            this.c1Chart3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(242)))), ((int)(((byte)(240)))));
            this.c1Chart3.Font = new System.Drawing.Font("Arial", 9F);
            this.c1Chart3.Location = new System.Drawing.Point(8, 148);
            this.c1Chart3.Name = "c1Chart3";
            this.c1Chart3.PropBag = resources.GetString("c1Chart3.PropBag");
            this.c1Chart3.Size = new System.Drawing.Size(480, 291);
            this.c1Chart3.TabIndex = 4;
            // 
            // Graph_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(1004, 722);
            this.Controls.Add(this.panel2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Graph_Form";
            this.Controls.SetChildIndex(this.panel2, 0);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1Chart4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1Chart3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label4;
        private C1.Win.C1Chart.C1Chart c1Chart4;
        private System.Windows.Forms.Label label3;
        private C1.Win.C1Chart.C1Chart c1Chart3;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox3;
    }
}
