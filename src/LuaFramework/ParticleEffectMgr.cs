/*
 * Plays pooled particle effects in two ways, on a timer or moving toward a target point, and
 * drives both from one per-frame Update. A play call wraps the request in a holder object. It
 * takes an instance from the shared object pool when a pool exists under the effect name;
 * otherwise it loads the prefab from an asset bundle, builds a one-object pool and takes that
 * pool's instance. Timed holders sit in a list whose elapsed time grows each frame; they activate
 * after their delay, fire a stop callback after stopTime and go back to the pool after
 * durationTime. Moving holders advance through their own Update until they reach the end point,
 * and are then released. Pausing freezes both lists.
 */
using LuaFramework;
using System;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// Pairs a loaded asset bundle with a reference count.
/// </summary>
public class AssetBundleInfo
{
    public AssetBundle m_AssetBundle;

    public int m_ReferencedCount;

    public AssetBundleInfo(AssetBundle assetBundle)
    {
        m_AssetBundle = assetBundle;
        // The count starts at 1 because the creator is counted as the first reference.
        m_ReferencedCount = 1;
    }
}

namespace LuaFramework
{
    //特效管理
    public class ParticleEffectMgr : MonoBehaviour
    {
        /// <summary>
        /// Timing state for one timed effect. delay is measured from when the holder enters the
        /// play list, and stopTime and durationTime are measured from the end of that delay.
        /// </summary>
        public class EffectGameObject
        {
            public GameObject effect;
            public float delay;
            public float durationTime;
            public float stopTime;
            /// <summary>
            /// Grows by Time.deltaTime on each unpaused frame, and the delay is included in this
            /// total.
            /// </summary>
            public float alreadyTime;
            /// <summary>
            /// Together with isCallStartFunc, this makes the stop and start steps run at most once
            /// per play.
            /// </summary>
            public bool isCallStopFunc;
            public bool isCallStartFunc;
            /// <summary>
            /// Set by ClearParticle; once true, Update skips the start, stop and end steps for this
            /// holder.
            /// </summary>
            public bool isClear;
            public Action<GameObject, EffectGameObject> startFunc;
            public Action<GameObject, EffectGameObject> endFunc;
            public Action<GameObject, EffectGameObject> stopFunc;
            public Transform parent;
            public Vector3 position;

            public EffectGameObject(GameObject obj, float delay, float duration, float stop, Transform parent, Vector3 pos, Action<GameObject, EffectGameObject> start = null,
            Action<GameObject, EffectGameObject> end = null, Action<GameObject, EffectGameObject> stopFunc = null)
            {
                this.delay = delay;
                effect = obj;
                this.stopTime = stop;
                this.durationTime = duration;
                this.parent = parent;
                startFunc = start;
                endFunc = end;
                this.stopFunc = stopFunc;
                this.position = pos;
            }
        }
        /// <summary>
        /// Set in Awake. EffectMoveGameObject.Update reports completion through it, so Awake must
        /// have run before any moving effect finishes.
        /// </summary>
        public static ParticleEffectMgr Instance = null;
        Dictionary<string, List<EffectGameObject>> effectDic;
        /// <summary>
        /// Timed holders that already own a pool instance; EffectIsOver removes each one.
        /// </summary>
        List<EffectGameObject> curEffects = new List<EffectGameObject>();

        #region 特效有移动
        /// <summary>
        /// State for an effect that eases from startPoint toward endPoint. The manager's Update
        /// calls its Update every unpaused frame.
        /// </summary>
        private class EffectMoveGameObject
        {
            public GameObject goEffect;
            public string abName = string.Empty;
            public string effectName = string.Empty;
            public Vector3 startPoint = new Vector3(0f, 0f, 0f);
            public Vector3 endPoint = new Vector3(0f, 0f, 0f);
            public float Speed = 0.5f;
            /// <summary>
            /// Stays true until Start, so Update does nothing before goEffect is assigned and
            /// placed.
            /// </summary>
            bool isFinishMove = true;
            float distance;
            public Action<GameObject> startFunc;
            public Action<GameObject> endFunc;
            int pre;


            public EffectMoveGameObject(string abname, string eName, Vector3 startPos, Vector3 endPos, float speed, Action<GameObject> startCB = null, Action<GameObject> endCB = null)
            {
                this.abName = abname;
                this.effectName = eName;
                this.startPoint = new Vector3(startPos.x, startPos.y, startPos.z);
                this.endPoint = endPos;
                this.Speed = speed;
                this.startFunc = startCB;
                this.endFunc = endCB;
                isFinishMove = true;
            }

