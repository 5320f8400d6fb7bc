/*
 * Fetches the object pool manager registered under ManagerName.ObjectPool from AppFacade.Instance.
 */
namespace LuaFramework
{
    public static class LuaHelper
    {
        public static ObjectPoolManager GetObjPoolManager()
        {
            return AppFacade.Instance.GetManager<ObjectPoolManager>(ManagerName.ObjectPool);
        }
    }
}
