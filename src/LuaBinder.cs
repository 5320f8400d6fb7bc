/// <summary>
/// Makes C# and Unity types callable from a tolua Lua state. Bind walks a tree of nested module
/// tables and calls each generated wrap class's Register inside the module that is open at that
/// moment. It also adds delegate factory functions with RegFunction and queues some UnityEngine
/// types for deferred registration. All the private factory methods share one shape: they read a
/// Lua function and an optional table from the Lua stack, build one C# delegate type around them,
/// push it, and turn any exception into a Lua error. The LuaOpen methods are the deferred loaders
/// given to AddPreLoad; each reopens the UnityEngine table, registers one wrap and returns that
/// type's table.
/// </summary>
public static class LuaBinder
{
	public static void Bind(LuaInterface.LuaState L)
	{
		// Starts the timer for the log at the end. realtimeSinceStartup is in seconds, so readings
		// of 3.10 here and 3.42 at the end log about 0.32.
		var time = UnityEngine.Time.realtimeSinceStartup;
		// A null name opens the global table, so everything registered before the EndModule at the
		// bottom of this method becomes a top-level Lua name such as UIHelper or iTween. Every
		// BeginModule below is paired with an EndModule in strict nested order. Dropping or adding
		// one shifts all later registrations into the wrong table.
		L.BeginModule(null);
		// Each Register call adds one type's class table and metatable to the module currently
		// open, which here is the global table.
		GUIDrawWrap.Register(L);
		LuaInterface_DebuggerWrap.Register(L);
		DragItmeEventWrap.Register(L);
		UIHelperWrap.Register(L);
		LuaProfilerWrap.Register(L);
		iTweenWrap.Register(L);
		PingToolWrap.Register(L);
		LongPressEventWrap.Register(L);
		EnvironmentUpdaterWrap.Register(L);
		TextScrollToolWrap.Register(L);
		GameSettingUtilsWrap.Register(L);
		UIMoveToolWrap.Register(L);
		UILongPressButtonWrap.Register(L);
		PhoneInfoToolsWrap.Register(L);
		PolyDrawWrap.Register(L);
		ShieldFontWrap.Register(L);
		GameQualityWrap.Register(L);
		LoginModelWrap.Register(L);
		GuideMaskWrap.Register(L);
		ViewIrregularMaskWrap.Register(L);
		PenetrateClickWrap.Register(L);
		GMDefineWrap.Register(L);
		ChannelWrap.Register(L);
		ImageAnimationWrap.Register(L);
		CenterOnChildWrap.Register(L);
		PoolScrollWrap.Register(L);
		PoolCenterOnChildWrap.Register(L);
		HideSelfWrap.Register(L);
		PhoneLocationUtilWrap.Register(L);
		PageViewWrap.Register(L);
		WxSdkHelperWrap.Register(L);
		SpriteBehaviourWrap.Register(L);
		BaseWrap.Register(L);
		ViewWrap.Register(L);
		ManagerWrap.Register(L);
		// UnityEngine stays open until the EndModule after the RectTransform block, and
		// EventSystems, UI, Events, Networking, Video and the per-class submodules all hang from
		// it. The lazy loaders at the bottom fill this same table through
		// BeginPreModule("UnityEngine").
		L.BeginModule("UnityEngine");
		UnityEngine_GUIWrap.Register(L);
		UnityEngine_Physics2DWrap.Register(L);
		UnityEngine_RaycastHit2DWrap.Register(L);
		UnityEngine_ComponentWrap.Register(L);
		UnityEngine_TransformWrap.Register(L);
		UnityEngine_MaterialWrap.Register(L);
		UnityEngine_LightWrap.Register(L);
		UnityEngine_CameraWrap.Register(L);
		UnityEngine_AudioSourceWrap.Register(L);
		UnityEngine_LineRendererWrap.Register(L);
		UnityEngine_TrailRendererWrap.Register(L);
		UnityEngine_BehaviourWrap.Register(L);
		UnityEngine_MonoBehaviourWrap.Register(L);
		UnityEngine_GameObjectWrap.Register(L);
		UnityEngine_TrackedReferenceWrap.Register(L);
		UnityEngine_ApplicationWrap.Register(L);
		UnityEngine_PhysicsWrap.Register(L);
		UnityEngine_ColliderWrap.Register(L);
		UnityEngine_TimeWrap.Register(L);
		UnityEngine_TextureWrap.Register(L);
		UnityEngine_Texture2DWrap.Register(L);
		UnityEngine_SpriteWrap.Register(L);
		UnityEngine_RectWrap.Register(L);
		UnityEngine_ShaderWrap.Register(L);
		UnityEngine_RendererWrap.Register(L);
		UnityEngine_WWWWrap.Register(L);
		UnityEngine_ScreenWrap.Register(L);
		UnityEngine_CameraClearFlagsWrap.Register(L);
		UnityEngine_AudioClipWrap.Register(L);
		UnityEngine_AssetBundleWrap.Register(L);
		UnityEngine_ParticleSystemWrap.Register(L);
		UnityEngine_AsyncOperationWrap.Register(L);
		UnityEngine_LightTypeWrap.Register(L);
		UnityEngine_SleepTimeoutWrap.Register(L);
		UnityEngine_AnimatorWrap.Register(L);
		UnityEngine_AnimatorClipInfoWrap.Register(L);
		UnityEngine_AnimatorStateInfoWrap.Register(L);
		UnityEngine_InputWrap.Register(L);
		UnityEngine_KeyCodeWrap.Register(L);
		UnityEngine_SkinnedMeshRendererWrap.Register(L);
		UnityEngine_SpaceWrap.Register(L);
		UnityEngine_AnimationBlendModeWrap.Register(L);
		UnityEngine_QueueModeWrap.Register(L);
		UnityEngine_PlayModeWrap.Register(L);
		UnityEngine_WrapModeWrap.Register(L);
		UnityEngine_QualitySettingsWrap.Register(L);
		UnityEngine_RenderSettingsWrap.Register(L);
		UnityEngine_ResourcesWrap.Register(L);
		UnityEngine_RectTransformWrap.Register(L);
		UnityEngine_SpriteRendererWrap.Register(L);
		UnityEngine_RectTransformUtilityWrap.Register(L);
		UnityEngine_SpriteMaskWrap.Register(L);
		UnityEngine_MaterialPropertyBlockWrap.Register(L);
		UnityEngine_LogTypeWrap.Register(L);
		UnityEngine_PlayerPrefsWrap.Register(L);
		UnityEngine_RectOffsetWrap.Register(L);
		// Modules nest by call order, so this table becomes UnityEngine.EventSystems and its wraps
		// are reached with that dotted prefix.
		L.BeginModule("EventSystems");
		UnityEngine_EventSystems_EventSystemWrap.Register(L);
		UnityEngine_EventSystems_PointerEventDataWrap.Register(L);
		UnityEngine_EventSystems_UIBehaviourWrap.Register(L);
		UnityEngine_EventSystems_BaseEventDataWrap.Register(L);
		UnityEngine_EventSystems_AbstractEventDataWrap.Register(L);
		L.EndModule();
		// UnityEngine.UI stays open across the class wraps and the per-class submodules below. Its
		// EndModule is the one just before Events opens.
		L.BeginModule("UI");
		UnityEngine_UI_SliderWrap.Register(L);
		UnityEngine_UI_TextWrap.Register(L);
		UnityEngine_UI_ImageWrap.Register(L);
		UnityEngine_UI_InputFieldWrap.Register(L);
		UnityEngine_UI_ScrollRectWrap.Register(L);
		UnityEngine_UI_ScrollbarWrap.Register(L);
		UnityEngine_UI_ToggleGroupWrap.Register(L);
		UnityEngine_UI_ToggleWrap.Register(L);
		UnityEngine_UI_LayoutElementWrap.Register(L);
		UnityEngine_UI_LayoutRebuilderWrap.Register(L);
		UnityEngine_UI_LoopVerticalScrollRectWrap.Register(L);
		UnityEngine_UI_GridLayoutGroupWrap.Register(L);
		UnityEngine_UI_LoopHorizontalScrollRectWrap.Register(L);
		UnityEngine_UI_ContentSizeFitterWrap.Register(L);
		UnityEngine_UI_HorizontalLayoutGroupWrap.Register(L);
		UnityEngine_UI_SelectableWrap.Register(L);
		UnityEngine_UI_MaskableGraphicWrap.Register(L);
		UnityEngine_UI_GraphicWrap.Register(L);
		UnityEngine_UI_LoopScrollRectWrap.Register(L);
		UnityEngine_UI_LayoutGroupWrap.Register(L);
		UnityEngine_UI_HorizontalOrVerticalLayoutGroupWrap.Register(L);
		// A submodule named after a class holds that class's nested types. For example, the
		// SliderEvent wrap becomes reachable as UnityEngine.UI.Slider.SliderEvent.
		L.BeginModule("Slider");
		UnityEngine_UI_Slider_SliderEventWrap.Register(L);
		L.EndModule();
		L.BeginModule("Toggle");
		UnityEngine_UI_Toggle_ToggleEventWrap.Register(L);
		L.EndModule();
		L.BeginModule("Dropdown");
		UnityEngine_UI_Dropdown_DropdownEventWrap.Register(L);
		L.EndModule();
		L.BeginModule("InputField");
		UnityEngine_UI_InputField_OnChangeEventWrap.Register(L);
		// RegFunction puts a plain C# function into the open table. Lua then calls
		// UnityEngine.UI.InputField.OnValidateInput(fn) or OnValidateInput(fn, tbl) to get a
		// delegate object.
		L.RegFunction("OnValidateInput", UnityEngine_UI_InputField_OnValidateInput);
		L.EndModule();
		L.BeginModule("LoopScrollRect");
		// Exposes the factory at UnityEngine.UI.LoopScrollRect.ActionScrollCellRefresh, beside the
		// LoopScrollRect class wrap registered above.
		L.RegFunction("ActionScrollCellRefresh", UnityEngine_UI_LoopScrollRect_ActionScrollCellRefresh);
		L.EndModule();
		// Closes UI, so the Events module opened next is a sibling directly under UnityEngine.
		L.EndModule();
		L.BeginModule("Events");
		UnityEngine_Events_UnityEventWrap.Register(L);
		UnityEngine_Events_UnityEvent_floatWrap.Register(L);
		UnityEngine_Events_UnityEventBaseWrap.Register(L);
		UnityEngine_Events_UnityEvent_boolWrap.Register(L);
		UnityEngine_Events_UnityEvent_intWrap.Register(L);
		UnityEngine_Events_UnityEvent_stringWrap.Register(L);
		// The non-generic UnityAction keeps its plain name, and the generic forms are told apart
		// only by the type suffix in the Lua name.
		L.RegFunction("UnityAction", UnityEngine_Events_UnityAction);
		L.RegFunction("UnityAction_float", UnityEngine_Events_UnityAction_float);
		L.RegFunction("UnityAction_bool", UnityEngine_Events_UnityAction_bool);
		L.RegFunction("UnityAction_int", UnityEngine_Events_UnityAction_int);
		L.RegFunction("UnityAction_string", UnityEngine_Events_UnityAction_string);
		L.EndModule();
		L.BeginModule("Networking");
		UnityEngine_Networking_UnityWebRequestWrap.Register(L);
		L.EndModule();
		L.BeginModule("Video");
		UnityEngine_Video_VideoPlayerWrap.Register(L);
		// Nested inside Video, so the four handler factories are reached as
		// UnityEngine.Video.VideoPlayer.EventHandler and so on.
		L.BeginModule("VideoPlayer");
		L.RegFunction("EventHandler", UnityEngine_Video_VideoPlayer_EventHandler);
		L.RegFunction("ErrorEventHandler", UnityEngine_Video_VideoPlayer_ErrorEventHandler);
		L.RegFunction("TimeEventHandler", UnityEngine_Video_VideoPlayer_TimeEventHandler);
		L.RegFunction("FrameReadyEventHandler", UnityEngine_Video_VideoPlayer_FrameReadyEventHandler);
		L.EndModule();
		L.EndModule();
		// These per-class modules sit directly under UnityEngine, not under UI, giving paths such
		// as UnityEngine.GUI.WindowFunction and UnityEngine.Camera.CameraCallback.
		L.BeginModule("GUI");
		L.RegFunction("WindowFunction", UnityEngine_GUI_WindowFunction);
		L.EndModule();
		L.BeginModule("Camera");
		L.RegFunction("CameraCallback", UnityEngine_Camera_CameraCallback);
		L.EndModule();
		L.BeginModule("Application");
		L.RegFunction("LowMemoryCallback", UnityEngine_Application_LowMemoryCallback);
		L.RegFunction("AdvertisingIdentifierCallback", UnityEngine_Application_AdvertisingIdentifierCallback);
		L.RegFunction("LogCallback", UnityEngine_Application_LogCallback);
		L.EndModule();
		L.BeginModule("AudioClip");
		L.RegFunction("PCMReaderCallback", UnityEngine_AudioClip_PCMReaderCallback);
		L.RegFunction("PCMSetPositionCallback", UnityEngine_AudioClip_PCMSetPositionCallback);
		L.EndModule();
		L.BeginModule("RectTransform");
		L.RegFunction("ReapplyDrivenProperties", UnityEngine_RectTransform_ReapplyDrivenProperties);
		L.EndModule();
		// Closes UnityEngine. The modules that follow are siblings in the global table.
		L.EndModule();
		L.BeginModule("LuaFramework");
		LuaFramework_LuaComponentWrap.Register(L);
		LuaFramework_LuaClickWrap.Register(L);
		LuaFramework_UtilWrap.Register(L);
		LuaFramework_AppConstWrap.Register(L);
		LuaFramework_LuaHelperWrap.Register(L);
		LuaFramework_ByteBufferWrap.Register(L);
		LuaFramework_LuaBehaviourWrap.Register(L);
		LuaFramework_GameManagerWrap.Register(L);
		LuaFramework_LuaManagerWrap.Register(L);
		LuaFramework_PanelManagerWrap.Register(L);
		LuaFramework_ObjectPoolManagerWrap.Register(L);
		LuaFramework_SoundManagerWrap.Register(L);
		LuaFramework_TimerManagerWrap.Register(L);
		LuaFramework_ThreadManagerWrap.Register(L);
		LuaFramework_NetworkManagerWrap.Register(L);
		LuaFramework_ResourceManagerWrap.Register(L);
		LuaFramework_TaskManagerWrap.Register(L);
		LuaFramework_AudioMgrWrap.Register(L);
		LuaFramework_AsyncImageDownloadWrap.Register(L);
		LuaFramework_ParticleEffectMgrWrap.Register(L);
		LuaFramework_SaveChatToolWrap.Register(L);
		// Gives the nested type the path LuaFramework.ParticleEffectMgr.EffectGameObject.
		L.BeginModule("ParticleEffectMgr");
		LuaFramework_ParticleEffectMgr_EffectGameObjectWrap.Register(L);
		L.EndModule();
		L.EndModule();
		L.BeginModule("LuaInterface");
		LuaInterface_LuaInjectionStationWrap.Register(L);
		LuaInterface_InjectTypeWrap.Register(L);
		L.EndModule();
		L.BeginModule("EmojiText");
		// Two levels deep, so the inline text types are reached as EmojiText.Taurus.InlineText and
		// EmojiText.Taurus.InlineManager.
		L.BeginModule("Taurus");
		EmojiText_Taurus_InlineTextWrap.Register(L);
		EmojiText_Taurus_InlineManagerWrap.Register(L);
		L.EndModule();
		L.EndModule();
		// System mixes the DateTime wrap with factories for System delegate types. Each generic
		// instantiation needs its own factory and name, such as Action_int versus Action_string.
		L.BeginModule("System");
		System_DateTimeWrap.Register(L);
		L.RegFunction("Action", System_Action);
		L.RegFunction("Predicate_int", System_Predicate_int);
		L.RegFunction("Action_int", System_Action_int);
		L.RegFunction("Comparison_int", System_Comparison_int);
		L.RegFunction("Func_int_int", System_Func_int_int);
		L.RegFunction("Action_UnityEngine_AsyncOperation", System_Action_UnityEngine_AsyncOperation);
		L.RegFunction("Action_UnityEngine_GameObject", System_Action_UnityEngine_GameObject);
		L.RegFunction("Action_NotiData", System_Action_NotiData);
		L.RegFunction("Action_string", System_Action_string);
		// This entry builds Action<UnityEngine.Object[]>, and the trailing s in the Lua name
		// stands for the array type.
		L.RegFunction("Action_UnityEngine_Objects", System_Action_UnityEngine_Objects);
		L.RegFunction("Action_float", System_Action_float);
		L.RegFunction("Action_LuaFramework_CallFuncTask_CallFuncArgs", System_Action_LuaFramework_CallFuncTask_CallFuncArgs);
		L.RegFunction("Action_string_string", System_Action_string_string);
		L.RegFunction("Action_UnityEngine_GameObject_LuaFramework_ParticleEffectMgr_EffectGameObject", System_Action_UnityEngine_GameObject_LuaFramework_ParticleEffectMgr_EffectGameObject);
		L.RegFunction("Action_EmojiText_Taurus_InlineText", System_Action_EmojiText_Taurus_InlineText);
		L.RegFunction("Action_UnityEngine_Transform_int_bool", System_Action_UnityEngine_Transform_int_bool);
		L.RegFunction("Action_DG_Tweening_DOTweenPath", System_Action_DG_Tweening_DOTweenPath);
		L.BeginModule("Collections");
		System_Collections_HashtableWrap.Register(L);
		L.BeginModule("Generic");
		System_Collections_Generic_Dictionary_string_stringWrap.Register(L);
		// The module key is the literal string Dictionary<string,string>. Lua therefore reaches
		// the key and value collection wraps by bracket indexing on System.Collections.Generic,
		// not by a dotted path.
		L.BeginModule("Dictionary<string,string>");
		System_Collections_Generic_Dictionary_string_string_KeyCollectionWrap.Register(L);
		System_Collections_Generic_Dictionary_string_string_ValueCollectionWrap.Register(L);
		L.EndModule();
		L.EndModule();
		L.EndModule();
		// These four EndModules unwind Dictionary<string,string>, Generic, Collections and System,
		// in reverse order of opening.
		L.EndModule();
		L.BeginModule("WhiteCat");
		WhiteCat_ScriptableComponentWithEditorWrap.Register(L);
		WhiteCat_ScriptableComponentWrap.Register(L);
		L.BeginModule("Tween");
		WhiteCat_Tween_TweenerWrap.Register(L);
		WhiteCat_Tween_TweenSliderWrap.Register(L);
		WhiteCat_Tween_TweenPositionWrap.Register(L);
		WhiteCat_Tween_TweenMaterialRangeWrap.Register(L);
		WhiteCat_Tween_TweenScaleWrap.Register(L);
		WhiteCat_Tween_TweenAnchoredPositionWrap.Register(L);
		WhiteCat_Tween_TweenCanvasGroupAlphaWrap.Register(L);
		WhiteCat_Tween_TweenFloatWrap.Register(L);
		WhiteCat_Tween_TweenFromTo_floatWrap.Register(L);
		WhiteCat_Tween_TweenVector3Wrap.Register(L);
		WhiteCat_Tween_TweenFromTo_UnityEngine_Vector3Wrap.Register(L);
		WhiteCat_Tween_TweenVector2Wrap.Register(L);
		WhiteCat_Tween_TweenFromTo_UnityEngine_Vector2Wrap.Register(L);
		// Nested under Tween, giving WhiteCat.Tween.Tweener.TweenAnimation.
		L.BeginModule("Tweener");
		WhiteCat_Tween_Tweener_TweenAnimationWrap.Register(L);
		L.EndModule();
		L.EndModule();
		// Closes Tween and then WhiteCat, returning to the global table.
		L.EndModule();
		L.BeginModule("UnityKit");
		L.BeginModule("Utility");
		UnityKit_Utility_DestroySelfWrap.Register(L);
		UnityKit_Utility_PlayFxWrap.Register(L);
		UnityKit_Utility_ScrollRectContentMoveWrap.Register(L);
		L.EndModule();
		// UnityKit.UI.Image is three levels deep. The three EndModules after the image wraps climb
		// back to the global table.
		L.BeginModule("UI");
		L.BeginModule("Image");
		UnityKit_UI_Image_BaseImageWrap.Register(L);
		UnityKit_UI_Image_RoundedImageWrap.Register(L);
		UnityKit_UI_Image_CircleImageWrap.Register(L);
		L.EndModule();
		L.EndModule();
		L.EndModule();
		// Puts the nested enums at iTween.EaseType and iTween.LoopType.
		L.BeginModule("iTween");
		iTween_EaseTypeWrap.Register(L);
		iTween_LoopTypeWrap.Register(L);
		L.EndModule();
		L.BeginModule("Eliminate");
		L.BeginModule("Core");
		L.BeginModule("UI");
		Eliminate_Core_UI_PointerHandlerWrap.Register(L);
		L.EndModule();
		L.EndModule();
		L.EndModule();
		// DG.Tweening holds DOTweenPath, with ABSAnimationComponent one level lower in
		// DG.Tweening.Core.
		L.BeginModule("DG");
		L.BeginModule("Tweening");
		DG_Tweening_DOTweenPathWrap.Register(L);
		L.BeginModule("Core");
		DG_Tweening_Core_ABSAnimationComponentWrap.Register(L);
		L.EndModule();
		L.EndModule();
		L.EndModule();
		L.BeginModule("Coffee");
		L.BeginModule("UIEffects");
		Coffee_UIEffects_UIEffectWrap.Register(L);
		Coffee_UIEffects_EffectModeWrap.Register(L);
		Coffee_UIEffects_BaseMaterialEffectWrap.Register(L);
		Coffee_UIEffects_BaseMeshEffectWrap.Register(L);
		L.EndModule();
		L.EndModule();
		// Delegate factories for custom component delegates sit in modules named after their
		// classes in the global table, for example DragItmeEvent.OnDragItem or
		// PageView.OnPageChanged.
		L.BeginModule("DragItmeEvent");
		L.RegFunction("OnBeginDragItem", DragItmeEvent_OnBeginDragItem);
		L.RegFunction("OnDragItem", DragItmeEvent_OnDragItem);
		L.RegFunction("OnDropItem", DragItmeEvent_OnDropItem);
		L.RegFunction("OnEndDragItem", DragItmeEvent_OnEndDragItem);
		L.EndModule();
		L.BeginModule("LongPressEvent");
		L.RegFunction("OnPressDown", LongPressEvent_OnPressDown);
		L.RegFunction("OnPressUp", LongPressEvent_OnPressUp);
		L.EndModule();
		L.BeginModule("UILongPressButton");
		L.RegFunction("OnClick", UILongPressButton_OnClick);
		L.RegFunction("OnLongPress", UILongPressButton_OnLongPress);
		L.RegFunction("OnPressDown", UILongPressButton_OnPressDown);
		L.RegFunction("OnPressUp", UILongPressButton_OnPressUp);
		L.EndModule();
		L.BeginModule("CenterOnChild");
		L.RegFunction("OnCenterHandler", CenterOnChild_OnCenterHandler);
		L.EndModule();
		L.BeginModule("PoolCenterOnChild");
		L.RegFunction("OnCenterHandler", PoolCenterOnChild_OnCenterHandler);
		L.EndModule();
		L.BeginModule("PageView");
		L.RegFunction("OnPageChanged", PageView_OnPageChanged);
		L.EndModule();
		// Closes the global module opened by BeginModule(null). At this point every BeginModule
		// above has been matched.
		L.EndModule();
		// Preload entries register nothing now. Each pairs a require name and a Type with a
		// LuaOpen loader below, so that type's wrap is built only when Lua first needs it, and its
		// cost is not part of the time logged below.
		L.BeginPreLoad();
		// The name's UnityEngine prefix matches the table the loader fills through
		// BeginPreModule("UnityEngine").
		L.AddPreLoad("UnityEngine.MeshRenderer", LuaOpen_UnityEngine_MeshRenderer, typeof(UnityEngine.MeshRenderer));
		L.AddPreLoad("UnityEngine.BoxCollider", LuaOpen_UnityEngine_BoxCollider, typeof(UnityEngine.BoxCollider));
		L.AddPreLoad("UnityEngine.MeshCollider", LuaOpen_UnityEngine_MeshCollider, typeof(UnityEngine.MeshCollider));
		L.AddPreLoad("UnityEngine.SphereCollider", LuaOpen_UnityEngine_SphereCollider, typeof(UnityEngine.SphereCollider));
		L.AddPreLoad("UnityEngine.CharacterController", LuaOpen_UnityEngine_CharacterController, typeof(UnityEngine.CharacterController));
		L.AddPreLoad("UnityEngine.CapsuleCollider", LuaOpen_UnityEngine_CapsuleCollider, typeof(UnityEngine.CapsuleCollider));
		L.AddPreLoad("UnityEngine.Animation", LuaOpen_UnityEngine_Animation, typeof(UnityEngine.Animation));
		L.AddPreLoad("UnityEngine.AnimationClip", LuaOpen_UnityEngine_AnimationClip, typeof(UnityEngine.AnimationClip));
		L.AddPreLoad("UnityEngine.AnimationState", LuaOpen_UnityEngine_AnimationState, typeof(UnityEngine.AnimationState));
		L.AddPreLoad("UnityEngine.BlendWeights", LuaOpen_UnityEngine_BlendWeights, typeof(UnityEngine.BlendWeights));
		L.AddPreLoad("UnityEngine.RenderTexture", LuaOpen_UnityEngine_RenderTexture, typeof(UnityEngine.RenderTexture));
		L.AddPreLoad("UnityEngine.Rigidbody", LuaOpen_UnityEngine_Rigidbody, typeof(UnityEngine.Rigidbody));
		// Closes the preload block. Entries added after this are not part of it.
		L.EndPreLoad();
		// Logs elapsed seconds for the eager registration only, since the preloaded types have not
		// been registered yet.
		LuaInterface.Debugger.Log("Register lua type cost time: {0}", UnityEngine.Time.realtimeSinceStartup - time);
	}