            /// <summary>
            /// The foreach walks only the direct children of goEffect, so deeper particle systems
            /// keep their own start size.
            /// </summary>
            public void Start()
            {                
                ParticleSystem[] particles = goEffect.GetComponentsInChildren<ParticleSystem>();
                foreach (Transform child in goEffect.transform)
                {
                    ParticleSystem temp = child.GetComponent<ParticleSystem>();
                    if (temp != null)
                    {
                        temp.startSize = 2f;
                    }
                }

                // The instance is placed at the start point before movement is switched on, so the
                // first lerp begins there.
                goEffect.transform.position = startPoint;

                isFinishMove = false;
                if (startFunc != null)
                {
                    startFunc(goEffect);
                }
            }

            public void Update()
            {
                if (isFinishMove)
                    return;

                // Speed grows by the elapsed seconds each frame, so the lerp factor rises over
                // time. Example: with Speed 0.5 and deltaTime 0.02, Speed becomes 0.52 and the
                // factor 0.0104, which covers about 1% of the remaining gap. Vector3.Lerp clamps
                // its factor to 1, so once deltaTime*Speed reaches 1 the effect lands on endPoint.
                Speed += Time.deltaTime;
                goEffect.transform.position = Vector3.Lerp(goEffect.transform.position, endPoint, Time.deltaTime * Speed);

                // This is the squared distance, so the 0.01 threshold means the effect is within
                // 0.1 units of endPoint.
                distance = (goEffect.transform.position - endPoint).sqrMagnitude;

                if (distance < 0.01f)
                {
                    isFinishMove = true;
                    if (endFunc != null)
                    {
                        endFunc(goEffect);
                    }
                    // The end callback runs while the instance is still active, before it is
                    // hidden and released to the pool.
                    Instance.EffectMoveIsOver(this);
                }
            }

        }
        #endregion

        private bool _isPause;//是否暂停
        List<EffectMoveGameObject> curEffectsMove = new List<EffectMoveGameObject>();

        /// <summary>
        /// Fetched lazily by the first play call of either kind, so the release paths depend on a
        /// play call having run.
        /// </summary>
        ObjectPoolManager poolMgr = null;

        #region 推送用的模型粒子特效
        public void Awake()
        {
            Instance = this;
            Init();
        }

        void Init()
        {
            effectDic = new Dictionary<string, List<EffectGameObject>>();
        }


        /// <summary>
        /// 加载特效
        /// </summary>
        /// <param name="abName"></param>
        /// <param name="effectName"></param>
        /// <returns></returns>
        public EffectGameObject PlayParticleEffect(string abName, string effectName, float delay,float time, float stopTime, Transform parent,Vector3 position,
            Action<GameObject, EffectGameObject> startFunc = null,
            Action<GameObject, EffectGameObject> endFunc = null,
            Action<GameObject, EffectGameObject> stopFunc = null)
        {
            if (poolMgr == null)
            {
                poolMgr = LuaHelper.GetObjPoolManager();
            }

            // The holder starts with no effect. When the bundle path is taken, effect stays null
            // until the load callback assigns it, and it stays null for good if the load returns
            // no GameObject; CheckValid reports both cases.
            EffectGameObject effectGameObject = new EffectGameObject(null, delay, time, stopTime,parent,position ,startFunc, endFunc, stopFunc);

            // The pool is keyed by effectName. The instance is renamed to that key because
            // EffectIsOver releases it under its name.
            if (poolMgr.IsHasPool(effectName))//先从池子里面拿对象
            {
                effectGameObject.effect = poolMgr.Get(effectName);
                effectGameObject.effect.name = effectName;
                PlayParticleEffectFromPool(effectGameObject);
            }
            else//从资源文件里加载
            {
                LoadParticleEffectFromAB(abName, effectName, effectGameObject);
            }

            return effectGameObject;
        }

        public void ClearParticle()
        {
            // The loop runs backwards because EffectIsOver removes the current entry. isClear is
            // set first so that Update ignores anything that is still referenced.
            for (int i = curEffects.Count - 1; i >= 0; i--)
            {
                curEffects[i].isClear = true;
                EffectIsOver(curEffects[i]);
            }
        }

        public void Pause()
        {
            _isPause = true;
        }

        public void Resume()
        {
            _isPause = false;
        }

        public bool IsPause()
        {
            return _isPause;
        }

        public bool CheckValid(EffectGameObject effect)
        {
            if (effect == null)
                return false;

            if (effect.effect == null)
                return false;

            return true;
        }

