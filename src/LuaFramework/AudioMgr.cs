using UnityEngine;

namespace LuaFramework
{
    /// <summary>
    /// Plays sound effects from asset bundles on an AudioSource of its own. Created on first use.
    /// </summary>
    public class AudioMgr : MonoBehaviour
    {
        private static AudioMgr _instance;

        private AudioSource audioSource;

        public static AudioMgr Instance
        {
            get
            {
                if (_instance == null)
                {
                    GameObject go = new GameObject("AudioMgr");
                    DontDestroyOnLoad(go);
                    _instance = go.AddComponent<AudioMgr>();
                }
                return _instance;
            }
        }

        void Awake()
        {
            audioSource = gameObject.AddComponent<AudioSource>();
        }

        /// <summary>
        /// Loads clip clipName from bundle abName and plays it once; nothing plays when the
        /// resource manager, the bundle or the clip is missing.
        /// </summary>
        public void PlaySound(string abName, string clipName)
        {
            ResourceManager resMgr = AppFacade.Instance.GetManager<ResourceManager>(ManagerName.Resource);
            if (resMgr == null) return;
            resMgr.LoadObjectT<AudioClip>(abName, clipName, delegate (Object[] objs)
            {
                AudioClip clip = objs.Length > 0 ? objs[0] as AudioClip : null;
                if (clip != null && audioSource != null)
                {
                    audioSource.PlayOneShot(clip, AppConst.SoundVolumeScale);
                }
            });
        }
    }
}
