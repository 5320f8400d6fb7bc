using System;
using System.Collections.Generic;

namespace UGUI.Collections {
    // Keeps recycled objects for reuse; onGet runs on each handed-out object, onRecycle on each returned one.
    internal class Pool<T> where T : new() {
        private readonly Stack<T> _stack = new Stack<T>();
        private readonly Action<T> _onGet;
        private readonly Action<T> _onRecycle;

        public Pool(Action<T> onGet, Action<T> onRecycle) {
            _onGet = onGet;
            _onRecycle = onRecycle;
        }

        public T Get() {
            T element = _stack.Count == 0 ? new T() : _stack.Pop();
            if (_onGet != null) _onGet(element);
            return element;
        }

        public void Recycle(T element) {
            if (_onRecycle != null) _onRecycle(element);
            _stack.Push(element);
        }
    }
}
