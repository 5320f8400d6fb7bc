using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace LuaFramework
{
    /// <summary>
    /// The resource stage of the start: takes the packaged files listed in files.txt (one
    /// "relative/path|md5" a line) from Util.AppContentPath() to Util.DataPath, checks them, and
    /// sends LoadingView's messages in order. Update bodies are the progress 0..1 as text.
    /// </summary>
    public class GameManager : Manager
    {
        private const string FileList = "files.txt";

        void Start()
        {
            StartCoroutine(OnResourceInit());
        }

        IEnumerator OnResourceInit()
        {
            // files.txt is written after every file is taken, so its presence means an earlier
            // start finished the extraction.
            if (!File.Exists(Util.DataPath + FileList))
            {
                yield return OnExtractResource();
            }
            yield return OnCheckLocalResource();
            // AppConst.UpdateMode is off and the project has no update server, so nothing is
            // downloaded.
            facade.SendMessageCommand("NoNeedDownload");
        }

        IEnumerator OnExtractResource()
        {
            string listText = null;
            string listUrl = Util.AppContentPath() + FileList;
            if (Application.platform == RuntimePlatform.Android)
            {
                WWW www = new WWW(listUrl);
                yield return www;
                if (string.IsNullOrEmpty(www.error)) listText = www.text;
            }
            else if (File.Exists(listUrl))
            {
                listText = File.ReadAllText(listUrl);
            }
            if (listText == null)
            {
                Debug.LogWarning("no resource list: " + listUrl);
                yield break;
            }

            List<string> luaFiles = new List<string>();
            List<string> otherFiles = new List<string>();
            foreach (string[] entry in ParseFileList(listText))
            {
                (entry[0].StartsWith("lua/") ? luaFiles : otherFiles).Add(entry[0]);
            }
            yield return OnExtractFiles(luaFiles, "StartExtractLua", "UpdateLua");
            yield return OnExtractFiles(otherFiles, "StartExtract", "UpdateExtract");

            Directory.CreateDirectory(Util.DataPath);
            File.WriteAllText(Util.DataPath + FileList, listText);
        }

        IEnumerator OnExtractFiles(List<string> files, string startMessage, string updateMessage)
        {
            facade.SendMessageCommand(startMessage);
            for (int i = 0; i < files.Count; i++)
            {
                yield return OnCopyFile(files[i]);
                facade.SendMessageCommand(updateMessage, ((i + 1f) / files.Count).ToString());
            }
        }

        IEnumerator OnCheckLocalResource()
        {
            facade.SendMessageCommand("StartCheckLocalResource");
            string listFile = Util.DataPath + FileList;
            List<string[]> entries = File.Exists(listFile) ? ParseFileList(File.ReadAllText(listFile)) : new List<string[]>();
            for (int i = 0; i < entries.Count; i++)
            {
                string file = Util.DataPath + entries[i][0];
                string md5 = entries[i][1];
                if (!File.Exists(file) || (md5.Length > 0 && !string.Equals(Util.md5file(file), md5, StringComparison.OrdinalIgnoreCase)))
                {
                    // A missing or changed file is taken again from the package.
                    Debug.LogWarning("resource missing or changed: " + entries[i][0]);
                    yield return OnCopyFile(entries[i][0]);
                }
                else
                {
                    yield return null;
                }
                facade.SendMessageCommand("UpdateCheckLocalResource", ((i + 1f) / entries.Count).ToString());
            }
        }

        /// <summary>
        /// Copies one listed file in a frame of its own (through WWW from the Android package).
        /// </summary>
        IEnumerator OnCopyFile(string file)
        {
            string from = Util.AppContentPath() + file;
            string to = Util.DataPath + file;
            Directory.CreateDirectory(Path.GetDirectoryName(to));
            if (Application.platform == RuntimePlatform.Android)
            {
                WWW www = new WWW(from);
                yield return www;
                if (string.IsNullOrEmpty(www.error)) File.WriteAllBytes(to, www.bytes);
                else Debug.LogWarning("cannot read " + from + ": " + www.error);
            }
            else
            {
                if (File.Exists(from)) File.Copy(from, to, true);
                else Debug.LogWarning("missing in package: " + from);
                yield return null;
            }
        }

        static List<string[]> ParseFileList(string text)
        {
            List<string[]> entries = new List<string[]>();
            foreach (string line in text.Split('\n'))
            {
                string[] parts = line.Trim().Split('|');
                if (parts[0].Length == 0) continue;
                entries.Add(new string[] { parts[0], parts.Length > 1 ? parts[1] : string.Empty });
            }
            return entries;
        }
    }
}
