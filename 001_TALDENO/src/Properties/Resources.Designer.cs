namespace TALDENO.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラス。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("TALDENO.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型付けされたこのリソース クラスを使用して、すべての資源検索に対し、現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   クライアント用のサーチ文字列ファイル を検索します。
        /// </summary>
        internal static string CLIENT_SEARCH_STRING_FILE {
            get {
                return ResourceManager.GetString("CLIENT_SEARCH_STRING_FILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CN に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string CountryCode {
            get {
                return ResourceManager.GetString("CountryCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   cal に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ExtensionCal {
            get {
                return ResourceManager.GetString("ExtensionCal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   grp に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ExtensionGroup {
            get {
                return ResourceManager.GetString("ExtensionGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   par に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ExtensionParam {
            get {
                return ResourceManager.GetString("ExtensionParam", resourceCulture);
            }
        }
        
        /// <summary>
        ///   seq に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ExtensionSeq {
            get {
                return ResourceManager.GetString("ExtensionSeq", resourceCulture);
            }
        }
        
        /// <summary>
        ///   sys に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ExtensionSystem {
            get {
                return ResourceManager.GetString("ExtensionSystem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   tim に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ExtensionTimeout {
            get {
                return ResourceManager.GetString("ExtensionTimeout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   0 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FlagCapture {
            get {
                return ResourceManager.GetString("FlagCapture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   000 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string LineNumberDefaultValue {
            get {
                return ResourceManager.GetString("LineNumberDefaultValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///    に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string PrefixInitialValue {
            get {
                return ResourceManager.GetString("PrefixInitialValue", resourceCulture);
            }
        }
    }
}
