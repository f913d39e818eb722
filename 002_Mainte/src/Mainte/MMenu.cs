/*
 * Maintenance menu with three buttons. Each opens a new screen as a modal dialog owned by the
 * menu; the menu hides meanwhile and comes back when the dialog closes. On load it reads the
 * update server settings file beside the executable, if there is one, and creates the shared
 * database access if none exists yet.
 */
using System;
using System.IO;
using System.Windows.Forms;
using TalnoNex;
using ClsSTC_GLB;

namespace Mainte
{
    /// <summary>
    /// メンテナンスメニュー：各画面を自分をOwnerにして開き、閉じられたら再表示される
    /// </summary>
    public class MMenu : Form
    {
        public MMenu()
        {
            this.Text = "Mainte";
            this.Load += new EventHandler(MMenu_Load);
            FlowLayoutPanel pnl = new FlowLayoutPanel();
            pnl.Dock = DockStyle.Fill;
            pnl.FlowDirection = FlowDirection.TopDown;
            // Each click builds a new form, so no screen keeps its state between openings.
            pnl.Controls.Add(Make_Button("btn_Hist", "ホスト履歴ファイル作成", delegate { Open_Form(new Make_Hist_Form()); }));
            pnl.Controls.Add(Make_Button("btn_StdLang", "標準言語ファイル編集", delegate { Open_Form(new Hist_Diff_Form()); }));
            pnl.Controls.Add(Make_Button("btn_Temp", "温度データ作成", delegate { Open_Form(new MakeTempData_Form()); }));
            this.Controls.Add(pnl);
        }

        private Button Make_Button(string ps_Name, string ps_Text, EventHandler p_Click)
        {
            Button btn = new Button();
            btn.Name = ps_Name;
            btn.Text = ps_Text;
            btn.Width = 240;
            btn.Click += p_Click;
            return btn;
        }

        /// <summary>
        /// サーバ設定とデータベースを開く（画面を開くまで生成しない）
        /// </summary>
        private void MMenu_Load(object sender, EventArgs e)
        {
            string ls_Setting = Path.Combine(Application.StartupPath, Utils._FTPSettingXml);
            // Without the file, FTP_Util keeps whatever values it already held.
            if (File.Exists(ls_Setting)) FTP_Class.Read_FTPSetting(ls_Setting);
            // An existing instance is kept, so loading the menu again does not replace it.
            if (STC_GLB.mgo_Dba == null) STC_GLB.mgo_Dba = new MDB_Access();
        }

        private void Open_Form(Form frm)
        {
            // ShowDialog blocks until the screen closes; the form is then disposed and the menu
            // shown again.
            this.Hide();
            frm.ShowDialog(this);
            frm.Dispose();
            this.Show();
        }

        /// <summary>
        /// パッケージとXMLの写しを置くローカルのDLLフォルダを作り、そのパスを返す
        /// </summary>
        public string Make_DLL_Directory()
        {
            // A new FTP_Class only supplies the folder name "DLL", which gives StartupPath\DLL;
            // CreateDirectory leaves an existing folder as it is.
            string ls_Path = Path.Combine(Application.StartupPath, new FTP_Class().pathDLL);
            Directory.CreateDirectory(ls_Path);
            return ls_Path;
        }
    }
}
