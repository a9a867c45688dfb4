namespace MessageLibrary.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }

        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MessageLibrary.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   すべてについて、現在のスレッドの CurrentUICulture プロパティをオーバーライドします
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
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

        public static string AppliMessage {
            get {
                return ResourceManager.GetString("AppliMessage", resourceCulture);
            }
        }
        public static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }
        public static string Category {
            get {
                return ResourceManager.GetString("Category", resourceCulture);
            }
        }
        public static string CheckRendatixServer {
            get {
                return ResourceManager.GetString("CheckRendatixServer", resourceCulture);
            }
        }
        public static string CheckForSoftwareUpdates {
            get {
                return ResourceManager.GetString("CheckForSoftwareUpdates", resourceCulture);
            }
        }
        public static string CheckNow {
            get {
                return ResourceManager.GetString("CheckNow", resourceCulture);
            }
        }
        public static string ConnectionError {
            get {
                return ResourceManager.GetString("ConnectionError", resourceCulture);
            }
        }
        public static string ConnectionError_Message {
            get {
                return ResourceManager.GetString("ConnectionError_Message", resourceCulture);
            }
        }
        public static string Description {
            get {
                return ResourceManager.GetString("Description", resourceCulture);
            }
        }
        public static string DescriptionMessage_Failed {
            get {
                return ResourceManager.GetString("DescriptionMessage_Failed", resourceCulture);
            }
        }
        public static string DescriptionMessage_Latest {
            get {
                return ResourceManager.GetString("DescriptionMessage_Latest", resourceCulture);
            }
        }
        public static string DescriptionMessage_Offline {
            get {
                return ResourceManager.GetString("DescriptionMessage_Offline", resourceCulture);
            }
        }
        public static string DescriptionMessage_UpdateIs {
            get {
                return ResourceManager.GetString("DescriptionMessage_UpdateIs", resourceCulture);
            }
        }
        public static string DescriptionMessage_UpdateIsNotNecessary {
            get {
                return ResourceManager.GetString("DescriptionMessage_UpdateIsNotNecessary", resourceCulture);
            }
        }
        public static string Device {
            get {
                return ResourceManager.GetString("Device", resourceCulture);
            }
        }
        public static string DowloadError {
            get {
                return ResourceManager.GetString("DowloadError", resourceCulture);
            }
        }
        public static string DowloadError_Message {
            get {
                return ResourceManager.GetString("DowloadError_Message", resourceCulture);
            }
        }
        public static string DownloadSoftwreUpdateTool {
            get {
                return ResourceManager.GetString("DownloadSoftwreUpdateTool", resourceCulture);
            }
        }
        public static string EL1 {
            get {
                return ResourceManager.GetString("EL1", resourceCulture);
            }
        }
        public static string EL2 {
            get {
                return ResourceManager.GetString("EL2", resourceCulture);
            }
        }
        public static string EL3 {
            get {
                return ResourceManager.GetString("EL3", resourceCulture);
            }
        }
        public static string EL4 {
            get {
                return ResourceManager.GetString("EL4", resourceCulture);
            }
        }
        public static string EL5 {
            get {
                return ResourceManager.GetString("EL5", resourceCulture);
            }
        }
        public static string EL6 {
            get {
                return ResourceManager.GetString("EL6", resourceCulture);
            }
        }
        public static string EL7 {
            get {
                return ResourceManager.GetString("EL7", resourceCulture);
            }
        }
        public static string EL8 {
            get {
                return ResourceManager.GetString("EL8", resourceCulture);
            }
        }
        public static string Exit {
            get {
                return ResourceManager.GetString("Exit", resourceCulture);
            }
        }
        public static string InsufficientDiskSpace {
            get {
                return ResourceManager.GetString("InsufficientDiskSpace", resourceCulture);
            }
        }
        public static string InsufficientDiskSpace_message {
            get {
                return ResourceManager.GetString("InsufficientDiskSpace_message", resourceCulture);
            }
        }
        public static string LatestVersion {
            get {
                return ResourceManager.GetString("LatestVersion", resourceCulture);
            }
        }
        public static string License {
            get {
                return ResourceManager.GetString("License", resourceCulture);
            }
        }
        public static string LicenseHeader {
            get {
                return ResourceManager.GetString("LicenseHeader", resourceCulture);
            }
        }
        public static string LisenceSentences {
            get {
                return ResourceManager.GetString("LisenceSentences", resourceCulture);
            }
        }
        public static string Monthly {
            get {
                return ResourceManager.GetString("Monthly", resourceCulture);
            }
        }
        public static string OK {
            get {
                return ResourceManager.GetString("OK", resourceCulture);
            }
        }
        public static string Open {
            get {
                return ResourceManager.GetString("Open", resourceCulture);
            }
        }
        public static string OpenSettingsWindow {
            get {
                return ResourceManager.GetString("OpenSettingsWindow", resourceCulture);
            }
        }
        public static string PCApplication {
            get {
                return ResourceManager.GetString("PCApplication", resourceCulture);
            }
        }
        public static string PleaseUpdate {
            get {
                return ResourceManager.GetString("PleaseUpdate", resourceCulture);
            }
        }
        public static string PrinterName {
            get {
                return ResourceManager.GetString("PrinterName", resourceCulture);
            }
        }
        public static string ResultWindowMessage1 {
            get {
                return ResourceManager.GetString("ResultWindowMessage1", resourceCulture);
            }
        }
        public static string ResultWindowMessage2 {
            get {
                return ResourceManager.GetString("ResultWindowMessage2", resourceCulture);
            }
        }
        public static string Setting_message1 {
            get {
                return ResourceManager.GetString("Setting_message1", resourceCulture);
            }
        }
        public static string Setting_message2 {
            get {
                return ResourceManager.GetString("Setting_message2", resourceCulture);
            }
        }
        public static string Setting_message3 {
            get {
                return ResourceManager.GetString("Setting_message3", resourceCulture);
            }
        }
        public static string Setting_message4 {
            get {
                return ResourceManager.GetString("Setting_message4", resourceCulture);
            }
        }
        public static string Settings {
            get {
                return ResourceManager.GetString("Settings", resourceCulture);
            }
        }
        public static string SixMonths {
            get {
                return ResourceManager.GetString("SixMonths", resourceCulture);
            }
        }
        public static string Software {
            get {
                return ResourceManager.GetString("Software", resourceCulture);
            }
        }
        public static string String1 {
            get {
                return ResourceManager.GetString("String1", resourceCulture);
            }
        }
        public static string TasktrayTooltip {
            get {
                return ResourceManager.GetString("TasktrayTooltip", resourceCulture);
            }
        }
        public static string ThreeMonths {
            get {
                return ResourceManager.GetString("ThreeMonths", resourceCulture);
            }
        }
        public static string Title {
            get {
                return ResourceManager.GetString("Title", resourceCulture);
            }
        }
        public static string TurnOff {
            get {
                return ResourceManager.GetString("TurnOff", resourceCulture);
            }
        }
        public static string Update {
            get {
                return ResourceManager.GetString("Update", resourceCulture);
            }
        }
        public static string Version {
            get {
                return ResourceManager.GetString("Version", resourceCulture);
            }
        }
        public static string Weekly {
            get {
                return ResourceManager.GetString("Weekly", resourceCulture);
            }
        }
        public static string WeSuggestUpdateNotifaicatio {
            get {
                return ResourceManager.GetString("WeSuggestUpdateNotifaicatio", resourceCulture);
            }
        }
    }
}