	/// <summary>
	/// Lua-callable factory for InputField.OnValidateInput delegates. It is static and marked
	/// MonoPInvokeCallback so native Lua can call it through reverse P/Invoke under AOT builds. The
	/// int it returns is the number of values left on the Lua stack for the caller.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_UI_InputField_OnValidateInput(System.IntPtr L)
	{
		try
		{
			// Number of arguments Lua passed. A count of 1 means the function alone, and any
			// higher count takes the table branch. Arguments beyond the second are ignored.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			// Fails with a Lua error if argument 1 is not a function, which also covers a call
			// with no arguments at all.
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				// Function-only form: the delegate wraps just the Lua function.
				var ret = LuaInterface.DelegateTraits<UnityEngine.UI.InputField.OnValidateInput>.Create(arg0);
				LuaInterface.ToLua.Push(L, ret);
			}
			else
			{
				// Argument 2 must be a table. It is bound with the function as its self value, so
				// a Lua method can serve as the handler with its object as receiver.
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				var ret = LuaInterface.DelegateTraits<UnityEngine.UI.InputField.OnValidateInput>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, ret);
			}

			// Reports one result, the delegate pushed in whichever branch ran.
			return 1;
		}
		catch (System.Exception e)
		{
			// A C# exception must not unwind through native Lua frames. toluaL_exception turns it
			// into a Lua error, and its return value becomes this function's result.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same factory shape as OnValidateInput, here producing LoopScrollRect.ActionScrollCellRefresh
	/// delegates.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_UI_LoopScrollRect_ActionScrollCellRefresh(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			// The count is 1 only when Lua passed the function alone. An explicit nil second
			// argument still raises the stack top to 2, sends the call into the table branch, and
			// CheckLuaTable then rejects it.
			if (count == 1)
			{
				var ret = LuaInterface.DelegateTraits<UnityEngine.UI.LoopScrollRect.ActionScrollCellRefresh>.Create(arg0);
				LuaInterface.ToLua.Push(L, ret);
			}
			else
			{
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				var ret = LuaInterface.DelegateTraits<UnityEngine.UI.LoopScrollRect.ActionScrollCellRefresh>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds a parameterless UnityAction, reached from Lua as UnityEngine.Events.UnityAction(fn)
	/// or UnityAction(fn, tbl).
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_Events_UnityAction(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				var ret = LuaInterface.DelegateTraits<UnityEngine.Events.UnityAction>.Create(arg0);
				LuaInterface.ToLua.Push(L, ret);
			}
			else
			{
				// A non-table second argument is an error here; the method does not fall back to
				// the function-only form.
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				var ret = LuaInterface.DelegateTraits<UnityEngine.Events.UnityAction>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds UnityAction&lt;float&gt;, named UnityAction_float in Lua. When invoked, the delegate
	/// hands its float on to the Lua function.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_Events_UnityAction_float(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				var ret = LuaInterface.DelegateTraits<UnityEngine.Events.UnityAction<float>>.Create(arg0);
				LuaInterface.ToLua.Push(L, ret);
			}
			else
			{
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				var ret = LuaInterface.DelegateTraits<UnityEngine.Events.UnityAction<float>>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, ret);
			}

			// The value returned here is the pushed delegate. Without the push in each branch,
			// returning 1 would give Lua whatever value was left on top of its stack, such as the
			// argument itself.
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds UnityAction&lt;bool&gt;, named UnityAction_bool in Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_Events_UnityAction_bool(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			// No separate branch for zero arguments is needed, because the function check above
			// already stopped that case.
			if (count == 1)
			{
				var ret = LuaInterface.DelegateTraits<UnityEngine.Events.UnityAction<bool>>.Create(arg0);
				LuaInterface.ToLua.Push(L, ret);
			}
			else
			{
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				var ret = LuaInterface.DelegateTraits<UnityEngine.Events.UnityAction<bool>>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds UnityAction&lt;int&gt;, named UnityAction_int in Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_Events_UnityAction_int(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				var ret = LuaInterface.DelegateTraits<UnityEngine.Events.UnityAction<int>>.Create(arg0);
				LuaInterface.ToLua.Push(L, ret);
			}
			else
			{
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				var ret = LuaInterface.DelegateTraits<UnityEngine.Events.UnityAction<int>>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds UnityAction&lt;string&gt;, named UnityAction_string in Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_Events_UnityAction_string(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				var ret = LuaInterface.DelegateTraits<UnityEngine.Events.UnityAction<string>>.Create(arg0);
				LuaInterface.ToLua.Push(L, ret);
			}
			else
			{
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				var ret = LuaInterface.DelegateTraits<UnityEngine.Events.UnityAction<string>>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds VideoPlayer.EventHandler, exposed as UnityEngine.Video.VideoPlayer.EventHandler. The
	/// three video factories that follow share this path prefix.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_Video_VideoPlayer_EventHandler(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				var ret = LuaInterface.DelegateTraits<UnityEngine.Video.VideoPlayer.EventHandler>.Create(arg0);
				LuaInterface.ToLua.Push(L, ret);
			}
			else
			{
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				var ret = LuaInterface.DelegateTraits<UnityEngine.Video.VideoPlayer.EventHandler>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds VideoPlayer.ErrorEventHandler, whose delegate also carries an error message to the
	/// Lua function.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_Video_VideoPlayer_ErrorEventHandler(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				var ret = LuaInterface.DelegateTraits<UnityEngine.Video.VideoPlayer.ErrorEventHandler>.Create(arg0);
				LuaInterface.ToLua.Push(L, ret);
			}
			else
			{
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				var ret = LuaInterface.DelegateTraits<UnityEngine.Video.VideoPlayer.ErrorEventHandler>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds VideoPlayer.TimeEventHandler, reached as
	/// UnityEngine.Video.VideoPlayer.TimeEventHandler.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_Video_VideoPlayer_TimeEventHandler(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				var ret = LuaInterface.DelegateTraits<UnityEngine.Video.VideoPlayer.TimeEventHandler>.Create(arg0);
				LuaInterface.ToLua.Push(L, ret);
			}
			else
			{
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				var ret = LuaInterface.DelegateTraits<UnityEngine.Video.VideoPlayer.TimeEventHandler>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds VideoPlayer.FrameReadyEventHandler, reached as
	/// UnityEngine.Video.VideoPlayer.FrameReadyEventHandler.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_Video_VideoPlayer_FrameReadyEventHandler(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				var ret = LuaInterface.DelegateTraits<UnityEngine.Video.VideoPlayer.FrameReadyEventHandler>.Create(arg0);
				LuaInterface.ToLua.Push(L, ret);
			}
			else
			{
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				var ret = LuaInterface.DelegateTraits<UnityEngine.Video.VideoPlayer.FrameReadyEventHandler>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds GUI.WindowFunction, registered under UnityEngine.GUI rather than UnityEngine.UI.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_GUI_WindowFunction(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				// The window function receives the window id as an int, which reaches the Lua
				// function as a number.
				var ret = LuaInterface.DelegateTraits<UnityEngine.GUI.WindowFunction>.Create(arg0);
				LuaInterface.ToLua.Push(L, ret);
			}
			else
			{
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				var ret = LuaInterface.DelegateTraits<UnityEngine.GUI.WindowFunction>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds Camera.CameraCallback, reached as UnityEngine.Camera.CameraCallback. The delegate
	/// passes the camera on to the Lua function.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_Camera_CameraCallback(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				var ret = LuaInterface.DelegateTraits<UnityEngine.Camera.CameraCallback>.Create(arg0);
				LuaInterface.ToLua.Push(L, ret);
			}
			else
			{
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				var ret = LuaInterface.DelegateTraits<UnityEngine.Camera.CameraCallback>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds Application.LowMemoryCallback, a parameterless delegate, reached as
	/// UnityEngine.Application.LowMemoryCallback.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_Application_LowMemoryCallback(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				var ret = LuaInterface.DelegateTraits<UnityEngine.Application.LowMemoryCallback>.Create(arg0);
				LuaInterface.ToLua.Push(L, ret);
			}
			else
			{
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				var ret = LuaInterface.DelegateTraits<UnityEngine.Application.LowMemoryCallback>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds Application.AdvertisingIdentifierCallback in the same Application submodule.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_Application_AdvertisingIdentifierCallback(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				var ret = LuaInterface.DelegateTraits<UnityEngine.Application.AdvertisingIdentifierCallback>.Create(arg0);
				LuaInterface.ToLua.Push(L, ret);
			}
			else
			{
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				var ret = LuaInterface.DelegateTraits<UnityEngine.Application.AdvertisingIdentifierCallback>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds Application.LogCallback. Its three parameters (message, stack trace and LogType) are
	/// passed on to the Lua function.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_Application_LogCallback(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				var ret = LuaInterface.DelegateTraits<UnityEngine.Application.LogCallback>.Create(arg0);
				LuaInterface.ToLua.Push(L, ret);
			}
			else
			{
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				var ret = LuaInterface.DelegateTraits<UnityEngine.Application.LogCallback>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds AudioClip.PCMReaderCallback. Its float[] parameter is the sample buffer the callback
	/// is expected to fill.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_AudioClip_PCMReaderCallback(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				var ret = LuaInterface.DelegateTraits<UnityEngine.AudioClip.PCMReaderCallback>.Create(arg0);
				LuaInterface.ToLua.Push(L, ret);
			}
			else
			{
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				var ret = LuaInterface.DelegateTraits<UnityEngine.AudioClip.PCMReaderCallback>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds AudioClip.PCMSetPositionCallback, which passes the new sample position as an int.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_AudioClip_PCMSetPositionCallback(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				var ret = LuaInterface.DelegateTraits<UnityEngine.AudioClip.PCMSetPositionCallback>.Create(arg0);
				LuaInterface.ToLua.Push(L, ret);
			}
			else
			{
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				var ret = LuaInterface.DelegateTraits<UnityEngine.AudioClip.PCMSetPositionCallback>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds RectTransform.ReapplyDrivenProperties, reached as
	/// UnityEngine.RectTransform.ReapplyDrivenProperties.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_RectTransform_ReapplyDrivenProperties(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				var ret = LuaInterface.DelegateTraits<UnityEngine.RectTransform.ReapplyDrivenProperties>.Create(arg0);
				LuaInterface.ToLua.Push(L, ret);
			}
			else
			{
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				var ret = LuaInterface.DelegateTraits<UnityEngine.RectTransform.ReapplyDrivenProperties>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds a parameterless System.Action, the most general callback type, reached as
	/// System.Action(fn) or System.Action(fn, tbl).
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int System_Action(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				var ret = LuaInterface.DelegateTraits<System.Action>.Create(arg0);
				LuaInterface.ToLua.Push(L, ret);
			}
			else
			{
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				var ret = LuaInterface.DelegateTraits<System.Action>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds Predicate&lt;int&gt;. The predicate's bool result comes from what the Lua function
	/// returns for the int it receives.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int System_Predicate_int(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				var ret = LuaInterface.DelegateTraits<System.Predicate<int>>.Create(arg0);
				LuaInterface.ToLua.Push(L, ret);
			}
			else
			{
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				var ret = LuaInterface.DelegateTraits<System.Predicate<int>>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int System_Action_int(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				var ret = LuaInterface.DelegateTraits<System.Action<int>>.Create(arg0);
				LuaInterface.ToLua.Push(L, ret);
			}
			else
			{
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				var ret = LuaInterface.DelegateTraits<System.Action<int>>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds Comparison&lt;int&gt;. A comparison must return a negative, zero or positive int for
	/// less, equal or greater, so the Lua function should return such a number, for example a - b.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int System_Comparison_int(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				var ret = LuaInterface.DelegateTraits<System.Comparison<int>>.Create(arg0);
				LuaInterface.ToLua.Push(L, ret);
			}
			else
			{
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				var ret = LuaInterface.DelegateTraits<System.Comparison<int>>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds Func&lt;int, int&gt;, where the Lua function's return value becomes the delegate's
	/// int result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int System_Func_int_int(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				var ret = LuaInterface.DelegateTraits<System.Func<int, int>>.Create(arg0);
				LuaInterface.ToLua.Push(L, ret);
			}
			else
			{
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				var ret = LuaInterface.DelegateTraits<System.Func<int, int>>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds Action&lt;UnityEngine.AsyncOperation&gt;, named Action_UnityEngine_AsyncOperation in
	/// Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int System_Action_UnityEngine_AsyncOperation(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				var ret = LuaInterface.DelegateTraits<System.Action<UnityEngine.AsyncOperation>>.Create(arg0);
				LuaInterface.ToLua.Push(L, ret);
			}
			else
			{
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				var ret = LuaInterface.DelegateTraits<System.Action<UnityEngine.AsyncOperation>>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds Action&lt;UnityEngine.GameObject&gt;. The Lua name spells the namespace with
	/// underscores.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int System_Action_UnityEngine_GameObject(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				var ret = LuaInterface.DelegateTraits<System.Action<UnityEngine.GameObject>>.Create(arg0);
				LuaInterface.ToLua.Push(L, ret);
			}
			else
			{
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				var ret = LuaInterface.DelegateTraits<System.Action<UnityEngine.GameObject>>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds Action&lt;NotiData&gt;. NotiData is referenced here without a namespace, and the Lua
	/// name carries none.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int System_Action_NotiData(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				var ret = LuaInterface.DelegateTraits<System.Action<NotiData>>.Create(arg0);
				LuaInterface.ToLua.Push(L, ret);
			}
			else
			{
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				var ret = LuaInterface.DelegateTraits<System.Action<NotiData>>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds Action&lt;string&gt;, named Action_string in Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int System_Action_string(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				var ret = LuaInterface.DelegateTraits<System.Action<string>>.Create(arg0);
				LuaInterface.ToLua.Push(L, ret);
			}
			else
			{
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				var ret = LuaInterface.DelegateTraits<System.Action<string>>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds Action&lt;UnityEngine.Object[]&gt;. The delegate's single argument is the whole
	/// array.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int System_Action_UnityEngine_Objects(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				var ret = LuaInterface.DelegateTraits<System.Action<UnityEngine.Object[]>>.Create(arg0);
				LuaInterface.ToLua.Push(L, ret);
			}
			else
			{
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				var ret = LuaInterface.DelegateTraits<System.Action<UnityEngine.Object[]>>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds System.Action&lt;float&gt;. It is distinct from UnityAction_float above even though
	/// both take one float.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int System_Action_float(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				var ret = LuaInterface.DelegateTraits<System.Action<float>>.Create(arg0);
				LuaInterface.ToLua.Push(L, ret);
			}
			else
			{
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				var ret = LuaInterface.DelegateTraits<System.Action<float>>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds Action&lt;LuaFramework.CallFuncTask.CallFuncArgs&gt;, whose nested type name is
	/// flattened with underscores in the Lua name.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int System_Action_LuaFramework_CallFuncTask_CallFuncArgs(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				var ret = LuaInterface.DelegateTraits<System.Action<LuaFramework.CallFuncTask.CallFuncArgs>>.Create(arg0);
				LuaInterface.ToLua.Push(L, ret);
			}
			else
			{
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				var ret = LuaInterface.DelegateTraits<System.Action<LuaFramework.CallFuncTask.CallFuncArgs>>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds Action&lt;string, string&gt;. Both strings reach the Lua function in parameter order.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int System_Action_string_string(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				var ret = LuaInterface.DelegateTraits<System.Action<string, string>>.Create(arg0);
				LuaInterface.ToLua.Push(L, ret);
			}
			else
			{
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				var ret = LuaInterface.DelegateTraits<System.Action<string, string>>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds Action&lt;GameObject, ParticleEffectMgr.EffectGameObject&gt;. Its long Lua name joins
	/// both argument types.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int System_Action_UnityEngine_GameObject_LuaFramework_ParticleEffectMgr_EffectGameObject(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				// With a self table bound in the other branch, that table is passed to the Lua
				// function before these two arguments.
				var ret = LuaInterface.DelegateTraits<System.Action<UnityEngine.GameObject, LuaFramework.ParticleEffectMgr.EffectGameObject>>.Create(arg0);
				LuaInterface.ToLua.Push(L, ret);
			}
			else
			{
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				var ret = LuaInterface.DelegateTraits<System.Action<UnityEngine.GameObject, LuaFramework.ParticleEffectMgr.EffectGameObject>>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds Action&lt;EmojiText.Taurus.InlineText&gt;, named Action_EmojiText_Taurus_InlineText
	/// in Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int System_Action_EmojiText_Taurus_InlineText(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				var ret = LuaInterface.DelegateTraits<System.Action<EmojiText.Taurus.InlineText>>.Create(arg0);
				LuaInterface.ToLua.Push(L, ret);
			}
			else
			{
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				var ret = LuaInterface.DelegateTraits<System.Action<EmojiText.Taurus.InlineText>>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds Action&lt;Transform, int, bool&gt;, the only three-argument delegate in this binder.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int System_Action_UnityEngine_Transform_int_bool(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				var ret = LuaInterface.DelegateTraits<System.Action<UnityEngine.Transform, int, bool>>.Create(arg0);
				LuaInterface.ToLua.Push(L, ret);
			}
			else
			{
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				var ret = LuaInterface.DelegateTraits<System.Action<UnityEngine.Transform, int, bool>>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds Action&lt;DG.Tweening.DOTweenPath&gt;, named Action_DG_Tweening_DOTweenPath in Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int System_Action_DG_Tweening_DOTweenPath(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				var ret = LuaInterface.DelegateTraits<System.Action<DG.Tweening.DOTweenPath>>.Create(arg0);
				LuaInterface.ToLua.Push(L, ret);
			}
			else
			{
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				var ret = LuaInterface.DelegateTraits<System.Action<DG.Tweening.DOTweenPath>>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds DragItmeEvent.OnBeginDragItem. It is registered in the global DragItmeEvent module
	/// together with the other three drag delegates.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DragItmeEvent_OnBeginDragItem(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				var ret = LuaInterface.DelegateTraits<DragItmeEvent.OnBeginDragItem>.Create(arg0);
				LuaInterface.ToLua.Push(L, ret);
			}
			else
			{
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				var ret = LuaInterface.DelegateTraits<DragItmeEvent.OnBeginDragItem>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds DragItmeEvent.OnDragItem, the per-move drag delegate.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DragItmeEvent_OnDragItem(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				var ret = LuaInterface.DelegateTraits<DragItmeEvent.OnDragItem>.Create(arg0);
				LuaInterface.ToLua.Push(L, ret);
			}
			else
			{
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				var ret = LuaInterface.DelegateTraits<DragItmeEvent.OnDragItem>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds DragItmeEvent.OnDropItem, reached as DragItmeEvent.OnDropItem.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DragItmeEvent_OnDropItem(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				var ret = LuaInterface.DelegateTraits<DragItmeEvent.OnDropItem>.Create(arg0);
				LuaInterface.ToLua.Push(L, ret);
			}
			else
			{
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				var ret = LuaInterface.DelegateTraits<DragItmeEvent.OnDropItem>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds DragItmeEvent.OnEndDragItem, the last of the four drag delegate factories.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DragItmeEvent_OnEndDragItem(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				var ret = LuaInterface.DelegateTraits<DragItmeEvent.OnEndDragItem>.Create(arg0);
				LuaInterface.ToLua.Push(L, ret);
			}
			else
			{
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				var ret = LuaInterface.DelegateTraits<DragItmeEvent.OnEndDragItem>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds LongPressEvent.OnPressDown. The name is shared with UILongPressButton.OnPressDown,
	/// but the two are separate delegate types kept apart by their modules.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LongPressEvent_OnPressDown(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				var ret = LuaInterface.DelegateTraits<LongPressEvent.OnPressDown>.Create(arg0);
				LuaInterface.ToLua.Push(L, ret);
			}
			else
			{
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				var ret = LuaInterface.DelegateTraits<LongPressEvent.OnPressDown>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds LongPressEvent.OnPressUp, reached as LongPressEvent.OnPressUp.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LongPressEvent_OnPressUp(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				var ret = LuaInterface.DelegateTraits<LongPressEvent.OnPressUp>.Create(arg0);
				LuaInterface.ToLua.Push(L, ret);
			}
			else
			{
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				var ret = LuaInterface.DelegateTraits<LongPressEvent.OnPressUp>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds UILongPressButton.OnClick, the first of four UILongPressButton delegate factories.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UILongPressButton_OnClick(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				var ret = LuaInterface.DelegateTraits<UILongPressButton.OnClick>.Create(arg0);
				LuaInterface.ToLua.Push(L, ret);
			}
			else
			{
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				var ret = LuaInterface.DelegateTraits<UILongPressButton.OnClick>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds UILongPressButton.OnLongPress, reached as UILongPressButton.OnLongPress.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UILongPressButton_OnLongPress(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				var ret = LuaInterface.DelegateTraits<UILongPressButton.OnLongPress>.Create(arg0);
				LuaInterface.ToLua.Push(L, ret);
			}
			else
			{
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				var ret = LuaInterface.DelegateTraits<UILongPressButton.OnLongPress>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds UILongPressButton.OnPressDown, a different type from LongPressEvent.OnPressDown
	/// despite the same short name.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UILongPressButton_OnPressDown(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				var ret = LuaInterface.DelegateTraits<UILongPressButton.OnPressDown>.Create(arg0);
				LuaInterface.ToLua.Push(L, ret);
			}
			else
			{
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				var ret = LuaInterface.DelegateTraits<UILongPressButton.OnPressDown>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds UILongPressButton.OnPressUp.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UILongPressButton_OnPressUp(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				var ret = LuaInterface.DelegateTraits<UILongPressButton.OnPressUp>.Create(arg0);
				LuaInterface.ToLua.Push(L, ret);
			}
			else
			{
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				var ret = LuaInterface.DelegateTraits<UILongPressButton.OnPressUp>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds CenterOnChild.OnCenterHandler.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CenterOnChild_OnCenterHandler(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				var ret = LuaInterface.DelegateTraits<CenterOnChild.OnCenterHandler>.Create(arg0);
				LuaInterface.ToLua.Push(L, ret);
			}
			else
			{
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				var ret = LuaInterface.DelegateTraits<CenterOnChild.OnCenterHandler>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds PoolCenterOnChild.OnCenterHandler, a separate type from CenterOnChild's handler of
	/// the same name.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PoolCenterOnChild_OnCenterHandler(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				var ret = LuaInterface.DelegateTraits<PoolCenterOnChild.OnCenterHandler>.Create(arg0);
				LuaInterface.ToLua.Push(L, ret);
			}
			else
			{
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				var ret = LuaInterface.DelegateTraits<PoolCenterOnChild.OnCenterHandler>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds PageView.OnPageChanged, the last delegate factory registered in Bind.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PageView_OnPageChanged(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				var ret = LuaInterface.DelegateTraits<PageView.OnPageChanged>.Create(arg0);
				LuaInterface.ToLua.Push(L, ret);
			}
			else
			{
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				var ret = LuaInterface.DelegateTraits<PageView.OnPageChanged>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}


	/// <summary>
	/// Deferred loader for UnityEngine.MeshRenderer, called through the preload entry the first
	/// time Lua needs that type rather than during Bind.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LuaOpen_UnityEngine_MeshRenderer(System.IntPtr L)
	{
		try
		{
			// Recovers the managed LuaState that owns this native pointer, because Register takes
			// the state object and not the raw pointer.
			LuaInterface.LuaState state = LuaInterface.LuaState.Get(L);
			// Reopens the UnityEngine table so the wrap lands at UnityEngine.MeshRenderer, the
			// same place an eager registration in Bind would put it.
			state.BeginPreModule("UnityEngine");
			UnityEngine_MeshRendererWrap.Register(state);
			// Read after Register so that it refers to the metatable that Register has just built
			// for the type.
			int reference = state.GetMetaReference(typeof(UnityEngine.MeshRenderer));
			// Closes the module and leaves the type's table on the stack as the single value this
			// loader returns.
			state.EndPreModule(L, reference);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Deferred loader for UnityEngine.BoxCollider. It follows the same begin, register, look up
	/// and end sequence as the MeshRenderer loader.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LuaOpen_UnityEngine_BoxCollider(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaState state = LuaInterface.LuaState.Get(L);
			state.BeginPreModule("UnityEngine");
			// Register runs only on this first load, so BoxCollider does not exist in Lua until
			// something asks for it.
			UnityEngine_BoxColliderWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.BoxCollider));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Deferred loader for UnityEngine.MeshCollider.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LuaOpen_UnityEngine_MeshCollider(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaState state = LuaInterface.LuaState.Get(L);
			state.BeginPreModule("UnityEngine");
			UnityEngine_MeshColliderWrap.Register(state);
			// The Type passed here must match the one given to AddPreLoad for this loader, so that
			// both refer to the same metatable.
			int reference = state.GetMetaReference(typeof(UnityEngine.MeshCollider));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Deferred loader for UnityEngine.SphereCollider.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LuaOpen_UnityEngine_SphereCollider(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaState state = LuaInterface.LuaState.Get(L);
			state.BeginPreModule("UnityEngine");
			UnityEngine_SphereColliderWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.SphereCollider));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch (System.Exception e)
		{
			// An exception inside Register is converted to a Lua error for the code that triggered
			// the load.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Deferred loader for UnityEngine.CharacterController, registered into the same UnityEngine
	/// table as the eager wraps.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LuaOpen_UnityEngine_CharacterController(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaState state = LuaInterface.LuaState.Get(L);
			state.BeginPreModule("UnityEngine");
			UnityEngine_CharacterControllerWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.CharacterController));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Deferred loader for UnityEngine.CapsuleCollider.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LuaOpen_UnityEngine_CapsuleCollider(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaState state = LuaInterface.LuaState.Get(L);
			state.BeginPreModule("UnityEngine");
			UnityEngine_CapsuleColliderWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.CapsuleCollider));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Deferred loader for UnityEngine.Animation. The Animator types are registered eagerly in Bind
	/// instead.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LuaOpen_UnityEngine_Animation(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaState state = LuaInterface.LuaState.Get(L);
			state.BeginPreModule("UnityEngine");
			UnityEngine_AnimationWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.Animation));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Deferred loader for UnityEngine.AnimationClip.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LuaOpen_UnityEngine_AnimationClip(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaState state = LuaInterface.LuaState.Get(L);
			state.BeginPreModule("UnityEngine");
			UnityEngine_AnimationClipWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.AnimationClip));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Deferred loader for UnityEngine.AnimationState.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LuaOpen_UnityEngine_AnimationState(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaState state = LuaInterface.LuaState.Get(L);
			state.BeginPreModule("UnityEngine");
			UnityEngine_AnimationStateWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.AnimationState));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Deferred loader for UnityEngine.BlendWeights. It goes through the same preload path even
	/// though it wraps an enum type.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LuaOpen_UnityEngine_BlendWeights(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaState state = LuaInterface.LuaState.Get(L);
			state.BeginPreModule("UnityEngine");
			UnityEngine_BlendWeightsWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.BlendWeights));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Deferred loader for UnityEngine.RenderTexture. Texture and Texture2D, by contrast, are
	/// registered eagerly in Bind.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LuaOpen_UnityEngine_RenderTexture(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaState state = LuaInterface.LuaState.Get(L);
			state.BeginPreModule("UnityEngine");
			UnityEngine_RenderTextureWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.RenderTexture));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Deferred loader for UnityEngine.Rigidbody, the last entry added between BeginPreLoad and
	/// EndPreLoad.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LuaOpen_UnityEngine_Rigidbody(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaState state = LuaInterface.LuaState.Get(L);
			state.BeginPreModule("UnityEngine");
			UnityEngine_RigidbodyWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.Rigidbody));
			// Pairs with the BeginPreModule above. Leaving it out would keep the UnityEngine table
			// open and leave no result on the stack for the return below.
			state.EndPreModule(L, reference);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
