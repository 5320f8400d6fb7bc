/*
 * Splits args on commas and passes the first two parts to Util.CallMethod; for example
 * "Panel,OnClick" becomes ("Panel", "OnClick").
 */
using LuaFramework;
using UnityEngine;

namespace Core.UI
{
	/// <summary>
	///  C#调用lua
	/// </summary>
	public class CSharpCallLua : MonoBehaviour
	{
		public void CallMethod( string args )
		{
			var arr = args.Split( ',' );
			Util.CallMethod( arr[0], arr[1] );
		}
	}
}