        /// <summary>
        /// With alreadyTime at float.MaxValue and duration 1, the next unpaused Update finds the
        /// time past the delay, stopTime and duration. It then runs any pending start, the stop and
        /// the end for the holder in that one frame. If the holder has not loaded yet,
        /// PlayParticleEffectFromPool resets alreadyTime to 0, but durationTime stays 1, so the
        /// effect ends one second after its delay.
        /// </summary>
        public void OverParticleEffect(EffectGameObject effect)
        {
            if (effect != null)
            {
                effect.alreadyTime = float.MaxValue;
                effect.durationTime = 1;
            }
        }
        #endregion


        void LoadParticleEffectFromAB(string abName, string effectName, EffectGameObject effectGameObject)
        {
            ResourceManager rm = AppFacade.Instance.GetManager<ResourceManager>(ManagerName.Resource);
            rm.LoadPrefab(abName, effectName, delegate (UnityEngine.Object[] objs)
            {
                if (objs != null && objs.Length > 0)
                {
                    if (objs[0] == null)
                    {
                        return;
                    }
                    // The pool key here is the loaded asset's own name, not effectName, and the
                    // instance is renamed to match it so it can be released under that key.
                    string name = objs[0].name;
                    // A pool under this name may already exist, so the existing pool is used.
                    if (poolMgr.IsHasPool(name))
                    {
                        effectGameObject.effect = poolMgr.Get(name);
                        effectGameObject.effect.name = name;
                        PlayParticleEffectFromPool(effectGameObject);
                    }
                    else
                    {
                        GameObject target = objs[0] as GameObject;
                        if (target == null)
                        {
                            return;
                        }
                        // Builds a pool of size one from the prefab and takes its first instance.
                        GameObjectPool pGameObjectPool = poolMgr.CreatePool(target.name, 1, target);
                        effectGameObject.effect = pGameObjectPool.NextAvailableObject();
                        effectGameObject.effect.name = name;
                        PlayParticleEffectFromPool(effectGameObject);
                    }
                }

            });
        }


        /// <summary>
        /// The instance is hidden and its clock reset; Update activates it once the delay has
        /// passed. Start and clear flags are left alone because each play creates a new holder.
        /// </summary>
        void PlayParticleEffectFromPool(EffectGameObject effectGameObject)
        {
            effectGameObject.effect.SetActive(false);
            effectGameObject.alreadyTime = 0f;
            effectGameObject.isCallStopFunc = false;

            curEffects.Add(effectGameObject);
        }

        /// <summary>
        /// durationTime is set to -1 so the duration check, which needs a positive value, cannot
        /// fire again. The end callback runs before the instance is hidden and released under its
        /// current name, and effect.effect must be non-null at this point.
        /// </summary>
        void EffectIsOver(EffectGameObject effect)
        {
            if (effect != null)
            {
                effect.durationTime = -1f;
                effect.alreadyTime = 0f;
                if (effect.endFunc != null)
                {
                    effect.endFunc(effect.effect, effect);
                }
                effect.effect.SetActive(false);
                effect.isCallStopFunc = false;
                poolMgr.Release(effect.effect.name, effect.effect);
                curEffects.Remove(effect);
            }
        }

        /// <summary>
        /// Only the callback runs and the flag is set; the instance stays active and stays in
        /// curEffects until its duration ends.
        /// </summary>
        void EffectIsStop(EffectGameObject effect)
        {
            if (effect.stopFunc != null)
            {
                effect.stopFunc(effect.effect, effect);
            }
            effect.isCallStopFunc = true;
        }

        void Update()
        {
            if (_isPause)
            {
                return;
            }

            ///推送用的模型粒子特效
            if (curEffects.Count > 0)
            {
                List<int> arrayBackLayer = new List<int>();

                // The loop runs backwards because EffectIsOver may remove index i during this
                // pass.
                for (int i = curEffects.Count - 1; i >= 0; i--)
                {
                    curEffects[i].alreadyTime += Time.deltaTime;
                    // Example: with delay 0.5, stopTime 1 and duration 2, the effect activates at
                    // 0.5 s, its stop callback fires after 1.5 s, and it is released after 2.5 s
                    // of elapsed time.
                    if (curEffects[i].alreadyTime >= curEffects[i].delay)
                    {
                        if (curEffects[i].isCallStartFunc == false && curEffects[i].isClear == false)
                        {
                            // The effect is parented only when a parent was given. The position is
                            // then set in world space, so parenting does not shift where the
                            // effect appears.
                            if (curEffects[i].parent != null)
                            {
                                curEffects[i].effect.transform.SetParent(curEffects[i].parent);
                            }

                            curEffects[i].effect.transform.position = curEffects[i].position;
                            curEffects[i].isCallStartFunc = true;
                            curEffects[i].effect.SetActive(true);

                            if (curEffects[i].startFunc != null)
                            {
                                curEffects[i].startFunc(curEffects[i].effect, curEffects[i]);
                            }
                        }

                        float timeSinceDelay = curEffects[i].alreadyTime - curEffects[i].delay;
                        if (timeSinceDelay > curEffects[i].stopTime && curEffects[i].isCallStopFunc == false && curEffects[i].isClear == false)
                        {
                            EffectIsStop(curEffects[i]);
                        }

                        // A durationTime of zero or less never ends the effect on its own; only
                        // OverParticleEffect or ClearParticle ends it.
                        if (timeSinceDelay > curEffects[i].durationTime && curEffects[i].durationTime > 0f && curEffects[i].isClear == false)
                        {
                            EffectIsOver(curEffects[i]);
                        }
                    }
                }
            }

            if (curEffectsMove.Count > 0)
            {
                // The loop runs backwards because a finishing move calls EffectMoveIsOver, which
                // removes that entry from this list.
                for (int j = curEffectsMove.Count - 1; j >= 0; j--)
                {
                    curEffectsMove[j].Update();
                }
            }
        }

