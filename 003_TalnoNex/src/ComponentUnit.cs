/*
 * Shows one controller or option as a small tile: a picture loaded from the application's Image
 * folder and a caption label. The data row passed through CUInfo, or fetched again by reDispSpec,
 * supplies the caption and the picture file name, and Kind picks the folder. Setting CntrllrID
 * redraws at once from the row already held, so Kind and CUInfo must be set before it for the tile
 * to show the right picture.
 */
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TalnoNex
{
    public class ComponentUnit : UserControl
    {
        private Label label1;
        private PictureBox pictureBox1;

        private int gi_CntrllrID = 0;
        private DataRow g_dtRow = null;
        private int gi_Kind = 0;

        private IContainer components = null;

        public ComponentUnit()
        {
            InitializeComponent();
            this.BackColor = Color.FromArgb(249, 245, 237);
            this.BorderStyle = System.Windows.Forms.BorderStyle.None;
        }
        public DataRow CUInfo
        {
            set { g_dtRow = value; }
        }

        public int CntrllrID
        {
            get { return gi_CntrllrID; }
            set
            {
                // Assigning the same ID again does nothing, so no reload or repaint happens.
                if (gi_CntrllrID != value)
                {
                    gi_CntrllrID = value;
                    Disp_Picture();
                    this.Invalidate();
                }
            }
        }
        public int Kind
        {
            set { gi_Kind = value; }  
        }
        public PictureBox PictBox
        {
            get { return pictureBox1; }
        }
        public Label Labl
        {
            get { return label1; }
        }


        public void reDispSpec()
        {
            // Looks up the row for the current ID; when none is found, the old row and picture
            // stay.
            DataTable dtTable = ClsSTC_GLB.STC_GLB.mgo_Dba.Get_ControllerMS(0, gi_CntrllrID);
            if (dtTable.Rows.Count > 0)
            {
                g_dtRow = dtTable.Rows[0];
                Disp_Picture();
            }
            // Runs after Disp_Picture, so this text replaces the Message caption it just set,
            // whether or not a row was found.
            label1.Text = ClsSTC_GLB.STC_GLB.mgo_Dba.Get_Language(5);
        }
        private void Disp_Picture()
        {
            // With no row yet, the tile keeps whatever picture and caption it already has.
            if (g_dtRow != null)
            {
                label1.Text = g_dtRow["Message"].ToString();
                string sPath = Application.StartupPath;
                // The previous picture is released, with the file it holds open.
                if (pictureBox1.Image != null) pictureBox1.Image.Dispose();
                pictureBox1.Image = get_ControllerPictureImage(g_dtRow["Pict_FileName"].ToString());
                // When the file is missing, the box is left empty and its size mode is not
                // changed.
                if (pictureBox1.Image != null)
                {
                    pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
                }
            }
        }
        private Image get_ControllerPictureImage(string ps_FileName)
        {
            Image img = null;
            string sFld = "Controller"; // kind1:controller, kind2:option
            // Any Kind other than 2, including the default 0, reads from the Controller folder.
            if (gi_Kind == 2) sFld = "Option";

            string sPath = Utils.PathCombine(new string[] { Application.StartupPath, "Image", sFld, ps_FileName });
            if (System.IO.File.Exists(sPath))
            {
                img = Image.FromFile(sPath);
            }
            return img;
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
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(3, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 33);
            this.label1.TabIndex = 3;
            this.label1.Text = "Heat exchanger for swimming pool kit";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(21, 1);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(33, 33);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // ComponentUnit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Name = "ComponentUnit";
            this.Size = new System.Drawing.Size(78, 71);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
