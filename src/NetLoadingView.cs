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
        // If the registered PanelManager entry is not a PanelManager, pM is null and the next line
        // throws.
        var pM = AppFacade.Instance.GetManager<Manager>("PanelManager") as PanelManager;
        // The resource loading panel is hidden first, so only one wait panel shows.
        pM.HidePanel("ResourceLoading", null);
        pM.ShowPanel("NetLoading", true, null);
    }

    public void HideLoading()
    {
        var pM = AppFacade.Instance.GetManager<Manager>("PanelManager") as PanelManager;
        pM.HidePanel("NetLoading", null);
    }
}
