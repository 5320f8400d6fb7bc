using UnityEngine;
using LuaFramework;
using Core;

namespace UnityKit.Utility
{
    public class DestroySelf : MonoBehaviour
    {
        public void DestroyCurrentSelf()
        {
            TaskManager manager = AppFacade.Instance.GetManager<TaskManager>("TaskManager");
            CallFuncTask task = manager.ScheduleOnce(() => 
            {
                GameObject.Destroy(this.gameObject);
            }, 2);
        }
    }
}
