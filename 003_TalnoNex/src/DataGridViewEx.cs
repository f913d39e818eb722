/*
 * Extends DataGridView with fixed layout defaults set in the constructor. It clears the selection
 * when focus leaves and colours rows in alternate stripes on each paint. It raises a ValueChanged
 * event after every cell value change and suppresses the data error dialog. Two flags, both true
 * by default and exposed as AutoFocusOut and IsSetColor, switch the selection clearing and the
 * striping on or off.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TalnoNex
{
    public class DataGridViewEx : System.Windows.Forms.DataGridView
    {

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Read by OnLeave; when false, the selection survives loss of focus.
        /// </summary>
        private bool _autoFocusOut = true;

        /// <summary>
        /// Read by OnPaint; when false, row back colours are left as set elsewhere.
        /// </summary>
        private bool _isSetColor = true;

        public event EventHandler ValueChanged;

        protected override void Dispose(bool disposing)
        {
            // Any exception from disposing the components or the base grid is swallowed, so
            // Dispose never throws.
            try
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
            catch
            {
            }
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
        //コンストラクタ
        public DataGridViewEx()
        {
            AllowUserToAddRows = false; //新しい行（空白の行）
            AllowUserToDeleteRows = false;  //行の削除「Ctrl＋ーDelete」
            AllowUserToResizeColumns = false;     //列サイズの変更
            AllowUserToResizeRows = false; //行サイズの変更                         
            AutoGenerateColumns = false;    //プログラミング中に列を生成
            RowHeadersVisible = false;      //行ヘッダ列を非表示
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;  //ヘッダー高さ固定
            // EditOnEnter puts a cell into edit mode as soon as it becomes current, without a key
            // press or double click.
            EditMode = DataGridViewEditMode.EditOnEnter;   //即、編集可能

            //列ヘッダーセル位置、テキスト折返し、文字色、背景色
            ColumnHeadersDefaultCellStyle = new DataGridViewCellStyle();
            // These settings apply to a new style object assigned just above, so only the header
            // look set here applies, not the grid's previous header style.
            ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
            ColumnHeadersDefaultCellStyle.ForeColor = Color.Black;
            ColumnHeadersDefaultCellStyle.BackColor = Color.LightGray;
        }

        #region プロパティ

        //外部からのプロパティ設定属性を追加
        //フォーカス移動で行の選択を外す
        [Browsable(true)]
        public bool AutoFocusOut
        {
            get { return _autoFocusOut; }
            set { _autoFocusOut = value; }
        }

        /// <summary>
        /// 独自の色設定
        /// </summary>
        [Browsable(true)]
        public bool IsSetColor
        {
            get { return _isSetColor; }
            set { _isSetColor = value; }
        }
        #endregion

        #region オーバーライド
        /// <summary>
        /// フォーカス離脱でセレクションクリア
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            // base.OnLeave runs first, so Leave handlers still see the selection before it is
            // cleared.
            if (AutoFocusOut)
                ClearSelection();
        }



        /// <summary>
        /// グリット内を行ごとの色付け
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (_isSetColor)
            {
                // Stripes are reassigned on every paint, so they follow the current row order
                // after sorting, inserting or removing. Rows 0, 2 and 4 take the grid's default
                // back colour, and rows 1 and 3 take light gray (237, 237, 237).
                for (int i = 0; i < Rows.Count; i++)
                {
                    DataGridViewRow row = Rows[i];
                    //陰線
                    if (i % 2 == 0)

                        row.DefaultCellStyle.BackColor = this.DefaultCellStyle.BackColor;

                    else
                        row.DefaultCellStyle.BackColor = Color.FromArgb(237, 237, 237);
                }
            }
            base.OnPaint(e);
        }

        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {

            base.OnCellValueChanged(e);
            // Fires after the base call, so CellValueChanged subscribers run before ValueChanged
            // subscribers. The grid itself is passed as sender.
            OnValueChanged(this, new EventArgs());
        }

        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
        {
            // False is always passed, so no error dialog appears even when no DataError handler is
            // attached. Attached handlers still receive e.
            base.OnDataError(false, e);
        }
        #endregion

        protected virtual void OnValueChanged(object sender, EventArgs e)
        {
            // Skips raising the event when nothing is subscribed.
            if (ValueChanged != null)
            {
                ValueChanged(sender, e);
            }
        }
    }
}
