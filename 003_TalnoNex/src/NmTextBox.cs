/*
 * Extends the standard TextBox with input rules chosen through CheckedKind. OnKeyPress drops
 * keystrokes that cannot belong to the chosen kind, WndProc can block pasting, and InputCheck
 * judges the whole text and returns a message. When CheckedTiming is Validating, OnValidating runs
 * InputCheck on focus loss, shows the message through a lazily created ErrorProvider, raises
 * AfterInput, and cancels the focus change on failure. For Currency, OnEnter and OnLeave switch
 * the text between bare digits for editing and a culture currency string for display, and both
 * CurrencyValue and InputCheck accept either form.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;
using TalnoNex;

namespace TalnoNex
{
    /// <summary>
    /// 入力チェックを追加したテキストボックス
    /// </summary>
    public class NmTextBox : TextBox
    {
        /// <summary>
        /// 入力チェックの種類
        /// </summary>
        public enum InputCheckedKind : uint
        {
            /// <summary>
            /// 制限なし
            /// </summary>
            None = 0,
            /// <summary>
            /// 全角
            /// </summary>
            FullSize,
            /// <summary>
            /// 整数
            /// </summary>
            Integer,
            /// <summary>
            /// 全角カタカナ
            /// </summary>
            FullSizeKatakana,
            /// <summary>
            /// 半角カタカナ
            /// </summary>
            HalfSizeKatakana,
            /// <summary>
            /// ひらがな
            /// </summary>
            Hiragana,
            /// <summary>
            /// 郵便番号
            /// </summary>
            ZipCode,
            /// <summary>
            /// 小数(小数点の桁数を指定する)
            /// </summary>
            Decimal,
            /// <summary>
            /// 電話番号
            /// </summary>
            Tel,
            /// <summary>
            /// 通貨
            /// </summary>
            Currency,
            /// <summary>
            /// 分数
            /// </summary>
            ftfraction

        }

        /// <summary>
        /// 入力チェックのタイミング
        /// </summary>
        public enum InputCheckedTiming : uint
        {
            /// <summary>
            /// なし
            /// </summary>
            None = 0,
            /// <summary>
            /// フォーカス移動時
            /// </summary>
            Validating
        }
        /// <summary>
        /// Raised from OnValidating after every check, whether it passed or failed, before focus is
        /// allowed or refused; handlers can read ErrorMessage to see the result.
        /// </summary>
        public event EventHandler AfterInput;
        UnitConversion _uc = new UnitConversion();
        /// <summary>
        /// Snapshot of TextBox.Modified taken at the start of each InputCheck; it can be read and
        /// overwritten through isModified.
        /// </summary>
        bool g_isModified = false;
        /// <summary>
        /// Created on first use by OnValidating or the set_errorProvider setter and then reused, so
        /// a single provider serves this box.
        /// </summary>
        ErrorProvider errorProvider = null;
        /// <summary>
        /// Holds the message from the last check run by OnValidating, which is empty when that
        /// check passed; InputCheck calls made elsewhere with their own variable leave it
        /// unchanged.
        /// </summary>
        string gs_errorMessage;

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public NmTextBox()
        {
            InitializeComponent();
            // Right alignment is applied in the constructor, so it holds for every CheckedKind
            // unless it is changed afterwards.
            this.TextAlign = HorizontalAlignment.Right;
        }

        /// <summary>
        /// フォーカス移動時の処理。
        /// ここで入力チェック
        /// </summary>
        /// <param name="e"></param>
        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            // With any other timing this class neither checks nor cancels here; InputCheck then
            // runs only when it is called directly.
            if (this.CheckedTiming != InputCheckedTiming.Validating)
            {
                base.OnValidating(e);
                return;
            }

            // The out argument writes straight into the field, so ErrorMessage reflects this run
            // before the provider is updated.
            bool ret = InputCheck(out gs_errorMessage);

            if (errorProvider == null)
            {
                errorProvider = new ErrorProvider();
            }
            // An empty message clears the provider's error icon, so a passing check removes an
            // error shown earlier.
            errorProvider.SetError(this, gs_errorMessage);
            // The message is also stored in the static Utils._errorMessage, so the box validated
            // most recently overwrites whatever another box stored there.
            Utils._errorMessage = gs_errorMessage;
            if (this.AfterInput != null)
            {
                this.AfterInput(this, EventArgs.Empty);
            }
            if (ret)
            {
                //入力チェックに問題が無ければベースの処理をする
                base.OnValidating(e);
            }
            else
            {
                // Cancelling keeps focus in this box until its text passes.
                e.Cancel = true;
            }

        }

        protected override void OnLeave(EventArgs e)
        {
            if (this.CheckedKind == NmTextBox.InputCheckedKind.Currency)
            {
                int value;
                if (this.Text.Length != 0 && Int32.TryParse(this.Text, out value))
                {
                    // An empty box, or text that is not a whole number in Int32's range (pasted
                    // letters, too many digits), is left as it is for InputCheck to report; the
                    // value is redisplayed with the current culture's currency symbol and group
                    // separators, e.g. 1234 becomes a symbol plus "1,234" in a culture that uses
                    // commas.
                    this.Text = value.ToString("C");
                }
            }

            base.OnLeave(e);
        }

        protected override void OnEnter(EventArgs e)
        {
            if (this.CheckedKind == NmTextBox.InputCheckedKind.Currency)
            {
                // Strips the first backslash and every comma, or reads the text as the current
                // culture's currency, so the user edits bare digits again.
                int index = this.Text.IndexOf(@"\");
                int value;
                if (index >= 0)
                {
                    // Example: "\1,234" becomes "1234".
                    this.Text = this.Text.Remove(index, 1).Replace(",", string.Empty);
                }
                else if (Int32.TryParse(this.Text, NumberStyles.Currency, CultureInfo.CurrentCulture, out value))
                {
                    // This branch is reached when the text has no backslash, such as the currency
                    // form OnLeave writes in a culture with another symbol; non-numeric text is
                    // left untouched.
                    this.Text = value.ToString();
                }
            }

            base.OnEnter(e);

        }
        /// <summary>
        /// キー入力時の処理
        /// </summary>
        /// <param name="e"></param>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
		    // Setting Handled before base.OnKeyPress stops the character from being inserted.
		    // Backspace (char 8) is let through in every restricted kind so that deletion still
		    // works. Kinds not listed here accept any key and rely on InputCheck.
		    if (this.CheckedKind == NmTextBox.InputCheckedKind.Currency)
		    {
		        // 数字以外の入力を許可しない
		        if (e.KeyChar < '0' || e.KeyChar > '9')
		        {
		            //BackSpaceは許可する
		            if (e.KeyChar != (char)8)
		            {
		                e.Handled = true;
		            }
		        }
		    }
		    else if (this.CheckedKind == NmTextBox.InputCheckedKind.Integer)
		    {
		        //「-」が許可されていたら
		        if (this.allowMinus && e.KeyChar == '-')
		        {
		            //先頭以外と、2つ目以降は入力させない
		            if (this.SelectionStart != 0 || this.Text.IndexOf("-") >= 0)
		            {
		                // A minus is accepted only when the caret is at position 0 and the text
		                // has none yet; for example, "12" with the caret at 0 becomes "-12", and a
		                // second '-' is refused. Without AllowMinus, the '-' falls through to the
		                // digit check below and is refused.
		                e.Handled = true;

		            }
		        }
		        else
		        {
		            // 数字以外の入力を許可しない
		            if (e.KeyChar < '0' || e.KeyChar > '9')
		            {
		                //BackSpaceは許可する
		                if (e.KeyChar != (char)8)
		                {
		                    e.Handled = true;
		                }
		            }
		        }

		    }
		    else if (this.CheckedKind == NmTextBox.InputCheckedKind.Decimal)
		    {

		        //「-」が許可されていたら
		        if (this.allowMinus && e.KeyChar == '-')
		        {
		            // When every character is selected, including in an empty box, the minus is
		            // always accepted, because typing replaces the selection and leaves just "-".
		            if (!(this.Text.Length == this.SelectionLength))
		            {

		                //先頭以外と、2つ目以降は入力させない
		                if (this.SelectionStart != 0 || this.Text.IndexOf("-") >= 0)
		                {
		                    e.Handled = true;

		                }
		            }
		        }
		        else
		        {

		            //「.」の判定
		            if (e.KeyChar == Convert.ToChar(get_DecimalSeparator()))
		            {


		                //「-」から入力しているか
		                //先頭に文字が無いか
		                //全部選択時に押されていないか
		                


		                if (this.Text.StartsWith("-"))
		                {
		                    //「-」から入力している
		                    //二つ以上「.」を入力
		                    //その他「.」禁止の制限
		                    if (this.Text.IndexOf(get_DecimalSeparator()) >= 0 || this.Text.Length == 1 || this.SelectionStart <= 1)
		                    {

		                        // With a leading minus, the separator is refused if one already
		                        // exists, if the text is only "-", or if the caret is at 0 or 1,
		                        // so at least one digit must come before it: "-12" with the caret
		                        // at 3 gives "-12.".
		                        e.Handled = true;
		                    }
		                }
		                else
		                {
		                    //二つ以上「.」を入力
		                    //先頭に「.」を入力
		                    //その他「.」禁止の制限
		                    if (this.Text.IndexOf(get_DecimalSeparator()) >= 0 || this.Text.Length == 0 || this.SelectionStart <= 0)
		                    {

		                        // Without a minus, the separator needs existing text, a caret past
		                        // position 0 and no separator yet; for example, "5" with the caret
		                        // at 1 gives "5.", while an empty box refuses it.
		                        e.Handled = true;
		                    }
		                }
		            }
		            else
		            {
		                // 数字以外の入力を許可しない
		                if (e.KeyChar < '0' || e.KeyChar > '9')
		                {
		                    //BackSpaceは許可する
		                    if (e.KeyChar != (char)8)
		                    {
		                        // The number of digits after the separator is not limited while
		                        // typing; InputCheck enforces DecimalPlace later.
		                        e.Handled = true;
		                    }
		                }
		            }

		        }

		    }
		    else if (this.CheckedKind == NmTextBox.InputCheckedKind.ftfraction)
		    {
		        // 分数を指定されたときは、記載可能文字の入力を許可しない
		        if (e.KeyChar < '0' || e.KeyChar > '9')
		        {
		            //BackSpaceは許可する
		            if (e.KeyChar != (char)8 && e.KeyChar != '/' && e.KeyChar !='-')
		            {
		                // For ftfraction, digits, backspace, '/' and '-' pass in any order or
		                // count; the structure is not checked while typing.
		                e.Handled = true;
		            }
		        }

		    }

		    // This runs for every key, so KeyPress subscribers still get the event, with Handled
		    // already set for refused characters.
		    base.OnKeyPress(e);

		}

        /// <summary>
        /// Windows message sent to an edit control to insert the clipboard text.
        /// </summary>
        const int WM_PASTE = 0x302;
        protected override void WndProc(ref Message m)
        {
            //貼り付けを制限する
            if (m.Msg == WM_PASTE && !this.canPaste)
            {
                // Returning without calling base.WndProc discards the paste when CanPaste is
                // false; typed input is unaffected, and this restriction does not depend on
                // CheckedKind.
                return;
            }
            //貼り付け以外の操作は通常通り
            base.WndProc(ref m);
        }

        /// <summary>
        /// 入力チェックを行う種類
        /// </summary>
        [Category("追加プロパティ 入力チェック")]
        [Bindable(true), DefaultValue(InputCheckedKind.None)]
        [Description("入力チェックの種類")]
        public InputCheckedKind CheckedKind
        {
            get { return this.checkedKind; }
            set { this.checkedKind = value; }
        }
        private InputCheckedKind checkedKind = InputCheckedKind.None;
        /// <summary>
        /// 入力チェックを行う種類
        /// </summary>
        [Category("追加プロパティ 入力チェック")]
        [Bindable(true), DefaultValue(InputCheckedTiming.None)]
        [Description("入力チェックの種類")]
        public InputCheckedTiming CheckedTiming
        {
            get { return this.checkedTiming; }
            set { this.checkedTiming = value; }
        }
        private InputCheckedTiming checkedTiming = InputCheckedTiming.None;
        /// <summary>
        /// 未入力を許可するかどうか
        /// </summary>
        [Category("追加プロパティ 入力制限")]
        [Bindable(true), DefaultValue(true)]
        [Description("空白の許可")]
        public bool CanEmpty
        {
            get { return this.canEmpty; }
            set { this.canEmpty = value; }
        }
        /// <summary>
        /// With the default of true, an empty box passes InputCheck before any kind-specific rule
        /// is tried.
        /// </summary>
        private bool canEmpty = true;
        /// <summary>
        /// 貼り付けを許可するか
        /// </summary>
        [Category("追加プロパティ 入力制限")]
        [Bindable(true), DefaultValue(true)]
        [Description("貼り付けの許可")]
        public bool CanPaste
        {
            get { return this.canPaste; }
            set { this.canPaste = value; }
        }
        /// <summary>
        /// マイナスを許可するか
        /// </summary>
        [Category("追加プロパティ 入力制限")]
        [Bindable(true), DefaultValue(false)]
        [Description("マイナスの許容\nInputCheckedがIntegerまたはDecimalのときのみ")]
        public bool AllowMinus
        {
            get { return this.allowMinus; }
            set { this.allowMinus = value; }
        }
        private bool canPaste = true;
        /// <summary>
        /// Read by OnKeyPress and InputCheck only for the Integer and Decimal kinds.
        /// </summary>
        private bool allowMinus = false;
        /// <summary>
        /// 小数点以下の桁数
        /// </summary>
        [Category("追加プロパティ 入力制限")]
        [Bindable(true), DefaultValue(true)]
        [Description("小数点以下の桁数\nInputCheckedがDecimalのときのみ")]
        public int DecimalPlace
        {
            get { return this.decimalPlace; }
            set { this.decimalPlace = value; }
        }
        /// <summary>
        /// Zero makes Decimal accept whole numbers only; a positive count allows up to that many
        /// fraction digits and makes InputCheck reformat the text to exactly that many.
        /// </summary>
        private int decimalPlace = 0;
        /// <summary>
        /// 上限、下限値を使用するか
        /// </summary>
        [Category("追加プロパティ 入力制限")]
        [Bindable(true), DefaultValue(false)]
        [Description("上限値、下限値を使用するか\nInputCheckedがDecimalのときのみ")]
        public bool UsedLimit
        {
            get { return this.usedLimit; }
            set { this.usedLimit = value; }
        }
        /// <summary>
        /// InputCheck applies the limits for Integer as well as Decimal, inclusive at both ends;
        /// with both at their default of 0, only 0 passes.
        /// </summary>
        private bool usedLimit = false;
        /// <summary>
        /// 入力上限値
        /// </summary>
        [Category("追加プロパティ 入力制限")]
        [Bindable(true), DefaultValue(true)]
        [Description("入力上限値\nUsedLimitが有効かつInputCheckedがDecimalのときのみ")]
        public decimal MaxValue
        {
            get { return this.maxValue; }
            set { this.maxValue = value; }
        }
        private decimal maxValue = 0;
        /// <summary>
        /// 入力下限値
        /// </summary>
        [Category("追加プロパティ 入力制限")]
        [Bindable(true), DefaultValue(true)]
        [Description("入力下限値\nUsedLimitが有効かつInputCheckedがDecimalのときのみ")]
        public decimal MinValue
        {
            get { return this.minValue; }
            set { this.minValue = value; }
        }
        private decimal minValue = 0;

        /// <summary>
        /// 通貨表示時の数値（⇔TextプロパティはString）
        /// </summary>
        [Browsable(false)]
        public Int32 CurrencyValue
        {
            get
            {
                // Returns 0 for any other kind or an empty box; otherwise it strips the first
                // backslash and all commas before parsing, so "\1,234" gives 1234.
                if (this.CheckedKind == NmTextBox.InputCheckedKind.Currency && this.Text.Length != 0)
                {
                    int index = this.Text.IndexOf(@"\");
                    string value = string.Empty;
                    if (index >= 0)
                    {
                        value = this.Text.Remove(index, 1).Replace(",", string.Empty);
                    }
                    else
                    {
                        value = this.Text;
                    }
                    // The current culture's currency symbol and separators are read as such;
                    // Int32.Parse throws if the text is no whole number, or exceeds Int32 range.
                    return Int32.Parse(value, NumberStyles.Currency);
                }
                return 0;
            }
            set
            {
                if (this.CheckedKind == NmTextBox.InputCheckedKind.Currency)
                {
                    // Writes the culture currency form, as OnLeave does; for other kinds the
                    // assignment is ignored.
                    this.Text = value.ToString("C");
                }
                
            }
        }
        /// <summary>
        /// エラーメッセージ
        /// </summary>
        public string ErrorMessage
        {
            get { return gs_errorMessage; }
        }
        public string set_errorProvider
        {
            set
            {
                // Lets callers show any message on this box's shared provider, and an empty string
                // clears it; ErrorMessage is not changed.
                if (errorProvider == null)
                {
                    errorProvider = new ErrorProvider();
                }
                errorProvider.SetError(this, value);
            }
        }
        public string get_ErrorProvider_string
        {
            get
            {
                // Before any provider exists there is no error to report, so an empty string is
                // returned.
                if (errorProvider != null)
                {
                    return errorProvider.GetError(this);
                }
                else
                {
                    return "";
                }
            }
        }
        public bool isModified
        {
            get
            {
                return g_isModified;
            }
            set
            {
                g_isModified = value;
            }
        }
        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <param name="errorMessage">エラーの場合のメッセージ</param>
        /// <returns>正当な値だったらtrue</returns>
        public bool InputCheck(out string errorMessage)
        {
            // Records the TextBox's Modified flag at check time, which can be read later through
            // isModified.
            g_isModified = this.Modified;
            //エラーメッセージを削除しておく
            errorMessage = string.Empty;
            //OKなら
            bool ret = false;
            //何もチェックが無ければ入力チェックしない
            if (this.checkedKind == NmTextBox.InputCheckedKind.None) return true;
            //空白チェックがオンで、入力値を持っていない場合を除く
            if (!(this.canEmpty && this.Text.Length == 0))
            {
                //正規表現オブジェクトを入れておくインスタンス
                System.Text.RegularExpressions.Regex regex;
                string num = string.Empty;
                // Each case either sets ret to true or leaves it false; most cases also fill
                // errorMessage when they fail.
                switch (this.checkedKind)
                {
                    case InputCheckedKind.FullSize:
                        //全角チェック
                        int length = this.Text.Replace("\r\n", string.Empty).Length;
                        // Counts Shift_JIS bytes with line breaks removed, where full-width
                        // characters take two bytes each; "あい" is 2 characters and 4 bytes and
                        // passes, while "aあ" is 3 bytes against 4 and fails.
                        int byteLength =
                           System.Text.Encoding.GetEncoding("Shift_JIS").
                           GetByteCount(this.Text.Replace("\r\n", string.Empty));
                        if (!(byteLength == (length * 2)))
                            errorMessage = "全角で入力してください。";
                        else
                            ret = true;
                        break;
                    case InputCheckedKind.Integer:
                        if (this.allowMinus)
                        {
                            //マイナス記号許容の表現
                            num = "^-?[0-9]+$";
                        }
                        else
                        {
                            //数値用の表現を取得
                            num = "^[0-9]+$";
                        }
                        // The anchored pattern needs at least one digit, with an optional leading
                        // minus only when AllowMinus is set.
                        regex = new System.Text.RegularExpressions.Regex(num);
                        if (!regex.IsMatch(TalnoNex.Utils.DeleteLocalGroupSeparator(this.Text)))
                            errorMessage = Utils.get_ErrorMessage(ErrorMessageType.NotIntegerError, new string[0]);
                        else if (this.usedLimit && (Convert.ToDecimal(this.Text) > this.maxValue || Convert.ToDecimal(this.Text) < this.minValue))
                            errorMessage = Utils.get_ErrorMessage(ErrorMessageType.HiLowLimitError, new[] { this.minValue.ToString(), this.maxValue.ToString() });
                        else
                        {
                            ret = true;
                        }
                        break;
                    case InputCheckedKind.FullSizeKatakana:
                        //全角カタカナのみ
                        regex = new System.Text.RegularExpressions.Regex("^[ァ-ヴ!ー]+$");
                        if (!regex.IsMatch(this.Text))
                            errorMessage = "全角カタカナのみ入力してください";
                        else
                            ret = true;
                        break;
                    case InputCheckedKind.HalfSizeKatakana:
                        //半角カタカナのみ
                        regex = new System.Text.RegularExpressions.Regex("^[ｱ-ﾞ]+$");
                        if (!regex.IsMatch(this.Text))
                            errorMessage = "半角カタカナのみ入力してください";
                        else
                            ret = true;
                        break;
                    case InputCheckedKind.Hiragana:
                        //ひらがなのみ
                        regex = new System.Text.RegularExpressions.Regex("^[ぁ-ん!ー]+$");
                        if (!regex.IsMatch(this.Text))
                            errorMessage = "ひらがなのみ入力してください";
                        else
                            ret = true;
                        break;
                    case InputCheckedKind.ZipCode:
                        //郵便番号
                        regex = new System.Text.RegularExpressions.Regex("^[0-9]{3}[-][0-9]{4}$");
                        // Accepts exactly three digits, a hyphen and four digits, such as
                        // "123-4567".
                        if (!regex.IsMatch(this.Text))
                            errorMessage = "郵便番号を入力してください";
                        else
                            ret = true;
                        break;
                    case InputCheckedKind.Decimal:
                        //小数
                        //文言の始端を決める
                        if (decimalPlace == 0)
                        {
                            // With no fraction digits, the pattern is the same as for Integer, but
                            // it is matched against the raw Text.
                            num = this.allowMinus ? "^-?[0-9]+$" : "^[0-9]+$";
                        }
                        else
                        {
                            // Example: DecimalPlace 2, AllowMinus set and separator "." give
                            // ^-?[0-9]+([.]?[0-9]{0,2})?$, so "12", "12." and "-12.5" match, while
                            // ".5" and "12.345" do not.
                            num = string.Format("^{0}{1}{2}{3}",
                                this.allowMinus ? "-?" : string.Empty,
                                @"[0-9]+([" + get_DecimalSeparator() + "]?[0-9]{0,",
                                decimalPlace,
                                "})?$");
                        }
                        regex = new System.Text.RegularExpressions.Regex(num);
                        if (!regex.IsMatch(this.Text))
                            errorMessage = Utils.get_ErrorMessage(ErrorMessageType.DecimalPointError, new[] { decimalPlace.ToString() });
                        else
                        {
                            // Rewrites Text with exactly DecimalPlace fraction digits, so "12.5"
                            // becomes "12.50", before the limits are compared; Convert.ToDecimal
                            // and the F format both use the current culture.
                            if (decimalPlace != 0)
                            {
                                //数値用の書式を取得
                                string format = string.Format("F{0}", decimalPlace);
                                //値をもう一回セットする
                                this.Text = Convert.ToDecimal(this.Text).ToString(format);
                            }
                            // The limits are compared against the value after any reformatting.
                            if (this.usedLimit && (Convert.ToDecimal(this.Text) > this.maxValue || Convert.ToDecimal(this.Text) < this.minValue))
                                errorMessage = Utils.get_ErrorMessage(ErrorMessageType.HiLowLimitError, new[] { this.minValue.ToString(), this.maxValue.ToString() });
                            else
                            {
                                ret = true;
                            }
                        }
                        break;
                    case InputCheckedKind.Tel:
                        //電話番号
                        regex = new System.Text.RegularExpressions.Regex("^[0-9]{2,5}-[0-9]{1,4}-[0-9]{4}$");
                        // Accepts groups of 2 to 5, 1 to 4 and exactly 4 digits joined by hyphens,
                        // such as "03-1234-5678".
                        if (!regex.IsMatch(this.Text))
                            errorMessage = "電話番号を入力してください";
                        else
                            ret = true;
                        break;
                    case InputCheckedKind.Currency:
                        //通貨用
                        int index = this.Text.IndexOf(@"\");
                        //￥とカンマを取り除いた文字列
                        string targetStr = string.Empty;
                        // Text typed as bare digits passes the pattern directly; "\1,234" is first
                        // reduced to "1234".
                        if (index >= 0)
                        {
                            targetStr = this.Text.Remove(index, 1).Replace(",", string.Empty);
                        }
                        else
                        {
                            // Text that OnLeave formatted with the current culture's currency
                            // symbol is checked as the whole number it shows.
                            int value;
                            targetStr = Int32.TryParse(this.Text, NumberStyles.Currency, CultureInfo.CurrentCulture, out value) ? value.ToString() : this.Text;
                        }
                        // Only non-negative whole numbers pass, which matches what OnKeyPress
                        // allows for Currency.
                        regex = new System.Text.RegularExpressions.Regex("^[0-9]+$");
                        if (!regex.IsMatch(targetStr))
                            errorMessage = "通貨表記にしてください。";
                        else
                            ret = true;
                        break;
                    case InputCheckedKind.ftfraction:
                        //分数チェック
                        string checkData = this.Text.Trim();
                        // Blank text passes; any other text leaves ret false with no message.
                        if (checkData == "")
                        {
                            ret = true;
                        }
                        break;
                }
            }
            else
            {
                // Reached only when CanEmpty is set and the box is empty; the check passes with an
                // empty message.
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// 小数点の区切り文字取得
        /// </summary>
        /// <returns></returns>
        private string get_DecimalSeparator()
        {
            // 戻り値格納
            string ret = "";

            //現在のスレッドのカルチャ情報を取得
            CultureInfo ci = CultureInfo.CurrentCulture;

            // カルチャで使用される、小数点区切り文字を返す
            ret = ci.NumberFormat.NumberDecimalSeparator;

            // Read from CurrentCulture on each call, so OnKeyPress and InputCheck follow a culture
            // change made while the form is open.
            return ret;
        }

        private System.ComponentModel.IContainer components = null;
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #region ｺﾝﾎﾟｰﾈﾝﾄ ﾃﾞｻﾞｲﾅ生成のｺｰﾄﾞ 
        /// <summary>
        /// Only creates the empty component container that Dispose releases.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
