/*
 * Binds the static members of LuaFramework.Util to Lua. Register maps each Lua-visible name to a
 * callback, adds a constructor under New, and exposes four getter-only static properties. Each
 * callback checks or branches on the argument count, converts every stack slot to its C# parameter
 * type, calls Util, pushes any result and returns the number of values pushed. Where overloads
 * share a count, TypeChecker tests run in a fixed order and the first match wins. Any exception,
 * including a failed conversion, is turned into a Lua error in the catch block.
 */
using System;
using LuaInterface;

public class LuaFramework_UtilWrap
{
	/// <summary>
	/// Lua code calls these members by the string names given here, so renaming a string breaks Lua
	/// callers even though the C# still compiles. Every RegFunction and RegVar call must sit
	/// between BeginClass and EndClass, which open and close the class scope.
	/// </summary>
	public static void Register(LuaState L)
	{
		// The base type here is object, whereas the manager bindings name Manager as their base.
		L.BeginClass(typeof(LuaFramework.Util), typeof(object), null);
		L.RegFunction("ShowMessage", ShowMessage);
		L.RegFunction("GetBuffer", GetBuffer);
		L.RegFunction("ShowUniWeb", ShowUniWeb);
		L.RegFunction("GetStringLength", GetStringLength);
		L.RegFunction("Substring", Substring);
		L.RegFunction("GetStringColorIndex", GetStringColorIndex);
		L.RegFunction("Int", Int);
		L.RegFunction("Float", Float);
		L.RegFunction("Long", Long);
		L.RegFunction("RandomInt", RandomInt);
		L.RegFunction("Random", Random);
		L.RegFunction("Uid", Uid);
		L.RegFunction("SplitString", SplitString);
		L.RegFunction("ReplaceString", ReplaceString);
		L.RegFunction("GetSecondsByString", GetSecondsByString);
		L.RegFunction("IsExpired", IsExpired);
		L.RegFunction("FormatDateByString", FormatDateByString);
		L.RegFunction("FormatDateByMill", FormatDateByMill);
		L.RegFunction("GetByteBySprite", GetByteBySprite);
		L.RegFunction("GetBytesByRes", GetBytesByRes);
		L.RegFunction("DeCompress", DeCompress);
		L.RegFunction("ParseTicksByString", ParseTicksByString);
		L.RegFunction("GetTime", GetTime);
		L.RegFunction("CurrentTimeMills", CurrentTimeMills);
		L.RegFunction("CurrentTicks", CurrentTicks);
		L.RegFunction("GetIP", GetIP);
		L.RegFunction("SetActive", SetActive);
		L.RegFunction("Child", Child);
		L.RegFunction("FindTargetChild", FindTargetChild);
		L.RegFunction("Peer", Peer);
		L.RegFunction("SetUIEffect", SetUIEffect);
		L.RegFunction("SetImageEffectNone", SetImageEffectNone);
		L.RegFunction("SetImageEffectGrayscale", SetImageEffectGrayscale);
		L.RegFunction("SetSpriteLayer", SetSpriteLayer);
		L.RegFunction("GetOverUI", GetOverUI);
		L.RegFunction("CheckInternetReachability", CheckInternetReachability);
		L.RegFunction("IsNull", IsNull);
		L.RegFunction("IsNullObject", IsNullObject);
		L.RegFunction("IsNullGameObject", IsNullGameObject);
		L.RegFunction("EqualsTransformPosition", EqualsTransformPosition);
		L.RegFunction("PointDistace", PointDistace);
		L.RegFunction("EqualsVector3", EqualsVector3);
		L.RegFunction("CheckChipRange", CheckChipRange);
		L.RegFunction("TransformChipVector", TransformChipVector);
		L.RegFunction("PlaySpineGraphic", PlaySpineGraphic);
		L.RegFunction("PlayForward", PlayForward);
		L.RegFunction("PlayEnd", PlayEnd);
		L.RegFunction("PlayForwardCallback", PlayForwardCallback);
		L.RegFunction("PlayForwardByTime", PlayForwardByTime);
		L.RegFunction("PlayBack", PlayBack);
		L.RegFunction("PlayBackCallback", PlayBackCallback);
		L.RegFunction("GetClipLength", GetClipLength);
		L.RegFunction("GetAnimationClipLength", GetAnimationClipLength);
		L.RegFunction("GetCurveTime", GetCurveTime);
		L.RegFunction("AddClick", AddClick);
		L.RegFunction("ClearClick", ClearClick);
		L.RegFunction("AddInputEditEnd", AddInputEditEnd);
		L.RegFunction("ClearInputEditEnd", ClearInputEditEnd);
		L.RegFunction("AddToggleClick", AddToggleClick);
		L.RegFunction("ClearToggleClick", ClearToggleClick);
		L.RegFunction("md5", md5);
		L.RegFunction("md5file", md5file);
		L.RegFunction("ClearChild", ClearChild);
		L.RegFunction("SetTransformLayer", SetTransformLayer);
		L.RegFunction("ClearMemory", ClearMemory);
		L.RegFunction("GetRelativePath", GetRelativePath);
		L.RegFunction("GetFileText", GetFileText);
		L.RegFunction("AppContentPath", AppContentPath);
		L.RegFunction("IsUseLog", IsUseLog);
		L.RegFunction("DebuggerLog", DebuggerLog);
		L.RegFunction("DebuggerWarning", DebuggerWarning);
		L.RegFunction("DebuggerError", DebuggerError);
		L.RegFunction("Log", Log);
		L.RegFunction("LogWarning", LogWarning);
		L.RegFunction("LogError", LogError);
		L.RegFunction("PlayiTweenScale", PlayiTweenScale);
		L.RegFunction("CheckRuntimeFile", CheckRuntimeFile);
		L.RegFunction("CallMethod", CallMethod);
		L.RegFunction("CheckEnvironment", CheckEnvironment);
		L.RegFunction("ChangeEnvironmentLightColor", ChangeEnvironmentLightColor);
		L.RegFunction("FindShader", FindShader);
		L.RegFunction("StopParticleSystem", StopParticleSystem);
		L.RegFunction("GetCamera", GetCamera);
		L.RegFunction("GetScreenPointByWorldPoint", GetScreenPointByWorldPoint);
		L.RegFunction("World3ToUI", World3ToUI);
		L.RegFunction("GetWorld3ToParticlePosition", GetWorld3ToParticlePosition);
		L.RegFunction("GetRoleToParticlePosition", GetRoleToParticlePosition);
		L.RegFunction("GetRoleToDefaultPosition", GetRoleToDefaultPosition);
		L.RegFunction("GetPositionDefaultToParticle", GetPositionDefaultToParticle);
		L.RegFunction("GetWorld3ToUIPosition", GetWorld3ToUIPosition);
		L.RegFunction("GetUIToWorldPosition", GetUIToWorldPosition);
		L.RegFunction("GetDefaultToRolePosition", GetDefaultToRolePosition);
		L.RegFunction("GetUIToParticlePosition", GetUIToParticlePosition);
		L.RegFunction("GetPositionCameraToCamera", GetPositionCameraToCamera);
		L.RegFunction("SetRectTransformPivot", SetRectTransformPivot);
		L.RegFunction("GetUGUIPositionCameraToCamera", GetUGUIPositionCameraToCamera);
		L.RegFunction("SetUICanvasLayer", SetUICanvasLayer);
		L.RegFunction("SetCanvas", SetCanvas);
		L.RegFunction("IsRaycastUIGameObject", IsRaycastUIGameObject);
		L.RegFunction("SelectToggle", SelectToggle);
		L.RegFunction("SetRendererOrder", SetRendererOrder);
		L.RegFunction("SetViewGuideCanvas", SetViewGuideCanvas);
		L.RegFunction("RemoveViewGuideCanvas", RemoveViewGuideCanvas);
		L.RegFunction("RemoveCanvas", RemoveCanvas);
		L.RegFunction("IsInLayerMask", IsInLayerMask);
		L.RegFunction("ClearTrail", ClearTrail);
		L.RegFunction("SetScrollRectVerticalPosition", SetScrollRectVerticalPosition);
		L.RegFunction("GetChatFalseText", GetChatFalseText);
		L.RegFunction("CorrectInputText", CorrectInputText);
		L.RegFunction("GetStringByteLength", GetStringByteLength);
		L.RegFunction("SetReflectionProbPose", SetReflectionProbPose);
		L.RegFunction("GetUICamera", GetUICamera);
		L.RegFunction("GetTimeStamp", GetTimeStamp);
		L.RegFunction("GetRSAEnctrpt", GetRSAEnctrpt);
		L.RegFunction("GetRSAEnctrptBig", GetRSAEnctrptBig);
		L.RegFunction("CheckMailFormat", CheckMailFormat);
		L.RegFunction("CheckPhoneFormat", CheckPhoneFormat);
		L.RegFunction("GetPIDWithAccount", GetPIDWithAccount);
		L.RegFunction("GetAnonymousAcount", GetAnonymousAcount);
		L.RegFunction("GetAnonymousPassword", GetAnonymousPassword);
		L.RegFunction("SetAnonymouseACount", SetAnonymouseACount);
		L.RegFunction("GetAnimatorCurrentStateName", GetAnimatorCurrentStateName);
		L.RegFunction("IsAnimatorCurrentStateName", IsAnimatorCurrentStateName);
		L.RegFunction("SetRotateModelTransfrom", SetRotateModelTransfrom);
		L.RegFunction("GetUUID", GetUUID);
		L.RegFunction("EnsureInBottom", EnsureInBottom);
		L.RegFunction("FormatDate", FormatDate);
		L.RegFunction("FormatDateSpan", FormatDateSpan);
		L.RegFunction("TotalSeconds", TotalSeconds);
		L.RegFunction("ParticleSystemLength", ParticleSystemLength);
		L.RegFunction("SetParticleSystemRender", SetParticleSystemRender);
		L.RegFunction("TransformPosition", TransformPosition);
		L.RegFunction("GetGssid", GetGssid);
		L.RegFunction("SetParticleSheetAnimation", SetParticleSheetAnimation);
		L.RegFunction("IsCloseFxClick", IsCloseFxClick);
		L.RegFunction("SwitchObjTransform", SwitchObjTransform);
		L.RegFunction("DecomposeString", DecomposeString);
		L.RegFunction("IsPointerOverGameObject", IsPointerOverGameObject);
		L.RegFunction("MoveMaterialOffsetX", MoveMaterialOffsetX);
		L.RegFunction("SetMaterialFloat", SetMaterialFloat);
		L.RegFunction("SetMaterialColor", SetMaterialColor);
		L.RegFunction("GetCreateNameLength", GetCreateNameLength);
		L.RegFunction("GetChatLength", GetChatLength);
		L.RegFunction("CheckMonthSignStatus", CheckMonthSignStatus);
		L.RegFunction("SwitchSprite", SwitchSprite);
		L.RegFunction("GetTweenAnchoredPositionsInChild", GetTweenAnchoredPositionsInChild);
		L.RegFunction("SetVideoClip", SetVideoClip);
		L.RegFunction("GetCenterByPoints", GetCenterByPoints);
		L.RegFunction("FlyItems", FlyItems);
		L.RegFunction("WorldToScreenPoint", WorldToScreenPoint);
		// Lua constructs an instance through Util.New(), which is handled by _CreateUtil and
		// accepts no arguments.
		L.RegFunction("New", _CreateUtil);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each of these four properties gets a getter and a null setter, so Lua can read them but
		// no write handler is registered.
		L.RegVar("DataPath", get_DataPath, null);
		L.RegVar("NetAvailable", get_NetAvailable, null);
		L.RegVar("IsWifi", get_IsWifi, null);
		L.RegVar("IsNet", get_IsNet, null);
		L.EndClass();
	}

