/*
 * String constants for logging: BILogType names three log types, and each other class holds the
 * content values for one type. They pair start and over markers around loading checks, extraction,
 * the server check and hot update, or mark wakeup, sleep and quit.
 */
namespace Eliminate.Core.Common
{
    public static class BILogType
    {
        public static string loading = "loading";
        public static string hotupdate = "hotupdate";
        public static string online = "online";
    }

    /// <summary>
    /// Fields here are static but neither const nor readonly, so code can reassign them at runtime.
    /// </summary>
    public static class BILoadingContent
    {
        public static string start_check_local_loading = "start_check_local_loading";
        public static string over_check_local_loading = "over_check_local_loading";
        public static string start_loading_extract = "start_loading_extract";
        public static string over_loading_extract = "over_loading_extract";
    }

    public static class BIHotUpdateContent
    {
        public static string start_check_server_loading = "start_check_server_loading";
        public static string over_check_server_loading = "over_check_server_loading";
        public static string start_hot_update = "start_hot_update";
        public static string over_hot_update = "over_hot_update";
    }

    public static class BIOnlineContent
    {
        public static string wakeup = "wakeup";
        public static string sleep = "sleep"; 
        public static string quit = "quit"; 
    }
}
