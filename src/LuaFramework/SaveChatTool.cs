/*
 * Caches chat history per uid as a UTF-8 text file in a directory under Util.DataPath. Saving
 * flattens a Lua array of message tables into one line per message: a "1" or "2" self flag, then
 * key=value pairs, each field followed by Separator. Loading reads the file line by line and calls
 * the Lua function BigChatCtrl.LoadChatCacheOver once per line, passing the uid, the flag and
 * parallel key and value arrays. The Instance getter creates the host GameObject on first use and
 * runs Init, which creates the directory.
 */
using LuaInterface;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

namespace LuaFramework
{
    public class SaveChatTool : MonoBehaviour
    {
        static SaveChatTool _instance = null;

        /// <summary>
        /// Field delimiter for saved lines; the reader splits on it and on newlines, so message
        /// keys and values must not contain either.
        /// </summary>
        string Separator = "(_~=&$#)";

        public static SaveChatTool GetInstance()
        {
            return Instance;
        }

        public static SaveChatTool Instance
        {
            get
            {
                if (_instance == null)
                {
                    // Init runs right after creation so the cache directory exists before any file
                    // is written.
                    _instance = new GameObject("SaveChatCache").AddComponent<SaveChatTool>();
                    _instance.Init();
                }

                return _instance;
            }
        }

        public bool Init()
        {
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            return true;
        }

        public string path
        {
            get
            {
                // An md5 of the name, not string.GetHashCode, which differs from one process to
                // the next, so every run finds the same directory.
                return Util.DataPath + Util.md5("ChatCache") + "/";
            }
        }


        public void SetChatMessageCacheByUid(long uid ,LuaTable chatTable)
        {
            Debug.LogWarning("----->> SetChatMessageCacheByUid");
            StringBuilder sbValue = new StringBuilder();
            
            // Lua arrays are 1-based, so indices run from 1 through Length.
            for (int i = 1; i <= chatTable.Length; i++)
            {
                LuaTable table = chatTable[i] as LuaTable;
                // A C# true converts to "True"; any other value is saved as "2".
                if (table["isSelf"].ToString() == "True")
                {
                    sbValue.Append("1");
                    sbValue.Append(Separator);
                }
                else
                {
                    sbValue.Append("2");
                    sbValue.Append(Separator);
                }

                LuaTable msgInfo = table["msg"] as LuaTable;
                Dictionary<string, string> dictMsgKV = msgInfo.ToDictTable<string, string>()
                                .ToDictionary();
                foreach (KeyValuePair<string, string> kv in dictMsgKV)
                {
                    sbValue.Append(kv.Key);
                    sbValue.Append("=");
                    sbValue.Append(kv.Value);
                    sbValue.Append(Separator);
                }
                sbValue.Append("\n");
            }

            // The file is named by the uid itself, so every uid has a file of its own.
            if (File.Exists(path + uid))
            {
                File.Delete(path + uid);
            }

            // File.Create writes a new file, so the saved history replaces any earlier one for
            // this uid.
            using (FileStream fileStream = File.Create(path + uid))
            {
                byte[] fileBuffer = Encoding.UTF8.GetBytes(sbValue.ToString());
                fileStream.Write(fileBuffer, 0, fileBuffer.Length);
                fileStream.Flush();
                fileStream.Close();
            }

        }

        public bool IsHaveChatMessageCache(long uid)
        {
            if(File.Exists(path + uid))
            {
                return true;
            }
            return false;
        }

        public void DeleteChatMessage(long uid)
        {
            Debug.LogWarning("---->>> DeleteChatMessage");
            if (File.Exists(path + uid))
            {
                File.Delete(path + uid);
            }
        }
        

        public void GetChatMessageCacheByUid(long uid)
        {
            Debug.LogWarning("------>>> GetChatMessageCacheByUid");
            if (!File.Exists(path + uid))
            {
                return;
            }

            List<string> key = new List<string>();
            List<string> value = new List<string>();
            string bSelf = string.Empty;
            using (StreamReader reader = File.OpenText(path + uid))
            {
                string content = string.Empty;
                while ((content = reader.ReadLine()) != null)
                {
                    key.Clear();
                    value.Clear();
                    // RemoveEmptyEntries drops the empty piece after the trailing Separator,
                    // leaving the flag at index 0 and one key=value piece per field after it.
                    string[] msgList = content.Split(new string[] { Separator }, System.StringSplitOptions.RemoveEmptyEntries);
                    
                    bSelf = msgList[0];
                    for (int i = 1; i < msgList.Length; i++)
                    {
                        // Splitting into at most two parts keeps any later '=' in the value:
                        // "a=b=c" gives key "a" and value "b=c". A piece with no '=' gives a
                        // one-element array.
                        string[] _KV = msgList[i].Split(new char[] { '=' }, 2);
                        key.Add(_KV[0]);
                        value.Add(_KV[1]);
                    }

                    LuaManager _luaMgr = AppFacade.Instance.GetManager<LuaManager>(ManagerName.Lua);
                    // Called once per stored line; the uid is passed as a string and the arrays
                    // are copies of the reused lists.
                    _luaMgr.CallFunction("BigChatCtrl.LoadChatCacheOver", uid + string.Empty, bSelf, key.ToArray(), value.ToArray(), key.Count);
                }
                reader.Close();
            }
        }
    }
}