	/// <summary>
	/// MonoPInvokeCallback lets AOT targets such as IL2CPP build a native entry point for a static
	/// method handed to the Lua runtime as a C function; every callback below carries it for the
	/// same reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowMessage(IntPtr L)
	{
		try
		{
			// CheckArgsCount raises a Lua error unless exactly one argument is on the stack, so
			// extra trailing arguments are rejected rather than ignored.
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			LuaFramework.Util.ShowMessage(arg0);
			// Returning 0 tells Lua the call produced no results, matching the void Util member.
			return 0;
		}
		catch (Exception e)
		{
			// The catch reports any C# exception to the Lua caller as a Lua error instead of
			// letting it escape into native code.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBuffer(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// CheckByteBuffer reads slot 1 as a byte array, and a value of another type raises an
			// error before Util is called.
			byte[] arg0 = ToLua.CheckByteBuffer(L, 1);
			LuaFramework.ByteBuffer o = LuaFramework.Util.GetBuffer(arg0);
			// PushObject is used because ByteBuffer is a plain C# class; Unity objects in this
			// class go through ToLua.Push instead.
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowUniWeb(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// The Lua caller must pass the GameObject first and the string second;
			// CheckObject<GameObject> raises an error if slot 1 holds anything else.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			LuaFramework.Util.ShowUniWeb(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStringLength(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			int o = LuaFramework.Util.GetStringLength(arg0);
			// The int result is pushed as a Lua integer, and returning 1 tells Lua that exactly
			// one value is on the stack.
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Substring(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			string arg0 = ToLua.CheckString(L, 1);
			// luaL_checknumber yields a double and the cast truncates it toward zero, so a Lua
			// call with 2.9 passes 2 and one with -1.5 passes -1.
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 3);
			string o = LuaFramework.Util.Substring(arg0, arg1, arg2);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStringColorIndex(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			// The second argument goes through the same double-to-int truncation as the Substring
			// indices.
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
			int o = LuaFramework.Util.GetStringColorIndex(arg0, arg1);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Int(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// ToVarObject takes whatever Lua value is in slot 1 without a type check and hands it
			// over as object, so any check on what kind of value it is happens inside Util.Int.
			// Float and Long below read their argument the same way.
			object arg0 = ToLua.ToVarObject(L, 1);
			int o = LuaFramework.Util.Int(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Float(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			object arg0 = ToLua.ToVarObject(L, 1);
			float o = LuaFramework.Util.Float(arg0);
			// The float result widens to a double when pushed, so 0.1f shows up in Lua as about
			// 0.100000001 rather than 0.1.
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Long(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			object arg0 = ToLua.ToVarObject(L, 1);
			long o = LuaFramework.Util.Long(arg0);
			// The long result is pushed with lua_pushinteger, the same call used for the int
			// results elsewhere in this class.
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RandomInt(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Both bounds are truncated doubles, so RandomInt(1.9, 5.9) from Lua calls
			// Util.RandomInt(1, 5).
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
			int o = LuaFramework.Util.RandomInt(arg0, arg1);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Random(IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments Lua passed, which is used together with the
			// type tests to choose between the int and float overloads of Util.Random.
			int count = LuaDLL.lua_gettop(L);
			// The int pair is tested before the float pair, so whenever both tests accept the same
			// two arguments the int overload runs and its result comes back as an integer.
			if (count == 2 && TypeChecker.CheckTypes<int, int>(L, 1))
			{
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
				int o = LuaFramework.Util.Random(arg0, arg1);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes<float, float>(L, 1))
			{
				float arg0 = (float)LuaDLL.luaL_checknumber(L, 1);
				float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
				float o = LuaFramework.Util.Random(arg0, arg1);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else
			{
				// Any other count or type combination ends here with a Lua error naming the
				// method, and no overload is called.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.Util.Random");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Uid(IntPtr L)
	{
		try
		{
			// Takes exactly one string and returns one string; there is no other overload, so a
			// second argument fails the count check.
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			string o = LuaFramework.Util.Uid(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SplitString(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			// The separator arrives as a number and is cast to a char code unit, so passing 44
			// splits on ','. A string such as ',' cannot be read as a number, so luaL_checknumber
			// raises an error for it.
			char arg1 = (char)LuaDLL.luaL_checknumber(L, 2);
			string[] o = LuaFramework.Util.SplitString(arg0, arg1);
			// The whole string array is pushed into one stack slot, so Lua receives a single array
			// value rather than several return values.
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReplaceString(IntPtr L)
	{
		try
		{
			// The three strings are forwarded in the order Lua passed them; no argument is
			// optional, since the count must be exactly three.
			ToLua.CheckArgsCount(L, 3);
			string arg0 = ToLua.CheckString(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			string arg2 = ToLua.CheckString(L, 3);
			string o = LuaFramework.Util.ReplaceString(arg0, arg1, arg2);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSecondsByString(IntPtr L)
	{
		try
		{
			// Both strings are passed in Lua argument order, and the int result is returned as a
			// single Lua integer.
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			int o = LuaFramework.Util.GetSecondsByString(arg0, arg1);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsExpired(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			bool o = LuaFramework.Util.IsExpired(arg0);
			// The C# bool maps to a Lua boolean, so Lua code tests it directly instead of
			// comparing it with 0.
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FormatDateByString(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			System.DateTime o = LuaFramework.Util.FormatDateByString(arg0);
			// DateTime is a struct, so it goes back through PushValue, the path used for value
			// types, rather than Push or PushObject.
			ToLua.PushValue(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FormatDateByMill(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// The argument is narrowed to a 32-bit int, so its range ends at 2147483647; a larger
			// Lua number cannot be represented in this parameter.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			string o = LuaFramework.Util.FormatDateByMill(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetByteBySprite(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.Sprite arg0 = (UnityEngine.Sprite)ToLua.CheckObject<UnityEngine.Sprite>(L, 1);
			byte[] o = LuaFramework.Util.GetByteBySprite(arg0);
			// The byte array returned by Util is pushed as one value with the array overload of
			// ToLua.Push.
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBytesByRes(IntPtr L)
	{
		try
		{
			// CheckArgsCount with 0 makes the call fail if Lua passes any argument at all.
			ToLua.CheckArgsCount(L, 0);
			byte[] o = LuaFramework.Util.GetBytesByRes();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DeCompress(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.Texture2D arg0 = (UnityEngine.Texture2D)ToLua.CheckObject<UnityEngine.Texture2D>(L, 1);
			UnityEngine.Texture2D o = LuaFramework.Util.DeCompress(arg0);
			// The returned Texture2D goes through ToLua.Push, the overload for Unity objects, in
			// contrast to PushObject used for plain C# classes such as ByteBuffer.
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ParseTicksByString(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			long o = LuaFramework.Util.ParseTicksByString(arg0);
			// The long result returns as a Lua integer; for 64-bit values coming in from Lua this
			// class uses tolua_checkint64 instead of luaL_checknumber, as in FormatDateSpan.
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTime(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// Takes no arguments; the long result is pushed the same way as the result of Long.
			long o = LuaFramework.Util.GetTime();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CurrentTimeMills(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// Unlike GetTime, whose result is long, CurrentTimeMills and CurrentTicks both return
			// int.
			int o = LuaFramework.Util.CurrentTimeMills();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CurrentTicks(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			int o = LuaFramework.Util.CurrentTicks();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetIP(IntPtr L)
	{
		try
		{
			// A zero-argument string getter; passing any argument makes CheckArgsCount fail.
			ToLua.CheckArgsCount(L, 0);
			string o = LuaFramework.Util.GetIP();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetActive(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
			// luaL_checkboolean reads slot 2 as a boolean and the value goes to Util unchanged.
			bool arg1 = LuaDLL.luaL_checkboolean(L, 2);
			LuaFramework.Util.SetActive(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Child(IntPtr L)
	{
		try
		{
			// Both overloads take two arguments, so the type test decides: a GameObject in slot 1
			// picks the first branch and a Transform the second; in both the name string is slot
			// 2.
			int count = LuaDLL.lua_gettop(L);
			if (count == 2 && TypeChecker.CheckTypes<UnityEngine.GameObject, string>(L, 1))
			{
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				UnityEngine.GameObject o = LuaFramework.Util.Child(arg0, arg1);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes<UnityEngine.Transform, string>(L, 1))
			{
				UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				UnityEngine.GameObject o = LuaFramework.Util.Child(arg0, arg1);
				ToLua.Push(L, o);
				return 1;
			}
			else
			{
				// Neither a GameObject nor a Transform in slot 1, or a count other than two, ends
				// here with a Lua error naming the method.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.Util.Child");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindTargetChild(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Accepts only a Transform as its first argument, unlike Child and Peer, which also
			// take a GameObject.
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			UnityEngine.GameObject o = LuaFramework.Util.FindTargetChild(arg0, arg1);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Peer(IntPtr L)
	{
		try
		{
			// Dispatches exactly like Child: GameObject is tested before Transform, and both
			// branches push the GameObject that Util returns.
			int count = LuaDLL.lua_gettop(L);
			if (count == 2 && TypeChecker.CheckTypes<UnityEngine.GameObject, string>(L, 1))
			{
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				UnityEngine.GameObject o = LuaFramework.Util.Peer(arg0, arg1);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes<UnityEngine.Transform, string>(L, 1))
			{
				UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				UnityEngine.GameObject o = LuaFramework.Util.Peer(arg0, arg1);
				ToLua.Push(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.Util.Peer");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetUIEffect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
			// The enum is read with the non-generic CheckObject given the EffectMode Type, then
			// unboxed by the cast; a value of any other type fails the check.
			Coffee.UIEffects.EffectMode arg1 = (Coffee.UIEffects.EffectMode)ToLua.CheckObject(L, 2, typeof(Coffee.UIEffects.EffectMode));
			LuaFramework.Util.SetUIEffect(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetImageEffectNone(IntPtr L)
	{
		try
		{
			// SetImageEffectNone and SetImageEffectGrayscale take the same single GameObject and
			// return nothing; they differ only in which Util member they call.
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
			LuaFramework.Util.SetImageEffectNone(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetImageEffectGrayscale(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
			LuaFramework.Util.SetImageEffectGrayscale(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSpriteLayer(IntPtr L)
	{
		try
		{
			// The layer is passed by name as a string, as it is for SetTransformLayer and
			// SetUICanvasLayer.
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			LuaFramework.Util.SetSpriteLayer(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetOverUI(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// Takes no inputs; the GameObject Util returns goes back through ToLua.Push, the
			// overload for Unity objects.
			UnityEngine.GameObject o = LuaFramework.Util.GetOverUI();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CheckInternetReachability(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// A method call with no arguments, separate from the NetAvailable, IsWifi and IsNet
			// properties, which Register exposes as getter-only variables.
			bool o = LuaFramework.Util.CheckInternetReachability();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsNull(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// CheckObject<Transform> runs first, so the Lua argument must already be a Transform;
			// the null test itself is done by Util.IsNull.
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			bool o = LuaFramework.Util.IsNull(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsNullObject(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Accepts any UnityEngine.Object, the widest of the three null checks here; IsNull
			// takes only a Transform and IsNullGameObject only a GameObject.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.CheckObject<UnityEngine.Object>(L, 1);
			bool o = LuaFramework.Util.IsNullObject(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsNullGameObject(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
			bool o = LuaFramework.Util.IsNullGameObject(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EqualsTransformPosition(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			UnityEngine.Transform arg1 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			// Both arguments must be Transforms; how their positions are compared is decided by
			// Util.
			bool o = LuaFramework.Util.EqualsTransformPosition(arg0, arg1);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PointDistace(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// StackTraits<Vector3>.Check converts each Lua vector argument into the C# Vector3
			// struct before the distance call.
			UnityEngine.Vector3 arg0 = StackTraits<UnityEngine.Vector3>.Check(L, 1);
			UnityEngine.Vector3 arg1 = StackTraits<UnityEngine.Vector3>.Check(L, 2);
			float o = LuaFramework.Util.PointDistace(arg0, arg1);
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EqualsVector3(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Mixed argument kinds: a Transform object in slot 1 and a Vector3 value in slot 2.
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			UnityEngine.Vector3 arg1 = StackTraits<UnityEngine.Vector3>.Check(L, 2);
			bool o = LuaFramework.Util.EqualsVector3(arg0, arg1);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CheckChipRange(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			UnityEngine.Transform arg1 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			// The third argument stays fractional because it is narrowed to float rather than
			// truncated to int.
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
			bool o = LuaFramework.Util.CheckChipRange(arg0, arg1, arg2);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TransformChipVector(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			UnityEngine.Transform arg1 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
			// Same argument shape as CheckChipRange, two Transforms and a float, and also returns
			// a bool.
			bool o = LuaFramework.Util.TransformChipVector(arg0, arg1, arg2);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlaySpineGraphic(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			bool arg2 = LuaDLL.luaL_checkboolean(L, 3);
			// CheckLuaFunction turns slot 4 into a LuaFunction handle that Util can call later;
			// ScheduleOnce, SetVideoClip and FlyItems instead turn their callbacks into
			// System.Action delegates.
			LuaInterface.LuaFunction arg3 = ToLua.CheckLuaFunction(L, 4);
			LuaFramework.Util.PlaySpineGraphic(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// PlayForward, PlayEnd, PlayBack and their variants all take an Animation and a name string
	/// first; the Callback variants add a LuaFunction in slot 3 and PlayForwardByTime a float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayForward(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Animation arg0 = (UnityEngine.Animation)ToLua.CheckObject<UnityEngine.Animation>(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			LuaFramework.Util.PlayForward(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayEnd(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Animation arg0 = (UnityEngine.Animation)ToLua.CheckObject<UnityEngine.Animation>(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			LuaFramework.Util.PlayEnd(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayForwardCallback(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			UnityEngine.Animation arg0 = (UnityEngine.Animation)ToLua.CheckObject<UnityEngine.Animation>(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			// The callback must be a Lua function; CheckLuaFunction raises an error for any other
			// value in slot 3.
			LuaInterface.LuaFunction arg2 = ToLua.CheckLuaFunction(L, 3);
			LuaFramework.Util.PlayForwardCallback(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayForwardByTime(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			UnityEngine.Animation arg0 = (UnityEngine.Animation)ToLua.CheckObject<UnityEngine.Animation>(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			// The third argument is narrowed from double to float before it reaches Util.
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
			LuaFramework.Util.PlayForwardByTime(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayBack(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Animation arg0 = (UnityEngine.Animation)ToLua.CheckObject<UnityEngine.Animation>(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			LuaFramework.Util.PlayBack(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayBackCallback(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			UnityEngine.Animation arg0 = (UnityEngine.Animation)ToLua.CheckObject<UnityEngine.Animation>(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			LuaInterface.LuaFunction arg2 = ToLua.CheckLuaFunction(L, 3);
			LuaFramework.Util.PlayBackCallback(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClipLength(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Takes an Animator, whereas GetAnimationClipLength below takes an Animation
			// component; both push their float result as a Lua number.
			UnityEngine.Animator arg0 = (UnityEngine.Animator)ToLua.CheckObject<UnityEngine.Animator>(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			float o = LuaFramework.Util.GetClipLength(arg0, arg1);
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAnimationClipLength(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Animation arg0 = (UnityEngine.Animation)ToLua.CheckObject<UnityEngine.Animation>(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			float o = LuaFramework.Util.GetAnimationClipLength(arg0, arg1);
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurveTime(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
			// Reads a GameObject and a float and returns a float, so fractional values survive in
			// both directions.
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			float o = LuaFramework.Util.GetCurveTime(arg0, arg1);
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddClick(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
			// The handler is passed as a LuaFunction, the same kind AddInputEditEnd and
			// AddToggleClick take.
			LuaInterface.LuaFunction arg1 = ToLua.CheckLuaFunction(L, 2);
			LuaFramework.Util.AddClick(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearClick(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// ClearClick, ClearInputEditEnd and ClearToggleClick each take only the GameObject;
			// what each of them removes is decided in Util.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
			LuaFramework.Util.ClearClick(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddInputEditEnd(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
			// Same two-argument shape as AddClick, a GameObject followed by a Lua function.
			LuaInterface.LuaFunction arg1 = ToLua.CheckLuaFunction(L, 2);
			LuaFramework.Util.AddInputEditEnd(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearInputEditEnd(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
			LuaFramework.Util.ClearInputEditEnd(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddToggleClick(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
			// Registers a Lua function on the given GameObject through Util, in the same way as
			// AddClick.
			LuaInterface.LuaFunction arg1 = ToLua.CheckLuaFunction(L, 2);
			LuaFramework.Util.AddToggleClick(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearToggleClick(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
			LuaFramework.Util.ClearToggleClick(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int md5(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// One string in, one string out, pushed with lua_pushstring.
			string arg0 = ToLua.CheckString(L, 1);
			string o = LuaFramework.Util.md5(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int md5file(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// The argument is a string path handed to Util unchanged; any failure inside Util
			// reaches Lua as an error through the catch block.
			string arg0 = ToLua.CheckString(L, 1);
			string o = LuaFramework.Util.md5file(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearChild(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Takes a Transform rather than a GameObject, unlike ClearClick and the other clear
			// helpers.
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			LuaFramework.Util.ClearChild(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTransformLayer(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			LuaFramework.Util.SetTransformLayer(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearMemory(IntPtr L)
	{
		try
		{
			// No arguments and no results: the call only triggers Util.ClearMemory.
			ToLua.CheckArgsCount(L, 0);
			LuaFramework.Util.ClearMemory();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRelativePath(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// Takes no arguments and returns the string Util produces.
			string o = LuaFramework.Util.GetRelativePath();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFileText(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// The path string is passed through and the resulting string is pushed back as the
			// single return value.
			string arg0 = ToLua.CheckString(L, 1);
			string o = LuaFramework.Util.GetFileText(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AppContentPath(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			string o = LuaFramework.Util.AppContentPath();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsUseLog(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Requires a boolean; the flag is forwarded to Util.IsUseLog and nothing is returned.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 1);
			LuaFramework.Util.IsUseLog(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The six logging entry points DebuggerLog, DebuggerWarning, DebuggerError, Log, LogWarning
	/// and LogError all take exactly one string and return nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DebuggerLog(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			LuaFramework.Util.DebuggerLog(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DebuggerWarning(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			LuaFramework.Util.DebuggerWarning(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DebuggerError(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			LuaFramework.Util.DebuggerError(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Log(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			LuaFramework.Util.Log(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LogWarning(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			LuaFramework.Util.LogWarning(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LogError(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			LuaFramework.Util.LogError(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayiTweenScale(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			iTween arg0 = (iTween)ToLua.CheckObject<iTween>(L, 1);
			// Slots 2 to 4 are truncated to int and slot 5 is narrowed to float, so a Lua call (t,
			// 1.5, 2, 3, 0.25) reaches Util as (t, 1, 2, 3, 0.25f).
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 3);
			int arg3 = (int)LuaDLL.luaL_checknumber(L, 4);
			float arg4 = (float)LuaDLL.luaL_checknumber(L, 5);
			LuaFramework.Util.PlayiTweenScale(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CheckRuntimeFile(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// Takes no arguments and returns an int result.
			int o = LuaFramework.Util.CheckRuntimeFile();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CallMethod(IntPtr L)
	{
		try
		{
			// A variadic call, so there is no exact count check; the only requirement is at least
			// two arguments.
			int count = LuaDLL.lua_gettop(L);
			if (count >= 2)
			{
				// Slots 1 and 2 must be strings; everything after them is collected into the
				// params array.
				string arg0 = ToLua.CheckString(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				// ToParamsObject collects count - 2 values starting at slot 3: with four Lua
				// arguments it builds a two-element array from slots 3 and 4, and with exactly two
				// the array is empty.
				object[] arg2 = ToLua.ToParamsObject(L, 3, count - 2);
				object[] o = LuaFramework.Util.CallMethod(arg0, arg1, arg2);
				// The object array is pushed into one stack slot, so Lua receives a single array,
				// not multiple return values.
				ToLua.Push(L, o);
				return 1;
			}
			else
			{
				// Fewer than two arguments end here with a Lua error naming the method.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.Util.CallMethod");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CheckEnvironment(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// Takes no arguments and returns a boolean.
			bool o = LuaFramework.Util.CheckEnvironment();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeEnvironmentLightColor(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			// Four separate numbers rather than a Color value; each one is narrowed from double to
			// float in argument order.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 1);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
			float arg3 = (float)LuaDLL.luaL_checknumber(L, 4);
			LuaFramework.Util.ChangeEnvironmentLightColor(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindShader(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// FindShader and StopParticleSystem each take a single GameObject and return nothing.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
			LuaFramework.Util.FindShader(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopParticleSystem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
			LuaFramework.Util.StopParticleSystem(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCamera(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			// The camera is looked up by a string argument, and the result goes back through
			// ToLua.Push.
			UnityEngine.Camera o = LuaFramework.Util.GetCamera(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetScreenPointByWorldPoint(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.Vector3 arg0 = StackTraits<UnityEngine.Vector3>.Check(L, 1);
			UnityEngine.Vector2 o = LuaFramework.Util.GetScreenPointByWorldPoint(arg0);
			// A Vector2 is a struct, so it is pushed with PushValue.
			ToLua.PushValue(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int World3ToUI(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Vector3 arg0 = StackTraits<UnityEngine.Vector3>.Check(L, 1);
			UnityEngine.Transform arg1 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			// Despite taking a position and a Transform, this returns 0 and pushes nothing; any
			// effect happens through the Transform inside Util.
			LuaFramework.Util.World3ToUI(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// GetWorld3ToParticlePosition and the Get...Position conversions after it read one Vector3
	/// through StackTraits and push one Vector3 back with PushValue; only GetDefaultToRolePosition
	/// takes a second argument.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetWorld3ToParticlePosition(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.Vector3 arg0 = StackTraits<UnityEngine.Vector3>.Check(L, 1);
			UnityEngine.Vector3 o = LuaFramework.Util.GetWorld3ToParticlePosition(arg0);
			ToLua.PushValue(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRoleToParticlePosition(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.Vector3 arg0 = StackTraits<UnityEngine.Vector3>.Check(L, 1);
			UnityEngine.Vector3 o = LuaFramework.Util.GetRoleToParticlePosition(arg0);
			ToLua.PushValue(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRoleToDefaultPosition(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.Vector3 arg0 = StackTraits<UnityEngine.Vector3>.Check(L, 1);
			UnityEngine.Vector3 o = LuaFramework.Util.GetRoleToDefaultPosition(arg0);
			ToLua.PushValue(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPositionDefaultToParticle(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.Vector3 arg0 = StackTraits<UnityEngine.Vector3>.Check(L, 1);
			UnityEngine.Vector3 o = LuaFramework.Util.GetPositionDefaultToParticle(arg0);
			ToLua.PushValue(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetWorld3ToUIPosition(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.Vector3 arg0 = StackTraits<UnityEngine.Vector3>.Check(L, 1);
			UnityEngine.Vector3 o = LuaFramework.Util.GetWorld3ToUIPosition(arg0);
			ToLua.PushValue(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUIToWorldPosition(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.Vector3 arg0 = StackTraits<UnityEngine.Vector3>.Check(L, 1);
			UnityEngine.Vector3 o = LuaFramework.Util.GetUIToWorldPosition(arg0);
			ToLua.PushValue(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDefaultToRolePosition(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Vector3 arg0 = StackTraits<UnityEngine.Vector3>.Check(L, 1);
			// The only conversion here that also takes a Transform, which must be in slot 2.
			UnityEngine.Transform arg1 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			UnityEngine.Vector3 o = LuaFramework.Util.GetDefaultToRolePosition(arg0, arg1);
			ToLua.PushValue(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUIToParticlePosition(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.Vector3 arg0 = StackTraits<UnityEngine.Vector3>.Check(L, 1);
			UnityEngine.Vector3 o = LuaFramework.Util.GetUIToParticlePosition(arg0);
			ToLua.PushValue(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPositionCameraToCamera(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			// Two strings come first, then the Vector3 in slot 3; swapping the order makes one of
			// the checks fail.
			string arg0 = ToLua.CheckString(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			UnityEngine.Vector3 arg2 = StackTraits<UnityEngine.Vector3>.Check(L, 3);
			UnityEngine.Vector3 o = LuaFramework.Util.GetPositionCameraToCamera(arg0, arg1, arg2);
			ToLua.PushValue(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetRectTransformPivot(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
			// The pivot argument is read as a Vector3 through StackTraits and passed as is.
			UnityEngine.Vector3 arg1 = StackTraits<UnityEngine.Vector3>.Check(L, 2);
			LuaFramework.Util.SetRectTransformPivot(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUGUIPositionCameraToCamera(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Takes one string instead of the two taken by GetPositionCameraToCamera, followed by
			// the Vector3.
			string arg0 = ToLua.CheckString(L, 1);
			UnityEngine.Vector3 arg1 = StackTraits<UnityEngine.Vector3>.Check(L, 2);
			UnityEngine.Vector3 o = LuaFramework.Util.GetUGUIPositionCameraToCamera(arg0, arg1);
			ToLua.PushValue(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetUICanvasLayer(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			LuaFramework.Util.SetUICanvasLayer(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCanvas(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			// Five positional arguments: GameObject, bool, string, a number truncated to int, and
			// a second bool; all five are required.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
			bool arg1 = LuaDLL.luaL_checkboolean(L, 2);
			string arg2 = ToLua.CheckString(L, 3);
			int arg3 = (int)LuaDLL.luaL_checknumber(L, 4);
			bool arg4 = LuaDLL.luaL_checkboolean(L, 5);
			LuaFramework.Util.SetCanvas(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsRaycastUIGameObject(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Takes a string and returns a boolean.
			string arg0 = ToLua.CheckString(L, 1);
			bool o = LuaFramework.Util.IsRaycastUIGameObject(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SelectToggle(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Requires a UnityEngine.UI.Toggle component itself, not the GameObject that holds it.
			UnityEngine.UI.Toggle arg0 = (UnityEngine.UI.Toggle)ToLua.CheckObject<UnityEngine.UI.Toggle>(L, 1);
			LuaFramework.Util.SelectToggle(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetRendererOrder(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Renderer arg0 = (UnityEngine.Renderer)ToLua.CheckObject<UnityEngine.Renderer>(L, 1);
			// The order value is truncated to int, so 3.7 from Lua sets 3.
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
			LuaFramework.Util.SetRendererOrder(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetViewGuideCanvas(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 3);
			bool arg3 = LuaDLL.luaL_checkboolean(L, 4);
			// The only canvas helper here that returns a value, a bool pushed as a Lua boolean.
			bool o = LuaFramework.Util.SetViewGuideCanvas(arg0, arg1, arg2, arg3);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveViewGuideCanvas(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
			// RemoveViewGuideCanvas and RemoveCanvas each take one GameObject and push nothing.
			LuaFramework.Util.RemoveViewGuideCanvas(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveCanvas(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
			LuaFramework.Util.RemoveCanvas(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsInLayerMask(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// LayerMask is a struct read through StackTraits, and the second argument is truncated
			// to int before the membership test in Util.
			UnityEngine.LayerMask arg0 = StackTraits<UnityEngine.LayerMask>.Check(L, 1);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
			bool o = LuaFramework.Util.IsInLayerMask(arg0, arg1);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearTrail(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Takes a single GameObject and returns nothing.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
			LuaFramework.Util.ClearTrail(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetScrollRectVerticalPosition(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
			// The position is narrowed to float, so fractional values pass through.
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			LuaFramework.Util.SetScrollRectVerticalPosition(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChatFalseText(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			// One string in, one string out.
			string o = LuaFramework.Util.GetChatFalseText(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CorrectInputText(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			// The second argument is truncated to int; the corrected string comes back as the
			// single result.
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
			string o = LuaFramework.Util.CorrectInputText(arg0, arg1);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStringByteLength(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			// Returns an int computed by Util from the string.
			int o = LuaFramework.Util.GetStringByteLength(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetReflectionProbPose(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			// Three GameObjects are required, checked in slot order 1 to 3.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
			UnityEngine.GameObject arg1 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 2);
			UnityEngine.GameObject arg2 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 3);
			LuaFramework.Util.SetReflectionProbPose(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUICamera(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// Takes no arguments and pushes the Camera with ToLua.Push.
			UnityEngine.Camera o = LuaFramework.Util.GetUICamera();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTimeStamp(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// The result is a string, not a number, so Lua receives text.
			string o = LuaFramework.Util.GetTimeStamp();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRSAEnctrpt(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			// Two strings in, one string out; GetRSAEnctrptBig below has the same shape.
			string o = LuaFramework.Util.GetRSAEnctrpt(arg0, arg1);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRSAEnctrptBig(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			// Same argument and result types as GetRSAEnctrpt; only the Util member called
			// differs.
			string o = LuaFramework.Util.GetRSAEnctrptBig(arg0, arg1);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CheckMailFormat(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			// CheckMailFormat and CheckPhoneFormat each take one string and return a boolean.
			bool o = LuaFramework.Util.CheckMailFormat(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CheckPhoneFormat(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			bool o = LuaFramework.Util.CheckPhoneFormat(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPIDWithAccount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			// Takes a string and returns an int.
			int o = LuaFramework.Util.GetPIDWithAccount(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAnonymousAcount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// GetAnonymousAcount and GetAnonymousPassword take no arguments and each return one
			// string.
			string o = LuaFramework.Util.GetAnonymousAcount();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAnonymousPassword(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			string o = LuaFramework.Util.GetAnonymousPassword();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAnonymouseACount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			// Both strings are required and nothing is returned.
			LuaFramework.Util.SetAnonymouseACount(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAnimatorCurrentStateName(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.Animator arg0 = (UnityEngine.Animator)ToLua.CheckObject<UnityEngine.Animator>(L, 1);
			// Reads an Animator and returns a string.
			string o = LuaFramework.Util.GetAnimatorCurrentStateName(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsAnimatorCurrentStateName(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Animator arg0 = (UnityEngine.Animator)ToLua.CheckObject<UnityEngine.Animator>(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			// Takes the Animator and a name string and returns a boolean.
			bool o = LuaFramework.Util.IsAnimatorCurrentStateName(arg0, arg1);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetRotateModelTransfrom(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			UnityEngine.GameObject arg1 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 2);
			// The Transform comes first and the GameObject second.
			LuaFramework.Util.SetRotateModelTransfrom(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUUID(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// Takes no arguments and returns a string.
			string o = LuaFramework.Util.GetUUID();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EnsureInBottom(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			UnityEngine.Transform arg1 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			// Two Transforms, in the order Lua passed them.
			LuaFramework.Util.EnsureInBottom(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FormatDate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			// Takes and returns a string.
			string o = LuaFramework.Util.FormatDate(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FormatDateSpan(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// tolua_checkint64 reads full 64-bit integers, unlike luaL_checknumber, whose double
			// cannot hold every value above 2^53.
			long arg0 = LuaDLL.tolua_checkint64(L, 1);
			long arg1 = LuaDLL.tolua_checkint64(L, 2);
			System.DateTime o = LuaFramework.Util.FormatDateSpan(arg0, arg1);
			ToLua.PushValue(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TotalSeconds(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// DateTime is read as a value through StackTraits, and the long result is pushed as a
			// Lua integer.
			System.DateTime arg0 = StackTraits<System.DateTime>.Check(L, 1);
			long o = LuaFramework.Util.TotalSeconds(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ParticleSystemLength(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
			// Reads a GameObject and returns a float.
			float o = LuaFramework.Util.ParticleSystemLength(arg0);
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetParticleSystemRender(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
			UnityEngine.Sprite arg1 = (UnityEngine.Sprite)ToLua.CheckObject<UnityEngine.Sprite>(L, 2);
			// Requires a GameObject followed by a Sprite.
			LuaFramework.Util.SetParticleSystemRender(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TransformPosition(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
			UnityEngine.GameObject arg1 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 2);
			// Takes two GameObjects and pushes the resulting Vector3 as a value.
			UnityEngine.Vector3 o = LuaFramework.Util.TransformPosition(arg0, arg1);
			ToLua.PushValue(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGssid(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// Takes no arguments and returns a string.
			string o = LuaFramework.Util.GetGssid();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetParticleSheetAnimation(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
			// The second argument is narrowed to float.
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			LuaFramework.Util.SetParticleSheetAnimation(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsCloseFxClick(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Takes a single boolean and returns nothing.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 1);
			LuaFramework.Util.IsCloseFxClick(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SwitchObjTransform(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
			UnityEngine.GameObject arg1 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 2);
			// Two GameObjects, both required.
			LuaFramework.Util.SwitchObjTransform(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DecomposeString(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			// Takes and returns a string.
			string o = LuaFramework.Util.DecomposeString(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsPointerOverGameObject(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// The point is read as a Vector2 struct, and the result is a boolean.
			UnityEngine.Vector2 arg0 = StackTraits<UnityEngine.Vector2>.Check(L, 1);
			bool o = LuaFramework.Util.IsPointerOverGameObject(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MoveMaterialOffsetX(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Renderer arg0 = (UnityEngine.Renderer)ToLua.CheckObject<UnityEngine.Renderer>(L, 1);
			// Takes a Renderer, not a GameObject, plus a float.
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			LuaFramework.Util.MoveMaterialOffsetX(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMaterialFloat(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// Both overloads take three arguments, so slot 2 decides: a Lua table selects the
			// LuaTable overload and is tested first, and a string selects the string overload.
			if (count == 3 && TypeChecker.CheckTypes<UnityEngine.Renderer, LuaInterface.LuaTable, float>(L, 1))
			{
				UnityEngine.Renderer arg0 = (UnityEngine.Renderer)ToLua.CheckObject<UnityEngine.Renderer>(L, 1);
				LuaInterface.LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
				LuaFramework.Util.SetMaterialFloat(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes<UnityEngine.Renderer, string, float>(L, 1))
			{
				UnityEngine.Renderer arg0 = (UnityEngine.Renderer)ToLua.CheckObject<UnityEngine.Renderer>(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
				LuaFramework.Util.SetMaterialFloat(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				// A count other than three, or a slot 2 that is neither a table nor a string, ends
				// here with a Lua error.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.Util.SetMaterialFloat");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMaterialColor(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			UnityEngine.Renderer arg0 = (UnityEngine.Renderer)ToLua.CheckObject<UnityEngine.Renderer>(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			// The colour is read as a Color struct through StackTraits rather than as four
			// separate numbers as in ChangeEnvironmentLightColor.
			UnityEngine.Color arg2 = StackTraits<UnityEngine.Color>.Check(L, 3);
			LuaFramework.Util.SetMaterialColor(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCreateNameLength(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// The overload is chosen by count alone, with no type test; a non-string argument
			// fails later inside CheckString.
			if (count == 1)
			{
				string arg0 = ToLua.CheckString(L, 1);
				int o = LuaFramework.Util.GetCreateNameLength(arg0);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 2)
			{
				string arg0 = ToLua.CheckString(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				int o = LuaFramework.Util.GetCreateNameLength(arg0, arg1);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.Util.GetCreateNameLength");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChatLength(IntPtr L)
	{
		try
		{
			// Dispatches by count alone, exactly like GetCreateNameLength: one string or two.
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				string arg0 = ToLua.CheckString(L, 1);
				int o = LuaFramework.Util.GetChatLength(arg0);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 2)
			{
				string arg0 = ToLua.CheckString(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				int o = LuaFramework.Util.GetChatLength(arg0, arg1);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.Util.GetChatLength");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CheckMonthSignStatus(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			// The first argument is truncated to int and the second is read as a full 64-bit
			// integer through tolua_checkint64.
			long arg1 = LuaDLL.tolua_checkint64(L, 2);
			bool o = LuaFramework.Util.CheckMonthSignStatus(arg0, arg1);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SwitchSprite(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
			UnityEngine.GameObject arg1 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 2);
			// Two GameObjects, both required, and nothing is returned.
			LuaFramework.Util.SwitchSprite(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTweenAnchoredPositionsInChild(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
			// The component array is pushed as one value holding all entries.
			WhiteCat.Tween.TweenAnchoredPosition[] o = LuaFramework.Util.GetTweenAnchoredPositionsInChild(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetVideoClip(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			UnityEngine.Video.VideoPlayer arg0 = (UnityEngine.Video.VideoPlayer)ToLua.CheckObject<UnityEngine.Video.VideoPlayer>(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			// CheckDelegate turns the Lua function in slot 3 into a System.Action that Util can
			// invoke.
			System.Action arg2 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 3);
			LuaFramework.Util.SetVideoClip(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCenterByPoints(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// CheckObjectArray converts the Lua argument into a Vector3 array before Util gets the
			// points.
			UnityEngine.Vector3[] arg0 = ToLua.CheckObjectArray<UnityEngine.Vector3>(L, 1);
			UnityEngine.Vector3 o = LuaFramework.Util.GetCenterByPoints(arg0);
			ToLua.PushValue(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FlyItems(IntPtr L)
	{
		try
		{
			// Overloads are picked by argument count alone, from three to nine; each higher count
			// adds one trailing parameter to the previous shape.
			int count = LuaDLL.lua_gettop(L);
			// With three arguments no callback is passed; the Action appears from four arguments
			// on.
			if (count == 3)
			{
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
				UnityEngine.GameObject arg1 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 2);
				UnityEngine.Vector2 arg2 = StackTraits<UnityEngine.Vector2>.Check(L, 3);
				LuaFramework.Util.FlyItems(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 4)
			{
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
				UnityEngine.GameObject arg1 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 2);
				UnityEngine.Vector2 arg2 = StackTraits<UnityEngine.Vector2>.Check(L, 3);
				System.Action arg3 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 4);
				LuaFramework.Util.FlyItems(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 5)
			{
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
				UnityEngine.GameObject arg1 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 2);
				UnityEngine.Vector2 arg2 = StackTraits<UnityEngine.Vector2>.Check(L, 3);
				System.Action arg3 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 4);
				float arg4 = (float)LuaDLL.luaL_checknumber(L, 5);
				LuaFramework.Util.FlyItems(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else if (count == 6)
			{
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
				UnityEngine.GameObject arg1 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 2);
				UnityEngine.Vector2 arg2 = StackTraits<UnityEngine.Vector2>.Check(L, 3);
				System.Action arg3 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 4);
				float arg4 = (float)LuaDLL.luaL_checknumber(L, 5);
				float arg5 = (float)LuaDLL.luaL_checknumber(L, 6);
				LuaFramework.Util.FlyItems(arg0, arg1, arg2, arg3, arg4, arg5);
				return 0;
			}
			else if (count == 7)
			{
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
				UnityEngine.GameObject arg1 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 2);
				UnityEngine.Vector2 arg2 = StackTraits<UnityEngine.Vector2>.Check(L, 3);
				System.Action arg3 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 4);
				float arg4 = (float)LuaDLL.luaL_checknumber(L, 5);
				float arg5 = (float)LuaDLL.luaL_checknumber(L, 6);
				int arg6 = (int)LuaDLL.luaL_checknumber(L, 7);
				LuaFramework.Util.FlyItems(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
				return 0;
			}
			else if (count == 8)
			{
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
				UnityEngine.GameObject arg1 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 2);
				UnityEngine.Vector2 arg2 = StackTraits<UnityEngine.Vector2>.Check(L, 3);
				System.Action arg3 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 4);
				float arg4 = (float)LuaDLL.luaL_checknumber(L, 5);
				float arg5 = (float)LuaDLL.luaL_checknumber(L, 6);
				int arg6 = (int)LuaDLL.luaL_checknumber(L, 7);
				int arg7 = (int)LuaDLL.luaL_checknumber(L, 8);
				LuaFramework.Util.FlyItems(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
				return 0;
			}
			else if (count == 9)
			{
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 1);
				UnityEngine.GameObject arg1 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 2);
				UnityEngine.Vector2 arg2 = StackTraits<UnityEngine.Vector2>.Check(L, 3);
				System.Action arg3 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 4);
				float arg4 = (float)LuaDLL.luaL_checknumber(L, 5);
				float arg5 = (float)LuaDLL.luaL_checknumber(L, 6);
				int arg6 = (int)LuaDLL.luaL_checknumber(L, 7);
				int arg7 = (int)LuaDLL.luaL_checknumber(L, 8);
				int arg8 = (int)LuaDLL.luaL_checknumber(L, 9);
				LuaFramework.Util.FlyItems(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8);
				return 0;
			}
			else
			{
				// Fewer than three or more than nine arguments end here with a Lua error naming
				// the method.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.Util.FlyItems");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WorldToScreenPoint(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			// Takes a Transform and pushes a Vector2 as a value.
			UnityEngine.Vector2 o = LuaFramework.Util.WorldToScreenPoint(arg0);
			ToLua.PushValue(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUtil(IntPtr L)
	{
		try
		{
			// Only the parameterless constructor is exposed, so any argument is rejected.
			int count = LuaDLL.lua_gettop(L);
			if (count == 0)
			{
				LuaFramework.Util o = new LuaFramework.Util();
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				// The error message names the ctor so a bad Util.New call is told apart from a bad
				// method call.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LuaFramework.Util.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DataPath(IntPtr L)
	{
		try
		{
			// No argument check is made for property getters; the static value is read each time
			// Lua accesses DataPath.
			LuaDLL.lua_pushstring(L, LuaFramework.Util.DataPath);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NetAvailable(IntPtr L)
	{
		try
		{
			// NetAvailable, IsWifi and IsNet are read fresh from Util on each access and pushed as
			// Lua booleans.
			LuaDLL.lua_pushboolean(L, LuaFramework.Util.NetAvailable);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsWifi(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushboolean(L, LuaFramework.Util.IsWifi);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsNet(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushboolean(L, LuaFramework.Util.IsNet);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
