namespace HttpPoster.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("HttpPoster.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   現在のスレッドの CurrentUICulture プロパティをすべてのリソース参照に対して
        ///   オーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap の型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap HttpPoster1 {
            get {
                object obj = ResourceManager.GetObject("HttpPoster1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Basic認証 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDS_AUTH_BASIC {
            get {
                return ResourceManager.GetString("IDS_AUTH_BASIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   全ファイル (*.*)|*.* に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDS_FILEDLG_FILTER1 {
            get {
                return ResourceManager.GetString("IDS_FILEDLG_FILTER1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   テキスト ファイル (*.txt)|*.txt|全ファイル (*.*)|*.* に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDS_FILEDLG_FILTER2 {
            get {
                return ResourceManager.GetString("IDS_FILEDLG_FILTER2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   添付ファイルを選択 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDS_FILEDLG_TITLE1 {
            get {
                return ResourceManager.GetString("IDS_FILEDLG_TITLE1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ベースのファイルを選択 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDS_FILEDLG_TITLE2 {
            get {
                return ResourceManager.GetString("IDS_FILEDLG_TITLE2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   送信するファイルを選択 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDS_FILEDLG_TITLE3 {
            get {
                return ResourceManager.GetString("IDS_FILEDLG_TITLE3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   English に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDS_LANG_EN {
            get {
                return ResourceManager.GetString("IDS_LANG_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   日本語 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDS_LANG_JP {
            get {
                return ResourceManager.GetString("IDS_LANG_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ライセンス キーを取得できないため、終了します。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDS_LICENCE_ERR1 {
            get {
                return ResourceManager.GetString("IDS_LICENCE_ERR1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ライセンス キーの計算に失敗しました（コード：F0）。プログラムを終了します。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDS_LICENCE_ERR2 {
            get {
                return ResourceManager.GetString("IDS_LICENCE_ERR2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ライセンス キーの計算に失敗しました（コード：{0}）。プログラムを終了します。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDS_LICENCE_ERR3 {
            get {
                return ResourceManager.GetString("IDS_LICENCE_ERR3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   基本ライセンスの有効化に失敗しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDS_LICENCE_TITLE {
            get {
                return ResourceManager.GetString("IDS_LICENCE_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   【{0}】を削除してもよろしいですか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDS_MSG_DEL1 {
            get {
                return ResourceManager.GetString("IDS_MSG_DEL1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   変数【{0}】はすでに登録されています。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDS_MSG_ERR01 {
            get {
                return ResourceManager.GetString("IDS_MSG_ERR01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   変数【{0}】の値が正しくありません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDS_MSG_ERR02 {
            get {
                return ResourceManager.GetString("IDS_MSG_ERR02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   レスポンス情報をクリアします に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDS_MSG_RESP_CLR {
            get {
                return ResourceManager.GetString("IDS_MSG_RESP_CLR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   削除確認 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDS_TITLE_DEL1 {
            get {
                return ResourceManager.GetString("IDS_TITLE_DEL1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   キー に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDS_TITLE_KEY {
            get {
                return ResourceManager.GetString("IDS_TITLE_KEY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   名前 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDS_TITLE_NAME {
            get {
                return ResourceManager.GetString("IDS_TITLE_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   レスポンス情報のクリア に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDS_TITLE_RESP_CLR {
            get {
                return ResourceManager.GetString("IDS_TITLE_RESP_CLR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   値 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDS_TITLE_VAL {
            get {
                return ResourceManager.GetString("IDS_TITLE_VAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   登録ファイル に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDS_VAR_LIST_FILE {
            get {
                return ResourceManager.GetString("IDS_VAR_LIST_FILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   書式 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDS_VAR_LIST_FORMAT {
            get {
                return ResourceManager.GetString("IDS_VAR_LIST_FORMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   シーケンス数値 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDS_VAR_LIST_INC {
            get {
                return ResourceManager.GetString("IDS_VAR_LIST_INC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   初期化する型 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDS_VAR_LIST_INIT {
            get {
                return ResourceManager.GetString("IDS_VAR_LIST_INIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   変数名 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDS_VAR_LIST_NAME {
            get {
                return ResourceManager.GetString("IDS_VAR_LIST_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   型 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDS_VAR_LIST_TYPE {
            get {
                return ResourceManager.GetString("IDS_VAR_LIST_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   日付と時刻 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDS_VAR_TYPE_DATETIME {
            get {
                return ResourceManager.GetString("IDS_VAR_TYPE_DATETIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   数値 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDS_VAR_TYPE_NUMBER {
            get {
                return ResourceManager.GetString("IDS_VAR_TYPE_NUMBER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   文字列 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDS_VAR_TYPE_STRING {
            get {
                return ResourceManager.GetString("IDS_VAR_TYPE_STRING", resourceCulture);
            }
        }
    }
}
