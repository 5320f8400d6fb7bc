/*
 * Runs each post as a coroutine on the NetLoadingManager passed in, so the request lives only as
 * long as that component runs coroutines. A failed request is sent again with the same param
 * object, whose reconnectCount grows by one each time. A successful reply is queued for
 * NetworkManager before the owner is told of success.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.Networking;

namespace LuaFramework {
    // Posts NetLoadingManager's requests to the command server as an urlencoded form: uid, token,
    // protocalId and "data" = the request buffer in Base64. A reply body is framed
    // [ushort length][body] like the sign-in reply (HttpGM) and queued with NetworkManager.AddEvent
    // under the request's protocalId.
    public class HttpClient {
        public static void Post(NetLoadingManager owner, NetLoadingManager.NetSendPacketParam param) {
            owner.StartCoroutine(PostRoutine(owner, param));
        }

        static IEnumerator PostRoutine(NetLoadingManager owner, NetLoadingManager.NetSendPacketParam param) {
            WWWForm form = new WWWForm();
            form.AddField("uid", param.uid.ToString());
            form.AddField("token", param.token.ToString());
            form.AddField("protocalId", param.protocalId.ToString());
            // A missing buffer sends an empty data field, since Base64 of no bytes is an empty
            // string.
            byte[] body = param.buffer != null && param.buffer.buffer != null ? param.buffer.buffer : new byte[0];
            form.AddField("data", Convert.ToBase64String(body));
            using (UnityWebRequest request = UnityWebRequest.Post(param.url, form)) {
                request.downloadHandler = new DownloadHandlerBuffer();
                yield return request.SendWebRequest();
                if (request.isHttpError || request.isNetworkError) {
                    Debug.LogWarning("HttpClient: " + param.url + " " + request.error);
                    if (param.reconnectCount < NetLoadingManager.REQUEST_COUNT) {
                        param.reconnectCount++;
                        // The retry runs as a fresh coroutine; this one ends at the yield break
                        // below, which disposes the failed request. If reconnectCount starts at 0,
                        // a request that keeps failing is sent REQUEST_COUNT + 1 times.
                        owner.StartCoroutine(PostRoutine(owner, param));
                    } else {
                        owner.PostError(new Exception(request.error));
                        if (param.faileCallback != null) param.faileCallback();
                    }
                    yield break;
                }
                byte[] data = request.downloadHandler.data ?? new byte[0];
                HttpByteBuffer buffer = new HttpByteBuffer();
                // A 300-byte reply becomes 0x01 0x2C followed by the 300 bytes, the length prefix
                // that ByteBuffer.ReadString and ReadBuffer expect.
                buffer.WriteShort((ushort)data.Length);
                buffer.WriteBytes(data);
                // The queued buffer is built from a copy of the bytes, with its read position at
                // 0, so closing the writer next leaves it readable.
                NetworkManager.AddEvent(param.protocalId, new ByteBuffer(buffer.ToBytes()));
                buffer.Close();
                owner.PosSuccess();
            }
        }
    }
}
