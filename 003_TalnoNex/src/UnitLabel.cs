/*
 * Shows a unit text chosen from preference data. Preference picks a column name from
 * Utils._strPref, and that column is read from a data row. The row is the one set through
 * PrefDataRow, or else the first row of Utils._dtPrefernce. The resulting index goes to
 * Utils.Get_stringUnit, and the returned text is displayed. Writing any value to reflesh runs this
 * lookup, while set_Text replaces Text without one.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using ClsSTC_GLB;


namespace TalnoNex
{
    public class UnitLabel : System.Windows.Forms.Label
    {
        private enm_Preference _Pref;
        /// <summary>
        /// When greater than zero, also used as a position in Utils._strPref for a second column
        /// lookup.
        /// </summary>
        private int _msgsubIdx;

        // プロパティ
        public enm_Preference Preference { get => _Pref; set => this._Pref = value; }
        public int messageSubIndex { get => _msgsubIdx; set => _msgsubIdx = value; }
        private DataRow gdtRow = null;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The assigned value is ignored; any assignment only reruns get_textLanguage, and its
        /// return value is discarded.
        /// </summary>
        public int reflesh { set => get_textLanguage(); }
        public string set_Text { set => Text = value; }   //設定テキストのみ

        /// <summary>
        /// Write-only; leaving it null makes the lookup fall back to the first row of the shared
        /// Utils._dtPrefernce table.
        /// </summary>
        public DataRow PrefDataRow { set => gdtRow = value; }

        // コンストラクタ
        public UnitLabel()
        {
            // この呼び出しはデザイナーで必要です。
            InitializeComponent();

            this.ForeColor = System.Drawing.Color.Blue;  //コントロールの表示色
            Text = "";             //テキスト初期化
        }

        // コントロール内容を生成
        // 戻り値：表示内容
        private String get_textLanguage()
        {
            // When the preference number is greater than the length of Utils._strPref, this
            // returns "" and leaves Text as it was.
            if ((int)_Pref > Utils._strPref.Length) return "";

            DataRow dr = null;
            if (gdtRow == null)
                dr = Utils._dtPrefernce.Rows[0];
            else
                dr = gdtRow;

            string colName = Utils._strPref[(int)_Pref];
            int index = 0;
            // If the row has no such column, index stays 0.
            if (dr.Table.Columns.Contains(colName))
            {
                index = STC_GLB.Cnvrt_int(0, dr[colName].ToString());
            }
            int index2 = 0;
            // A sub index of 0 or less leaves index2 at 0 and skips the second lookup. Otherwise
            // the second column is read directly, without the Contains check used above.
            if (_msgsubIdx > 0)
            {
                colName = Utils._strPref[_msgsubIdx];
                index2 = STC_GLB.Cnvrt_int(0, dr[colName].ToString());
            }

            //システム単位文言のセット
            string ret = Utils.Get_stringUnit((int)_Pref, index, _msgsubIdx, index2);


            //コントロールへ表示
            this.Text = ret;

            // Returns the same string just written to Text.
            return ret;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the container created in InitializeComponent before the base label is
            // disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion

    }
}
