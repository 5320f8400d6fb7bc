namespace LuaPerfect
{
    /// <summary>
    /// 对象引用
    /// </summary>
    public class ObjectRef
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="objectID"></param>
        public ObjectRef(int objectID)
        {
            // The ID is stored as given, with no range check.
            this.objectID = objectID;
        }

        public int objectID;
    }
}
