/*
 * Shows a network loading view only when an HTTP post takes longer than a short delay. SendPost
 * either shows a no-network tip and stops, or records the request, starts the delay countdown when
 * loading display is wanted, and posts through HttpClient. Update runs the countdown down each
 * frame and shows the loading view when it reaches zero. PosSuccess and PostError stop the
 * countdown and hide the view, and PostError also shows a data-error tip through Lua.
 */
using System;
using LuaInterface;
using UnityEngine;

namespace LuaFramework
{
    public class NetLoadingManager : Manager
    {
        public static NetLoadingManager Instance
        {
            get { return AppFacade.Instance.GetManager<NetLoadingManager>(ManagerName.NetLoading); }
        }

        private const float WAIT_TIME = 1f;
        internal const short REQUEST_COUNT = 2;

        /// <summary>
        /// Seconds left before the loading view appears. SendPost overwrites it with its own
        /// waitTime argument, and Update resets it to WAIT_TIME after the view is shown.
        /// </summary>
        private float waitTime = WAIT_TIME;
        private bool isBegin;
        private bool isClose;
        public class NetSendPacketParam
        {
            public string url;
            public long uid;
            public int token;
            public short protocalId;
            public LuaByteBuffer buffer;
            public short reconnectCount;
            public Action faileCallback;
        }

        private NetSendPacketParam curRequest;
        
        public void SendPost(string url, long uid, int token, short protocalId, LuaByteBuffer buffer, Action faileCallback = null, bool isShowLoading = true, float waitTime = 0.5f)
        {
            // When the network is unavailable, no request is built and curRequest keeps the
            // earlier request.
            if(Util.NetAvailable == false)
            {
                if (isShowLoading)
                    Util.CallMethod("PopSuspensionCtrl", "ShowSuspension", "common_net_link_unusual");
                return;
            }
            if(isShowLoading)
            {
                // With the default 0.5, the view appears after about half a second of frames
                // unless PosSuccess or PostError clears isBegin first.
                this.waitTime = waitTime;
                this.isBegin = true;
            }
            NetSendPacketParam param = new NetSendPacketParam();
            param.url = url;
            param.uid = uid;
            param.token = token;
            param.protocalId = protocalId;
            param.buffer = buffer;
            param.faileCallback = faileCallback;
            // Only the latest request is kept, so a second call replaces the first one's
            // parameters.
            this.curRequest = param;
            HttpClient.Post(this, param);
        }

        public void PosSuccess()
        {
            this.isBegin = false;
            NetLoadingView.Instance.HideLoading();
        }

        public void PostError(Exception e)
        {
            this.isBegin = false;
            NetLoadingView.Instance.HideLoading();
            Util.CallMethod("ShowDialogCtrl", "ShowMessageTips", "common_net_data_error");
        }

        void Update()
        {
            if(isBegin == false)
                return;
            if(isBegin)
            {
                waitTime -= Time.deltaTime;
                // Example: with waitTime 0.5 and frames of 0.2 seconds, the countdown goes 0.3,
                // 0.1, then -0.1. The view is shown on that third frame.
                if(waitTime <= 0)
                {
                    isBegin = false;
                    waitTime = WAIT_TIME;
                    NetLoadingView.Instance.ShowLoading();
                }
            }
        }
    } 
}
