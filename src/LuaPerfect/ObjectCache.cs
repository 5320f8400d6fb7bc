/*
 * Gives objects small integer IDs and maps IDs back to objects. SaveObject returns the ID an
 * object already has, or appends it to the list and records its list index in the dictionary.
 * GetObject reads that index back. ClearAll empties both tables and puts null in slot 0, so null
 * always maps to ID 0.
 */
using System.Collections.Generic;

namespace LuaPerfect
{
    /// <summary>
    /// 对象缓冲
    /// </summary>
    public class ObjectCache
    {
        /// <summary>
        /// 对象表
        /// </summary>
        public static List<object> s_objectList;
        /// <summary>
        /// 对象字典，用于快速返回
        /// </summary>
        public static Dictionary<object, int> s_objectDirectionary;

        /// <summary>
        /// 初始化
        /// </summary>
        static ObjectCache()
        {
            s_objectList = new List<object>();
            s_objectDirectionary = new Dictionary<object, int>();
            // ClearAll seeds slot 0 with null, so the first object saved after setup gets ID 1,
            // not 0.
            ClearAll();
        }

        /// <summary>
        /// 保存对象
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static int SaveObject(object obj)
        {
            //nil不保存
            if (obj == null)
            {
                // 0 is the null slot, so GetObject(0) gives back null and the round trip holds.
                return 0;
            }
            int result = -1;
            //如果已经保存了，返回已保存的ID
            if (s_objectDirectionary.TryGetValue(obj, out result))
            {
                return result;
            }
            //得到新的ID
            result = s_objectList.Count;
            //保存
            s_objectList.Add(obj);
            // The dictionary mirrors the list index, so saving an object again returns this same
            // ID. For example, after ClearAll the list count is 1, so the first new object gets 1
            // and the next gets 2.
            s_objectDirectionary[obj] = result;
            return result;
        }

        /// <summary>
        /// 取得
        /// </summary>
        /// <param name="objectID"></param>
        /// <returns></returns>
        public static object GetObject(int objectID)
        {
            // IDs that are negative or past the end return null and do not throw.
            if (objectID >= 0 && objectID < s_objectList.Count)
            {
                return s_objectList[objectID];
            }
            return null;
        }

        /// <summary>
        /// 清除
        /// </summary>
        public static void ClearAll()
        {
            s_objectList.Clear();
            s_objectDirectionary.Clear();
            //第0个设置为null，保存nil的时候返回指定ID
            s_objectList.Add(null);
        }

    }
}
