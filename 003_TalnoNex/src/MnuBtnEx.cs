/*
 * Makes a button that takes its look from menu image resources: an ImageList is filled with three
 * bitmaps (disabled, normal, current), attached to the button, and the button's size is set to the
 * image size. The text is drawn in white, bold, 11-point Arial. The constructor runs its setup
 * steps in a fixed order, so the images are in place before the button properties are copied from
 * them.
 */
namespace TalnoNex
{
    using System.Drawing;
    using System.Windows.Forms;
    /// <summary>
    /// メニュー画面用ボタンコントロールクラス
    /// </summary>
    public class MnuBtnEx : System.Windows.Forms.Button
    {
        private Image _bmap;
        private System.Windows.Forms.ImageList _imgLst = new System.Windows.Forms.ImageList();
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MnuBtnEx()
        {
            // この呼び出しはデザイナで必要です。
            InitializeComponent();
            addImgList();
            btnPropty();
        }

        /// <summary>
        /// イメージ・リストをインスタンス化
        /// </summary>
        private void addImgList()
        {
            // ImageSize is set from the normal image before any image is added, so all three are
            // stored at that size under the keys "img1", "img2" and "img3".
            _imgLst.ImageSize = TalnoNex.Properties.Resources.btn_menu_normal.Size;
            _bmap = TalnoNex.Properties.Resources.btn_menu_disable;
            // イメージリストに、1つ目のイメージを追加する
            _imgLst.Images.Add("img1", _bmap);

            _bmap = TalnoNex.Properties.Resources.btn_menu_normal;
            // イメージリストに、2つ目のイメージを追加する
            _imgLst.Images.Add("img2", _bmap);

            _bmap =  TalnoNex.Properties.Resources.btn_menu_current;
            // イメージリストに、3つ目のイメージを追加する
            _imgLst.Images.Add("img3", _bmap);
        }

        /// <summary>
        /// ボタンのプロパティを設定
        /// </summary>
        private void btnPropty()
        {
            #region Button設定例
            this.ImageList = _imgLst;
            this.ForeColor = Color.White;
            System.Drawing.FontStyle fStyle = this.Font.Style | System.Drawing.FontStyle.Bold;
            this.Font = new System.Drawing.Font("Arial", 11.0f, fStyle);
            // The button is sized to match the ImageList's image size, which makes it exactly as
            // large as the normal menu image.
            this.Size = this.ImageList.ImageSize;
            #endregion
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
                // The ImageList is owned by this button, so it is released here along with the
                // component container.
                _imgLst.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

    }
}
