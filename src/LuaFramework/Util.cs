/*
 * Collects static helpers that Lua scripts and C# callers use for Unity UI, animation, time and
 * string formatting, hashing, RSA encryption and conversion between tagged cameras. Most methods
 * wrap one engine or .NET call and add defaults, null guards or a component added on demand.
 * Several take LuaFunction callbacks and attach them to button, toggle, input-field, Spine or
 * animation events, where they stay until cleared. The only static fields that one method writes
 * and another reads are the guide-canvas flag and the saved sorting order and layer.
 * SetViewGuideCanvas fills them and RemoveViewGuideCanvas reads them, so those two must be called
 * as a pair on the same object. Camera and canvas helpers look objects up by tag on every call, so
 * those tagged objects must exist in the loaded scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections.Generic;
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using DG.Tweening;
using LuaInterface;
using LuaFramework;


namespace LuaFramework
{

	/// <summary>
	/// Every member is static and the public constructor is empty, so instances hold no state of
	/// their own.
	/// </summary>
	public class Util {

        private static UniWebView.ReceivedMessageDelegate iu;

        private static List<string> luaPaths = new List<string>();

        public Util()
        {
       

        }

        public static void ShowMessage(string content)
        {

            // Forwards the text unchanged to BroadcastMessage.ShowMessage.
            BroadcastMessage.ShowMessage(content);
        }

        public static ByteBuffer GetBuffer(byte[] bytes)
        {
            return ByteBuffer.GetBuffer(bytes);
        }



        public static void ShowUniWeb(GameObject web,string url)
        {
            // The object must carry a UniWebView component, or the subscription below fails on a
            // null reference.
            UniWebView view = web.GetComponent<UniWebView>();
            // Each call adds another handler that only logs the raw message, its args and its
            // scheme as errors. Nothing here removes these handlers, so calling this several times
            // on one view logs every message once per call.
            view.OnReceivedMessage += delegate (UniWebView wv, UniWebViewMessage message) {
                UnityEngine.Debug.LogError(message.rawMessage+ "   "+ message.args + "  "+ message.scheme);
            };
            // The handler is attached before loading starts, so messages the page sends early are
            // still logged.
            view.Load(url);

        }



        /// <summary>
        /// 取得数据长度
        /// </summary>
        public static int GetStringLength(string content) {
            // Counts UTF-16 code units, not bytes. GetStringByteLength gives the UTF-8 byte count
            // instead.
            return content.Length;
        }


        /// <summary>
        /// 截取字符
        /// </summary>
        public static string Substring(string content,int start,int len)
        {
            // Throws ArgumentOutOfRangeException when start plus len runs past the end. For
            // example, a 5-character string with start 3 and len 3 throws.
            return content.Substring(start,len);
        }


        /// <summary>
        /// 获取text颜色的开始下标
        /// </summary>
        /// <param name="content"></param>
        /// <param name="dialogIndex"></param>
        /// <returns></returns>
        public static int GetStringColorIndex(string content, int dialogIndex)
        {
            // Without a colour tag at the current position, the index passed in is returned
            // unchanged. When a tag is there, the index jumps past the whole coloured run, so the
            // caller reveals the tagged text at once instead of one character of markup at a time.
            int show_num = dialogIndex;//显示文字数       
            // The tag test starts one character before dialogIndex, clamped to 0 so that
            // dialogIndex 0 still reads from the first character.
            int tagStart = dialogIndex - 1 < 0 ? 0 : dialogIndex - 1;
            // Length must be strictly greater than dialogIndex + 7, which keeps the 7-character
            // read from position tagStart inside the string.
            if (content.Length > dialogIndex + 7)
            {
                string stringTest = content.Substring(tagStart, 7);
                // Example: for "ab<color=red>x</color>" with dialogIndex 3, tagStart is 2 and the
                // read is "<color=". The first "</color>" after tagStart is at 14, so 21 is
                // returned.
                if (stringTest == "<color=")
                {
                    // The search starts at tagStart, so it finds the end tag that belongs to this
                    // opening tag and not an earlier one.
                    int end_pos = content.IndexOf("</color>", tagStart);
                    // IndexOf returns -1 when no end tag follows. The test then fails and show_num
                    // keeps dialogIndex.
                    if (end_pos > 0)//极限处理
                    {
                        // Adding 7 to the start of the eight-character end tag lands on its
                        // closing '>'.
                        show_num = end_pos + 7;
                    }
                }
            }
            return show_num;
        }



        public static int Int(object o) {
            // Convert.ToInt32 returns 0 for null, parses strings with the current culture, and
            // rounds fractional numbers to the nearest even integer, so 2.5 becomes 2 and 3.5
            // becomes 4.
            return Convert.ToInt32(o);
        }

        public static float Float(object o) {
            // The value is rounded to two decimals through a double, for example 3.14159 becomes
            // 3.14. The result is still a float, so it can hold a nearby binary value rather than
            // the exact decimal.
            return (float)Math.Round(Convert.ToSingle(o), 2);
        }

        public static long Long(object o) {
            // Follows the same Convert rules as Int, with a 64-bit range.
            return Convert.ToInt64(o);
        }

        public static int RandomInt(int min, int max)
        {
            // The integer overload of Random.Range excludes max, so (1, 4) yields 1, 2 or 3. When
            // min equals max, min is returned.
            return UnityEngine.Random.Range(min, max);
        }

        public static int Random(int min, int max) {
            // Identical to RandomInt: max is excluded.
            return UnityEngine.Random.Range(min, max);
        }

        public static float Random(float min, float max) {
            // The float overload of Random.Range includes both ends.
            return UnityEngine.Random.Range(min, max);
        }

        /// <summary>
        /// UID
        /// </summary>
        public static string Uid(string uid) {
            // Keeps only the text after the last underscore, so "abc_12_34" gives "34". Without an
            // underscore, position is -1 and Remove(0, 0) returns the whole string. A trailing
            // underscore gives an empty string.
            int position = uid.LastIndexOf('_');
            return uid.Remove(0, position + 1);
        }

        public static string[] SplitString(string str ,char split)
        {
            // Empty pieces are kept. "a,,b" split on ',' gives three entries, the middle one
            // empty.
            return str.Split(split);
        }

        public static string ReplaceString(string str, string oldChar, string newChar)
        {
            // String.Replace replaces every occurrence. It throws when oldChar is null or empty.
            return str.Replace(oldChar, newChar);
        }

        /// <summary>
        /// 计算两个时间字符串的 秒数差
        /// </summary>
        /// <param name="t1"></param>
        /// <param name="t2"></param>
        /// <returns></returns>
        public static int GetSecondsByString(string t1, string t2)
        {


            // This gives the seconds from t2 until t1, which is negative when t1 is earlier. The
            // cast to int truncates toward zero. The strings are parsed with the current culture.
            long ticks = Convert.ToDateTime(t1).Ticks - Convert.ToDateTime(t2).Ticks;

            TimeSpan t = new TimeSpan(ticks);
            // The cast keeps whole seconds only. A difference of 90.9 seconds gives 90, and -90.9
            // gives -90.
            return (int)t.TotalSeconds;

        }


        /// <summary>
        /// 判断日期是否已经过去
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public static bool IsExpired(string t)
        {
            // The string is parsed with the current culture and compared with local time. The
            // parsed value is written to the error log on every call.
            DateTime a = Convert.ToDateTime(t);
            LogError("IsExpired>>>>>>>>"+ a.ToString());
            return a.Ticks < DateTime.Now.Ticks;
        }

        /// <summary>
        /// 根据日期字符串转为时间
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public static DateTime FormatDateByString(string t)
        {
            // Throws FormatException for text that cannot be parsed. A null string gives
            // DateTime.MinValue instead.
            return Convert.ToDateTime(t);
        }


        /// <summary>
        /// 根据时间戳字符串转为时间
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public static string FormatDateByMill(int mill)
        {
            // The epoch is built with an unspecified kind, and ToLocalTime treats that as UTC, so
            // the start already carries the device's offset. With mill 3600 on a UTC+8 device, end
            // is 09:00 local on the epoch day. Despite the name, mill is added as seconds.
            DateTime start = new DateTime(1970, 1, 1, 0, 0, 0, 0).ToLocalTime();
            DateTime end = start.AddSeconds(mill);
            Debug.LogError(end.ToShortDateString());
            // Month, day, hour and minute are joined with Chinese unit characters and no zero
            // padding, so 9:05 prints its minute as 5.
            return end.Month+"月"+ end.Day + "日"+end.Hour+"时"+end.Minute+"分";
        }

        public static byte[] GetByteBySprite(Sprite sp)
        {
            Debug.LogError("==========GetByteBySprite==========" + sp);
            // The whole texture behind the sprite is encoded, not only the sprite's rectangle. A
            // sprite packed in an atlas therefore yields the full atlas image.
            Texture2D texture = sp.texture;

            Debug.LogError("==========GetByteBySprite==========" + texture);
            // Compressed or non-readable textures cannot be encoded directly, so a readable copy
            // is made first.
            Texture2D readableTexture = DeCompress(texture);

            byte[] bytes = readableTexture.EncodeToJPG();
            // The copy exists only to produce the bytes. It is destroyed once the JPG data has
            // been taken, and the caller receives only the byte array.
            UnityEngine.Object.Destroy(readableTexture);

            Debug.LogError("==========GetByteBySprite==========" + bytes);

            return bytes;


        }

        public static byte[] GetBytesByRes()
        {
            // Loads a Texture2D by a fixed name from a Resources folder. A missing asset returns
            // null, and DeCompress then fails on source.width.
            Texture2D texture = UnityEngine.Resources.Load<Texture2D>("shred");
            Texture2D readableTexture = DeCompress(texture);
            byte[] bytes = readableTexture.EncodeToJPG();
            UnityEngine.Object.Destroy(readableTexture);
            return bytes;
        }

        /// <summary>
        /// 解压纹理Texture
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static Texture2D DeCompress(Texture2D source)
        {
            // Goes through a temporary render texture so the GPU converts any source format,
            // including compressed ones, into pixels the CPU can read back. The linear read/write
            // flag keeps the blit from applying an sRGB conversion.
            RenderTexture renderTex = RenderTexture.GetTemporary(
                        source.width,
                        source.height,
                        0,
                        RenderTextureFormat.Default,
                        RenderTextureReadWrite.Linear);

            Graphics.Blit(source, renderTex);
            // ReadPixels reads from whatever RenderTexture is active. The current one is saved
            // here and restored after the read, so other rendering code still finds its own
            // target.
            RenderTexture previous = RenderTexture.active;
            RenderTexture.active = renderTex;
            // The new texture uses the default RGBA32 format. The caller owns it and must destroy
            // it, as GetByteBySprite and GetBytesByRes do.
            Texture2D readableText = new Texture2D(source.width, source.height);
            readableText.ReadPixels(new Rect(0, 0, renderTex.width, renderTex.height), 0, 0);
            // Apply uploads the pixels just read, so the copy can also be drawn on the GPU.
            readableText.Apply();
            RenderTexture.active = previous;
            // Temporary render textures are pooled. Releasing this one returns it to the pool.
            RenderTexture.ReleaseTemporary(renderTex);
            return readableText;
        }



        /// <summary>
        /// 把一个时间转为ms 也就是后台的时间戳  12K  非常消耗性能  140MS
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public static long ParseTicksByString(string time)
        {
                // Expects exactly "year-month-day hour:minute:second" with one space between the
                // parts. A missing part throws IndexOutOfRangeException, non-digits throw
                // FormatException, and impossible values throw from the DateTime constructor.
                string[] parts = time.Split(' ');
                string[] dateParts = parts[0].Split('-');
                int year = int.Parse(dateParts[0]);
                int month = int.Parse(dateParts[1]);
                int day = int.Parse(dateParts[2]);
                string[] timeParts = parts[1].Split(':');
                int h = int.Parse(timeParts[0]);
                int m = int.Parse(timeParts[1]);
                int s = int.Parse(timeParts[2]);
                // The DateTime has an unspecified kind, so no time-zone conversion is applied.
                DateTime dt = new DateTime(year, month, day, h, m, s);
                LogError(dt.Ticks.ToString());
                // Ticks are 100-nanosecond units, so dividing by 10,000 gives milliseconds. These
                // count from the start of year 1, not from 1970, so they do not match GetTime.
                return dt.Ticks / 10000;
        }

        /// <summary>
        /// 取得当前时间戳,自1970年1月1日 毫秒
        /// </summary>
        public static long GetTime()
        {

            // Both tick counts share the same zero point, so the difference is the UTC time
            // elapsed since the 1970 epoch, returned in whole milliseconds.
            TimeSpan toNow = new TimeSpan(DateTime.UtcNow.Ticks - new DateTime(1970, 1, 1, 0, 0, 0).Ticks);
            return (long)toNow.TotalMilliseconds;


        }

        /// <summary>
        /// 取得今天当前 时间 如返回  3600000 毫秒就是今天1点
        /// </summary>
        /// <returns></returns>
        public static int CurrentTimeMills()
        {
                    
            // The parts of the date come from UtcNow, so the result counts from UTC midnight, not
            // local midnight. At 01:00 UTC it returns 3,600,000.
            int year = DateTime.UtcNow.Year;
            int Month = DateTime.UtcNow.Month;
            int day = DateTime.UtcNow.Day;
            TimeSpan toNow = new TimeSpan(DateTime.UtcNow.Ticks - new DateTime(year, Month, day, 0, 0, 0).Ticks);
            // A day has at most 86,399,999 milliseconds, which fits in an int.
            return (int)toNow.TotalMilliseconds;
            

        }
     

        public static int CurrentTicks()
        {
            // The cast keeps only the low 32 bits of the tick count. The value wraps about every
            // seven minutes and can be negative, so it cannot measure elapsed time.
            return (int)DateTime.UtcNow.Ticks;
        }


        /// <summary>  
        /// 获取本机IP  
        /// </summary>  
        /// <returns>192.168.0.73</returns>  
        public static string GetIP()
        {
            // The legacy network API is tried first. DNS is used only when that gives null or an
            // empty string.
            string _localIp = Network.player.ipAddress;
            if (_localIp == null || _localIp == string.Empty) //如果 _localIp 为空    
            {
                try
                {
                    string hostName = System.Net.Dns.GetHostName(); //得到主机名  
                    if (hostName != null)
                    {
                        IPAddress[] ipAddrs = System.Net.Dns.GetHostAddresses(hostName);
                        // The first address DNS returns is used, which may be IPv6 or loopback
                        // depending on the host. With no addresses, the earlier null or empty
                        // value is returned.
                        if (ipAddrs.Length > 0) _localIp = ipAddrs[0].ToString();
                    }
                    else
                        _localIp = string.Empty;
                }
                catch (Exception)
                {
                    // Any DNS failure gives an empty string rather than an exception.
                    _localIp = string.Empty;
                }
            }
            return _localIp;
        }

        /// <summary>
        /// 搜索子物体组件-GameObject版
        /// </summary>
        public static T Get<T>(GameObject go, string subnode) where T : Component
        {
            if (go != null)
            {
                // Transform.Find looks at direct children, or follows a path such as "a/b". It
                // does not search the whole hierarchy.
                Transform sub = go.transform.Find(subnode);
                // Returns null when the child is missing or has no component of type T. A null go
                // also gives null.
                if (sub != null) return sub.GetComponent<T>();
            }
            return null;
        }

        /// <summary>
        /// 搜索子物体组件-Transform版
        /// </summary>
        public static T Get<T>(Transform go, string subnode) where T : Component
        {
            if (go != null)
            {
                Transform sub = go.Find(subnode);
                if (sub != null) return sub.GetComponent<T>();
            }
            return null;
        }

        /// <summary>
        /// 搜索子物体组件-Component版
        /// </summary>
        public static T Get<T>(Component go, string subnode) where T : Component
        {
            // This overload has no null checks. A missing child throws a NullReferenceException
            // instead of returning null.
            return go.transform.Find(subnode).GetComponent<T>();
        }

        /// <summary>
        /// 添加组件
        /// </summary>
        public static T Add<T>(GameObject go) where T : Component
        {
            if (go != null) {
                // Every existing component of type T is removed first, so the caller gets a fresh
                // component.
                T[] ts = go.GetComponents<T>();
                for (int i = 0; i < ts.Length; i++) {
                    // Destroy is deferred to the end of the frame, so the old components still
                    // exist when AddComponent runs on the next line.
                    if (ts[i] != null) GameObject.Destroy(ts[i]);
                }
                return go.gameObject.AddComponent<T>();
            }
            return null;
        }

        /// <summary>
        /// 添加组件
        /// </summary>
        public static T Add<T>(Transform go) where T : Component
        {
            // A null Transform throws here, before the GameObject overload's null check is
            // reached.
            return Add<T>(go.gameObject);
        }

        /// <summary>
        /// 设置活动
        /// </summary>
        /// <param name="go"></param>
        /// <param name="active"></param>
        /// <returns></returns>
        public static void SetActive(GameObject go, bool active) {                       
            // Only the object's own flag is compared. An object hidden by an inactive parent still
            // reports true here and is left as it is.
            if (go.activeSelf != active) {                            
                go.SetActive(active);                           
            }                        
        }

        /// <summary>
        /// 查找子对象
        /// </summary>
        public static GameObject Child(GameObject go, string subnode) {
            // Same lookup as the Transform overload. A null go throws.
            return Child(go.transform, subnode);
        }

        /// <summary>
        /// 查找子对象
        /// </summary>
        public static GameObject Child(Transform go, string subnode)
        {
            // Returns null for a missing child rather than throwing.
            Transform tran = go.Find(subnode);
            if (tran == null) return null;
            return tran.gameObject;
        }

        /// <summary>
        /// 由名字找到目标子物体
        /// </summary>
        public static GameObject FindTargetChild(Transform go, string target)
        {
            // Searches every descendant depth-first. A parent is tested before its subtree, and
            // siblings in index order. The root itself is never tested, and the first match in
            // that order is returned.
            List<GameObject> list = new List<GameObject>();
            // The whole tree is walked and every match is collected, even though only the first
            // one is used.
            FindChildByName(go, target, list);
            if (list.Count > 0)
            {
                return list[0];
            }
            return null;
        }

        private static void FindChildByName(Transform go, string target, List<GameObject> list)
        {
            // Enumerating a Transform yields only its direct children. Recursion handles the
            // deeper levels.
            foreach (Transform tran in go)
            {
                if (tran.name == target)
                {
                    list.Add(tran.gameObject);
                }
                if (tran.childCount > 0)
                {
                    FindChildByName(tran, target, list);
                }
            }
        }

        /// <summary>
        /// 查找子对象 包括兄弟对象
        /// </summary>
        public static GameObject Peer(GameObject go, string subnode)
        {
            return Peer(go.transform, subnode);
        }
      
        /// <summary>
        /// 查找子对象 包括兄弟对象
        /// </summary>
        public static GameObject Peer(Transform go, string subnode)
        {
            // Searches the parent's children, so siblings and the object itself can match. A root
            // object has no parent, and this line then throws.
            Transform tran = go.parent.Find(subnode);
            if (tran == null) return null;
            return tran.gameObject;
        }

        /// <summary>
        /// 获取UIEffect 组件
        /// </summary>
        public static void SetUIEffect(GameObject go, Coffee.UIEffects.EffectMode mode)
        {
            // The object must have a UIEffect component, or the next line throws.
            Coffee.UIEffects.UIEffect uiEffect = go.GetComponent<Coffee.UIEffects.UIEffect>();
            uiEffect.effectMode = mode;
        }

        public static void SetImageEffectNone(GameObject go)
        {
            // Clearing the effect also re-enables the Button, undoing SetImageEffectGrayscale.
            Coffee.UIEffects.UIEffect uiEffect = go.GetComponent<Coffee.UIEffects.UIEffect>();
            uiEffect.effectMode = Coffee.UIEffects.EffectMode.None;
            Button btn = go.GetComponent<Button>();
            if (btn != null) btn.enabled = true;
        }

        public static void SetImageEffectGrayscale(GameObject go)
        {
            Coffee.UIEffects.UIEffect uiEffect = go.GetComponent<Coffee.UIEffects.UIEffect>();
            // Turning grey also disables the Button, so the object ignores clicks until
            // SetImageEffectNone is called.
            uiEffect.effectMode = Coffee.UIEffects.EffectMode.Grayscale;
            Button btn = go.GetComponent<Button>();
            if(btn != null) btn.enabled = false;
        }

        /// <summary>
        /// 设置特效等级
        /// </summary>
        /// <param name="go"></param>
        /// <param name="level"></param>
        public static void SetSpriteLayer(GameObject go, string layerName)
        {
            // The SpriteRenderer must be on this object itself. Children are not searched.
            go.GetComponent<SpriteRenderer>().sortingLayerName = layerName;
        }

        /// <summary>
        /// 触发GraphicRaycaster 此方法只适用于场景中只有一个canvas, 在游戏里 有2个canvas, 这个方法就不用了
        /// </summary>
        /// <returns></returns>
        public static GameObject GetOverUI() {

            // Only the canvas tagged "MainCanvas" is tested, so UI on any other canvas is not
            // seen.
            GameObject canvas = GameObject.FindGameObjectWithTag("MainCanvas");
            PointerEventData ped = new PointerEventData(UnityEngine.EventSystems.EventSystem.current);
            ped.position = Input.mousePosition;
            GraphicRaycaster gr = canvas.GetComponent<GraphicRaycaster>();
            List<RaycastResult> results = new List<RaycastResult>();
            // GraphicRaycaster sorts its hits frontmost first, so results[0] below is the topmost
            // graphic under the mouse.
            gr.Raycast(ped, results);
            if (results.Count == 0)
            {
                return null;
            }
            else {
                return results[0].gameObject;
            }

        }

        public static bool CheckInternetReachability()
        {
            // Returns true exactly when reachability is carrier data or local network, which for
            // these three states matches NetAvailable.
            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                return false;
                
            }
            else if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
            {
                return true;
                //无线连接，广域网， 3G 或 2G 网络流量消耗。
            }
            else if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
            {
                return true;
                //通过局域网
            }
            return false;

    }

        /// <summary>
        /// 判断物体是否为空对象
        /// </summary>
        public static bool IsNull(Transform go) {
            // Unity's overloaded == also reports destroyed objects as null, which a plain
            // reference check from Lua would not.
            return (go == null);
        }

        public static bool IsNullObject(UnityEngine.Object go)
        {
            return (go == null);
        }

        public static bool IsNullGameObject(GameObject go)
        {
            return (go == null);
        }

        /// <summary>
        /// 判断2个物体的位置是否相等
        /// </summary>
        public static bool EqualsTransformPosition(Transform t1,Transform t2)
        {
            // Vector3.Equals compares each component exactly, unlike Vector3 ==, which allows a
            // tiny tolerance. Positions that differ only by floating-point noise count as
            // different here.
            return t1.position.Equals(t2.position);
        }

        public static float PointDistace(Vector3 t1, Vector3 t2)
        {
            return Vector3.Distance(t1, t2);
        }


        public static bool EqualsVector3(Transform t, Vector3 v)
        {
            // Also an exact comparison, with the same caution as EqualsTransformPosition.
            return t.position.Equals(v);
        }


        /// <summary>
        /// Snaps each axis to the slot when the chip is closer than one frame's step on that axis.
        /// With velocity 100 and deltaTime 0.02 the step is 2: an x gap of 1.5 snaps and a y gap of
        /// 3 does not. The result is always true.
        /// </summary>
        public static bool CheckChipRange(Transform curr, Transform parentSlot, float velocity)
        {
            //防止两个筹码互相推挤抖动 保留当前位置
            var currPos = curr.position;

            if (Mathf.Abs(curr.position.x - parentSlot.position.x) < velocity * Time.deltaTime)
            {
                Vector3 pos = curr.position;
                pos.x = parentSlot.position.x;
                curr.position = pos;
            }
            if (Mathf.Abs(curr.position.y - parentSlot.position.y) < velocity * Time.deltaTime)
            {
                Vector3 pos = curr.position;
                pos.y = parentSlot.position.y;
                curr.position = pos;
            }
            if (curr.position == parentSlot.position && curr.position != parentSlot.position)
            {
                curr.position = currPos;
            }
            return true;
        }


        /// <summary>
        /// Moves the chip one frame's step toward the slot. CheckChipRange then finishes the
        /// approach by snapping when the chip is close.
        /// </summary>
        public static bool TransformChipVector(Transform chip, Transform parentSlot, float velocity)
        {
            //防止两个筹码互相推挤抖动 保留当前位置
            
            Vector3 vector3 = Vector3.zero;

            // The ±10 values only mark a direction on each axis. The magnitude is dropped by the
            // normalisation below.
            if (chip.position.x < parentSlot.position.x)
            {
                vector3.x = 10;
            }
            if (chip.position.x > parentSlot.position.x)
            {
                vector3.x = -10;
            }
            if (chip.position.y < parentSlot.position.y)
            {
                vector3.y = 10;
            }
            if (chip.position.y > parentSlot.position.y)
            {
                vector3.y = -10;
            }


            // Normalising makes the speed equal to velocity whether the chip moves along one axis
            // or diagonally. A chip left of and below the slot gets (0.707, 0.707) times velocity.
            // When both axes already match, the zero vector stays zero and the chip does not move.
            vector3 = vector3.normalized * velocity;
            chip.position = chip.position + vector3 * Time.deltaTime;
            return true;


        }


        /// <summary>
        /// 播放骨骼动画
        /// </summary>
        /// <param name="go"></param>
        /// <param name="name"></param>
        /// <param name="func"></param>
        public static void PlaySpineGraphic(GameObject go, string name, bool loop, LuaFunction func)
        {

            // The object must carry a SkeletonGraphic component, or the animation call below
            // throws.
            Spine.Unity.SkeletonGraphic skeletonGraphic = go.GetComponent<Spine.Unity.SkeletonGraphic>();


            // Track 0 is replaced by the new animation. The Lua function is called once, at the
            // first completion (a looping animation completes again on every loop), and then
            // disposed, and func must not be null.
            skeletonGraphic.AnimationState.SetAnimation(0, name, loop).Complete += delegate {
                if (func == null) return;
                func.Call();
                func.Dispose();
                func = null;
            };
              
        }

        /// <summary>
        /// 从头正向播放动画
        /// </summary>
        /// <param name="animation"></param>
        /// <param name="name"></param>
        public static void PlayForward(Animation animation, string name)
        {
            // Indexing with an unknown name returns null, and the next line then throws.
            AnimationState state = animation[name];
            state.speed = 1;//速度为1，正常播放  
            // Resetting speed and time makes the clip start from its first frame forward, even
            // after PlayBack left it reversed.
            state.time = 0;
            animation.Play(name);
        }



        /// <summary>
         /// 这个方法来自官方,播放滑动组建
         /// </summary>
        /// <param name="animation"></param>
        /// <param name="name"></param>
        public static void PlayEnd(Animation animation, string name)
        {
                AnimationState state = animation[name];
                state.speed = 1;//速度为1，正常播放  
                // The state starts at the clip's end time while still playing forward.
                state.time = state.clip.length;
                animation.Play(name);
        }

        public static void PlayForwardCallback(Animation animation, string name, LuaFunction func)
        {

            AnimationState state = animation[name];
            state.speed = 1;//速度为1，正常播放  
            // Only the state is prepared here. Starting playback and invoking func are left to
            // AnimationCallback.PlayAnimation.
            state.time = 0;

            // One AnimationCallback per object is reused. It is added only the first time.
            Core.UI.AnimationCallback callback = animation.gameObject.GetComponent<Core.UI.AnimationCallback>();
            if (callback == null)
            {
                callback = animation.gameObject.AddComponent<Core.UI.AnimationCallback>();
            }
            callback.PlayAnimation(name, func);
        }


        /// <summary>
        /// 进度动画自动播放方法
        /// </summary>
        /// <param name="animation"></param>
        /// <param name="name"></param>
        /// <param name="time"></param>
        public static void PlayForwardByTime(Animation animation, string name, float time)
        {

            AnimationState state = animation[name];
            state.speed = 1;//速度为1，正常播放  
            // time is a fraction of the clip, not seconds. With a 2-second clip, 0.25 starts
            // playback at 0.5 seconds.
            state.time = time * state.clip.length;
            animation.Play(name);

        }
        public static void PlayBack(Animation animation, string name)
        {
            AnimationState state = animation[name];
            // A negative speed starting from the end runs the clip backwards toward time 0.
            state.speed = -1;//速度为-1，反播  
            state.time = state.clip.length;
            animation.Play(name);
        }

        public static void PlayBackCallback(Animation animation, string name, LuaFunction func)
        {
            AnimationState state = animation[name];
            state.speed = -1;//速度为-1，反播  
            // Mirrors PlayBack, but playback and the callback go through AnimationCallback as in
            // PlayForwardCallback.
            state.time = state.clip.length;

            Core.UI.AnimationCallback callback = animation.gameObject.GetComponent<Core.UI.AnimationCallback>();
            if (callback == null)
            {
                callback = animation.gameObject.AddComponent<Core.UI.AnimationCallback>();
            }
            callback.PlayAnimation(name, func);
        }

        public static float GetClipLength(Animator animator, string name)
        {
            // A linear search through the controller's clips returns the length of the first clip
            // with that exact name, in seconds at normal speed. An Animator without a controller
            // throws here.
            AnimationClip[] clips = animator.runtimeAnimatorController.animationClips;
            foreach (AnimationClip clip in clips)
            {
                if (clip.name == name)
                {
                    return (clip.length);
                }
            }
            // 0 means that no clip has that name.
            return 0;
        }

        public static float GetAnimationClipLength(Animation animation, string name)
        {
            // Returns 0 both for a missing clip and for a clip of zero length.
            AnimationClip clip = animation.GetClip(name);
            if (clip != null) {
                return clip.length;
            }
            return 0;
        }

        /// <summary>
        /// 获取动画曲线的值
        /// </summary>
        public static float GetCurveTime(GameObject go ,float time)
        {
            // The object must carry this AnimationCurve component, and its Evaluate gives the
            // value at time.
            Core.UI.AnimationCurve curve = go.GetComponent<Core.UI.AnimationCurve>();
            return curve.Evaluate(time);
        }

        /// <summary>
        /// 添加按钮事件
        /// </summary>
        public static void AddClick(GameObject go, LuaFunction luafunc) {
            // A Button is added when the object has none, so any GameObject can be made clickable.
            Button button = go.GetComponent<Button>();
            if (button == null)
            {
                button = go.AddComponent<Button>();
            }


            // If a UIPlayerSound component is present, empty bundle or clip names are filled with
            // default names. None is added when it is missing.
            UIPlayerSound uiPlayerSound = go.GetComponent<UIPlayerSound>();
            if (uiPlayerSound == null)
            {
            }


            if (uiPlayerSound != null)
            {
                if (string.IsNullOrEmpty(uiPlayerSound.audioABName))
                {
                    uiPlayerSound.audioABName = "se";
                }
                if (string.IsNullOrEmpty(uiPlayerSound.audioClipName))
                {
                    uiPlayerSound.audioClipName = "Se_Ui_Enter";
                }
            }

            

        




        // Listeners build up: calling AddClick twice runs the Lua function twice per click until
        // ClearClick is called. The clicked object is passed to Lua as the argument.
        button.onClick.AddListener(() =>
            {
                luafunc.Call(go);
            });


            
        }

        /// <summary>
        /// 清空点击事件
        /// </summary>
        /// <param name="go"></param>
        public static void ClearClick(GameObject go)
        {
            // Unlike ClearInputEditEnd, this adds a Button when none exists, so clearing a plain
            // object leaves a Button on it.
            Button button = go.GetComponent<Button>();
            if (button == null)
            {
                button = go.AddComponent<Button>();
            }
            // RemoveAllListeners removes only listeners added from code. Persistent listeners set
            // up in the Inspector keep firing.
            button.onClick.RemoveAllListeners();
        }

        /// <summary>
        /// 添加按钮事件
        /// </summary>
        public static void AddInputEditEnd(GameObject go, LuaFunction luaFunc)
        {
            InputField btnInputField = go.GetComponent<InputField>();
            if (btnInputField == null)
            {
                btnInputField = go.AddComponent<InputField>();
            }

            // onEndEdit passes the final text, and that string is what reaches Lua.
            btnInputField.onEndEdit.AddListener((arg0) => 
            {
                luaFunc.Call(arg0);
            });
        }

        /// <summary>
        /// 清空按钮事件
        /// </summary>
        public static void ClearInputEditEnd(GameObject go)
        {
            // No InputField is added here, so clearing an object without one does nothing.
            InputField btnInputField = go.GetComponent<InputField>();
            if (btnInputField != null)
            {
                btnInputField.onEndEdit.RemoveAllListeners();
            }
        }

        /// <summary>
        /// 添加按钮事件
        /// </summary>
        public static void AddToggleClick(GameObject go, LuaFunction luafunc) {
            // No Toggle is added. An object without one throws on the next line.
            Toggle toggle = go.GetComponent<Toggle>();
         
            // Lua receives the new on/off state of the toggle.
            toggle.onValueChanged.AddListener((args) =>
            {
                luafunc.Call(args);
            });
        }


        public static void ClearToggleClick( GameObject go)
        {
            Toggle toggle = go.GetComponent<Toggle>();
            toggle.onValueChanged.RemoveAllListeners();
        }


        /// <summary>
        /// 计算字符串的MD5值
        /// </summary>
        public static string md5(string source)
        {
            // The string is hashed as UTF-8 bytes, so non-ASCII text produces the same hash as on
            // any other UTF-8 platform.
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            byte[] data = System.Text.Encoding.UTF8.GetBytes(source);
            byte[] md5Data = md5.ComputeHash(data, 0, data.Length);
            md5.Clear();

            string destString = "";
            for (int i = 0; i < md5Data.Length; i++)
            {
                // Convert.ToString with base 16 gives one digit for small bytes, so the padding
                // turns 10 into "0a". The result is lower-case hex.
                destString += System.Convert.ToString(md5Data[i], 16).PadLeft(2, '0');
            }
            // The 16 hash bytes at two digits each already make 32 characters here.
            destString = destString.PadLeft(32, '0');
            return destString;
        }

        /// <summary>
        /// 计算文件的MD5值
        /// </summary>
        public static string md5file(string file)
        {
            try
            {
                // FileMode.Open requires the file to exist. A missing file ends in the catch
                // below.
                FileStream fs = new FileStream(file, FileMode.Open);
                System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
                byte[] retVal = md5.ComputeHash(fs);
                fs.Close();

                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < retVal.Length; i++)
                {
                    // "x2" formats each byte as two lower-case hex digits, the same format md5
                    // returns for strings.
                    sb.Append(retVal[i].ToString("x2"));
                }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as a plain Exception that carries only the original
                // message.
                throw new Exception("md5file() fail, error:" + ex.Message);
            }
        }

        /// <summary>
        /// 清除所有子节点
        /// </summary>
        public static void ClearChild(Transform go)
        {
            if (go == null) return;
            // Children are visited from the last index down. Destroy is deferred, so childCount
            // and the indices do not change during the loop, and the children remain until the end
            // of the frame.
            for (int i = go.childCount - 1; i >= 0; i--)
            {
                GameObject.Destroy(go.GetChild(i).gameObject);
            }
        }

        public static void SetTransformLayer(Transform go,string layer)
        {
            // Unknown layer names make NameToLayer return -1. The name is looked up again for
            // every object visited.
            go.gameObject.layer = LayerMask.NameToLayer(layer);
            // Each child's layer is set here and again as the root of its own recursive call. The
            // result is the same.
            foreach (Transform tran in go)
            {
                tran.gameObject.layer = LayerMask.NameToLayer(layer);
                if (tran.childCount > 0)
                {
                    SetTransformLayer(tran, layer);
                }
            }
        }

        /// <summary>
        /// 清理内存
        /// </summary>
        public static void ClearMemory() {
            // The .NET heap is collected first, then unused Unity assets. UnloadUnusedAssets runs
            // asynchronously and is not awaited. Lua's collector runs only when a LuaManager is
            // registered.
            GC.Collect(); Resources.UnloadUnusedAssets();
            LuaManager mgr = AppFacade.Instance.GetManager<LuaManager>(ManagerName.Lua);
            if (mgr != null) mgr.LuaGC();
        }

        /// <summary>
        /// 取得数据存放目录
        /// </summary>
        public static string DataPath {
            get {
                // The app name is lower-cased so the folder name is the same on every platform.
                string game = AppConst.AppName.ToLower();
                if (Application.isMobilePlatform) {
                    // Mobile builds use the writable persistent data folder, with the app name as
                    // a subfolder.
                    return Application.persistentDataPath + "/" + game + "/";
                }
                if (Application.platform == RuntimePlatform.OSXEditor) {
                    // In the macOS editor the folder sits next to the Assets folder. A dataPath of
                    // "/p/Proj/Assets" gives "/p/Proj/" plus the app name.
                    int i = Application.dataPath.LastIndexOf('/');
                    return Application.dataPath.Substring(0, i + 1) + game + "/";
                }
                // Every other platform, including standalone players and the Windows editor, falls
                // back to a folder at the root of drive C.
                return "c:/" + game + "/";
            }
        }

        public static string GetRelativePath() {
            if (Application.isEditor)
                return "file://" + System.Environment.CurrentDirectory.Replace("\\", "/") + "/Assets/StreamingAssets/";
            else if (Application.isMobilePlatform || Application.isConsolePlatform)
                return "file://" + DataPath;
            else // For standalone player.
                return "file://" + Application.streamingAssetsPath + "/";
        }

        /// <summary>
        /// 取得行文本
        /// </summary>
        public static string GetFileText(string path) {
            // Reads the whole file at once. A missing file throws FileNotFoundException.
            return File.ReadAllText(path);
        }

        /// <summary>
        /// 网络可用
        /// </summary>
        public static bool NetAvailable {
            get {
                // True for both carrier data and a local network.
                return Application.internetReachability != NetworkReachability.NotReachable;
            }
        }

        /// <summary>
        /// 是否是无线
        /// </summary>
        public static bool IsWifi {
            get {
                // Unity reports Wi-Fi and wired connections alike as local network, so this is
                // also true for wired links.
                return Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork;
            }
        }

        public static bool IsNet
        {
            get
            {
                // True only on a mobile data connection.
                return Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork;
            }
        }

        /// <summary>
        /// 应用程序内容路径
        /// </summary>
        public static string AppContentPath() {
            string path = string.Empty;
            switch (Application.platform) {
               case RuntimePlatform.Android:
                    // On Android the path points inside the APK. Paths there can be read through
                    // Unity's web request APIs, but not with System.IO.File.
                    path = "jar:file://" + Application.dataPath + "!/assets/";
                    break;
                case RuntimePlatform.IPhonePlayer:
                    // iOS places StreamingAssets under the Raw folder of the app bundle.
                    path = Application.dataPath + "/Raw/";
                    break;
                default:
                    path = Application.dataPath + "/StreamingAssets/";
                    break;
            }
            return path;
        }

        /// <summary>
        /// 是否调用lualog
        /// </summary>
        /// <param name="bo"></param>
        public static void IsUseLog(bool isShow)
        {
            // Controls whether the ToLua Debugger methods below produce output.
            Debugger.useLog = isShow;
        }

        /// <summary>
        /// 添加日志输出(Lua侧是用debugger.Log方法)
        /// </summary>
        public static void DebuggerLog(string str) {
            Debugger.Log(str);
        }
        public static void DebuggerWarning(string str) {
            Debugger.LogWarning(str);
        }
        public static void DebuggerError(string str) {
            Debugger.LogError(str);
        }


        // <summary>
        /// 添加日志输出
        /// </summary>
        public static void Log(string str) {
            // These three go straight to Unity's Debug, unlike the Debugger versions above, which
            // follow IsUseLog.
            Debug.Log(str);
        }
        public static void LogWarning(string str) {
            Debug.LogWarning(str);
        }
        public static void LogError(string str) {
            Debug.LogError(str);
        }

        public static void PlayiTweenScale(iTween twn, int x, int y, int z ,float time)
        {
            // The iTween component is only used to find its GameObject. A null or already
            // destroyed one is logged and nothing happens.
            if (twn == null || twn.gameObject == null)
            {
                Debugger.LogError("c# --- Util.PlayScale is error ! ---");
                return;
            }

            // Starts a new iTween scale to whole-number x, y and z over time seconds.
            iTween.ScaleTo(twn.gameObject, new Vector3(x, y, z), time);
        }


        /// <summary>
        /// 检测运行环境
        /// </summary>
        public static int CheckRuntimeFile() {
            // Returns 0 in players without checking anything. The editor checks run in order, so
            // -1 wins over -2 when both fail.
            if (!Application.isEditor) return 0;
 
            string streamDir = Application.dataPath + "/StreamingAssets/";
            // -1 means StreamingAssets is missing, has no top-level files, or lacks files.txt.
            if (!Directory.Exists(streamDir)) {
                return -1;
            } else {
                string[] files = Directory.GetFiles(streamDir);
                if (files.Length == 0) return -1;
 								
 				if (!File.Exists(streamDir + "files.txt")) {
 					return -1;
 				}
			}
 
            string sourceDir = AppConst.FrameworkRoot + "/ToLua/Source/Generate/";
            // -2 means the generated ToLua wrapper folder is missing or has no top-level files.
            if (!Directory.Exists(sourceDir)) {
                return -2;
            } else {
                string[] files = Directory.GetFiles(sourceDir);
                if (files.Length == 0) return -2;
            }
            return 0;
        }

        /// <summary>
        /// 执行Lua函数
        /// </summary>
        public static object[] CallMethod(string module, string func, params object[] args)
        {
            LuaManager luaMgr = AppFacade.Instance.GetManager<LuaManager>(ManagerName.Lua);
            if (luaMgr == null) return null;
            // The name passed is module and function joined by a dot, for example "Game" and
            // "Start" give "Game.Start". Null is returned when no LuaManager is registered.
            return luaMgr.CallFunction(module + "." + func, args);
        }

        /// <summary>
        /// 检测环境
        /// </summary>
        public static bool CheckEnvironment()
        {

            return true;
        }
        #region table处理逻辑
        public static void ChangeEnvironmentLightColor(float r, float g, float b, float a)
        {            
            // Sets the scene's ambient light colour directly from the four components.
            RenderSettings.ambientLight = new Color(r,g,b,a);
        }
        /// <summary>
        /// 搜索物体Shader 并重新赋值找到的shader
        /// </summary>
        public static void FindShader(GameObject go)
        {
            // GetComponentsInChildren skips inactive children by default. Reading
            // renderer.materials creates a separate copy of each material for that renderer.
            Renderer[] renderers = go.GetComponentsInChildren<Renderer>();
            foreach (Renderer renderer in renderers)
            {
                foreach (Material material in renderer.materials)
                {
                    // The shader is looked up again by name, and the found shader is assigned even
                    // when it has the same name as the current one.
                    Shader s = Shader.Find(material.shader.name);
                    if (s != null)
                    {
                        Debug.Log("gameObject name is " + renderer.gameObject.name + " shader name is " + material.shader.name);
                        material.shader = s;
                    }
                    else
                    {
                        // When no shader with that name is loaded, the material keeps its shader
                        // and a warning is logged.
                        Debug.LogWarning("warning gameObject name is " + renderer.gameObject.name + " shader name is " + material.shader.name);
                    }
                }
            }
        }

        /// <summary>
        /// 停止特效
        /// </summary>
        /// <param name="go"></param>
        public static void StopParticleSystem(GameObject go)
        {
            // Only active children are found. Stop with default arguments ends emission, while
            // particles already alive finish their lifetime.
            ParticleSystem[] particles = go.GetComponentsInChildren<ParticleSystem>();
            foreach (ParticleSystem par in particles)
            {
                par.Stop();
            }
        }


        /// <summary>
        /// 根据tag取摄像头对象
        /// </summary>
        /// <param name="tag"></param>
        /// <returns></returns>
        public static Camera GetCamera(string tag)
        {
            // When no object has the tag, FindGameObjectWithTag returns null and this line throws.
            // With several tagged objects, one of them is used.
            return GameObject.FindGameObjectWithTag(tag).GetComponent<Camera>();
        }

        /// <summary>
        /// MainCamera世界坐标 转为屏幕坐标系
        /// </summary>
        /// <param name="pos"></param>
        /// <returns></returns>
        public static Vector2 GetScreenPointByWorldPoint(Vector3 pos)
        {
            Camera uiCamera = GameObject.FindGameObjectWithTag("UICamera").GetComponent<Camera>();     
            // Uses the camera tagged UICamera. The z depth of the returned point is dropped by the
            // Vector2 conversion.
            return uiCamera.WorldToScreenPoint(pos);
        }

        /// <summary>
        /// 世界转UI 
        /// </summary>
        public static void World3ToUI(Vector3 worldPos, Transform uiTarget)
        {
            Camera uiCamera = GameObject.FindGameObjectWithTag("UICamera").GetComponent<Camera>();
            Camera roleCamera = GameObject.FindGameObjectWithTag("RoleCamera").GetComponent<Camera>();
            // The world point is projected to the screen by the role camera. Its z, the depth from
            // that camera, is reused as the distance when unprojecting through the UI camera.
            Vector3 screenPos = roleCamera.WorldToScreenPoint(worldPos);
            Vector3 uiTargetPos = uiCamera.ScreenToWorldPoint(screenPos);
            // Flattening z here and in anchoredPosition3D below keeps the UI element on its canvas
            // plane.
            uiTargetPos.z = 0;
            uiTarget.position = uiTargetPos;
            uiTarget.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(uiTarget.GetComponent<RectTransform>().anchoredPosition3D.x, uiTarget.GetComponent<RectTransform>().anchoredPosition3D.y, 0);
        }

        /// <summary>
        /// 3D角色世界坐标转为 胜利特效 正交矩阵正交投影特效世界坐标
        /// </summary>
        /// <param name="worldPos"></param>
        /// <returns></returns>
        public static Vector3 GetWorld3ToParticlePosition(Vector3 worldPos)
        {

            // Converts through the screen point seen by the camera tagged RoleCamera, as
            // GetPositionCameraToCamera describes.
            return GetPositionCameraToCamera("RoleCamera", "ParticleCamera", worldPos);
        }

        /// <summary>
        /// 3D角色世界坐标转为 特效摄像头世界坐标
        /// </summary>
        /// <param name="worldPos"></param>
        /// <returns></returns>
        public static Vector3 GetRoleToParticlePosition(Vector3 worldPos)
        {
            Camera roleCamera = GameObject.FindGameObjectWithTag("RoleCamera").GetComponent<Camera>();
            Camera particleCamera = GameObject.FindGameObjectWithTag("ParticleCamera").GetComponent<Camera>();
            Vector3 screen = roleCamera.WorldToScreenPoint(worldPos);

            Vector3 offset = new Vector3(0, 0, 0);
            // The offset is zero, so its projection is zero and the depth used below is 0.
            Vector3 alongForward = Vector3.Project(offset,
                particleCamera.transform.forward);

            // With depth 0, the result lies on the particle camera's own plane. For an
            // orthographic camera, x and y still follow the screen point.
            return particleCamera.ScreenToWorldPoint(new Vector3(screen.x, screen.y,alongForward.magnitude));
        }

        /// <summary>
        /// 由角色坐标系转换为主UI坐标系
        /// </summary>
        /// <param name="worldPos"></param>
        /// <returns></returns>
        public static Vector3 GetRoleToDefaultPosition(Vector3 worldPos)
        {
            return GetPositionCameraToCamera("RoleCamera", "MainCamera", worldPos);
        }


        /// <summary>
        /// 由特效摄像头坐标系转换为主摄像头坐标系
        /// </summary>
        /// <param name="worldPos"></param>
        /// <returns></returns>
        public static Vector3 GetPositionDefaultToParticle(Vector3 worldPos)
        {
            return GetPositionCameraToCamera("ParticleCamera", "MainCamera", worldPos);
        }


        /// <summary>
        /// 由3D主Camera 转为通用正交投影UICamera世界坐标
        /// </summary>
        /// <param name="worldPos"></param>
        /// <returns></returns>
        public static Vector3 GetWorld3ToUIPosition(Vector3 worldPos)
        {
            return GetPositionCameraToCamera("MainCamera", "UICamera", worldPos);
        }


        /// <summary>
        /// 获取UI3d位置
        /// </summary>
        /// <param name="uiPos"></param>
        /// <returns></returns>
        public static Vector3 GetUIToWorldPosition(Vector3 uiPos)
        {
            Camera cameraObj = GetCamera("MainCamera");
            return cameraObj.ScreenToWorldPoint(uiPos);
        }


        public static Vector3 GetDefaultToRolePosition(Vector3 worldPos,Transform targetTransform)
        {

            Camera mainCamera = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>();
            Camera roleCamera = GameObject.FindGameObjectWithTag("RoleCamera").GetComponent<Camera>();
            // The screen point comes from the main camera and the depth from the role camera, so
            // each camera handles one half of the conversion.
            Vector3 screen = mainCamera.WorldToScreenPoint(worldPos);

            // The depth is the target's distance along the role camera's forward axis, so the
            // result lies on the plane through the target that faces that camera.
            Vector3 offset = targetTransform.position - roleCamera.transform.position; 



            Vector3 alongForward = Vector3.Project(offset,
                roleCamera.transform.forward);

            return roleCamera.ScreenToWorldPoint(new Vector3(screen.x, screen.y, alongForward.magnitude));

        }





        /// <summary>
        /// 由UI摄像头 转为特效摄像头世界坐标
        /// </summary>
        /// <param name="worldPos"></param>
        /// <returns></returns>
        public static Vector3 GetUIToParticlePosition(Vector3 worldPos)
        {
            return GetPositionCameraToCamera("UICamera", "ParticleCamera", worldPos);
        }


        /// <summary>
        /// 屏幕坐标 to 世界坐标
        /// </summary>
        /// <param name="fromCameraTag"></param>
        /// <param name="toCameraTag"></param>
        /// <param name="pos"></param>
        /// <returns></returns>
        public static Vector3 GetPositionCameraToCamera(string fromCameraTag,string toCameraTag, Vector3 pos)
        {
            // Both cameras are found by tag on every call, so frequent use repeats the search.
            Camera toCamera = GameObject.FindGameObjectWithTag(toCameraTag).GetComponent<Camera>();
            Camera fromCamera = GameObject.FindGameObjectWithTag(fromCameraTag).GetComponent<Camera>();
            Vector3 screen = fromCamera.WorldToScreenPoint(pos);
            // The screen z, the depth from the source camera, is passed on as the target camera's
            // distance. For an orthographic target, x and y do not depend on it.
            Vector3 target = toCamera.ScreenToWorldPoint(screen);
            // z is cleared, so every caller gets a point on the z = 0 plane.
            target.z = 0;
            return target;
        }


        /// <summary>
        /// 设置节点中心点位置
        /// </summary>
        /// <param name="go"></param>
        /// <param name="worldPosition"></param>
        public static void SetRectTransformPivot(GameObject go,Vector3 worldPosition)
        {
            RectTransform rt = go.GetComponent<RectTransform>();
            Vector3 local = go.transform.InverseTransformPoint(worldPosition);
            // The pivot is the point's offset from the rect's lower-left corner divided by its
            // size. For a 200×100 rect with a centred pivot, rect.x is -100 and rect.y is -50, so
            // local (50, 0) gives pivot (0.75, 0.5).
            rt.pivot = new Vector2((local.x - rt.rect.x) / rt.rect.width, (local.y - rt.rect.y) / rt.rect.height);

            //同理 如果scale不为1 由于中心点发生了变化，坐标也需要改变
            go.transform.localPosition = new Vector3(go.transform.localPosition.x+local.x*go.transform.localScale.x, go.transform.localPosition.y+local.y*go.transform.localScale.y, 0);
           
        }



        public static Vector3 GetUGUIPositionCameraToCamera(string toCameraTag,Vector3 position)
        {

            Camera toCamera = GameObject.FindGameObjectWithTag(toCameraTag).GetComponent<Camera>();

            // Returns the screen point of a world position as seen by the tagged camera. z holds
            // the depth from that camera.
            return toCamera.WorldToScreenPoint(position);
            
        }


        public static void SetUICanvasLayer(GameObject go, string layer)
        {
            Canvas layerCanvas = go.GetComponent<Canvas>();
            // Objects without a Canvas are left untouched. This method never adds one.
            if (layerCanvas != null)
            {
                layerCanvas.sortingLayerID = SortingLayer.NameToID(layer);
            }
        }

        /// <summary>
        /// 设置UI动态生成的界面，渲染顺序
        /// 这个方法的作用，只要设置好界面的顺序，修改GraphicRaycaster渲染射线就不会受到影响
        /// </summary>
        public static void SetCanvas(GameObject go, bool overrideSorting, string layer, int order, bool click)
        {
            Canvas canvas = go.GetComponent<Canvas>();
            if (canvas == null)
            {
                // A Canvas is added on demand, so the method can turn any UI node into its own
                // sorting unit.
                canvas = go.AddComponent<Canvas>();
            }
            canvas.overrideSorting = overrideSorting;//overrideSorting参数表视图是否跳转到单个canvas的渲染设置 即单独1个canvas能够完全控制自己的显示顺序
            // Layer and order are written only when overrideSorting is on. Otherwise the values
            // left on the canvas stay.
            if (overrideSorting)
            {
                canvas.sortingLayerID = SortingLayer.NameToID(layer);
                canvas.sortingOrder = order;//这2个参数的作用 则是着色层级的"sortingLayer" 和层级里的渲染“sortingOrder的” 优先级排序
                //设置layer层中的 渲染（导航）顺序， 越大越靠前
            }

            // A nested Canvas needs its own GraphicRaycaster to receive clicks. An existing
            // raycaster is never removed when click is false.
            if (click)
            {
                GraphicRaycaster graphicRaycaster = go.GetComponent<GraphicRaycaster>();
                if (graphicRaycaster == null)
                {
                    go.AddComponent<GraphicRaycaster>();
                }
            }
        }

        /// <summary>
        /// 此方法的原理是 是否点击到了指定的canvas group
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool IsRaycastUIGameObject(string name)
        {
            // Returns false at once when the pointer is not over any UI, which avoids the
            // scene-wide search below.
            if (!EventSystem.current.IsPointerOverGameObject())
            {
                return false;
            }
            // Every active GraphicRaycaster in the scene is tested. The result is true if the
            // frontmost hit of any one of them has exactly this name, so the order of the array
            // does not matter.
            GraphicRaycaster[] grs = GameObject.FindObjectsOfType<GraphicRaycaster>();
            PointerEventData eventData = new PointerEventData(UnityEngine.EventSystems.EventSystem.current);
            eventData.pressPosition = Input.mousePosition;
            eventData.position = Input.mousePosition;
            List<RaycastResult> list = new List<RaycastResult>();
            foreach (var gr in grs)
            {
                // The list is reused, so it is cleared before each raycaster fills it.
                list.Clear();
                gr.Raycast(eventData, list);
                if (list.Count > 0)
                {
                    if (list[0].gameObject != null)
                    {
                        if (list[0].gameObject.name.Equals(name))
                        {
                            return true;
                        }
                    }
                }
            }


            return false;
        }


        /// <summary>
        /// 选中Toggle
        /// </summary>
        public static void SelectToggle(Toggle toggle)
        {
            // NotifyToggleOn switches the other toggles in the group off. The toggle must belong
            // to a group, or this line throws.
            toggle.group.NotifyToggleOn(toggle);
        }


        /// <summary>
        /// 设置特效渲染层级
        /// </summary>
        /// <param name="renderer"></param>
        /// <param name="order"></param>
        public static void SetRendererOrder(Renderer renderer, int order)
        {
            // Only the sorting order changes. The sorting layer is left as it is.
            renderer.sortingOrder = order;
        }


        /// <summary>
        /// 让功能窗口显示在引导遮罩的上面
        /// </summary>
        /// <param name="go"></param>
        /// <param name="layer"></param>
        /// <param name="order"></param>
        /// <param name="overrideSorting"></param>
        /// <returns></returns>
        public static bool SetViewGuideCanvas(GameObject go, string layer, int order,bool click)
        {
            // The result is true when the object already had a Canvas, whose settings are then
            // saved, and false when one was added here.
            isHaveCanvas = true;
            Canvas canvas = go.GetComponent<Canvas>();
            if (canvas == null)
            {
                canvas = go.AddComponent<Canvas>();
                isHaveCanvas = false;
            }
            if (!isHaveCanvas)
            {
                // For a newly added canvas, nothing needs saving. RemoveViewGuideCanvas later
                // destroys it together with any raycaster.
                canvas.overrideSorting = true;
                canvas.sortingLayerID = SortingLayer.NameToID(layer);
                canvas.sortingOrder = order;

                if (click) {
                    GraphicRaycaster graphicRaycaster = go.GetComponent<GraphicRaycaster>();
                    if (graphicRaycaster == null)
                    {
                        graphicRaycaster = go.AddComponent<GraphicRaycaster>();
                    }
                }
            }
            else
            {
                // The existing order and layer go into single static slots. A second call before
                // RemoveViewGuideCanvas overwrites them. In this branch the click argument is
                // ignored.
                canvasOrder = canvas.sortingOrder;
                canvasLayer = canvas.sortingLayerID;
                canvas.overrideSorting = true;
                canvas.sortingLayerID = SortingLayer.NameToID(layer);
                canvas.sortingOrder = order;

            }
            return isHaveCanvas;
        }

        /// <summary>
        /// These three fields carry state from SetViewGuideCanvas to RemoveViewGuideCanvas and hold
        /// only one saved canvas at a time.
        /// </summary>
        private static bool isHaveCanvas = false;
        private static int canvasOrder = 0;
        private static int canvasLayer = 0;
        /// <summary>
        /// 移除设置渲染队列
        /// </summary>
        /// <param name="go"></param>
        public static void RemoveViewGuideCanvas(GameObject go)
        {
            Canvas canvas = go.GetComponent<Canvas>();
            // The branch is chosen by the flag from the most recent SetViewGuideCanvas call, not
            // by anything on this object.
            if (isHaveCanvas && canvas != null)
            {
                // The saved layer and order are restored, but overrideSorting stays on even if the
                // canvas had it off before.
                canvas.overrideSorting = true;
                canvas.sortingLayerID = canvasLayer;
                canvas.sortingOrder = canvasOrder;
            }
            else
            {
                // When the canvas was added by SetViewGuideCanvas, it and its raycaster are
                // removed entirely.
                GraphicRaycaster graphicRaycaster = go.GetComponent<GraphicRaycaster>();
                if (graphicRaycaster != null)
                {
                    GameObject.Destroy(graphicRaycaster);
                }
                GameObject.Destroy(go.GetComponent<Canvas>());
            }
        }

        public static void RemoveCanvas(GameObject go)
        {
            GraphicRaycaster graphicRaycaster = go.GetComponent<GraphicRaycaster>();
            if (graphicRaycaster != null)
            {
                // The raycaster is destroyed before the Canvas it belongs to.
                GameObject.Destroy(graphicRaycaster);
            }
            GameObject.Destroy(go.GetComponent<Canvas>());
        }


        /// <summary>
        /// 判断一个Layer是否在LayerMask里面，以2为基数，知道不停除2，会得到1，所以2的倍数，都可，前提是不能有重复的数据
        /// </summary>
        public static bool IsInLayerMask(LayerMask lm, int layer)
        {
            // Pow(2, layer) is the layer's bit, so layer 5 tests 32. A mask with value 0b100000
            // gives true.
            if ((lm.value & (int)Mathf.Pow(2, layer)) == (int)Mathf.Pow(2, layer))
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// 清除拖尾现象
        /// </summary>
        public static void ClearTrail(GameObject go)
        {
            // Clearing drops every recorded trail point. This includes active child trails only.
            TrailRenderer[] trs = go.GetComponentsInChildren<TrailRenderer>();
            foreach (var t in trs)
            {
                t.Clear();
            }

        }


        public static void SetScrollRectVerticalPosition(GameObject go, float v)
        {
            ScrollRect sr = go.GetComponent<ScrollRect>();
            if (sr != null)
            {
                // 0 is the bottom of the content and 1 the top. Objects without a ScrollRect are
                // ignored.
                sr.verticalNormalizedPosition = v;
            }
        }


        /// <summary>
        /// 获取颜色标签 [0]之类的后缀数字 ，确保输入非标签文字中的 [0] 被不错误转换
        /// </summary>
        public static string GetChatFalseText(string input)
        {
            string text = input;
            // Every match of AppConst.EmojiRegexStr is replaced by "%%".
            Regex regex = new Regex(AppConst.EmojiRegexStr, RegexOptions.Singleline);
            MatchCollection mc = regex.Matches(text);
            foreach (Match ma in mc)
            {
                // Replace changes every copy of the matched text. When the same match occurs
                // again, it is already gone on its own turn.
                text = text.Replace(ma.Groups[0].Value, "%%");
            }
            return text;
        }

        /// <summary>
        /// 修正当前颜色标签后小于等于当前颜色个数
        /// </summary>
        public static string CorrectInputText(string input, int tagCount)
        {
            string text = input;
            Regex regex = new Regex(AppConst.EmojiRegexStr, RegexOptions.Singleline);
            MatchCollection mc = regex.Matches(text);
            foreach (Match ma in mc)
            {
                // Brackets are stripped and the rest parsed as an integer. Any match that is not a
                // bracketed number throws FormatException.
                int index = int.Parse(ma.Groups[0].Value.Replace("[", string.Empty).Replace("]", string.Empty));
                if (index > tagCount)
                {
                    // With tagCount 5, "[7]" becomes "[5]" and "[3]" stays. Every copy of "[7]" in
                    // the text is rewritten at once.
                    text = text.Replace(ma.Groups[0].Value, "[" + tagCount + "]");
                }
            }
            return text;

        }

        /// <summary>
        /// 获取字符串的字节长度
        /// </summary>
        public static int GetStringByteLength(string input)
        {
            // ASCII letters take one byte and most CJK characters three, so "a中" gives 4.
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(input);
            return bytes.Length;
        }

        public static void SetReflectionProbPose(GameObject model, GameObject cameraObj, GameObject panel)
        {
        }

        /// <summary>
        /// 取得UI摄像头
        /// </summary>
        /// <returns></returns>
        public static UnityEngine.Camera GetUICamera()
        {
            // Same lookup as GetCamera("UICamera"), with the same failure when no object has the
            // tag.
            return GameObject.FindGameObjectWithTag("UICamera").GetComponent<Camera>();
        }

        public static string GetTimeStamp()
        {
            // Same quantity as GetTime, but returned as a decimal string. Convert.ToInt64 rounds
            // to the nearest value where GetTime truncates, so the two can differ by 1.
            return Convert.ToInt64(
                (System.DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0)).TotalMilliseconds
                ).ToString();
        }


        
        /// <summary>
        /// 使用信道密钥加密数据
        /// </summary>
        /// <param name="publicKeyPEM"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string GetRSAEnctrpt(string publicKeyPEM, string data)
        {
            // Literal backslash-n pairs go first, then any remaining backslashes. In the opposite
            // order the first pass would leave stray 'n' letters in the key.
            publicKeyPEM = publicKeyPEM.Replace(@"\n", String.Empty);
            publicKeyPEM = publicKeyPEM.Replace(@"\", String.Empty);
            // CryptoHelper.PemToRSAKey turns the PEM text into the XML form that FromXmlString
            // reads below.
            String publicKeyXml = CryptoHelper.PemToRSAKey(publicKeyPEM, false);
            return RSAEncrypt(publicKeyXml, data);
        }

        private static string RSAEncrypt(string publickey, string content)
        {



            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
            rsa.FromXmlString(publickey);
            byte[] cipherbytes;
            // false selects PKCS#1 v1.5 padding, which allows at most key bytes minus 11 of
            // plaintext: 117 for a 1024-bit key, 245 for 2048. Longer input throws, so it needs
            // GetRSAEnctrptBig. The padding is random, so each call gives different output.
            cipherbytes = rsa.Encrypt(Encoding.UTF8.GetBytes(content), false);

            return Convert.ToBase64String(cipherbytes);

        }


        public static string GetRSAEnctrptBig(string publicKeyPEM, string data)
        {
            publicKeyPEM = publicKeyPEM.Replace(@"\n", String.Empty);
            publicKeyPEM = publicKeyPEM.Replace(@"\", String.Empty);
            String publicKeyXml = CryptoHelper.PemToRSAKey(publicKeyPEM, false);
            return RSAEncryptBig(publicKeyXml, data);
        }

        private static string RSAEncryptBig(string publickey, string content)
        {



            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
            rsa.FromXmlString(publickey);
            Byte[] dataToEncrypt = Encoding.UTF8.GetBytes(content);
            // Each chunk fits one PKCS#1 v1.5 block. With a 2048-bit key the chunk size is 256 −
            // 11 = 245 bytes.
            int bufferSize = (rsa.KeySize / 8) - 11;
            byte[] buffer = new byte[bufferSize];

            using (MemoryStream inputStream = new MemoryStream(dataToEncrypt))
            using (MemoryStream outputStrema = new MemoryStream())
            {
                while (true)
                {
                    // A 600-byte input is read as 245, 245 and 110 bytes. That gives three
                    // 256-byte blocks, 768 bytes, and 1024 Base64 characters. The receiver must
                    // split at key size before decrypting.
                    int readSize = inputStream.Read(buffer, 0, bufferSize);//从读入流读取字节块并将该数据写入给定缓冲区 buffer中  
                    // Empty content reads zero bytes on the first pass and returns an empty
                    // string. The single-block version instead encrypts an empty array.
                    if (readSize <= 0)
                    {
                        break;
                    }
                    // The chunk is copied to an exact-length array, so a short final chunk does
                    // not carry bytes left in buffer from the previous pass.
                    byte[] tempBuffer = new byte[readSize];
                    Array.Copy(buffer, 0, tempBuffer, 0, readSize);
                    byte[] encryptedBytes = rsa.Encrypt(tempBuffer, false); //对获得的字节块使用RSAKey加密  
                    outputStrema.Write(encryptedBytes, 0, encryptedBytes.Length);  //把加密后的字节块写入输出流  
                }
                return Convert.ToBase64String(outputStrema.ToArray());//转化为字节流方便传输, ToArray  
            }

        }
        /// <summary>
        /// 判断是否为邮箱
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static bool CheckMailFormat(string input)
        {
            // The pattern is anchored at both ends, so Count is 1 only when the whole input
            // matches. It needs word characters before '@', and a domain with at least one
            // dot-separated part after it.
            Regex regex = new Regex(@"^\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*$", RegexOptions.Singleline);
            MatchCollection mc = regex.Matches(input);
            return mc.Count == 1;
        }




        /// <summary>
        /// 判断是否为手机号正则
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static bool CheckPhoneFormat(string input)
        {
            // Accepts a 3-digit prefix from the listed set followed by eight digits. 145 and 147
            // are the only 14x prefixes, and 154 and 184 are excluded.
            Regex regex = new Regex(@"^(13[0-9]|14[57]|15[012356789]|18[012356789])\d{8}$", RegexOptions.Singleline);
            MatchCollection mc = regex.Matches(input);
            // The 3 prefix digits plus 8 more give 11, matching the length test.
            return mc.Count == 1 && input.Length == 11;
        }

        /// <summary>
        /// 根据某个账号得到pid
        /// </summary>
        /// <param name="acount"></param>
        /// <returns></returns>
        public static int GetPIDWithAccount(string account)
        {
            // These four methods forward unchanged to LoginModel.
            return   LoginModel.GetPIDWithAccount(account);
        }

        
        public static string GetAnonymousAcount()
        {

            return LoginModel.GetAnonymousAcount();
        }

        public static string GetAnonymousPassword()
        {
            return LoginModel.GetAnonymousPassword();
        }

        public static void SetAnonymouseACount(string acount, string password)
        {
            LoginModel.SetAnonymouseACount(acount,password);
        }

        public static string GetAnimatorCurrentStateName(Animator animator)
        {

            UnityEngine.Debug.LogError("animator clips is null."+ animator.runtimeAnimatorController.name);
            return string.Empty;
            
        }


        public static bool IsAnimatorCurrentStateName(Animator animator,string name)
        {

          
            // Only layer 0 is checked. IsName accepts either the short state name or the
            // "Layer.State" path, and during a transition it reports the state being left.
            return animator.GetCurrentAnimatorStateInfo(0).IsName(name);

        }



        public static void SetRotateModelTransfrom(Transform target,GameObject dragObj)
        {
            if (dragObj == null)
            {
                return;
            }
            // A missing DragToRotate, like a null dragObj, makes the call do nothing.
            UnityKit.Utility.DragToRotate rotate= dragObj.GetComponent<UnityKit.Utility.DragToRotate>();
            if (rotate == null)
            {
                return;
            }
            rotate.SetRotateTransform(target);
        }



        public static string GetUUID()
        {
            // Produces the 36-character hyphenated form of a random GUID.
            return Guid.NewGuid().ToString();
        }


        /// <summary>
        /// 这玩意的作用是 上面的物体必须在同层级够下面的物体上面，否则会导致物体被覆盖、遮挡
        /// </summary>
        /// <param name="node0"></param>
        /// <param name="node1"></param>
        public static void EnsureInBottom(Transform up,Transform down)
        {

            
                // Only siblings are reordered. Objects under different parents are left as they
                // are.
                if (up.parent != down.parent)
                {
                    return;
                }
                // Later siblings draw on top in UGUI. When down comes before up, it is moved to
                // just past up's index as read before the move, which places it after up.
                if (up.GetSiblingIndex() > down.GetSiblingIndex())
                {
                    down.SetSiblingIndex(up.GetSiblingIndex() + 1);
                }
                else
                {
                    // When down is after up with a gap, it is pulled directly behind up. With up
                    // at 1 and down at 4, down moves to 2.
                    if (down.GetSiblingIndex() - up.GetSiblingIndex() > 1)
                    {
                        down.SetSiblingIndex(up.GetSiblingIndex() + 1);
                    }
                }
            



        }


        public static string FormatDate(string mill)
        {
            //utc 时间
            DateTime dt = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));

            // Appending four zeros multiplies the millisecond text by 10,000, giving ticks. "1500"
            // becomes 15,000,000 ticks, which is 1.5 seconds.
            long ticks = long.Parse(mill + "0000");
            TimeSpan ts = new TimeSpan(ticks);

            dt = dt.Add(ts);

            // Uses the same month, day, hour and minute format as FormatDateByMill.
            return dt.Month+"月"+ dt.Day+"日"+dt.Hour + "时" + dt.Minute+"分";
        }

        /// <summary>
        /// 格式化时间戳为时间
        /// </summary>
        /// <param name="mill"></param>
        /// <returns></returns>
        public static DateTime FormatDateSpan(long aMill,long mill)
        {
            // Both times get the same local epoch, so the offset cancels and only aMill minus
            // mill, in milliseconds, remains.
            DateTime dt = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));

            long aMillTicks = long.Parse(aMill + "0000");

            long millTicks = long.Parse(mill + "0000");


            TimeSpan aMillSpan = new TimeSpan(aMillTicks);
            TimeSpan millSpan = new TimeSpan(millTicks);

            DateTime aMillDate = dt.Add(aMillSpan);

            DateTime millDate = dt.Add(millSpan);


            TimeSpan difference = aMillDate - millDate;

            // The span is returned as a DateTime counted from the start of year 1. A difference of
            // 90,061,000 ms shows as day 2 at 01:01:01, so whole days are Day minus 1. A negative
            // difference throws.
            return new DateTime(difference.Ticks);
        }



        /// <summary>
        /// 根据当前日期to1970秒
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public static long TotalSeconds(DateTime dateTime)
        {
            // Subtraction ignores DateTimeKind, so a local DateTime is measured as if it were UTC.
            // The cast truncates toward zero.
            return (long)(dateTime - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
        }

          

        /// <summary>
        /// 返回粒子系统持续时间长度
        /// </summary>
        /// <param name="renderEffect"></param>
        /// <param name="currentTime"></param>
        /// <returns></returns>
        public static float ParticleSystemLength(GameObject obj)
        {
            // Returns 0 when no active child has emission enabled.
            float max = 0;
            ParticleSystem[] particles = obj.GetComponentsInChildren<ParticleSystem>();
            foreach (ParticleSystem p in particles)
            {
                if (p.enableEmission)
                {
                    if (p.loop)
                    {
                        // Any emitting looping system makes the total endless, and -1 is returned
                        // at once.
                        return -1;
                    }
                    float currentMax = 0;
                    if (p.emissionRate <= 0)
                    {
                        currentMax = p.startDelay + p.startLifetime;
                    }
                    else
                    {
                        // With delay 0.5, duration 2 and lifetime 1.5 this gives 2.5. The largest
                        // value over all systems is the result.
                        currentMax = p.startDelay + Mathf.Max(p.duration, p.startLifetime);
                    }

                    if (currentMax > max)
                    {
                        max = currentMax;
                    }
                }

            }

            return max;
        }



        /// <summary>
        /// 更换粒子系统贴图
        /// </summary>
        public static void SetParticleSystemRender(GameObject go, Sprite sprite)
        {
            // sharedMaterial is changed, so every renderer using that material shows the new
            // texture. The whole texture behind the sprite is used, not only its rectangle.
            Renderer render = go.GetComponent<ParticleSystem>().GetComponent<Renderer>();
            render.sharedMaterial.SetTexture("_MainTex", sprite.texture);
        }


        public static Vector3 TransformPosition(GameObject target,GameObject end)
        {
            // The target's pivot in world space, expressed in end's local coordinates.
            Vector3 worldPosition = target.transform.TransformPoint(Vector3.zero);
            return end.transform.InverseTransformPoint(worldPosition);
        }



        public static string GetGssid()
        {
            return LoginModel.gssid;
        }


        public static void SetParticleSheetAnimation(GameObject particle, float value)
        {

            // The particle object must carry FixTextureSheetAnimation, or the next line throws.
            Eliminate.FixTextureSheetAnimation fix = particle.GetComponent<Eliminate.FixTextureSheetAnimation>();
            fix.SetStartFrame(value);
        }



        /// <summary>
        /// 关闭顶级金币系统
        /// </summary>
        /// <param name="isClose"></param>
        public static void IsCloseFxClick(bool isClose)
        {
            // A missing FxClickManager leaves manager null, and the assignment then throws.
            FxClickManager manager = AppFacade.Instance.GetManager<FxClickManager>(ManagerName.FxClick);
            manager.IsCloseFxClick =isClose;
            
        }

      


        public static void SwitchObjTransform(GameObject target, GameObject source)
        {

            if (source == null || target == null)
            {

                return;
            }


            // Both objects must have a RectTransform.
            RectTransform move = source.transform.GetComponent<RectTransform>();

            RectTransform tar = target.transform.GetComponent<RectTransform>();

            // Anchors and pivot are copied before offsets and size, so the later values are read
            // against the same anchors as on the source.
            tar.pivot = move.pivot;
            tar.anchorMax = move.anchorMax;
            tar.anchorMin = move.anchorMin;
            tar.offsetMax = move.offsetMax;
            tar.offsetMin = move.offsetMin;
            tar.sizeDelta = move.sizeDelta;
            tar.anchoredPosition3D = move.anchoredPosition3D;
            // World position is set last, so the target lands exactly on the source even when
            // their parents differ.
            tar.position = move.position;
        }


        public static string DecomposeString(string name)
        {
            // An empty name throws at chars[0] below.
            char[] chars = name.ToCharArray(0, name.Length);
            var stringBuilder = new StringBuilder();
            // The first character is enlarged with a rich-text size tag and a space inside it, so
            // "abc" becomes "<size=35>a </size>bc".
            stringBuilder.Append("<size=35>" + chars[0]+" </size>");


            for (var i = 1; i < chars.Length; i++)
            {
                stringBuilder.Append(chars[i]);
            }

            return stringBuilder.ToString();
        }

        
        public static bool IsPointerOverGameObject(Vector2 screenPosition)
        {
            //实例化点击事件
            PointerEventData eventDataCurrPosition = new PointerEventData(UnityEngine.EventSystems.EventSystem.current);
            //将点击位置的屏幕坐标赋值给点击事件
            eventDataCurrPosition.position = new Vector2(screenPosition.x, screenPosition.y);

            List<RaycastResult> results = new List<RaycastResult>();
            //向点击处发射射线
            EventSystem.current.RaycastAll(eventDataCurrPosition, results);
            return results.Count > 0;
        }


        public static void MoveMaterialOffsetX(Renderer renderer,float offset)
        {
            // _MainTex_ST holds tiling in x and y and offset in z and w, so z is the horizontal
            // offset. renderer.material gives this renderer its own copy of the material.
            Vector4 texST = renderer.material.GetVector("_MainTex_ST");
            // The offset accumulates: calling with 0.01 every frame scrolls the texture steadily.
            texST.z += offset;
            renderer.material.SetVector("_MainTex_ST",texST);
        }

        /// <summary>
        /// 设置渲染的float 参数
        /// </summary>
        public static void SetMaterialFloat(Renderer renderer, LuaTable table, float value)
        {
            // The table is read as a string-to-string dictionary. Only its values are used, as
            // property names, all set to the same value.
            foreach (string pName in table.ToDictTable<string, string>().ToDictionary().Values)
            {
                Debug.Log(">>>>>>>>>>>>>>>>>>>>>>>>"+pName);
                renderer.material.SetFloat(pName, value);
            }
            // UpdateGIMaterials refreshes the renderer's global-illumination data after the
            // material change.
            renderer.UpdateGIMaterials();
        }




        /// <summary>
        /// 设置渲染的float 参数
        /// </summary>
        public static void SetMaterialFloat(Renderer renderer, string propertyName, float value)
        {

            renderer.material.SetFloat(propertyName, value);

            renderer.UpdateGIMaterials();
        }

        /// <summary>
        /// 动态设置解决渲染使用性能优化的材质渲染参数
        /// </summary>
        public static void SetMaterialColor(Renderer renderer, string propertyName, Color value)
        {
            // A new block replaces any block set on this renderer before, so earlier overrides
            // from other calls are lost. The material itself is not copied.
            MaterialPropertyBlock materialPropertyBlock = new MaterialPropertyBlock();
            materialPropertyBlock.SetColor(propertyName, value);   // 控制Shader渲染属性  
            renderer.SetPropertyBlock(materialPropertyBlock);
        }




        /// <summary>
        /// 获取名字的长度 按照一个中文2个字节计算
        /// </summary>
        /// <param name="input"></param>
        /// <param name="replace"></param>
        /// <returns></returns>
        public static int GetCreateNameLength(string input, string replace = "11")
        {
            if (string.IsNullOrEmpty(input))
            {
                return 0;
            }
            input = input.Trim();
            // Each character outside the range 0 to 255 becomes replace, so with "11" it counts as
            // two. " 名a " trims to "名a", becomes "11a" and gives 3.
            input = Regex.Replace(input, "[^\x00-\xff]", replace);// 替换双字节字符
            return input.Length;
        }



        /// <summary>
        /// 获取颜色的长度 按照中文的倍数计算
        /// </summary>
        /// <param name="input"></param>
        /// <param name="replace"></param>
        /// <returns></returns>
        public static int GetChatLength(string input, string replace = "11")
        {
            if (string.IsNullOrEmpty(input))
            {
                return 0;
            }
            input = input.Trim();
            // Each AppConst.EmojiRegexStr match is replaced by replace, so with "11" a tag counts
            // as two characters.
            input = Regex.Replace(input, AppConst.EmojiRegexStr, replace);// 去除颜色标签
            return input.Length;
        }



        /// <summary>
        /// 起个类型转换的方法
        /// </summary>
        /// <param name="input"></param>
        /// <param name="replace"></param>
        /// <returns></returns>
        public static bool CheckMonthSignStatus(int dirtyFlag,long status)
        {

            // Tests one bit. dirtyFlag 3 with status 10 (binary 1010) checks the bit worth 8 and
            // returns true. C# masks a long shift count to 0–63.
            return ((status & (1L << dirtyFlag)) != 0);

        }

        /// <summary>
        /// 替换按钮的图片
        /// </summary>
        /// <param name="btn1"></param>
        /// <param name="btn2"></param>
        public static void SwitchSprite(GameObject btn1,GameObject btn2)
        {
            Image  im1 = btn1.GetComponent<Image>();

            Image im2 = btn2.GetComponent<Image>();

           
            // Only btn2 changes. It takes btn1's sprite and, on the next line, that sprite's pixel
            // size.
            im2.sprite = im1.sprite;


            im2.SetNativeSize();

        }

        /// <summary>
        /// 获取一个gameobject下包括自己下tween组件最后用来自动销毁的方法
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static WhiteCat.Tween.TweenAnchoredPosition[] GetTweenAnchoredPositionsInChild(GameObject obj)
        {
            if (obj == null)
            {
                return null;
            }

            // Includes the object itself but skips inactive children.
            return obj.transform.GetComponentsInChildren<WhiteCat.Tween.TweenAnchoredPosition>();

        }
        
        /// <summary>
        /// 设置视频视屏
        /// </summary>
        /// <param name="videoClipName"></param>
        public static void SetVideoClip(UnityEngine.Video.VideoPlayer videoPlayer,string videoClipName, Action funcEnd)
        {

            ResourceRequest resourceRequest = Resources.LoadAsync<UnityEngine.Video.VideoClip>(videoClipName);

            // The clip is assigned when loading finishes, not during this call. When no asset is
            // found, funcEnd is never called. Playback is not started here.
            resourceRequest.completed += delegate (AsyncOperation operation)
            {
                if (resourceRequest.asset != null)
                {
                    videoPlayer.clip = resourceRequest.asset as UnityEngine.Video.VideoClip;
                    funcEnd?.Invoke();
                        
                }
            };
            
        }

        /// <summary>
        /// 获取多边形中心点
        /// </summary>
        /// <param name="points"></param>
        /// <returns></returns>
        public static Vector3 GetCenterByPoints(Vector3[] points)
        {
            Vector3 pointSum = Vector3.zero;
            foreach (var p in points)
                pointSum += p;

            // The average is used only as a starting centre. The bounds then grow to enclose every
            // point.
            pointSum /= points.Length;


            Bounds bd = new Bounds(pointSum,Vector3.zero);

            foreach (var p in points)
                bd.Encapsulate(p);

            // Returns the centre of the axis-aligned box, not the average. Points (0,0), (0,0) and
            // (4,0) give (2,0), while their average is (1.33,0).
            return bd.center;
        }

        /// <summary>
        /// 播放多个对象到目标的动画
        /// </summary>
        /// <param name="target"></param>
        /// <param name="imags"></param>
        /// <returns></returns>
        public static void FlyItems(GameObject content,GameObject curItem, Vector2 p2,Action func=null,float spreadTime=0.1f,float moveTime=0.3f,int curAngle=0,int curradius=100,int curspeed=60)
        {

            if (content == null || curItem==null)
            {
                return;
            }


            int angle = curAngle;
            int radius = curradius;
            int speed = curspeed;


            // Every flying image starts at curItem's world position.
            Vector2 p1 = curItem.gameObject.transform.position;


            int count = 0;
            // Includes content itself if it has an Image. With no images found, func is never
            // called.
            UnityEngine.UI.Image[] imags=content.transform.GetComponentsInChildren<UnityEngine.UI.Image>();

            

            float x = 0;
            float y = 0;


            for (int i = 0; i < imags.Length; i++)
            {
                var item = imags[i];
                Vector3 position = item.transform.position;
                position.x = p1.x;
                position.y = p1.y;
                item.transform.position = position;
                //起始点与目标中心点

                //起始点与展开半径目标点
                float angles = Mathf.Deg2Rad * angle;
                if (angles > 180)
                {
                    angles = 180;
                }



                //可以控制半径
                x = p1.x + Mathf.Cos(angles) * radius;
                // Each item spreads to a point on a circle of the given radius around the start.
                // The angle grows by speed per item, so angle 0 and speed 60 place items at 0°,
                // 60°, 120° and so on.
                y = p1.y + Mathf.Sin(angles) * radius;


                //增加Y轴 让奇数的物体往后动一段距离
                if (i % 2 == 0)
                {
                    // Items at indices 0, 2, 4 and so on are raised by an extra 10 to 79 units.
                    y = y + Random(10, 80);
                }
                //控制弹力速度
                angle = angle + speed;


                // Spreading takes spreadTime, then the item flies to p2 in moveTime and is
                // deactivated.
                item.transform.DOMove(new Vector3(x, y, 0), spreadTime).
                    OnComplete(() =>
                    {
                        item.transform.DOMove(p2, moveTime).OnComplete(() =>
                        {
                            item.gameObject.SetActive(false);
                            // The shared counter lets func run once, after the last item arrives.
                            count++;
                            if (count >= imags.Length)
                            {
                                func?.Invoke();
                            }
                        });
                    });

            }
        }

        /// <summary>
        /// 将物体的世界坐标 转换至canvas下
        /// </summary>
        /// <param name="trans"></param>
        /// <returns></returns>
        public static Vector2 WorldToScreenPoint(UnityEngine.Transform trans)
        {
            if (trans == null)
            {
                return new Vector2(0, 0);
            }

            // The object tagged "PopCanvas" must exist and carry a Canvas, or this line throws.
            Canvas parent = GameObject.FindGameObjectWithTag("PopCanvas").GetComponent<UnityEngine.Canvas>();
            //世界坐标到屏幕坐标转换，屏幕转换到局部UI坐标，和自定义转换函数很像；
            Vector3 movePos = UnityEngine.Camera.main.WorldToScreenPoint(trans.position);
            // The screen pixel is treated as a world point. For a screen-space overlay canvas,
            // world units are pixels, so the result is the pixel offset in that canvas's local
            // space.
            Vector3 localPos = parent.transform.InverseTransformPoint(movePos);

            return localPos;
        }
        #endregion
    }
}
