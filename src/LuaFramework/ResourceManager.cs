using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UObject = UnityEngine.Object;

namespace LuaFramework
{
    /// <summary>
    /// Loads assets from the bundles in Util.DataPath ("name.unity3d", lower case). Loaded
    /// bundles are kept until UnloadAssetBundle. Results arrive in a later frame; a missing
    /// bundle or asset is left out of them, so the callback may get an empty array.
    /// </summary>
    public class ResourceManager : Manager
    {
        private Dictionary<string, AssetBundle> bundles = new Dictionary<string, AssetBundle>();

        public void LoadPrefab(string abName, string assetName, Action<UObject[]> cb)
        {
            LoadObjectT<GameObject>(abName, assetName, cb);
        }

        public void LoadObjectT<T>(string abName, string assetName, Action<UObject[]> cb) where T : UObject
        {
            StartCoroutine(OnLoadAssets<T>(new string[] { abName }, new string[] { assetName }, null, cb));
        }

        /// <summary>
        /// Loads asset "NamePanel" from bundle "name.unity3d" for each name, one bundle a frame;
        /// progress (may be null) gets the share of bundles done.
        /// </summary>
        public void PrePanelLoadAsset(string[] names, Action<float> progress, Action<UObject[]> done)
        {
            string[] assetNames = new string[names.Length];
            for (int i = 0; i < names.Length; i++)
            {
                assetNames[i] = names[i] + "Panel";
            }
            StartCoroutine(OnLoadAssets<GameObject>(names, assetNames, progress, done));
        }

        public void UnloadAssetBundle(string abName, bool isThorough)
        {
            abName = BundleName(abName);
            AssetBundle bundle;
            if (bundles.TryGetValue(abName, out bundle))
            {
                bundles.Remove(abName);
                if (bundle != null) bundle.Unload(isThorough);
            }
        }

        IEnumerator OnLoadAssets<T>(string[] abNames, string[] assetNames, Action<float> progress, Action<UObject[]> done) where T : UObject
        {
            List<UObject> result = new List<UObject>();
            for (int i = 0; i < abNames.Length; i++)
            {
                yield return null;
                AssetBundle bundle = GetBundle(abNames[i]);
                T asset = bundle != null ? bundle.LoadAsset<T>(assetNames[i]) : null;
                if (asset != null) result.Add(asset);
                else Debug.LogWarning("asset not found: " + assetNames[i] + " in " + BundleName(abNames[i]));
                if (progress != null) progress((i + 1f) / abNames.Length);
            }
            if (done != null) done(result.ToArray());
        }

        AssetBundle GetBundle(string abName)
        {
            abName = BundleName(abName);
            AssetBundle bundle;
            if (bundles.TryGetValue(abName, out bundle) && bundle != null) return bundle;
            string path = Util.DataPath + abName;
            if (!File.Exists(path)) return null;
            bundle = AssetBundle.LoadFromFile(path);
            if (bundle != null) bundles[abName] = bundle;
            return bundle;
        }

        /// <summary>
        /// "Login" and "login.unity3d" both give "login.unity3d".
        /// </summary>
        static string BundleName(string abName)
        {
            abName = abName.ToLower();
            return abName.EndsWith(AppConst.ExtName) ? abName : abName + AppConst.ExtName;
        }
    }
}
