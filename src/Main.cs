using UnityEngine;
using LuaFramework;

/// <summary>
/// The first scene's entry: shows the loading panel, which then starts the facade.
/// </summary>
public class Main : MonoBehaviour
{
    void Start()
    {
        StartCoroutine(LoadingView.Instance.CreateLoadingPanel());
    }
}
