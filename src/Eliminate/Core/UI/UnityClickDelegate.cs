/*
 * Serializable UnityEvent types carrying a GameObject or a bool, so inspectors can show them.
 */
using UnityEngine;
using UnityEngine.Events;

namespace Eliminate.Core.UI
{
	[System.Serializable]
	public class UnityClickTriggerDelegate : UnityEvent<GameObject>
	{
	}

	[System.Serializable]
	public class UnityLongTriggerDelegate : UnityEvent<bool>
	{
	}
}
