/*
 * Integer codes for chat connection events: connect, abnormal drop and normal disconnect.
 */
using UnityEngine;

namespace LuaFramework
{
    public class ChatProtocal
    {
        // 连接服务器

        public const int ChatConnect = 10001;
        // 异常掉线

        public const int ChatException = 10002;
        // 正常断线

        public const int ChatDisconnect = 10003;
    }
}
