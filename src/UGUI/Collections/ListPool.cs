using System;
using System.Collections.Generic;

namespace UGUI.Collections {
    // Object pool for lists - reusing lists saves on garbage collection.
    internal static class ListPool<T> {
        // Object pool to avoid allocations.
        private static readonly Pool<List<T>> _listPool = new Pool<List<T>>(null, l => l.Clear());

        /// <summary>
        /// Acquires a new list.
        /// </summary>
        public static List<T> Get() {
            return _listPool.Get();
        }

        /// <summary>
        /// Recycles the specified list.
        /// </summary>
        public static void Recycle(List<T> element) {
            // Do not use the list after recycling, because the pool's Clear action empties it.
            _listPool.Recycle(element);
        }
    }
}
