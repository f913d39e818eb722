namespace TalnoNex.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        // System.Resources.ResourceManager キャッシュされた ResourceManager インスタンス
        private static global::System.Resources.ResourceManager resourceMan;
        // System.Globalization.CultureInfo は、現在のスレッドの CurrentUICulture プロパティをオーバーライド
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        // System.Resources.ResourceManager ResourceManager プロパティ
        // このクラスによって使用されるキャッシュされた ResourceManager インスタンスを返します。
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TalnoNex.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        // System.Globalization.CultureInfo Culture プロパティ
        // すべてのリソース検索で、現在のスレッドのプロパティをオーバーライドします。
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        // System.Drawing.Icon アイコン プロパティ
        // 型 System.Drawing.Icon のローカライズされたリソースを検索します。
        internal static global::System.Drawing.Icon About {
            get {
                object obj = ResourceManager.GetObject("About", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        // System.Drawing.Bitmap ビットマップ プロパティ
        // 型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        internal static global::System.Drawing.Bitmap addEmitter {
            get {
                object obj = ResourceManager.GetObject("addEmitter", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        // System.String 文字列のロケール設定 プロパティ
        // 型 System.String のローカライズされたリソースを検索します。
        internal static string APP_NAME {
            get {
                return ResourceManager.GetString("APP_NAME", resourceCulture);
            }
        }
        
        // System.Drawing.Bitmap ビットマップ プロパティ
        // 型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        internal static global::System.Drawing.Bitmap base_toolbar {
            get {
                object obj = ResourceManager.GetObject("base_toolbar", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        // System.Drawing.Bitmap ビットマップ プロパティ
        // 型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        internal static global::System.Drawing.Bitmap Boiler {
            get {
                object obj = ResourceManager.GetObject("Boiler", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        // System.Drawing.Bitmap ビットマップ プロパティ
        // 型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        internal static global::System.Drawing.Bitmap btn_advice {
            get {
                object obj = ResourceManager.GetObject("btn_advice", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        // System.Drawing.Bitmap ビットマップ プロパティ
        // 型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        internal static global::System.Drawing.Bitmap Btn_Calc {
            get {
                object obj = ResourceManager.GetObject("Btn_Calc", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        // System.Drawing.Bitmap ビットマップ プロパティ
        // 型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        internal static global::System.Drawing.Bitmap btn_cancel {
            get {
                object obj = ResourceManager.GetObject("btn_cancel", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        // System.Drawing.Bitmap ビットマップ プロパティ
        // 型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        internal static global::System.Drawing.Bitmap btn_clear {
            get {
                object obj = ResourceManager.GetObject("btn_clear", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        // System.Drawing.Bitmap ビットマップ プロパティ
        // 型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        internal static global::System.Drawing.Bitmap btn_estimation {
            get {
                object obj = ResourceManager.GetObject("btn_estimation", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        // System.Drawing.Bitmap ビットマップ プロパティ
        // 型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        internal static global::System.Drawing.Bitmap btn_graph_open {
            get {
                object obj = ResourceManager.GetObject("btn_graph_open", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        // System.Drawing.Bitmap ビットマップ プロパティ
        // 型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        internal static global::System.Drawing.Bitmap btn_left {
            get {
                object obj = ResourceManager.GetObject("btn_left", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        // System.Drawing.Bitmap ビットマップ プロパティ
        // 型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        internal static global::System.Drawing.Bitmap btn_menu_current {
            get {
                object obj = ResourceManager.GetObject("btn_menu_current", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        // System.Drawing.Bitmap ビットマップ プロパティ
        // 型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        internal static global::System.Drawing.Bitmap btn_menu_disable {
            get {
                object obj = ResourceManager.GetObject("btn_menu_disable", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        // System.Drawing.Bitmap ビットマップ プロパティ
        // 型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        internal static global::System.Drawing.Bitmap btn_menu_normal {
            get {
                object obj = ResourceManager.GetObject("btn_menu_normal", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        // System.Drawing.Bitmap ビットマップ プロパティ
        // 型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        internal static global::System.Drawing.Bitmap btn_ok {
            get {
                object obj = ResourceManager.GetObject("btn_ok", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        // System.Drawing.Bitmap ビットマップ プロパティ
        // 型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        internal static global::System.Drawing.Bitmap btn_output {
            get {
                object obj = ResourceManager.GetObject("btn_output", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        // System.Drawing.Bitmap ビットマップ プロパティ
        // 型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        internal static global::System.Drawing.Bitmap btn_pencil {
            get {
                object obj = ResourceManager.GetObject("btn_pencil", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        // System.Drawing.Bitmap ビットマップ プロパティ
        // 型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        internal static global::System.Drawing.Bitmap btn_quotaion {
            get {
                object obj = ResourceManager.GetObject("btn_quotaion", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        // System.Drawing.Bitmap ビットマップ プロパティ
        // 型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        internal static global::System.Drawing.Bitmap btn_right {
            get {
                object obj = ResourceManager.GetObject("btn_right", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        // System.Drawing.Bitmap ビットマップ プロパティ
        // 型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        internal static global::System.Drawing.Bitmap btn_selection {
            get {
                object obj = ResourceManager.GetObject("btn_selection", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        // System.Drawing.Bitmap ビットマップ プロパティ
        // 型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        internal static global::System.Drawing.Bitmap btn_wir_rc {
            get {
                object obj = ResourceManager.GetObject("btn_wir_rc", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        // System.Drawing.Bitmap ビットマップ プロパティ
        // 型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        internal static global::System.Drawing.Bitmap ButtonBase {
            get {
                object obj = ResourceManager.GetObject("ButtonBase", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        // System.Drawing.Bitmap ビットマップ プロパティ
        // 型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        internal static global::System.Drawing.Bitmap down {
            get {
                object obj = ResourceManager.GetObject("down", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        // System.Drawing.Icon アイコン プロパティ
        // 型 System.Drawing.Icon のローカライズされたリソースを検索します。
        internal static global::System.Drawing.Icon Exit {
            get {
                object obj = ResourceManager.GetObject("Exit", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        // System.Drawing.Bitmap ビットマップ プロパティ
        // 型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        internal static global::System.Drawing.Bitmap help {
            get {
                object obj = ResourceManager.GetObject("help", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        // System.Drawing.Icon アイコン プロパティ
        // 型 System.Drawing.Icon のローカライズされたリソースを検索します。
        internal static global::System.Drawing.Icon helpICO {
            get {
                object obj = ResourceManager.GetObject("helpICO", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        // System.Drawing.Bitmap ビットマップ プロパティ
        // 型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        internal static global::System.Drawing.Bitmap HOTWatersupply {
            get {
                object obj = ResourceManager.GetObject("HOTWatersupply", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        // System.Drawing.Bitmap ビットマップ プロパティ
        // 型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        internal static global::System.Drawing.Bitmap img_triangle {
            get {
                object obj = ResourceManager.GetObject("img_triangle", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        // System.Drawing.Bitmap ビットマップ プロパティ
        // 型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        internal static global::System.Drawing.Bitmap Mbtn_menu {
            get {
                object obj = ResourceManager.GetObject("Mbtn_menu", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        // System.Drawing.Bitmap ビットマップ プロパティ
        // 型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        internal static global::System.Drawing.Bitmap Menu {
            get {
                object obj = ResourceManager.GetObject("Menu", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        // System.Drawing.Icon アイコン プロパティ
        // 型 System.Drawing.Icon のローカライズされたリソースを検索します。
        internal static global::System.Drawing.Icon Newprj {
            get {
                object obj = ResourceManager.GetObject("Newprj", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        // System.Drawing.Bitmap ビットマップ プロパティ
        // 型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        internal static global::System.Drawing.Bitmap ng {
            get {
                object obj = ResourceManager.GetObject("ng", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        // System.Drawing.Bitmap ビットマップ プロパティ
        // 型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        internal static global::System.Drawing.Bitmap ok {
            get {
                object obj = ResourceManager.GetObject("ok", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        // System.Drawing.Icon アイコン プロパティ
        // 型 System.Drawing.Icon のローカライズされたリソースを検索します。
        internal static global::System.Drawing.Icon Open {
            get {
                object obj = ResourceManager.GetObject("Open", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        // System.Drawing.Bitmap ビットマップ プロパティ
        // 型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        internal static global::System.Drawing.Bitmap Out_PDF {
            get {
                object obj = ResourceManager.GetObject("Out_PDF", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        // System.Drawing.Bitmap ビットマップ プロパティ
        // 型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        internal static global::System.Drawing.Bitmap Out_Png {
            get {
                object obj = ResourceManager.GetObject("Out_Png", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        // System.Drawing.Bitmap ビットマップ プロパティ
        // 型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        internal static global::System.Drawing.Bitmap Out_rtf {
            get {
                object obj = ResourceManager.GetObject("Out_rtf", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        // System.Drawing.Bitmap ビットマップ プロパティ
        // 型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        internal static global::System.Drawing.Bitmap Out_xls {
            get {
                object obj = ResourceManager.GetObject("Out_xls", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        // System.Drawing.Icon アイコン プロパティ
        // 型 System.Drawing.Icon のローカライズされたリソースを検索します。
        internal static global::System.Drawing.Icon pen {
            get {
                object obj = ResourceManager.GetObject("pen", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        // System.Drawing.Icon アイコン プロパティ
        // 型 System.Drawing.Icon のローカライズされたリソースを検索します。
        internal static global::System.Drawing.Icon Pref {
            get {
                object obj = ResourceManager.GetObject("Pref", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        // System.Drawing.Bitmap ビットマップ プロパティ
        // 型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        internal static global::System.Drawing.Bitmap Radiator {
            get {
                object obj = ResourceManager.GetObject("Radiator", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        // System.Drawing.Icon アイコン プロパティ
        // 型 System.Drawing.Icon のローカライズされたリソースを検索します。
        internal static global::System.Drawing.Icon Report {
            get {
                object obj = ResourceManager.GetObject("Report", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        // System.Drawing.Icon アイコン プロパティ
        // 型 System.Drawing.Icon のローカライズされたリソースを検索します。
        internal static global::System.Drawing.Icon Save {
            get {
                object obj = ResourceManager.GetObject("Save", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        // System.Drawing.Bitmap ビットマップ プロパティ
        // 型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        internal static global::System.Drawing.Bitmap Save_file {
            get {
                object obj = ResourceManager.GetObject("Save_file", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        // System.Drawing.Icon アイコン プロパティ
        // 型 System.Drawing.Icon のローカライズされたリソースを検索します。
        internal static global::System.Drawing.Icon saveas {
            get {
                object obj = ResourceManager.GetObject("saveas", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        // System.Drawing.Bitmap ビットマップ プロパティ
        // 型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        internal static global::System.Drawing.Bitmap up {
            get {
                object obj = ResourceManager.GetObject("up", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        // System.Drawing.Icon アイコン プロパティ
        // 型 System.Drawing.Icon のローカライズされたリソースを検索します。
        internal static global::System.Drawing.Icon useroption {
            get {
                object obj = ResourceManager.GetObject("useroption", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        // System.Drawing.Bitmap ビットマップ プロパティ
        // 型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        internal static global::System.Drawing.Bitmap WaterStage {
            get {
                object obj = ResourceManager.GetObject("WaterStage", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
