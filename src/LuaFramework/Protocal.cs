/*
 * Integer codes for main connection events, separate from the 10001-range chat codes.
 */
using UnityEngine;

namespace LuaFramework {
    public class Protocal {
        // 连接服务器

        public const int Connect = 101;
        // 异常掉线

        public const int Exception = 102;
        // 正常断线

        public const int Disconnect = 103;
    }
}
