using UnityEngine;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using LuaFramework;

/// <summary>
/// Runs once on "StartUp": routes the network dispatch messages to their commands, then puts
/// every manager on one lasting object, under the names the code looks them up by.
/// </summary>
public class StartUpCommand : ControllerCommand
{
    public override void Execute(IMessage message)
    {
        AppFacade facade = AppFacade.Instance;
        facade.RegisterCommand("DispatchMessage", typeof(SocketCommand));
        facade.RegisterCommand("DispatchServerMessage", typeof(MessageCommand));
        facade.RegisterCommand("DispatchNifMessage", typeof(NifMessageCommand));

        GameObject go = new GameObject("GameManager");
        Object.DontDestroyOnLoad(go);
        facade.AddManager(ManagerName.Lua, go.AddComponent<LuaManager>());
        facade.AddManager(ManagerName.Resource, go.AddComponent<ResourceManager>());
        facade.AddManager(ManagerName.Panel, go.AddComponent<PanelManager>());
        facade.AddManager(ManagerName.Network, go.AddComponent<NetworkManager>());
        facade.AddManager(ManagerName.NetLoading, go.AddComponent<NetLoadingManager>());
        facade.AddManager(ManagerName.Sound, go.AddComponent<SoundManager>());
        facade.AddManager(ManagerName.Timer, go.AddComponent<TimerManager>());
        facade.AddManager(ManagerName.Thread, go.AddComponent<ThreadManager>());
        facade.AddManager(ManagerName.ObjectPool, go.AddComponent<ObjectPoolManager>());
        facade.AddManager(ManagerName.Task, go.AddComponent<TaskManager>());
        facade.AddManager(ManagerName.FxClick, go.AddComponent<FxClickManager>());
        // Added last: its Start begins the resource stage, which uses the managers above.
        facade.AddManager(ManagerName.Game, go.AddComponent<GameManager>());
    }
}
