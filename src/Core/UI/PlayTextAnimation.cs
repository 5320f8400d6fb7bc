/*
 * Types out a Text's initial content over time. Start stores and clears the text, and Update shows
 * a growing prefix at moveSpeed characters per second until the whole string is visible. It then
 * invokes action once.
 */
using LuaFramework;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

namespace Core.UI
{
	/// <summary>
	/// 文本动画
	///  根据文本内容并移动文本
	/// </summary>
	[RequireComponent(typeof(Text))]
    [RequireComponent(typeof(LocalDic))]
    public class PlayTextAnimation : MonoBehaviour
	{
		public UnityEvent action;

		public bool auto = true;

		public float moveSpeed = 1;

		private Text _txt;

		private string contentData;

		private float elapseTime;

		private void Start()
		{
			_txt = this.GetComponent<Text>();
			contentData = _txt.text;

			_txt.text = string.Empty;

			if(auto)
			{
				Play();
			}
		}


		public void Play()
		{
			LocalDic dic_config = GetComponent<LocalDic>();
		}

		void Update()
		{
			if (contentData != string.Empty)
			{
				elapseTime += Time.deltaTime * moveSpeed;
				if (elapseTime <= contentData.Length)
				{
					// A left click jumps to the full length, so the next frame finishes the text
					// and fires action.
					if (Input.GetMouseButtonDown( 0 ))
					{
						elapseTime = contentData.Length;
					}

					_txt.text = contentData.Substring( 0, (int)elapseTime );
				}
				else
				{
					_txt.text = contentData;
					if (action != null)
                    {
                        action.Invoke();
                        contentData = string.Empty;
                    }
				}
			}
		}
	}
}
