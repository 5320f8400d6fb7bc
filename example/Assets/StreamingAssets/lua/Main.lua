-- The Lua entry: LuaManager.InitStart runs this file, then calls Main().
function Main()
    LuaFramework.Util.Log("Lua Main() started")
end
