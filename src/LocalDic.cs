/*
 * Fills the sibling Text with a localized string by passing m_dicID to the Lua function
 * i18n.GetLocalization and using the first value it returns. ShowLabel runs on Awake and from the
 * "Execute" context menu. GetLocalContent performs the same lookup but returns the string, or an
 * empty string when there is no Lua manager or no result.
 */
using UnityEngine;
using LuaFramework;

[RequireComponent(typeof(UnityEngine.UI.Text))]
public class LocalDic : MonoBehaviour
{
    public string m_dicID;

    void Awake()
    {
        ShowLabel();
    }

    [ContextMenu("Execute")]
    void ShowLabel()
    {
        // An id made only of spaces trims to empty and leaves the label untouched.
        m_dicID = m_dicID == null ? null : m_dicID.Trim();
        if (m_dicID == null || m_dicID.Length <= 0)
        {
            return;
        }

        var label = gameObject.GetComponent<UnityEngine.UI.Text>();

        LuaManager lua_manager = AppFacade.Instance.GetManager<LuaManager>(ManagerName.Lua);
        if(lua_manager == null)
        {
            return;
        }
        object[] conten_list = lua_manager.CallFunction("i18n.GetLocalization", m_dicID);
        if(conten_list == null || conten_list.Length <= 0)
        {
            return;
        }

        label.text = conten_list[0].ToString();
    }

    public string GetLocalContent()
    {
        LuaManager lua_manager = AppFacade.Instance.GetManager<LuaManager>(ManagerName.Lua);
        if (lua_manager == null)
        {
            return string.Empty;
        }
        object[] conten_list = lua_manager.CallFunction("i18n.GetLocalization", m_dicID);
        if (conten_list == null || conten_list.Length <= 0)
        {
            return string.Empty;
        }

        return conten_list[0].ToString();
    }
}
