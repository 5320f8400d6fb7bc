/*
 * StartShowPanel(true) invokes showCallback, false invokes initCallback, and an unassigned event
 * is skipped.
 */
using UnityEngine;
using UnityEngine.Events;

public class LuaPanelAnimation : MonoBehaviour
{
    [SerializeField]
	private UnityEvent initCallback;
    [SerializeField]
	private UnityEvent showCallback;
	
	public void StartShowPanel(bool isShow)
	{
		if (isShow)
		{
			if (showCallback != null)
				showCallback.Invoke();

		}
		else
		{
			if (initCallback != null)
				initCallback.Invoke();
		}
	}
}
