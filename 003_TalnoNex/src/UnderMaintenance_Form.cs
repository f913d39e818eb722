using System;
using System.IO;
using System.Windows.Forms;

namespace TalnoNex
{
    /// <summary>
    /// Shows the server's maintenance notice (an RTF file downloaded beside the program) as a dialog.
    /// TORDADOR opens it too.
    /// </summary>
    public class UnderMaintenance_Form : Form
    {
        private RichTextBox richTextBox1 = new RichTextBox();
        private Button button1 = new Button();

        /// <summary>
        /// Path of the maintenance notice to display.
        /// </summary>
        public string MainteFile { get; set; }

        public UnderMaintenance_Form()
        {
            this.Text = "Maintenance";
            this.ClientSize = new System.Drawing.Size(480, 320);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.richTextBox1.Dock = DockStyle.Fill;
            this.richTextBox1.ReadOnly = true;
            this.button1.Dock = DockStyle.Bottom;
            this.button1.Text = "OK";
            this.button1.DialogResult = DialogResult.OK;
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.button1);
            this.AcceptButton = this.button1;
            this.Load += new EventHandler(UnderMaintenance_Form_Load);
        }

        private void UnderMaintenance_Form_Load(object sender, EventArgs e)
        {
            if (MainteFile != null && File.Exists(MainteFile))
            {
                this.richTextBox1.LoadFile(MainteFile, RichTextBoxStreamType.RichText);
            }
        }
    }
}
