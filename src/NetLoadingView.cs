using LuaFramework;

/// <summary>
/// Created lazily without a GameObject and shared for the whole app.
/// </summary>
public class NetLoadingView
{
    private static NetLoadingView instance;
    
    
    public static NetLoadingView Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new NetLoadingView();
            }
            return instance;
        }
    }

    public void ShowLoading()
    {
        // If the registered PanelManager entry is not a PanelManager, panelManager is null and the
        // next line throws.
        var panelManager = AppFacade.Instance.GetManager<Manager>(ManagerName.Panel) as PanelManager;
        // The resource loading panel is hidden first, so only one wait panel shows.
        panelManager.HidePanel("ResourceLoading", null);
        panelManager.ShowPanel("NetLoading", true, null);
    }

    public void HideLoading()
    {
        var panelManager = AppFacade.Instance.GetManager<Manager>(ManagerName.Panel) as PanelManager;
        panelManager.HidePanel("NetLoading", null);
    }
}
