/*
 * Calls a Lua function when this object is clicked in the 3D scene. On each left-button press that
 * is not over a UI element, it finds the camera on the object carrying the stored tag and raycasts
 * from the mouse position. It calls the function when the closest hit is this GameObject's own
 * transform. Add attaches the component and stores the function and tag. OnPointerClick calls the
 * same function directly.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using LuaInterface;

namespace LuaFramework {
    public class LuaClick : Base {
        private string goTag;
        private LuaFunction luaFunc;

        private Camera roleCamera;

        public static void Add(GameObject go, string tag, LuaFunction func) {
            LuaClick component = (LuaClick)go.AddComponent(typeof(LuaClick));

            component.luaFunc = func;
            component.goTag = tag;
            
        }
        void Update()
        {
            if (Input.GetMouseButtonDown(0))
            {
                // Pointer id -1 is the mouse and 0 is the first touch; a press over UI with either
                // one is left to the UI.
                if (UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject(-1))
                {
                    return;
                }

                if (UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject(0))
                {
                    return;
                }

                // The camera is looked up on every press, so a different tagged camera is picked
                // up without re-adding the component.
                if (GameObject.FindGameObjectWithTag(goTag) == null)
                {
                    return;
                }
                roleCamera = GameObject.FindGameObjectWithTag(goTag).GetComponent<Camera>();
                if (roleCamera == null)
                {
                    return;
                }
                Ray ray = roleCamera.ScreenPointToRay(Input.mousePosition);
                RaycastHit hitInfo;
                bool isCollider = Physics.Raycast(ray, out hitInfo);
                if (isCollider)
                {
                    if(hitInfo.transform!=null)
                    {
                        // Raycast reports only the nearest collider, so anything in front blocks
                        // the click; a hit on a child collider has a different transform and does
                        // not count.
                        if(hitInfo.transform == gameObject.transform)
                        {
                            if (luaFunc != null)
                            {
                                luaFunc.Call();
                            }
                        }
                    }
                }
            }
        }


        protected void OnDestroy() {
            Util.ClearMemory();
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            if (luaFunc != null)
            {
                luaFunc.Call();
            }
        }
    }
}
