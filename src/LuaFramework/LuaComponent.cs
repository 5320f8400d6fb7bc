/*
 * Attaches a Lua class instance to a GameObject. Add calls the class table's New, stores the
 * returned table and then calls its Awake with the GameObject. Get and Remove find instances by
 * comparing the class table's string form with the string form of each instance's metatable, so
 * they only match instances whose metatable is that class. OnDestroy and OnClick are looked up on
 * the instance table. OnClick comes either from a raycast through the "RoleCamera" camera or from
 * OnPointerClick.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using LuaInterface;

namespace LuaFramework {
    public class LuaComponent : Base {
        private LuaTable table;

        private Camera roleCamera;

        private void Awake() {
        }

        public static LuaTable Add(GameObject go, LuaTable tableClass) {
            LuaFunction func = tableClass.GetLuaFunction("New");
            // Returns null without adding a component when New is missing or returns nil.
            if (func == null) return null;
            // The class table is passed as the only argument, the same as calling Class:New() from
            // Lua.
            object obj = func.Invoke<LuaTable, object>(tableClass);
            if (obj == null) return null;
            LuaComponent component = (LuaComponent)go.AddComponent(typeof(LuaComponent));
            component.table = (LuaTable)obj;
            // Awake has to be called here: AddComponent runs Unity's Awake immediately, before
            // table is assigned, which is why the Unity Awake above is empty.
            component.CallAwake();
            return component.table;
        }

        public static LuaTable Get(GameObject go, LuaTable table) {
            LuaComponent[] components = go.GetComponents<LuaComponent>();
            foreach (var lc in components) {
                // Compares string forms rather than references; the first match is returned.
                if (table.ToString() == lc.table.GetMetaTable().ToString()) {
                    return lc.table;
                }
            }
            return null;
        }

        public static void Remove(GameObject go, LuaTable table) {
            LuaComponent[] components = go.GetComponents<LuaComponent>();
            foreach (var lc in components) {

                if (table.ToString() == lc.table.GetMetaTable().ToString()) {
                    // Destroys every matching component, not just the first; Unity defers the
                    // destruction, so their OnDestroy calls into Lua later.
                    GameObject.Destroy(lc);
                }
            }
        }

        void Update()
        {
            if(Input.GetMouseButtonDown(0))
            {
                if (UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject(-1))
                {
                    return;
                }
                if (UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject(0))
                {
                    return;
                }
                // Same flow as in LuaClick, but the camera tag is fixed to "RoleCamera".
                if (GameObject.FindGameObjectWithTag("RoleCamera") == null)
                {
                    return;
                }
                roleCamera = GameObject.FindGameObjectWithTag("RoleCamera").GetComponent<Camera>();
                if(roleCamera==null)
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
                        if(hitInfo.transform == gameObject.transform)
                        {
                            LuaFunction func = table.GetLuaFunction("OnClick");
                            if (func != null)
                            {
                                // OnClick gets the instance table as its self argument.
                                func.Call<LuaTable>(table);
                            }
                        }
                    }
                }
            }
        }


        private void CallAwake() {
            LuaFunction func = table.GetLuaFunction("Awake");
            if (func != null) {
                func.Call<LuaTable, GameObject>(table, gameObject);
            }
        }

        protected void OnDestroy(){
            LuaFunction func = table.GetLuaFunction("OnDestroy");
            if (func != null) {
                func.Call<LuaTable, GameObject>(table, gameObject);
            }
            Util.ClearMemory();
        }

        public void OnPointerClick(PointerEventData eventData) {
            LuaFunction func = table.GetLuaFunction("OnClick");
            if (func != null) {
                func.Call<LuaTable>(table);
            }
        }
    }
}
