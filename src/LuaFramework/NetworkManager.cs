/*
 * Bridges the game's networking between Lua and the socket and HTTP clients. Three static queues
 * of event id and buffer pairs are filled under one shared lock by AddEvent, AddMessageEvent and
 * AddNifEvent. Update drains them on Unity's frame loop, and each queue goes through the facade to
 * its own dispatch command. The main and chat socket clients are created lazily. Awake registers
 * both and OnDestroy removes both. The HTTP helpers forward to HttpGM, HttpLoginClient,
 * HttpLogClient and NetLoadingManager. SendPost, SendLoginPost and SendSDKPost log exceptions
 * instead of rethrowing them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

namespace LuaFramework {
    public class NetworkManager : Manager {
        /// <summary>
        /// One lock guards all three queues, so an enqueue on any queue waits while another queue
        /// is being enqueued or dequeued.
        /// </summary>
        private static readonly object m_lockObject = new object();
        
        
        /// <summary>
        /// These queues are static, so events can be added without a manager reference. mEvents
        /// goes to DispatchMessage, mMessageEvents to DispatchServerMessage, and mNifEvents to
        /// DispatchNifMessage.
        /// </summary>
        static Queue<KeyValuePair<int, ByteBuffer>> mEvents = new Queue<KeyValuePair<int, ByteBuffer>>();
        static Queue<KeyValuePair<int, ByteBuffer>> mMessageEvents = new Queue<KeyValuePair<int, ByteBuffer>>();
        static Queue<KeyValuePair<int, ByteBuffer>> mNifEvents = new Queue<KeyValuePair<int, ByteBuffer>>();
        SocketClient socket;        
        ChatSocketClient chatSocket;        
        /// <summary>
        /// Creates the client on first access, so later calls share one instance. Init is the first
        /// caller, through Awake.
        /// </summary>
        SocketClient SocketClient
        {
            get{
                if(socket == null)
                {
                    socket = new SocketClient();
                }
                return socket;
            }
        }
        
        ChatSocketClient ChatSocketClient
        {
            get{
                if(chatSocket == null)
                {
                    chatSocket = new ChatSocketClient();
                }
                return chatSocket;
            }
        }
        
        /// <summary>
        /// Creating and registering both clients in Awake means they exist before the first Update
        /// or send call.
        /// </summary>
        void Awake() {
            Init();
        }

        /// <summary>
        /// Http GM接口
        /// </summary>
        /// <param name="action"></param>
        public void HttpGMGet(string url, Action<string> action)
        {
            HttpGM.GMGet(this, url, action);
        }

        /// <summary>
        /// 发送日志接口
        /// </summary>
        /// <param name="ltype"></param>
        /// <param name="info"></param>
        /// <param name="func"></param>
        public void SendLog2Gem(string ltype, Dictionary<string, string> info, Action<string> func)
        {
            // int.Parse throws if LoginModel.gssid is not a whole number. Nothing here catches
            // that, so the exception reaches the caller.
            int gssid = int.Parse(LoginModel.gssid);
            int pid = LoginModel.pid;
            long guid = LoginModel.guid;
            long puid = LoginModel.puid;
            string token = LoginModel.token;
            string pname = LoginModel.pname;
            // Sends an empty url and appid 2. puid goes in the charid position and pname in the
            // role position. The Dictionary overload is chosen because info is a Dictionary.
            HttpGMPost(string.Empty, gssid, ltype, 2, pid, guid, puid, pname, token, info, func);
        }

        /// <summary>
        /// Http GM接口
        /// </summary>
        /// <param name="gssid">区服ID</param>
        /// <param name="ltype">日志类型</param>
        /// <param name="appid">应用ID</param>
        /// <param name="pid">平台ID</param>
        /// <param name="guid">账号ID</param>
        /// <param name="charid">角色ID</param>
        /// <param name="role">角色名称</param>
        /// <param name="action">回调</param>
        public void HttpGMPost(string url, int gssid, string ltype, int appid, int pid, long guid, long charid, string role, string token, LuaTable info, Action<string> action) 
        {
            // When offline, this returns without posting and action is never called.
            if(!Util.NetAvailable)
            {
                return;
            }
            // Converts the Lua table into a string-to-string Dictionary. A null table is passed on
            // as a null dictionary.
            var luaDict = info != null ? info.ToDictTable<string, string>().ToDictionary() : null;
            // The device IMEI and model and the GMDefine channel and platform are added here, so
            // callers never supply them.
            HttpGM.GMPost(this, url, gssid, ltype, appid, PhoneInfoTools.GetDeviceIMEI(), PhoneInfoTools.GetDeviceModle(), pid, (int)GMDefine.channel, (int)GMDefine.platform, guid, charid, role, token, luaDict, action);
        }

        /// <summary>
        /// Http GM接口
        /// </summary>
        /// <param name="gssid">区服ID</param>
        /// <param name="ltype">日志类型</param>
        /// <param name="appid">应用ID</param>
        /// <param name="pid">平台ID</param>
        /// <param name="guid">账号ID</param>
        /// <param name="charid">角色ID</param>
        /// <param name="role">角色名称</param>
        /// <param name="action">回调</param>
        public void HttpGMPost(string url, int gssid, string ltype, int appid, int pid, long guid, long charid, string role, string token, Dictionary<string, string> info, Action<string> action)
        {
            // Same offline rule as the LuaTable overload: nothing is posted and action is not
            // called.
            if (!Util.NetAvailable)
            {
                return;
            }
            HttpGM.GMPost(this, url, gssid, ltype, appid, PhoneInfoTools.GetDeviceIMEI(), PhoneInfoTools.GetDeviceModle(), pid, (int)GMDefine.channel, (int)GMDefine.platform, guid, charid, role, token, info, action);
        }

        /// <summary>
        /// 初始化
        /// </summary>
        void Init(){
            // Registers the main socket first, then the chat socket.
            SocketClient.OnRegister();
            ChatSocketClient.OnRegister();
        }
        
        public void OnInit() {
            // Calls Start on the Lua Network module through CallMethod.
            CallMethod("Start");
        }
        
        public void Unload() {
            CallMethod("Unload");
        }

        /// <summary>
        /// 执行Lua方法
        /// </summary>
        public object[] CallMethod(string func, params object[] args) {
            // Returns whatever Util.CallMethod returns for the Network module and the given
            // function name.
            return Util.CallMethod("Network", func, args);
        }
        
        /// <summary>
        /// 注册消息到管理队列
        /// </summary>
        public static void AddEvent(int _event, ByteBuffer data) {
            // Takes the lock so this enqueue cannot interleave with Update's dequeue of the same
            // queue.
            lock (m_lockObject)
            {
                mEvents.Enqueue(new KeyValuePair<int, ByteBuffer>(_event, data));
            }
        }
        public static void AddMessageEvent(int _event, ByteBuffer data)
        {
            lock (m_lockObject)
            {
                mMessageEvents.Enqueue(new KeyValuePair<int, ByteBuffer>(_event, data));
            }
        }
        
        public static void AddNifEvent(int _event, ByteBuffer data)
        {
            lock (m_lockObject)
            {
                mNifEvents.Enqueue(new KeyValuePair<int, ByteBuffer>(_event, data));
            }
        }

        /// <summary>
        /// 交给Command，这里不想关心发给谁。
        /// </summary>
        void Update() {
            // Each loop drains its queue completely within one frame, including items added while
            // it runs. Only the Dequeue is under the lock, so dispatch runs outside it. In a
            // frame, all mEvents are handled first, then mMessageEvents, then mNifEvents.
            if (mEvents.Count > 0) {
                while (mEvents.Count > 0) {
                    KeyValuePair<int, ByteBuffer> _event;
                    lock (m_lockObject) { _event = mEvents.Dequeue(); }
                    // The whole event id and buffer pair is the command's message body.
                    facade.SendMessageCommand("DispatchMessage", _event);
                }
            }
            
            if (mMessageEvents.Count > 0) {
                while (mMessageEvents.Count > 0) {
                    KeyValuePair<int, ByteBuffer> _event;
                    lock (m_lockObject) { _event = mMessageEvents.Dequeue(); }
                    facade.SendMessageCommand("DispatchServerMessage", _event);
                }
            }
            
            if (mNifEvents.Count > 0)
            {
                while (mNifEvents.Count > 0)
                {
                    KeyValuePair<int, ByteBuffer> _event;
                    lock (m_lockObject) { _event = mNifEvents.Dequeue(); }
                    facade.SendMessageCommand("DispatchNifMessage", _event);
                }
            }
        }

        /// <summary>
        /// 发送连接请求
        /// </summary>
        public void SendConnect()
        {
            SocketClient.SendConnect();
        }
        public void SendConnectChatServer()
        {
            ChatSocketClient.SendConnect();
        }

        /// <summary>
        /// 发送消息
        /// </summary>
        public void SendMessage(ByteBuffer buffer) {
            SocketClient.SendMessage(buffer);
        }
        public void SendMessage(short protocalId, LuaByteBuffer buffer) {
            // Overload for Lua callers that pass a protocol id and a LuaByteBuffer. It forwards to
            // the main socket client.
            SocketClient.SendMessage(protocalId, buffer);
        }
        public void SendChatMessage(ByteBuffer buffer)
        {
            ChatSocketClient.SendMessage(buffer);
        }
        public void SendChatMessage(short protocalId, LuaByteBuffer buffer)
        {
            // Same as SendMessage, but sent on the chat socket.
            ChatSocketClient.SendMessage(protocalId, buffer);
        }

        public void SendTestMessage()
        {
            SocketClient.SendTestMessage();
        }
        
        /// <summary>
        /// 发送http post
        /// </summary>
        /// <param name="url">cmd-server接口地址</param>
        /// <param name="uid">玩家唯一id</param>
        /// <param name="token">玩家验证token</param>        
        /// <param name="protocalId">cmd-server的配置号</param>
        /// <param name="buffer">消息体</param>
        public void SendPost(string url, long uid, int token, short protocalId, LuaByteBuffer buffer, Action faileCallback = null, bool isShowLoading = true, float waitTime = 0.5f)
        {
            try
            {
                // Any exception, including one from the Instance lookup, is logged here and not
                // rethrown.
                NetLoadingManager.Instance.SendPost(url, uid, token, protocalId, buffer, faileCallback, isShowLoading, waitTime);
            }
            catch(Exception e)
            {
                Debug.LogError(e.ToString());
            }
        }

        /// <summary>
        /// 发送登陆请求
        /// </summary>
        /// <param name="protocal">协议类型</param>
        /// <param name="baseUrl">请求地址</param>
        /// <param name="getType">请求类型</param>
        /// <param name="acount">账号</param>
        /// <param name="vcode">通关码</param>
        /// <param name="pid">平台id</param>
        /// <param name="language">本地语言</param>
        /// <param name="seed_id">种子id</param>
        /// <param name="password">密码</param>
        /// <returns></returns>
        public string SendLoginPost(int protocal, string baseUrl, int getType, string acount, int pid, int language, string seed_id = null, string password = null, string vcode = null)
        {
            // If LoginPost throws, the error is logged and string.Empty is returned.
            string retStr = string.Empty;
            try
            {
                retStr = HttpLoginClient.LoginPost(this, protocal, baseUrl, getType, acount, pid, language, seed_id, password, vcode);
            }
            catch(Exception e)
            {
                Debug.LogError(e.ToString());
            }
            return retStr;
        }

        public string SendSDKPost(string baseUrl, string itemID, long guid, long charid, int pid, int language, string gateway, int amount = 0, int pay_amount = 0, string dataString = "")
        {
            string retStr = string.Empty;
            try
            {
                // As with login, an exception is logged and the result stays string.Empty.
                retStr = HttpLoginClient.SDKPost(baseUrl, itemID, guid, charid, pid, language, gateway, amount, pay_amount, dataString);
            }
            catch (Exception e)
            {
                Debug.LogError(e.ToString());
            }
            return retStr;
        }

        public string SendLogPost(string url, string gssid, string uuid, string itype, string t, string content)
        {
            // There is no try/catch here, so exceptions from LogPost reach the caller.
            return HttpLogClient.LogPost(url, gssid, uuid, itype, t, content);
        }

        /// <summary>
        /// 关闭连接
        /// </summary>
        public void Disconnect()
        {
            // Closes both connections. DisconnectSocket closes only the main socket.
            SocketClient.Close();
            ChatSocketClient.Close();
        }
        
        public void DisconnectSocket()
        {
            SocketClient.Close();
        }
        
        public bool CheckSocketState()
        {
            return SocketClient.CheckSocketState();
        }
        
        void OnDestroy() {
            // Removes both clients in the same order Init registered them.
            SocketClient.OnRemove();
            ChatSocketClient.OnRemove();
            Debug.Log("~NetworkManager was destroy");
        }
        
    }
}
