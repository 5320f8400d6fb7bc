// Stand-in for Unity's events (UnityEngine.Events): UnityEvent and UnityAction. Not Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    [Serializable]
    public abstract class UnityEventBase
    {
        [NonSerialized] List<Delegate> calls; // runtime listeners: a copied event starts with none
        List<Delegate> List { get { return calls ?? (calls = new List<Delegate>()); } }
        protected void AddCall(Delegate d) { if (d != null) List.Add(d); }
        protected void RemoveCall(Delegate d) { List.RemoveAll(x => x.Equals(d)); }
        public void RemoveAllListeners() { List.Clear(); }
        protected Delegate[] Calls() { return List.ToArray(); }
    }

    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) { AddCall(call); }
        public void RemoveListener(UnityAction call) { RemoveCall(call); }
        /// <summary>
        /// Only listeners added at runtime are called, where Unity's Invoke also calls the
        /// persistent listeners set in the Inspector.
        /// </summary>
        public void Invoke() { foreach (UnityAction a in Calls()) a(); }
    }

    [Serializable]
    public class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) { AddCall(call); }
        public void Invoke(T0 arg0) { foreach (UnityAction<T0> a in Calls()) a(arg0); }
    }
}
