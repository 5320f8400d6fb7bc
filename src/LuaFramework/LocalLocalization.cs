/*
 * Holds the fixed display strings for loading stages and update dialogs.
 */
namespace LuaFramework
{
    /// <summary>
    /// Local
    /// </summary>
    public static class LocalLocalization
    {
        public static string EXTRACT_RESOURCE = "解壓資源中...";
        public static string CHECK_RESOURCE = "檢查資源中...";
        public static string DOWNLOAD_RESOURCE = "正在下載中...";
        public static string LOAD_RESOURCE = "加載資源中...";
        public static string POP_DIALOG_TITLE = "系統提示";
        /// <summary>
        /// {0:N2} formats the size with two decimals, so 3.456 shows as 3.46.
        /// </summary>
        public static string POP_DIALOG_UPDATE_RESOURCE = "本次更新包大小（{0:N2}M），點擊確定進行更新。";
        public static string POP_DIALOG_UPDATE_APP = "發現新版本，是否進行更新？";
    }
}
