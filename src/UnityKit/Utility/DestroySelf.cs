/*
 * Destroys its own GameObject later, by scheduling the destroy call once through the application's
 * TaskManager with an argument of 2.
 */
using UnityEngine;
using LuaFramework;
using Core;

namespace UnityKit.Utility
{
    public class DestroySelf : MonoBehaviour
    {
        public void DestroyCurrentSelf()
        {
            TaskManager manager = AppFacade.Instance.GetManager<TaskManager>(ManagerName.Task);
            manager.ScheduleOnce(() => 
            {
                GameObject.Destroy(this.gameObject);
            }, 2);
        }
    }
}
