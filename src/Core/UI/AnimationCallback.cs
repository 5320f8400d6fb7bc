/*
 * Plays a named legacy Animation clip, adding an Animation component if there is none, and calls a
 * Lua function once the clip stops playing, then disposes it.
 */
using System.Collections;
using LuaInterface;
using UnityEngine;
namespace Core.UI
{
	/// <summary>
	///  动画回调
	/// </summary>
	public class AnimationCallback : MonoBehaviour
	{
		/// <summary>
		/// Counts the callbacks still running, so the component destroys itself only after the last
		/// one finishes.
		/// </summary>
		int pending;
		public void PlayAnimation(string name,LuaFunction func)
		{
			pending++;
			StartCoroutine(CoroutineAnimationCallback( name,func));
		}

		IEnumerator CoroutineAnimationCallback(string name,LuaFunction func)
		{
			var ani = GetComponent<Animation>();
			if( ani == null )
			{
				ani = gameObject.AddComponent<Animation>();
			}
			ani.Play( name );
			while( ani.isPlaying )
			{
				yield return 0;
			}

			if( func != null )
			{
				func.Call();
				func.Dispose();
			}

			// The component removes itself after the last pending callback.
			if( --pending == 0 ) Destroy( this );
		}
	}
}