        void OnDestroy()
        {
            // Tracking of timed effects is dropped here without calling their end callbacks.
            effectDic.Clear();
            effectDic = null;

            curEffects.Clear();
            curEffects = null;
        }

        #region 有移动的特效

        /// <summary>
        /// 播放特效
        /// </summary>
        /// <param name="abname">资源包名称</param>
        /// <param name="eName">特效名称</param>
        /// <param name="startPos">开始坐标</param>
        /// <param name="endPos">结束坐标</param>
        /// <param name="speed">速度</param>
        /// <param name="startCB">特效开始回调</param>
        /// <param name="endCB">特效结束回调</param>
        public void PlayEffectMove(string abname, string eName, Vector3 startPos, Vector3 endPos, float speed,Action<GameObject> startCB = null, Action <GameObject> endCB = null)
        {
            if (poolMgr == null)
            {
                poolMgr = LuaHelper.GetObjPoolManager();
            }

            EffectMoveGameObject effectMoveGameObject = new EffectMoveGameObject(abname, eName, startPos, endPos, speed, startCB, endCB);
            // A pooled instance starts moving at once; there is no delay stage for moving effects.
            if (poolMgr.IsHasPool(eName))//先从池子里面拿对象
            {
                effectMoveGameObject.goEffect = poolMgr.Get(eName);
                effectMoveGameObject.goEffect.name = eName;
                curEffectsMove.Add(effectMoveGameObject);
                effectMoveGameObject.Start();
            }
            else//从资源文件里加载
            {
                LoadEffectMoveFromAB(abname, eName, effectMoveGameObject);
            }
        }

        void LoadEffectMoveFromAB(string abName, string effectName, EffectMoveGameObject effectGameObject)
        {
            ResourceManager rm = AppFacade.Instance.GetManager<ResourceManager>(ManagerName.Resource);
            // This mirrors LoadParticleEffectFromAB: the pool key is the loaded asset's name, and
            // a one-object pool is created when no pool exists yet.
            rm.LoadPrefab(abName, effectName, delegate (UnityEngine.Object[] objs)
            {
                if (objs != null && objs.Length > 0)
                {
                    if (objs[0] == null)
                    {
                        return;
                    }

                    string name = objs[0].name;
                    if (poolMgr.IsHasPool(name))
                    {
                        effectGameObject.goEffect = poolMgr.Get(name);
                        effectGameObject.goEffect.name = name;
                        PlayEffectMoveFromPool(effectGameObject);
                    }
                    else
                    {
                        GameObject target = objs[0] as GameObject;
                        if (target == null)
                        {
                            return;
                        }
                        GameObjectPool pGameObjectPool = poolMgr.CreatePool(target.name, 1, target);
                        effectGameObject.goEffect = pGameObjectPool.NextAvailableObject();
                        effectGameObject.goEffect.name = name;
                        PlayEffectMoveFromPool(effectGameObject);
                    }
                }

            });
        }

        /// <summary>
        /// The instance is activated, tracked and started in the same call, so it appears at
        /// startPoint right away.
        /// </summary>
        void PlayEffectMoveFromPool(EffectMoveGameObject effectGameObject)
        {
            effectGameObject.goEffect.SetActive(true);
            curEffectsMove.Add(effectGameObject);
            effectGameObject.Start();
        }


        void EffectMoveIsOver(EffectMoveGameObject effect)
        {
            if (effect != null)
            {
                effect.goEffect.SetActive(false);

                // The instance is released under its name, which the play paths set to the pool
                // key.
                poolMgr.Release(effect.goEffect.name, effect.goEffect);
                curEffectsMove.Remove(effect);
            }
        }
        #endregion
    }
}
