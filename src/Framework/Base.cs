using System.Collections.Generic;
using UnityEngine;
using LuaFramework;

/// <summary>
/// Common base of views and managers: the facade and the managers most used, found by name
/// and kept once found.
/// </summary>
public class Base : MonoBehaviour
{
    private LuaManager m_LuaMgr;
    private ResourceManager m_ResMgr;

    protected AppFacade facade
    {
        get { return AppFacade.Instance; }
    }

    protected LuaManager LuaManager
    {
        get
        {
            if (m_LuaMgr == null)
            {
                m_LuaMgr = facade.GetManager<LuaManager>(ManagerName.Lua);
            }
            return m_LuaMgr;
        }
    }

    protected ResourceManager ResManager
    {
        get
        {
            if (m_ResMgr == null)
            {
                m_ResMgr = facade.GetManager<ResourceManager>(ManagerName.Resource);
            }
            return m_ResMgr;
        }
    }
}

/// <summary>
/// A component that receives the facade's messages it registered for in OnMessage.
/// </summary>
public class View : Base
{
    public virtual void OnMessage(IMessage message)
    {
    }

    protected void RegisterMessage(View view, List<string> messages)
    {
        if (messages == null || messages.Count == 0) return;
        facade.RegisterMessage(view, messages);
    }

    protected void RemoveMessage(View view, List<string> messages)
    {
        if (messages == null || messages.Count == 0) return;
        facade.RemoveMessage(view, messages);
    }
}

/// <summary>
/// A component added to the manager object by StartUpCommand and found by name through the
/// facade.
/// </summary>
public class Manager : Base
{
}
