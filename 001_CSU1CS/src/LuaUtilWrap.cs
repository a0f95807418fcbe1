/*
 * Exposes a large set of LuaUtil helpers to Lua scripts as a library named LuaUtil. Register
 * builds a table pairing each Lua-visible name with a static callback, adds two read-only fields,
 * and passes both to LuaScriptMgr.RegisterLib. Most callbacks follow one pattern: check the
 * argument count on the Lua stack, read arguments by 1-based slot and convert them to C# types,
 * call the LuaUtil member of the same name, push any results, and return how many values were
 * pushed. Register must run on a Lua state before scripts use any of these names. The only state
 * kept here is the cached LuaUtil type.
 */
using System;
using LuaInterface;
using UnityEngine;

/// <summary>
/// All members are static. The type only groups the callbacks that Register hands to the Lua state,
/// plus the cached type used by GetClassType.
/// </summary>
public class LuaUtilWrap
{
	/// <summary>
	/// L is the native Lua state pointer, and the same pointer reaches every callback below. Each
	/// quoted name is the exact key Lua scripts call. A C# method can be renamed freely as long as
	/// its string stays the same, but changing a string breaks every script that uses it. Only
	/// "New" is bound to a method with a different C# name, _CreateLuaUtil.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Each entry wraps a static method in a LuaCSFunction delegate. That is the callback shape
		// native Lua uses: it receives the state and returns the number of results it left on the
		// stack.
		LuaMethod[] array = new LuaMethod[]
		{
			new LuaMethod("GObjGetPosition", new LuaCSFunction(LuaUtilWrap.GObjGetPosition)),
			new LuaMethod("GetWellanoConf", new LuaCSFunction(LuaUtilWrap.GetWellanoConf)),
			new LuaMethod("GetGameChannel", new LuaCSFunction(LuaUtilWrap.GetGameChannel)),
			new LuaMethod("NeedUseCSharpUpgradeLogic", new LuaCSFunction(LuaUtilWrap.NeedUseCSharpUpgradeLogic)),
			new LuaMethod("GObjGetX", new LuaCSFunction(LuaUtilWrap.GObjGetX)),
			new LuaMethod("GetNetWorkReachAbility", new LuaCSFunction(LuaUtilWrap.GetNetWorkReachAbility)),
			new LuaMethod("GSMarkLayoutForRebuild", new LuaCSFunction(LuaUtilWrap.GSMarkLayoutForRebuild)),
			new LuaMethod("GObjSetPosition", new LuaCSFunction(LuaUtilWrap.GObjSetPosition)),
			new LuaMethod("GObjOffsetGlobalPosition", new LuaCSFunction(LuaUtilWrap.GObjOffsetGlobalPosition)),
			new LuaMethod("GObjGetRotation", new LuaCSFunction(LuaUtilWrap.GObjGetRotation)),
			new LuaMethod("GObjGetEulerAngles", new LuaCSFunction(LuaUtilWrap.GObjGetEulerAngles)),
			new LuaMethod("GObjGetEulerWorldAngles", new LuaCSFunction(LuaUtilWrap.GObjGetEulerWorldAngles)),
			new LuaMethod("GObjGetRotationControllerSpeed", new LuaCSFunction(LuaUtilWrap.GObjGetRotationControllerSpeed)),
			new LuaMethod("GObjSetRotationControllerSpeed", new LuaCSFunction(LuaUtilWrap.GObjSetRotationControllerSpeed)),
			new LuaMethod("GObjSmokePlumeSetEmit", new LuaCSFunction(LuaUtilWrap.GObjSmokePlumeSetEmit)),
			new LuaMethod("GObjSmokePlumeSetLifeTime", new LuaCSFunction(LuaUtilWrap.GObjSmokePlumeSetLifeTime)),
			new LuaMethod("GObjSmokePlumeGetLifeTime", new LuaCSFunction(LuaUtilWrap.GObjSmokePlumeGetLifeTime)),
			new LuaMethod("GObjSetRotation", new LuaCSFunction(LuaUtilWrap.GObjSetRotation)),
			new LuaMethod("GObjSetEulerAngles", new LuaCSFunction(LuaUtilWrap.GObjSetEulerAngles)),
			new LuaMethod("GObjGetParent", new LuaCSFunction(LuaUtilWrap.GObjGetParent)),
			new LuaMethod("GObjSetParent", new LuaCSFunction(LuaUtilWrap.GObjSetParent)),
			new LuaMethod("GObjSetScale", new LuaCSFunction(LuaUtilWrap.GObjSetScale)),
			new LuaMethod("GObjGetScale", new LuaCSFunction(LuaUtilWrap.GObjGetScale)),
			new LuaMethod("GObjGetSubObjByName", new LuaCSFunction(LuaUtilWrap.GObjGetSubObjByName)),
			new LuaMethod("GObjSendMessage", new LuaCSFunction(LuaUtilWrap.GObjSendMessage)),
			new LuaMethod("GObjBoardcastMessage", new LuaCSFunction(LuaUtilWrap.GObjBoardcastMessage)),
			new LuaMethod("GObjClearEfx", new LuaCSFunction(LuaUtilWrap.GObjClearEfx)),
			new LuaMethod("GObjSetEmission", new LuaCSFunction(LuaUtilWrap.GObjSetEmission)),
			new LuaMethod("GObjSetTiling", new LuaCSFunction(LuaUtilWrap.GObjSetTiling)),
			new LuaMethod("PrefabReset", new LuaCSFunction(LuaUtilWrap.PrefabReset)),
			new LuaMethod("ScaleParticleByParent", new LuaCSFunction(LuaUtilWrap.ScaleParticleByParent)),
			new LuaMethod("ParticleSetSimulationSpeed", new LuaCSFunction(LuaUtilWrap.ParticleSetSimulationSpeed)),
			new LuaMethod("ParticleScale", new LuaCSFunction(LuaUtilWrap.ParticleScale)),
			new LuaMethod("GetComponentsInChildren", new LuaCSFunction(LuaUtilWrap.GetComponentsInChildren)),
			new LuaMethod("GetRectLeftBottom", new LuaCSFunction(LuaUtilWrap.GetRectLeftBottom)),
			new LuaMethod("GetRectLeftTop", new LuaCSFunction(LuaUtilWrap.GetRectLeftTop)),
			new LuaMethod("GetRectRightTop", new LuaCSFunction(LuaUtilWrap.GetRectRightTop)),
			new LuaMethod("GetRectRightBottom", new LuaCSFunction(LuaUtilWrap.GetRectRightBottom)),
			new LuaMethod("GetScenePointRaycastPointInTerrian", new LuaCSFunction(LuaUtilWrap.GetScenePointRaycastPointInTerrian)),
			new LuaMethod("IsMouseClickAtColliderObj", new LuaCSFunction(LuaUtilWrap.IsMouseClickAtColliderObj)),
			new LuaMethod("TerrainSampleHeight", new LuaCSFunction(LuaUtilWrap.TerrainSampleHeight)),
			new LuaMethod("ResLoadBinary", new LuaCSFunction(LuaUtilWrap.ResLoadBinary)),
			new LuaMethod("CombinePath", new LuaCSFunction(LuaUtilWrap.CombinePath)),
			new LuaMethod("SceneLoadAddictive", new LuaCSFunction(LuaUtilWrap.SceneLoadAddictive)),
			new LuaMethod("LoadSceneInfo", new LuaCSFunction(LuaUtilWrap.LoadSceneInfo)),
			new LuaMethod("LoadStaticSceneInfo", new LuaCSFunction(LuaUtilWrap.LoadStaticSceneInfo)),
			new LuaMethod("SceneLoadAddictiveAsync", new LuaCSFunction(LuaUtilWrap.SceneLoadAddictiveAsync)),
			new LuaMethod("SceneUnload", new LuaCSFunction(LuaUtilWrap.SceneUnload)),
			new LuaMethod("InitBGGeneralRimLightEfxManager", new LuaCSFunction(LuaUtilWrap.InitBGGeneralRimLightEfxManager)),
			new LuaMethod("CleanBGGeneralRimLightEfxManager", new LuaCSFunction(LuaUtilWrap.CleanBGGeneralRimLightEfxManager)),
			new LuaMethod("SceneSetFakeShadowColor", new LuaCSFunction(LuaUtilWrap.SceneSetFakeShadowColor)),
			new LuaMethod("SetCurBattleScene", new LuaCSFunction(LuaUtilWrap.SetCurBattleScene)),
			new LuaMethod("SceneLightingmapMode", new LuaCSFunction(LuaUtilWrap.SceneLightingmapMode)),
			new LuaMethod("RemoveSceneNormalMap", new LuaCSFunction(LuaUtilWrap.RemoveSceneNormalMap)),
			new LuaMethod("AnimationPlayQueued", new LuaCSFunction(LuaUtilWrap.AnimationPlayQueued)),
			new LuaMethod("AnimationPlay", new LuaCSFunction(LuaUtilWrap.AnimationPlay)),
			new LuaMethod("AnimationStop", new LuaCSFunction(LuaUtilWrap.AnimationStop)),
			new LuaMethod("AnimatorPause", new LuaCSFunction(LuaUtilWrap.AnimatorPause)),
			new LuaMethod("AnimationPause", new LuaCSFunction(LuaUtilWrap.AnimationPause)),
			new LuaMethod("AnimationResume", new LuaCSFunction(LuaUtilWrap.AnimationResume)),
			new LuaMethod("AnimationGetLength", new LuaCSFunction(LuaUtilWrap.AnimationGetLength)),
			new LuaMethod("AnimationIsLoop", new LuaCSFunction(LuaUtilWrap.AnimationIsLoop)),
			new LuaMethod("AnimationSetLoop", new LuaCSFunction(LuaUtilWrap.AnimationSetLoop)),
			new LuaMethod("AnimationHasAnim", new LuaCSFunction(LuaUtilWrap.AnimationHasAnim)),
			new LuaMethod("AnimationGetAllClipNames", new LuaCSFunction(LuaUtilWrap.AnimationGetAllClipNames)),
			new LuaMethod("SetAnimationSpeed", new LuaCSFunction(LuaUtilWrap.SetAnimationSpeed)),
			new LuaMethod("RandomOffsetPlayAnimation", new LuaCSFunction(LuaUtilWrap.RandomOffsetPlayAnimation)),
			new LuaMethod("DateTimeGetNowHour", new LuaCSFunction(LuaUtilWrap.DateTimeGetNowHour)),
			new LuaMethod("DateTimeGetNowMinute", new LuaCSFunction(LuaUtilWrap.DateTimeGetNowMinute)),
			new LuaMethod("ProfilerBegin", new LuaCSFunction(LuaUtilWrap.ProfilerBegin)),
			new LuaMethod("ProfilerEnd", new LuaCSFunction(LuaUtilWrap.ProfilerEnd)),
			new LuaMethod("PlaneCreate", new LuaCSFunction(LuaUtilWrap.PlaneCreate)),
			new LuaMethod("Matrix4x4Mul", new LuaCSFunction(LuaUtilWrap.Matrix4x4Mul)),
			new LuaMethod("GetSubGameObjectByID", new LuaCSFunction(LuaUtilWrap.GetSubGameObjectByID)),
			new LuaMethod("GetSubGameObject", new LuaCSFunction(LuaUtilWrap.GetSubGameObject)),
			new LuaMethod("GetWorldToCameraPosition", new LuaCSFunction(LuaUtilWrap.GetWorldToCameraPosition)),
			new LuaMethod("GetWorldToClipMatrix", new LuaCSFunction(LuaUtilWrap.GetWorldToClipMatrix)),
			new LuaMethod("IsPointInCameraView", new LuaCSFunction(LuaUtilWrap.IsPointInCameraView)),
			new LuaMethod("ParticleSystemLength", new LuaCSFunction(LuaUtilWrap.ParticleSystemLength)),
			new LuaMethod("GetEffectController", new LuaCSFunction(LuaUtilWrap.GetEffectController)),
			new LuaMethod("ApplyEffectScaleHierarchy", new LuaCSFunction(LuaUtilWrap.ApplyEffectScaleHierarchy)),
			new LuaMethod("PlayParticleSystem", new LuaCSFunction(LuaUtilWrap.PlayParticleSystem)),
			new LuaMethod("StopParticleSystem", new LuaCSFunction(LuaUtilWrap.StopParticleSystem)),
			new LuaMethod("GObjTriggerAnimator", new LuaCSFunction(LuaUtilWrap.GObjTriggerAnimator)),
			new LuaMethod("GetVector3Lerp", new LuaCSFunction(LuaUtilWrap.GetVector3Lerp)),
			new LuaMethod("GetFromToQuaternion", new LuaCSFunction(LuaUtilWrap.GetFromToQuaternion)),
			new LuaMethod("QuaternionSlerp", new LuaCSFunction(LuaUtilWrap.QuaternionSlerp)),
			new LuaMethod("IsSprite", new LuaCSFunction(LuaUtilWrap.IsSprite)),
			new LuaMethod("IsUnityEditor", new LuaCSFunction(LuaUtilWrap.IsUnityEditor)),
			new LuaMethod("UnityIsWin32InternalVersion", new LuaCSFunction(LuaUtilWrap.UnityIsWin32InternalVersion)),
			new LuaMethod("GetPlatform", new LuaCSFunction(LuaUtilWrap.GetPlatform)),
			new LuaMethod("OpenCSLog", new LuaCSFunction(LuaUtilWrap.OpenCSLog)),
			new LuaMethod("PlatformIsLowMemoryDevice", new LuaCSFunction(LuaUtilWrap.PlatformIsLowMemoryDevice)),
			new LuaMethod("IsIOSOrTV", new LuaCSFunction(LuaUtilWrap.IsIOSOrTV)),
			new LuaMethod("IsTVMode", new LuaCSFunction(LuaUtilWrap.IsTVMode)),
			new LuaMethod("UnityIsDebugBuild", new LuaCSFunction(LuaUtilWrap.UnityIsDebugBuild)),
			new LuaMethod("GetMachinePerformanceLevel", new LuaCSFunction(LuaUtilWrap.GetMachinePerformanceLevel)),
			new LuaMethod("IsMachineSupported", new LuaCSFunction(LuaUtilWrap.IsMachineSupported)),
			new LuaMethod("GetGameVersion", new LuaCSFunction(LuaUtilWrap.GetGameVersion)),
			new LuaMethod("GetGameVersionForServer", new LuaCSFunction(LuaUtilWrap.GetGameVersionForServer)),
			new LuaMethod("GetGameVersionString", new LuaCSFunction(LuaUtilWrap.GetGameVersionString)),
			new LuaMethod("GameConfGetAuthEnv", new LuaCSFunction(LuaUtilWrap.GameConfGetAuthEnv)),
			new LuaMethod("GameConfGetAuthTag", new LuaCSFunction(LuaUtilWrap.GameConfGetAuthTag)),
			new LuaMethod("SystemSleep", new LuaCSFunction(LuaUtilWrap.SystemSleep)),
			new LuaMethod("TaskGraphSetEnableThread", new LuaCSFunction(LuaUtilWrap.TaskGraphSetEnableThread)),
			new LuaMethod("SetTargetForBezierController", new LuaCSFunction(LuaUtilWrap.SetTargetForBezierController)),
			new LuaMethod("SetBezierTotalTime", new LuaCSFunction(LuaUtilWrap.SetBezierTotalTime)),
			new LuaMethod("SetTargetPosForBezierController", new LuaCSFunction(LuaUtilWrap.SetTargetPosForBezierController)),
			new LuaMethod("SetCtrlPointForBezierCtrl", new LuaCSFunction(LuaUtilWrap.SetCtrlPointForBezierCtrl)),
			new LuaMethod("GetEfxDisapearDelay", new LuaCSFunction(LuaUtilWrap.GetEfxDisapearDelay)),
			new LuaMethod("SetWaveCountDownFxText", new LuaCSFunction(LuaUtilWrap.SetWaveCountDownFxText)),
			new LuaMethod("StopTrailEffect", new LuaCSFunction(LuaUtilWrap.StopTrailEffect)),
			new LuaMethod("TrailSetQuality", new LuaCSFunction(LuaUtilWrap.TrailSetQuality)),
			new LuaMethod("SetScrollRectInertia", new LuaCSFunction(LuaUtilWrap.SetScrollRectInertia)),
			new LuaMethod("SetColorForParticles", new LuaCSFunction(LuaUtilWrap.SetColorForParticles)),
			new LuaMethod("SetCursorVisible", new LuaCSFunction(LuaUtilWrap.SetCursorVisible)),
			new LuaMethod("SetQualityLevel", new LuaCSFunction(LuaUtilWrap.SetQualityLevel)),
			new LuaMethod("SetShaderLOD", new LuaCSFunction(LuaUtilWrap.SetShaderLOD)),
			new LuaMethod("EnableImageBloom", new LuaCSFunction(LuaUtilWrap.EnableImageBloom)),
			new LuaMethod("EnableImageAntialiasing", new LuaCSFunction(LuaUtilWrap.EnableImageAntialiasing)),
			new LuaMethod("GetQualityPlatform", new LuaCSFunction(LuaUtilWrap.GetQualityPlatform)),
			new LuaMethod("SetCurrentRaceIDAndGameType", new LuaCSFunction(LuaUtilWrap.SetCurrentRaceIDAndGameType)),
			new LuaMethod("DisableMarkedObjects", new LuaCSFunction(LuaUtilWrap.DisableMarkedObjects)),
			new LuaMethod("PerfTest", new LuaCSFunction(LuaUtilWrap.PerfTest)),
			new LuaMethod("IsLowMemoryDanger", new LuaCSFunction(LuaUtilWrap.IsLowMemoryDanger)),
			new LuaMethod("PerfGetLowMemoryLine", new LuaCSFunction(LuaUtilWrap.PerfGetLowMemoryLine)),
			new LuaMethod("ResetLowMemoryLine", new LuaCSFunction(LuaUtilWrap.ResetLowMemoryLine)),
			new LuaMethod("PerfGetAppUsedMemory", new LuaCSFunction(LuaUtilWrap.PerfGetAppUsedMemory)),
			new LuaMethod("AsyncCreateEffectByQuality", new LuaCSFunction(LuaUtilWrap.AsyncCreateEffectByQuality)),
			new LuaMethod("AsyncLoaderCreateEffectByQuality", new LuaCSFunction(LuaUtilWrap.AsyncLoaderCreateEffectByQuality)),
			new LuaMethod("CreateEffectByQuality", new LuaCSFunction(LuaUtilWrap.CreateEffectByQuality)),
			new LuaMethod("CreateEffect", new LuaCSFunction(LuaUtilWrap.CreateEffect)),
			new LuaMethod("PreloadUnitPrefab", new LuaCSFunction(LuaUtilWrap.PreloadUnitPrefab)),
			new LuaMethod("CreateUnit", new LuaCSFunction(LuaUtilWrap.CreateUnit)),
			new LuaMethod("CreateUnitWithLevel", new LuaCSFunction(LuaUtilWrap.CreateUnitWithLevel)),
			new LuaMethod("CreateUnitByResID", new LuaCSFunction(LuaUtilWrap.CreateUnitByResID)),
			new LuaMethod("CreateUnitBySkinID", new LuaCSFunction(LuaUtilWrap.CreateUnitBySkinID)),
			new LuaMethod("KeepUnitInstsInPool", new LuaCSFunction(LuaUtilWrap.KeepUnitInstsInPool)),
			new LuaMethod("KeepUnitEfxInstsInPool", new LuaCSFunction(LuaUtilWrap.KeepUnitEfxInstsInPool)),
			new LuaMethod("CreateObject", new LuaCSFunction(LuaUtilWrap.CreateObject)),
			new LuaMethod("CreateObjectNoPooled", new LuaCSFunction(LuaUtilWrap.CreateObjectNoPooled)),
			new LuaMethod("CreateObjectByBundleRes", new LuaCSFunction(LuaUtilWrap.CreateObjectByBundleRes)),
			new LuaMethod("CreateObjectByBundle", new LuaCSFunction(LuaUtilWrap.CreateObjectByBundle)),
			new LuaMethod("CreateObjectByBundleWithoutPooled", new LuaCSFunction(LuaUtilWrap.CreateObjectByBundleWithoutPooled)),
			new LuaMethod("CreateUIObject", new LuaCSFunction(LuaUtilWrap.CreateUIObject)),
			new LuaMethod("AsyncCreateObject", new LuaCSFunction(LuaUtilWrap.AsyncCreateObject)),
			new LuaMethod("CreateResource", new LuaCSFunction(LuaUtilWrap.CreateResource)),
			new LuaMethod("AutoFixSpriteRendererAndtextMesh", new LuaCSFunction(LuaUtilWrap.AutoFixSpriteRendererAndtextMesh)),
			new LuaMethod("RecycleRes", new LuaCSFunction(LuaUtilWrap.RecycleRes)),
			new LuaMethod("DelayRecycleRes", new LuaCSFunction(LuaUtilWrap.DelayRecycleRes)),
			new LuaMethod("ReleaseRes", new LuaCSFunction(LuaUtilWrap.ReleaseRes)),
			new LuaMethod("RemoveInBundleEntry", new LuaCSFunction(LuaUtilWrap.RemoveInBundleEntry)),
			new LuaMethod("PreloadObject", new LuaCSFunction(LuaUtilWrap.PreloadObject)),
			new LuaMethod("PreloadResources", new LuaCSFunction(LuaUtilWrap.PreloadResources)),
			new LuaMethod("PreloadEffect", new LuaCSFunction(LuaUtilWrap.PreloadEffect)),
			new LuaMethod("PreloadUnit", new LuaCSFunction(LuaUtilWrap.PreloadUnit)),
			new LuaMethod("AsyncPreload", new LuaCSFunction(LuaUtilWrap.AsyncPreload)),
			new LuaMethod("PreOrderGameObject", new LuaCSFunction(LuaUtilWrap.PreOrderGameObject)),
			new LuaMethod("AsyncPreOrderLevelObject", new LuaCSFunction(LuaUtilWrap.AsyncPreOrderLevelObject)),
			new LuaMethod("AsyncPreOrderGameObject", new LuaCSFunction(LuaUtilWrap.AsyncPreOrderGameObject)),
			new LuaMethod("AsyncPreOrderEffect", new LuaCSFunction(LuaUtilWrap.AsyncPreOrderEffect)),
			new LuaMethod("AsyncPreOrderUnit", new LuaCSFunction(LuaUtilWrap.AsyncPreOrderUnit)),
			new LuaMethod("PreOrderUnit", new LuaCSFunction(LuaUtilWrap.PreOrderUnit)),
			new LuaMethod("LoadMaterial", new LuaCSFunction(LuaUtilWrap.LoadMaterial)),
			new LuaMethod("LoadTexture", new LuaCSFunction(LuaUtilWrap.LoadTexture)),
			new LuaMethod("LoadShader", new LuaCSFunction(LuaUtilWrap.LoadShader)),
			new LuaMethod("LoadSprite", new LuaCSFunction(LuaUtilWrap.LoadSprite)),
			new LuaMethod("UnloadAsset", new LuaCSFunction(LuaUtilWrap.UnloadAsset)),
			new LuaMethod("GetAssetBundleNameWithSceneName", new LuaCSFunction(LuaUtilWrap.GetAssetBundleNameWithSceneName)),
			new LuaMethod("SetLowMemoryMode", new LuaCSFunction(LuaUtilWrap.SetLowMemoryMode)),
			new LuaMethod("SetUnitResMask", new LuaCSFunction(LuaUtilWrap.SetUnitResMask)),
			new LuaMethod("UpdateRecycleSetting", new LuaCSFunction(LuaUtilWrap.UpdateRecycleSetting)),
			new LuaMethod("ShowFOW", new LuaCSFunction(LuaUtilWrap.ShowFOW)),
			new LuaMethod("HideFpsLable", new LuaCSFunction(LuaUtilWrap.HideFpsLable)),
			new LuaMethod("HideOtherUIItem", new LuaCSFunction(LuaUtilWrap.HideOtherUIItem)),
			new LuaMethod("StringToBase64", new LuaCSFunction(LuaUtilWrap.StringToBase64)),
			new LuaMethod("UnityObjectIsValid", new LuaCSFunction(LuaUtilWrap.UnityObjectIsValid)),
			new LuaMethod("AddConfig", new LuaCSFunction(LuaUtilWrap.AddConfig)),
			new LuaMethod("AddConfigs", new LuaCSFunction(LuaUtilWrap.AddConfigs)),
			new LuaMethod("PtInFow", new LuaCSFunction(LuaUtilWrap.PtInFow)),
			new LuaMethod("SetDrawPolygonParam", new LuaCSFunction(LuaUtilWrap.SetDrawPolygonParam)),
			new LuaMethod("AudioSetMusicSceneObj", new LuaCSFunction(LuaUtilWrap.AudioSetMusicSceneObj)),
			new LuaMethod("PlaySoundEvent", new LuaCSFunction(LuaUtilWrap.PlaySoundEvent)),
			new LuaMethod("PlaySoundEventIfEnd", new LuaCSFunction(LuaUtilWrap.PlaySoundEventIfEnd)),
			new LuaMethod("StopAudio", new LuaCSFunction(LuaUtilWrap.StopAudio)),
			new LuaMethod("StopAllAudio", new LuaCSFunction(LuaUtilWrap.StopAllAudio)),
			new LuaMethod("SetState", new LuaCSFunction(LuaUtilWrap.SetState)),
			new LuaMethod("SetSwitch", new LuaCSFunction(LuaUtilWrap.SetSwitch)),
			new LuaMethod("SetRTPCValue", new LuaCSFunction(LuaUtilWrap.SetRTPCValue)),
			new LuaMethod("GObjInitAsEfx", new LuaCSFunction(LuaUtilWrap.GObjInitAsEfx)),
			new LuaMethod("CreateBullet", new LuaCSFunction(LuaUtilWrap.CreateBullet)),
			new LuaMethod("CreateCurveBullet", new LuaCSFunction(LuaUtilWrap.CreateCurveBullet)),
			new LuaMethod("CreateTrackBullet", new LuaCSFunction(LuaUtilWrap.CreateTrackBullet)),
			new LuaMethod("CreateTruntBullet", new LuaCSFunction(LuaUtilWrap.CreateTruntBullet)),
			new LuaMethod("CreateEjectionBullet", new LuaCSFunction(LuaUtilWrap.CreateEjectionBullet)),
			new LuaMethod("InstanceBulletObjMgr", new LuaCSFunction(LuaUtilWrap.InstanceBulletObjMgr)),
			new LuaMethod("UpdateResCacheSetting", new LuaCSFunction(LuaUtilWrap.UpdateResCacheSetting)),
			new LuaMethod("ReleaseResCache", new LuaCSFunction(LuaUtilWrap.ReleaseResCache)),
			new LuaMethod("ReleaseUnusedResInsts", new LuaCSFunction(LuaUtilWrap.ReleaseUnusedResInsts)),
			new LuaMethod("ReleaseUnusedSpecifyTypeObjects", new LuaCSFunction(LuaUtilWrap.ReleaseUnusedSpecifyTypeObjects)),
			new LuaMethod("SetOutCameraOptimize", new LuaCSFunction(LuaUtilWrap.SetOutCameraOptimize)),
			new LuaMethod("SetLogicSpeedScale", new LuaCSFunction(LuaUtilWrap.SetLogicSpeedScale)),
			new LuaMethod("GObjInitAsUnitShow", new LuaCSFunction(LuaUtilWrap.GObjInitAsUnitShow)),
			new LuaMethod("HasNamedChild", new LuaCSFunction(LuaUtilWrap.HasNamedChild)),
			new LuaMethod("SetGameObjectLayer", new LuaCSFunction(LuaUtilWrap.SetGameObjectLayer)),
			new LuaMethod("ChangeUnitMtrl", new LuaCSFunction(LuaUtilWrap.ChangeUnitMtrl)),
			new LuaMethod("SetParticleSkinnedMeshAttractor", new LuaCSFunction(LuaUtilWrap.SetParticleSkinnedMeshAttractor)),
			new LuaMethod("ResetGameObjectMatCtrl", new LuaCSFunction(LuaUtilWrap.ResetGameObjectMatCtrl)),
			new LuaMethod("SetGameObjectColorWithMatCtrl", new LuaCSFunction(LuaUtilWrap.SetGameObjectColorWithMatCtrl)),
			new LuaMethod("SetGameObjectMainTextureWithMatCtrl", new LuaCSFunction(LuaUtilWrap.SetGameObjectMainTextureWithMatCtrl)),
			new LuaMethod("GetTextLength", new LuaCSFunction(LuaUtilWrap.GetTextLength)),
			new LuaMethod("GetAnchorPoint", new LuaCSFunction(LuaUtilWrap.GetAnchorPoint)),
			new LuaMethod("SetEfxToAnchor", new LuaCSFunction(LuaUtilWrap.SetEfxToAnchor)),
			new LuaMethod("ParseBoolAttr", new LuaCSFunction(LuaUtilWrap.ParseBoolAttr)),
			new LuaMethod("DisableCastShadow", new LuaCSFunction(LuaUtilWrap.DisableCastShadow)),
			new LuaMethod("LoadAssetBundleFromFile", new LuaCSFunction(LuaUtilWrap.LoadAssetBundleFromFile)),
			new LuaMethod("RemoveChildContainName", new LuaCSFunction(LuaUtilWrap.RemoveChildContainName)),
			new LuaMethod("GetCommandlineArgs", new LuaCSFunction(LuaUtilWrap.GetCommandlineArgs)),
			new LuaMethod("GetIntentExtraString", new LuaCSFunction(LuaUtilWrap.GetIntentExtraString)),
			new LuaMethod("GetLuaMem", new LuaCSFunction(LuaUtilWrap.GetLuaMem)),
			new LuaMethod("GetMonoUsedSize", new LuaCSFunction(LuaUtilWrap.GetMonoUsedSize)),
			new LuaMethod("GetSystemLangage", new LuaCSFunction(LuaUtilWrap.GetSystemLangage)),
			new LuaMethod("GetLanguageType", new LuaCSFunction(LuaUtilWrap.GetLanguageType)),
			new LuaMethod("SetLanguageType", new LuaCSFunction(LuaUtilWrap.SetLanguageType)),
			new LuaMethod("GetLanguageTypeByIndex", new LuaCSFunction(LuaUtilWrap.GetLanguageTypeByIndex)),
			new LuaMethod("GetLanguageIndexByType", new LuaCSFunction(LuaUtilWrap.GetLanguageIndexByType)),
			new LuaMethod("SetMirrorEnable", new LuaCSFunction(LuaUtilWrap.SetMirrorEnable)),
			new LuaMethod("GetCachedUnitGOCount", new LuaCSFunction(LuaUtilWrap.GetCachedUnitGOCount)),
			new LuaMethod("GetCachedEfxGOInstCount", new LuaCSFunction(LuaUtilWrap.GetCachedEfxGOInstCount)),
			new LuaMethod("BGObjectPoolGetCountByType", new LuaCSFunction(LuaUtilWrap.BGObjectPoolGetCountByType)),
			new LuaMethod("BGObjectPoolGetPoolCountByType", new LuaCSFunction(LuaUtilWrap.BGObjectPoolGetPoolCountByType)),
			new LuaMethod("BGObjectPoolGetRecycleInfo", new LuaCSFunction(LuaUtilWrap.BGObjectPoolGetRecycleInfo)),
			new LuaMethod("BGObjectPoolCheckRecycleDone", new LuaCSFunction(LuaUtilWrap.BGObjectPoolCheckRecycleDone)),
			new LuaMethod("BGObjectPoolResetRecycleInfo", new LuaCSFunction(LuaUtilWrap.BGObjectPoolResetRecycleInfo)),
			new LuaMethod("KillAllDoTweenAnimation", new LuaCSFunction(LuaUtilWrap.KillAllDoTweenAnimation)),
			new LuaMethod("AnimatorEnable", new LuaCSFunction(LuaUtilWrap.AnimatorEnable)),
			new LuaMethod("LanguageRestart", new LuaCSFunction(LuaUtilWrap.LanguageRestart)),
			new LuaMethod("ApplicationQuit", new LuaCSFunction(LuaUtilWrap.ApplicationQuit)),
			new LuaMethod("StartProcess", new LuaCSFunction(LuaUtilWrap.StartProcess)),
			new LuaMethod("Alarm", new LuaCSFunction(LuaUtilWrap.Alarm)),
			new LuaMethod("OpenURL", new LuaCSFunction(LuaUtilWrap.OpenURL)),
			new LuaMethod("ApplicationRestart", new LuaCSFunction(LuaUtilWrap.ApplicationRestart)),
			new LuaMethod("IsGameRestart", new LuaCSFunction(LuaUtilWrap.IsGameRestart)),
			new LuaMethod("SetFixedTimeStep", new LuaCSFunction(LuaUtilWrap.SetFixedTimeStep)),
			new LuaMethod("EnableBehaviour", new LuaCSFunction(LuaUtilWrap.EnableBehaviour)),
			new LuaMethod("SetSceneCubemap", new LuaCSFunction(LuaUtilWrap.SetSceneCubemap)),
			new LuaMethod("RemoveSceneCubemap", new LuaCSFunction(LuaUtilWrap.RemoveSceneCubemap)),
			new LuaMethod("AutoSetDisplayQuality", new LuaCSFunction(LuaUtilWrap.AutoSetDisplayQuality)),
			new LuaMethod("SetBloomAndFlareQuality", new LuaCSFunction(LuaUtilWrap.SetBloomAndFlareQuality)),
			new LuaMethod("GetBatteryLevel", new LuaCSFunction(LuaUtilWrap.GetBatteryLevel)),
			new LuaMethod("GetBatteryStatus", new LuaCSFunction(LuaUtilWrap.GetBatteryStatus)),
			new LuaMethod("SetUnitResQualityLevel", new LuaCSFunction(LuaUtilWrap.SetUnitResQualityLevel)),
			new LuaMethod("SetEfxResQualityLevel", new LuaCSFunction(LuaUtilWrap.SetEfxResQualityLevel)),
			new LuaMethod("ShowCustomString", new LuaCSFunction(LuaUtilWrap.ShowCustomString)),
			new LuaMethod("IsSupportTextureFormat", new LuaCSFunction(LuaUtilWrap.IsSupportTextureFormat)),
			new LuaMethod("EnSpace2NoBreakSpace", new LuaCSFunction(LuaUtilWrap.EnSpace2NoBreakSpace)),
			new LuaMethod("EnableMultiSameBuff", new LuaCSFunction(LuaUtilWrap.EnableMultiSameBuff)),
			new LuaMethod("LimitedBuffSameTime", new LuaCSFunction(LuaUtilWrap.LimitedBuffSameTime)),
			new LuaMethod("EnableMaxEfxLimit", new LuaCSFunction(LuaUtilWrap.EnableMaxEfxLimit)),
			new LuaMethod("StartHuaweiOpSync", new LuaCSFunction(LuaUtilWrap.StartHuaweiOpSync)),
			new LuaMethod("StopHuaweiOpSync", new LuaCSFunction(LuaUtilWrap.StopHuaweiOpSync)),
			new LuaMethod("UpdateHuaweiOpInfo", new LuaCSFunction(LuaUtilWrap.UpdateHuaweiOpInfo)),
			new LuaMethod("SetAmbient", new LuaCSFunction(LuaUtilWrap.SetAmbient)),
			new LuaMethod("SceneEffectQuality", new LuaCSFunction(LuaUtilWrap.SceneEffectQuality)),
			new LuaMethod("SetCrashWord", new LuaCSFunction(LuaUtilWrap.SetCrashWord)),
			new LuaMethod("FlyFontMgrRelease", new LuaCSFunction(LuaUtilWrap.FlyFontMgrRelease)),
			new LuaMethod("RaycastObjs", new LuaCSFunction(LuaUtilWrap.RaycastObjs)),
			new LuaMethod("EnableCamera", new LuaCSFunction(LuaUtilWrap.EnableCamera)),
			new LuaMethod("FindGameObjectsWithTag", new LuaCSFunction(LuaUtilWrap.FindGameObjectsWithTag)),
			new LuaMethod("EnableCameraByRef", new LuaCSFunction(LuaUtilWrap.EnableCameraByRef)),
			new LuaMethod("SetMobileScaleResolution", new LuaCSFunction(LuaUtilWrap.SetMobileScaleResolution)),
			new LuaMethod("GetAndroidSDKVersion", new LuaCSFunction(LuaUtilWrap.GetAndroidSDKVersion)),
			new LuaMethod("ErrorMgrSetUserID", new LuaCSFunction(LuaUtilWrap.ErrorMgrSetUserID)),
			new LuaMethod("GetSupportedGraphicFeatures", new LuaCSFunction(LuaUtilWrap.GetSupportedGraphicFeatures)),
			new LuaMethod("New", new LuaCSFunction(LuaUtilWrap._CreateLuaUtil)),
			new LuaMethod("GetClassType", new LuaCSFunction(LuaUtilWrap.GetClassType))
		};
		// Both fields get a getter and a null setter, so Lua can read s_raceID and s_gameType
		// through this table but gets no way to assign them here. The getters read LuaUtil's
		// static values at access time, so Lua always sees the current value rather than a copy
		// taken at registration.
		LuaField[] arrayField = new LuaField[]
		{
			new LuaField("s_raceID", new LuaCSFunction(LuaUtilWrap.get_s_raceID), null),
			new LuaField("s_gameType", new LuaCSFunction(LuaUtilWrap.get_s_gameType), null)
		};
		// Publishes the library under the global name LuaUtil, bound to the LuaUtil type with
		// object as its base type. It runs after both tables are fully built, so every method and
		// field entry is present when the library is registered.
		LuaScriptMgr.RegisterLib(L, "LuaUtil", typeof(LuaUtil), array, arrayField, typeof(object));
	}

	/// <summary>
	/// MonoPInvokeCallback marks the method as callable from native code, which ahead-of-time
	/// compiled builds need in order to marshal a static method as a native callback. Every
	/// callback in this class carries it, and a new callback needs it too.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateLuaUtil(IntPtr L)
	{
		// lua_gettop_32 returns how many arguments Lua passed. New accepts only zero:
		// LuaUtil.New() builds an instance, while LuaUtil.New(x) falls to the error branch.
		int arguments = LuaDLL.lua_gettop_32(L);
		int result;
		if (arguments == 0)
		{
			LuaUtil obj = new LuaUtil();
			// The pushed instance is what PreloadUnitPrefab expects in its first slot, because
			// that callback is the only one here that calls an instance member.
			LuaScriptMgr.PushObject(L, obj);
			result = 1;
		}
		else
		{
			// Raises a Lua error that names the method. The 0 stored afterwards means no results
			// are pushed.
			LuaDLL.luaL_error(L, "invalid arguments to method: LuaUtil.New");
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// Pushes the Type cached in classType, so every call hands Lua the same Type object.
		LuaScriptMgr.Push(L, LuaUtilWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_s_raceID(IntPtr L)
	{
		// Reads LuaUtil.s_raceID each time Lua reads the field, so a value changed on the C# side
		// shows up on the next read.
		LuaScriptMgr.Push(L, LuaUtil.s_raceID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_s_gameType(IntPtr L)
	{
		// Works the same way as the race ID getter: the value is read at access time and pushed as
		// a single result.
		LuaScriptMgr.Push(L, LuaUtil.s_gameType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GObjGetPosition(IntPtr L)
	{
		// CheckArgsCount requires exactly one argument. Slot 1 is fetched as a Unity object of
		// type GameObject, and the explicit cast throws InvalidCastException if a non-null object
		// of another type comes back. The position returns to Lua as one Vector3 value.
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameObject gobj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		Vector3 o = LuaUtil.GObjGetPosition(gobj);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetWellanoConf(IntPtr L)
	{
		// Takes no arguments. The returned config object goes through PushObject, so Lua receives
		// a reference to the C# object rather than a table copy of its fields.
		LuaScriptMgr.CheckArgsCount(L, 0);
		WELLANO.GameInitConfig.WellanoConf wellanoConf = LuaUtil.GetWellanoConf();
		LuaScriptMgr.PushObject(L, wellanoConf);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetGameChannel(IntPtr L)
	{
		// Takes no arguments and returns the channel string as one Lua string.
		LuaScriptMgr.CheckArgsCount(L, 0);
		string gameChannel = LuaUtil.GetGameChannel();
		LuaScriptMgr.Push(L, gameChannel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int NeedUseCSharpUpgradeLogic(IntPtr L)
	{
		// Takes no arguments and returns one Lua boolean from LuaUtil.
		LuaScriptMgr.CheckArgsCount(L, 0);
		bool o = LuaUtil.NeedUseCSharpUpgradeLogic();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GObjGetX(IntPtr L)
	{
		// Returns a single float instead of the whole position, which avoids building a Vector3 on
		// the Lua side when only one coordinate is needed.
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameObject gobj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		float o = LuaUtil.GObjGetX(gobj);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetNetWorkReachAbility(IntPtr L)
	{
		// Takes no arguments. The reachability value comes back as a plain int, so Lua compares it
		// against numbers rather than an enum.
		LuaScriptMgr.CheckArgsCount(L, 0);
		int netWorkReachAbility = LuaUtil.GetNetWorkReachAbility();
		LuaScriptMgr.Push(L, netWorkReachAbility);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GSMarkLayoutForRebuild(IntPtr L)
	{
		// Slot 1 must be a RectTransform, not a GameObject. Passing the GameObject itself fails
		// the cast. Nothing is returned.
		LuaScriptMgr.CheckArgsCount(L, 1);
		RectTransform obj = (RectTransform)LuaScriptMgr.GetUnityObject(L, 1, typeof(RectTransform));
		LuaUtil.GSMarkLayoutForRebuild(obj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GObjSetPosition(IntPtr L)
	{
		// Needs exactly four arguments: the object, then x, y and z. Lua numbers are doubles, and
		// each is narrowed to float. A value such as 1e40 exceeds the float range and becomes
		// infinity, and 0.1 becomes the nearest float.
		LuaScriptMgr.CheckArgsCount(L, 4);
		GameObject gobj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		float x_pos = (float)LuaScriptMgr.GetNumber(L, 2);
		float y_pos = (float)LuaScriptMgr.GetNumber(L, 3);
		float z_pos = (float)LuaScriptMgr.GetNumber(L, 4);
		LuaUtil.GObjSetPosition(gobj, x_pos, y_pos, z_pos);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GObjOffsetGlobalPosition(IntPtr L)
	{
		// Same slot layout as GObjSetPosition. The three numbers are offsets handed to LuaUtil,
		// not an absolute position. Nothing is pushed back.
		LuaScriptMgr.CheckArgsCount(L, 4);
		GameObject gobj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		float x_offset = (float)LuaScriptMgr.GetNumber(L, 2);
		float y_offset = (float)LuaScriptMgr.GetNumber(L, 3);
		float z_offset = (float)LuaScriptMgr.GetNumber(L, 4);
		LuaUtil.GObjOffsetGlobalPosition(gobj, x_offset, y_offset, z_offset);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GObjGetRotation(IntPtr L)
	{
		// Returns the rotation as one Quaternion value instead of Euler angles. GObjGetEulerAngles
		// is the Vector3 alternative.
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameObject gobj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		Quaternion o = LuaUtil.GObjGetRotation(gobj);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GObjGetEulerAngles(IntPtr L)
	{
		// One GameObject in, one Vector3 of angles out.
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameObject gobj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		Vector3 o = LuaUtil.GObjGetEulerAngles(gobj);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GObjGetEulerWorldAngles(IntPtr L)
	{
		// Same shape as GObjGetEulerAngles, but calls LuaUtil's world-angle variant. Lua code
		// chooses between the two by name.
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameObject gobj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		Vector3 o = LuaUtil.GObjGetEulerWorldAngles(gobj);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GObjGetRotationControllerSpeed(IntPtr L)
	{
		// Returns the speed as a single Vector3 value, while the setter below takes three separate
		// numbers.
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameObject gobj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		Vector3 o = LuaUtil.GObjGetRotationControllerSpeed(gobj);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GObjSetRotationControllerSpeed(IntPtr L)
	{
		// Takes the object plus three numbers in slots 2 to 4, each narrowed from double to float,
		// and returns nothing. It is the counterpart of the Vector3 getter above.
		LuaScriptMgr.CheckArgsCount(L, 4);
		GameObject gobj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		float px = (float)LuaScriptMgr.GetNumber(L, 2);
		float py = (float)LuaScriptMgr.GetNumber(L, 3);
		float pz = (float)LuaScriptMgr.GetNumber(L, 4);
		LuaUtil.GObjSetRotationControllerSpeed(gobj, px, py, pz);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GObjSmokePlumeSetEmit(IntPtr L)
	{
		// Slot 2 is read as a Lua boolean. The flag goes to LuaUtil unchanged.
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameObject gobj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		bool enable = LuaScriptMgr.GetBoolean(L, 2);
		LuaUtil.GObjSmokePlumeSetEmit(gobj, enable);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GObjSmokePlumeSetLifeTime(IntPtr L)
	{
		// Slot 2 is a lifetime number narrowed to float, for example 2.5 stays 2.5.
		// GObjSmokePlumeGetLifeTime reads the value back.
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameObject gobj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		float life = (float)LuaScriptMgr.GetNumber(L, 2);
		LuaUtil.GObjSmokePlumeSetLifeTime(gobj, life);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GObjSmokePlumeGetLifeTime(IntPtr L)
	{
		// One GameObject in, one float out.
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameObject gobj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		float o = LuaUtil.GObjSmokePlumeGetLifeTime(gobj);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GObjSetRotation(IntPtr L)
	{
		// Slot 2 must hold a quaternion value, not three Euler numbers. GObjSetEulerAngles is the
		// Euler form.
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameObject gobj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		Quaternion rot = LuaScriptMgr.GetQuaternion(L, 2);
		LuaUtil.GObjSetRotation(gobj, rot);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GObjSetEulerAngles(IntPtr L)
	{
		// Four arguments: the object and three angles in slots 2 to 4, each narrowed to float.
		LuaScriptMgr.CheckArgsCount(L, 4);
		GameObject gobj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		float px = (float)LuaScriptMgr.GetNumber(L, 2);
		float py = (float)LuaScriptMgr.GetNumber(L, 3);
		float pz = (float)LuaScriptMgr.GetNumber(L, 4);
		LuaUtil.GObjSetEulerAngles(gobj, px, py, pz);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GObjGetParent(IntPtr L)
	{
		// Returns the parent as a GameObject rather than a Transform.
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameObject gobj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		GameObject o = LuaUtil.GObjGetParent(gobj);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GObjSetParent(IntPtr L)
	{
		// Slot 1 is the child and slot 2 the new parent. Both are fetched as GameObjects, so
		// swapping the two arguments reparents the wrong object.
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameObject gameObject = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		GameObject parent = (GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(GameObject));
		LuaUtil.GObjSetParent(gameObject, parent);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GObjSetScale(IntPtr L)
	{
		// The object plus three scale factors. Each double is narrowed to float before the call.
		LuaScriptMgr.CheckArgsCount(L, 4);
		GameObject gobj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		float x_scale = (float)LuaScriptMgr.GetNumber(L, 2);
		float y_scale = (float)LuaScriptMgr.GetNumber(L, 3);
		float z_scale = (float)LuaScriptMgr.GetNumber(L, 4);
		LuaUtil.GObjSetScale(gobj, x_scale, y_scale, z_scale);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GObjGetScale(IntPtr L)
	{
		// The arity check asks for four arguments, but only slot 1 is read, so Lua callers pass
		// the object plus three values that are ignored. The scale comes back as three separate
		// results pushed in x, y, z order, so in Lua it reads as x, y, z =
		// LuaUtil.GObjGetScale(...).
		LuaScriptMgr.CheckArgsCount(L, 4);
		GameObject gobj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		float x_scale;
		float y_scale;
		float z_scale;
		LuaUtil.GObjGetScale(gobj, out x_scale, out y_scale, out z_scale);
		LuaScriptMgr.Push(L, x_scale);
		LuaScriptMgr.Push(L, y_scale);
		LuaScriptMgr.Push(L, z_scale);
		return 3;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GObjGetSubObjByName(IntPtr L)
	{
		// Slot 1 is the root object and slot 2 the child name string. One GameObject result is
		// pushed.
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameObject gameObject = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		string name = LuaScriptMgr.GetLuaString(L, 2);
		GameObject o = LuaUtil.GObjGetSubObjByName(gameObject, name);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GObjSendMessage(IntPtr L)
	{
		// Slot 2 is the message string passed to LuaUtil. Nothing is returned to Lua.
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameObject gameObject = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		string message = LuaScriptMgr.GetLuaString(L, 2);
		LuaUtil.GObjSendMessage(gameObject, message);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GObjBoardcastMessage(IntPtr L)
	{
		// Same slot layout as GObjSendMessage. The message string goes to LuaUtil's broadcast
		// variant.
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameObject gameObject = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		string message = LuaScriptMgr.GetLuaString(L, 2);
		LuaUtil.GObjBoardcastMessage(gameObject, message);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GObjClearEfx(IntPtr L)
	{
		// One GameObject argument and no results.
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameObject gobj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		LuaUtil.GObjClearEfx(gobj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GObjSetEmission(IntPtr L)
	{
		// Slot 2 must be a color value, read with GetColor. Passing separate number components
		// fails the arity check.
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameObject gobj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		Color color = LuaScriptMgr.GetColor(L, 2);
		LuaUtil.GObjSetEmission(gobj, color);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GObjSetTiling(IntPtr L)
	{
		// Slot 2 is a single tiling factor narrowed to float. The same factor is passed for the
		// whole material, not as separate x and y values.
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameObject gobj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		float uvScale = (float)LuaScriptMgr.GetNumber(L, 2);
		LuaUtil.GObjSetTiling(gobj, uvScale);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PrefabReset(IntPtr L)
	{
		// One GameObject argument and no results.
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameObject go = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		LuaUtil.PrefabReset(go);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ScaleParticleByParent(IntPtr L)
	{
		// Takes only the object; whatever scaling follows is worked out inside LuaUtil from that
		// object.
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameObject game_obj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		LuaUtil.ScaleParticleByParent(game_obj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ParticleSetSimulationSpeed(IntPtr L)
	{
		// Slot 1 must be a ParticleSystem component, not the GameObject that holds it. Slot 2 is
		// the speed narrowed to float.
		LuaScriptMgr.CheckArgsCount(L, 2);
		ParticleSystem psys = (ParticleSystem)LuaScriptMgr.GetUnityObject(L, 1, typeof(ParticleSystem));
		float playbackSpeed = (float)LuaScriptMgr.GetNumber(L, 2);
		LuaUtil.ParticleSetSimulationSpeed(psys, playbackSpeed);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ParticleScale(IntPtr L)
	{
		// Slot 2 is named distance and is narrowed to float before being passed with the
		// GameObject.
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameObject go = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		float distance = (float)LuaScriptMgr.GetNumber(L, 2);
		LuaUtil.ParticleScale(go, distance);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetComponentsInChildren(IntPtr L)
	{
		// Takes no arguments, so the search root is decided inside LuaUtil. The Component array
		// goes back through PushArray as one Lua value.
		LuaScriptMgr.CheckArgsCount(L, 0);
		Component[] objs = LuaUtil.GetComponentsInChildren();
		LuaScriptMgr.PushArray(L, objs);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetRectLeftBottom(IntPtr L)
	{
		// Slot 1 must be a RectTransform. The corner comes back as one Vector3. The three
		// callbacks that follow share this shape and differ only in which corner LuaUtil returns.
		LuaScriptMgr.CheckArgsCount(L, 1);
		RectTransform transf = (RectTransform)LuaScriptMgr.GetUnityObject(L, 1, typeof(RectTransform));
		Vector3 o = LuaUtil.GetRectLeftBottom(transf);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetRectLeftTop(IntPtr L)
	{
		// Same shape as GetRectLeftBottom, returning the left-top corner.
		LuaScriptMgr.CheckArgsCount(L, 1);
		RectTransform transf = (RectTransform)LuaScriptMgr.GetUnityObject(L, 1, typeof(RectTransform));
		Vector3 o = LuaUtil.GetRectLeftTop(transf);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetRectRightTop(IntPtr L)
	{
		// Same shape as GetRectLeftBottom, returning the right-top corner.
		LuaScriptMgr.CheckArgsCount(L, 1);
		RectTransform transf = (RectTransform)LuaScriptMgr.GetUnityObject(L, 1, typeof(RectTransform));
		Vector3 o = LuaUtil.GetRectRightTop(transf);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetRectRightBottom(IntPtr L)
	{
		// Same shape as GetRectLeftBottom, returning the right-bottom corner.
		LuaScriptMgr.CheckArgsCount(L, 1);
		RectTransform transf = (RectTransform)LuaScriptMgr.GetUnityObject(L, 1, typeof(RectTransform));
		Vector3 o = LuaUtil.GetRectRightBottom(transf);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetScenePointRaycastPointInTerrian(IntPtr L)
	{
		// Slot 1 is a Vector2 screen position read with GetVector2, not two numbers. The hit point
		// comes back as one Vector3.
		LuaScriptMgr.CheckArgsCount(L, 1);
		Vector2 mousePos = LuaScriptMgr.GetVector2(L, 1);
		Vector3 o = LuaUtil.GetScenePointRaycastPointInTerrian(mousePos);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsMouseClickAtColliderObj(IntPtr L)
	{
		// Slot 1 must be a Collider component and slot 2 a distance narrowed to float. Lua
		// receives one boolean.
		LuaScriptMgr.CheckArgsCount(L, 2);
		Collider targetCollider = (Collider)LuaScriptMgr.GetUnityObject(L, 1, typeof(Collider));
		float rayCastDistance = (float)LuaScriptMgr.GetNumber(L, 2);
		bool o = LuaUtil.IsMouseClickAtColliderObj(targetCollider, rayCastDistance);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int TerrainSampleHeight(IntPtr L)
	{
		// One Vector3 position in, one float height out.
		LuaScriptMgr.CheckArgsCount(L, 1);
		Vector3 pos = LuaScriptMgr.GetVector3(L, 1);
		float o = LuaUtil.TerrainSampleHeight(pos);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ResLoadBinary(IntPtr L)
	{
		// One path string in, one string out. The loaded data crosses back to Lua as a C# string.
		LuaScriptMgr.CheckArgsCount(L, 1);
		string resPath = LuaScriptMgr.GetLuaString(L, 1);
		string o = LuaUtil.ResLoadBinary(resPath);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CombinePath(IntPtr L)
	{
		// Two path strings in slots 1 and 2 and one combined string out. The order of the
		// arguments is the order in which they are combined.
		LuaScriptMgr.CheckArgsCount(L, 2);
		string path = LuaScriptMgr.GetLuaString(L, 1);
		string path2 = LuaScriptMgr.GetLuaString(L, 2);
		string o = LuaUtil.CombinePath(path, path2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SceneLoadAddictive(IntPtr L)
	{
		// Slot 2 is truncated toward zero by the int cast, so 1.9 becomes 1 and -0.5 becomes 0.
		// Numbers outside the int range give an unspecified result.
		LuaScriptMgr.CheckArgsCount(L, 2);
		string resPath = LuaScriptMgr.GetLuaString(L, 1);
		int playerIndex = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaUtil.SceneLoadAddictive(resPath, playerIndex);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadSceneInfo(IntPtr L)
	{
		// The JSON arrives as a raw Lua string. Parsing happens inside LuaUtil.
		LuaScriptMgr.CheckArgsCount(L, 1);
		string jsonText = LuaScriptMgr.GetLuaString(L, 1);
		LuaUtil.LoadSceneInfo(jsonText);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadStaticSceneInfo(IntPtr L)
	{
		// Same single-string shape as LoadSceneInfo, routed to the static-scene variant.
		LuaScriptMgr.CheckArgsCount(L, 1);
		string jsonText = LuaScriptMgr.GetLuaString(L, 1);
		LuaUtil.LoadStaticSceneInfo(jsonText);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SceneLoadAddictiveAsync(IntPtr L)
	{
		// Same arguments as SceneLoadAddictive, but the AsyncOperation goes back through
		// PushObject, so Lua holds a reference it can keep polling while the load runs.
		LuaScriptMgr.CheckArgsCount(L, 2);
		string resPath = LuaScriptMgr.GetLuaString(L, 1);
		int playerIndex = (int)LuaScriptMgr.GetNumber(L, 2);
		AsyncOperation o = LuaUtil.SceneLoadAddictiveAsync(resPath, playerIndex);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SceneUnload(IntPtr L)
	{
		// Slot 1 is a scene name, whereas the load callbacks take a resource path.
		LuaScriptMgr.CheckArgsCount(L, 1);
		string sceneName = LuaScriptMgr.GetLuaString(L, 1);
		LuaUtil.SceneUnload(sceneName);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitBGGeneralRimLightEfxManager(IntPtr L)
	{
		// Takes no arguments. CleanBGGeneralRimLightEfxManager is the matching teardown call.
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaUtil.InitBGGeneralRimLightEfxManager();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CleanBGGeneralRimLightEfxManager(IntPtr L)
	{
		// Takes no arguments and returns nothing.
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaUtil.CleanBGGeneralRimLightEfxManager();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SceneSetFakeShadowColor(IntPtr L)
	{
		// Four components, each truncated to int. For example (127.9, 64, 0, 255.2) arrives as
		// 127, 64, 0, 255. This differs from the float Color read by GetColor elsewhere.
		LuaScriptMgr.CheckArgsCount(L, 4);
		int r = (int)LuaScriptMgr.GetNumber(L, 1);
		int g = (int)LuaScriptMgr.GetNumber(L, 2);
		int b = (int)LuaScriptMgr.GetNumber(L, 3);
		int a = (int)LuaScriptMgr.GetNumber(L, 4);
		LuaUtil.SceneSetFakeShadowColor(r, g, b, a);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetCurBattleScene(IntPtr L)
	{
		// One resource path string and no results.
		LuaScriptMgr.CheckArgsCount(L, 1);
		string resPath = LuaScriptMgr.GetLuaString(L, 1);
		LuaUtil.SetCurBattleScene(resPath);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SceneLightingmapMode(IntPtr L)
	{
		// The mode number is truncated to int.
		LuaScriptMgr.CheckArgsCount(L, 1);
		int mode = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaUtil.SceneLightingmapMode(mode);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveSceneNormalMap(IntPtr L)
	{
		// One path string and no results.
		LuaScriptMgr.CheckArgsCount(L, 1);
		string file_path = LuaScriptMgr.GetLuaString(L, 1);
		LuaUtil.RemoveSceneNormalMap(file_path);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AnimationPlayQueued(IntPtr L)
	{
		// Slot 1 is the object and slot 2 the clip name. The queuing itself is done by LuaUtil.
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameObject game_obj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		string anim_name = LuaScriptMgr.GetLuaString(L, 2);
		LuaUtil.AnimationPlayQueued(game_obj, anim_name);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AnimationPlay(IntPtr L)
	{
		// Five arguments are required. After the object and clip name, slots 3 to 5 are speed,
		// duration and length, each narrowed to float. Passing only the first three fails the
		// arity check.
		LuaScriptMgr.CheckArgsCount(L, 5);
		GameObject game_obj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		string anim_name = LuaScriptMgr.GetLuaString(L, 2);
		float playbackSpeed = (float)LuaScriptMgr.GetNumber(L, 3);
		float duration = (float)LuaScriptMgr.GetNumber(L, 4);
		float length = (float)LuaScriptMgr.GetNumber(L, 5);
		LuaUtil.AnimationPlay(game_obj, anim_name, playbackSpeed, duration, length);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AnimationStop(IntPtr L)
	{
		// Takes the object and a clip name, so LuaUtil can stop that one clip by name.
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameObject game_obj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		string anim_name = LuaScriptMgr.GetLuaString(L, 2);
		LuaUtil.AnimationStop(game_obj, anim_name);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AnimatorPause(IntPtr L)
	{
		// Takes only the object. Compare AnimationPause, which has the same shape and goes to a
		// different LuaUtil method.
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameObject game_obj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		LuaUtil.AnimatorPause(game_obj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AnimationPause(IntPtr L)
	{
		// One GameObject and no results. AnimationResume is the counterpart.
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameObject game_obj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		LuaUtil.AnimationPause(game_obj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AnimationResume(IntPtr L)
	{
		// One GameObject and no results.
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameObject game_obj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		LuaUtil.AnimationResume(game_obj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AnimationGetLength(IntPtr L)
	{
		// Object and clip name in, one float length out.
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameObject game_obj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		string anim_name = LuaScriptMgr.GetLuaString(L, 2);
		float o = LuaUtil.AnimationGetLength(game_obj, anim_name);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AnimationIsLoop(IntPtr L)
	{
		// Object and clip name in, one boolean out.
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameObject game_obj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		string anim_name = LuaScriptMgr.GetLuaString(L, 2);
		bool o = LuaUtil.AnimationIsLoop(game_obj, anim_name);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AnimationSetLoop(IntPtr L)
	{
		// Slot 3 is a Lua boolean. This is the setter for the value AnimationIsLoop reads.
		LuaScriptMgr.CheckArgsCount(L, 3);
		GameObject game_obj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		string anim_name = LuaScriptMgr.GetLuaString(L, 2);
		bool loop = LuaScriptMgr.GetBoolean(L, 3);
		LuaUtil.AnimationSetLoop(game_obj, anim_name, loop);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AnimationHasAnim(IntPtr L)
	{
		// Object and clip name in, one boolean out, so Lua can check a clip name before playing
		// it.
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameObject game_obj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		string anim_name = LuaScriptMgr.GetLuaString(L, 2);
		bool o = LuaUtil.AnimationHasAnim(game_obj, anim_name);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AnimationGetAllClipNames(IntPtr L)
	{
		// The string array goes back through PushArray as one Lua value.
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameObject game_obj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		string[] names = LuaUtil.AnimationGetAllClipNames(game_obj);
		LuaScriptMgr.PushArray(L, names);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetAnimationSpeed(IntPtr L)
	{
		// Slot 3 is the speed narrowed to float. Unlike most setters here, this one pushes the
		// boolean LuaUtil returns, so Lua can tell whether the speed was applied.
		LuaScriptMgr.CheckArgsCount(L, 3);
		GameObject game_obj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		string anim_name = LuaScriptMgr.GetLuaString(L, 2);
		float speed = (float)LuaScriptMgr.GetNumber(L, 3);
		bool o = LuaUtil.SetAnimationSpeed(game_obj, anim_name, speed);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RandomOffsetPlayAnimation(IntPtr L)
	{
		// Object and clip name. Any randomness is handled inside LuaUtil.
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameObject game_obj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		string anim_name = LuaScriptMgr.GetLuaString(L, 2);
		LuaUtil.RandomOffsetPlayAnimation(game_obj, anim_name);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DateTimeGetNowHour(IntPtr L)
	{
		// Takes no arguments and returns one int.
		LuaScriptMgr.CheckArgsCount(L, 0);
		int o = LuaUtil.DateTimeGetNowHour();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DateTimeGetNowMinute(IntPtr L)
	{
		// Takes no arguments and returns one int.
		LuaScriptMgr.CheckArgsCount(L, 0);
		int o = LuaUtil.DateTimeGetNowMinute();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ProfilerBegin(IntPtr L)
	{
		// The section name in slot 1 is passed to LuaUtil. Calls are meant to be paired with
		// ProfilerEnd, which takes no name.
		LuaScriptMgr.CheckArgsCount(L, 1);
		string name = LuaScriptMgr.GetLuaString(L, 1);
		LuaUtil.ProfilerBegin(name);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ProfilerEnd(IntPtr L)
	{
		// Takes no arguments, so it closes whatever section LuaUtil currently has open.
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaUtil.ProfilerEnd();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PlaneCreate(IntPtr L)
	{
		// Width and height are narrowed to float. The created GameObject is the single result.
		LuaScriptMgr.CheckArgsCount(L, 2);
		float width = (float)LuaScriptMgr.GetNumber(L, 1);
		float height = (float)LuaScriptMgr.GetNumber(L, 2);
		GameObject o = LuaUtil.PlaneCreate(width, height);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Matrix4x4Mul(IntPtr L)
	{
		// Both operands are fetched with GetNetObject and unboxed to Matrix4x4. An unboxing cast
		// of null throws NullReferenceException. Slot 1 is the left operand, and since matrix
		// products are not commutative the order matters.
		LuaScriptMgr.CheckArgsCount(L, 2);
		Matrix4x4 lhs = (Matrix4x4)LuaScriptMgr.GetNetObject(L, 1, typeof(Matrix4x4));
		Matrix4x4 rhs = (Matrix4x4)LuaScriptMgr.GetNetObject(L, 2, typeof(Matrix4x4));
		Matrix4x4 o = LuaUtil.Matrix4x4Mul(lhs, rhs);
		// Pushed with PushValue, the route this file uses for Matrix4x4 results.
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetSubGameObjectByID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Slot 1 is a numeric id truncated to int, for example 12.0 stays 12, and slot 2 is the
		// child name. GetSubGameObject is the variant that takes the object itself.
		int id = (int)LuaScriptMgr.GetNumber(L, 1);
		string name = LuaScriptMgr.GetLuaString(L, 2);
		GameObject o = LuaUtil.GetSubGameObjectByID(id, name);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetSubGameObject(IntPtr L)
	{
		// Same name lookup as GetSubGameObjectByID, but slot 1 is the GameObject itself.
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameObject gobj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		string name = LuaScriptMgr.GetLuaString(L, 2);
		GameObject o = LuaUtil.GetSubGameObject(gobj, name);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetWorldToCameraPosition(IntPtr L)
	{
		// One Vector3 world position in and one Vector3 out. No camera argument is taken, so
		// LuaUtil picks the camera.
		LuaScriptMgr.CheckArgsCount(L, 1);
		Vector3 worldPos = LuaScriptMgr.GetVector3(L, 1);
		Vector3 o = LuaUtil.GetWorldToCameraPosition(worldPos);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetWorldToClipMatrix(IntPtr L)
	{
		// Slot 1 must be a Camera component. The matrix goes out through PushValue and can be
		// passed back into IsPointInCameraView.
		LuaScriptMgr.CheckArgsCount(L, 1);
		Camera camera = (Camera)LuaScriptMgr.GetUnityObject(L, 1, typeof(Camera));
		Matrix4x4 o = LuaUtil.GetWorldToClipMatrix(camera);
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsPointInCameraView(IntPtr L)
	{
		// Slot 1 is the point and slot 2 a Matrix4x4 unboxed from GetNetObject. Because the matrix
		// is an argument, Lua can compute it once with GetWorldToClipMatrix and reuse it for many
		// points.
		LuaScriptMgr.CheckArgsCount(L, 2);
		Vector3 point = LuaScriptMgr.GetVector3(L, 1);
		Matrix4x4 worldToClip = (Matrix4x4)LuaScriptMgr.GetNetObject(L, 2, typeof(Matrix4x4));
		bool o = LuaUtil.IsPointInCameraView(point, worldToClip);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ParticleSystemLength(IntPtr L)
	{
		// Slot 1 must be a Transform rather than a GameObject. The length comes back as one float.
		LuaScriptMgr.CheckArgsCount(L, 1);
		Transform transf = (Transform)LuaScriptMgr.GetUnityObject(L, 1, typeof(Transform));
		float o = LuaUtil.ParticleSystemLength(transf);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetEffectController(IntPtr L)
	{
		// Returns the BaseEffectController through Push. Lua receives whatever that call gives
		// back, including no object if LuaUtil returns null.
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameObject gobj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		BaseEffectController o = LuaUtil.GetEffectController(gobj);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ApplyEffectScaleHierarchy(IntPtr L)
	{
		// Takes a Transform and returns nothing.
		LuaScriptMgr.CheckArgsCount(L, 1);
		Transform transf = (Transform)LuaScriptMgr.GetUnityObject(L, 1, typeof(Transform));
		LuaUtil.ApplyEffectScaleHierarchy(transf);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PlayParticleSystem(IntPtr L)
	{
		// Takes a Transform. StopParticleSystem below has the identical shape.
		LuaScriptMgr.CheckArgsCount(L, 1);
		Transform transf = (Transform)LuaScriptMgr.GetUnityObject(L, 1, typeof(Transform));
		LuaUtil.PlayParticleSystem(transf);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StopParticleSystem(IntPtr L)
	{
		// Takes a Transform and returns nothing.
		LuaScriptMgr.CheckArgsCount(L, 1);
		Transform transf = (Transform)LuaScriptMgr.GetUnityObject(L, 1, typeof(Transform));
		LuaUtil.StopParticleSystem(transf);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GObjTriggerAnimator(IntPtr L)
	{
		// Slot 2 is the trigger name string passed to LuaUtil.
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameObject gobj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		string trigger = LuaScriptMgr.GetLuaString(L, 2);
		LuaUtil.GObjTriggerAnimator(gobj, trigger);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetVector3Lerp(IntPtr L)
	{
		// Slots 1 and 2 are vectors and slot 3 is t narrowed to float. With from (0,0,0), to
		// (10,0,0) and t 0.25, the expected lerp is (2.5,0,0). The actual result comes from
		// LuaUtil.
		LuaScriptMgr.CheckArgsCount(L, 3);
		Vector3 from = LuaScriptMgr.GetVector3(L, 1);
		Vector3 to = LuaScriptMgr.GetVector3(L, 2);
		float t = (float)LuaScriptMgr.GetNumber(L, 3);
		Vector3 o = LuaUtil.GetVector3Lerp(from, to, t);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetFromToQuaternion(IntPtr L)
	{
		// Two quaternions in and one quaternion out. Swapping the slots changes the result.
		LuaScriptMgr.CheckArgsCount(L, 2);
		Quaternion from = LuaScriptMgr.GetQuaternion(L, 1);
		Quaternion to = LuaScriptMgr.GetQuaternion(L, 2);
		Quaternion o = LuaUtil.GetFromToQuaternion(from, to);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int QuaternionSlerp(IntPtr L)
	{
		// Two quaternions plus t narrowed to float, giving one quaternion result.
		LuaScriptMgr.CheckArgsCount(L, 3);
		Quaternion from = LuaScriptMgr.GetQuaternion(L, 1);
		Quaternion to = LuaScriptMgr.GetQuaternion(L, 2);
		float t = (float)LuaScriptMgr.GetNumber(L, 3);
		Quaternion o = LuaUtil.QuaternionSlerp(from, to, t);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsSprite(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Slot 1 is fetched as a plain UnityEngine.Object, so any Unity object passes the fetch
		// and the type test is left to LuaUtil.
		UnityEngine.Object obj = LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Object));
		bool o = LuaUtil.IsSprite(obj);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsUnityEditor(IntPtr L)
	{
		// Takes no arguments and returns one boolean.
		LuaScriptMgr.CheckArgsCount(L, 0);
		bool o = LuaUtil.IsUnityEditor();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnityIsWin32InternalVersion(IntPtr L)
	{
		// Takes no arguments and returns one boolean.
		LuaScriptMgr.CheckArgsCount(L, 0);
		bool o = LuaUtil.UnityIsWin32InternalVersion();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetPlatform(IntPtr L)
	{
		// Returns the platform as a string, while GetQualityPlatform returns an int.
		LuaScriptMgr.CheckArgsCount(L, 0);
		string o = LuaUtil.GetPlatform();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OpenCSLog(IntPtr L)
	{
		// Takes no arguments and returns nothing.
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaUtil.OpenCSLog();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PlatformIsLowMemoryDevice(IntPtr L)
	{
		// Takes no arguments and returns one boolean.
		LuaScriptMgr.CheckArgsCount(L, 0);
		bool o = LuaUtil.PlatformIsLowMemoryDevice();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsIOSOrTV(IntPtr L)
	{
		// Takes no arguments and returns one boolean.
		LuaScriptMgr.CheckArgsCount(L, 0);
		bool o = LuaUtil.IsIOSOrTV();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsTVMode(IntPtr L)
	{
		// Takes no arguments and returns one boolean.
		LuaScriptMgr.CheckArgsCount(L, 0);
		bool o = LuaUtil.IsTVMode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnityIsDebugBuild(IntPtr L)
	{
		// Takes no arguments and returns one boolean.
		LuaScriptMgr.CheckArgsCount(L, 0);
		bool o = LuaUtil.UnityIsDebugBuild();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetMachinePerformanceLevel(IntPtr L)
	{
		// Returns the level as a plain int.
		LuaScriptMgr.CheckArgsCount(L, 0);
		int o = LuaUtil.GetMachinePerformanceLevel();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsMachineSupported(IntPtr L)
	{
		// Takes no arguments and returns one boolean.
		LuaScriptMgr.CheckArgsCount(L, 0);
		bool o = LuaUtil.IsMachineSupported();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetGameVersion(IntPtr L)
	{
		// Returns the version as a string. The next callback gives an int form.
		LuaScriptMgr.CheckArgsCount(L, 0);
		string o = LuaUtil.GetGameVersion();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetGameVersionForServer(IntPtr L)
	{
		// Returns an int, unlike the two string version getters around it.
		LuaScriptMgr.CheckArgsCount(L, 0);
		int o = LuaUtil.GetGameVersionForServer();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetGameVersionString(IntPtr L)
	{
		// Takes no arguments and returns a string.
		LuaScriptMgr.CheckArgsCount(L, 0);
		string o = LuaUtil.GetGameVersionString();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GameConfGetAuthEnv(IntPtr L)
	{
		// Takes no arguments and returns one string.
		LuaScriptMgr.CheckArgsCount(L, 0);
		string o = LuaUtil.GameConfGetAuthEnv();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GameConfGetAuthTag(IntPtr L)
	{
		// Takes no arguments and returns one string.
		LuaScriptMgr.CheckArgsCount(L, 0);
		string o = LuaUtil.GameConfGetAuthTag();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SystemSleep(IntPtr L)
	{
		// The duration is narrowed to float and passed as seconds. The callback returns only after
		// LuaUtil does, so the Lua caller waits that long.
		LuaScriptMgr.CheckArgsCount(L, 1);
		float seconds = (float)LuaScriptMgr.GetNumber(L, 1);
		LuaUtil.SystemSleep(seconds);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int TaskGraphSetEnableThread(IntPtr L)
	{
		// One boolean flag and no results.
		LuaScriptMgr.CheckArgsCount(L, 1);
		bool enable = LuaScriptMgr.GetBoolean(L, 1);
		LuaUtil.TaskGraphSetEnableThread(enable);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetTargetForBezierController(IntPtr L)
	{
		// Dispatches on the argument count instead of calling CheckArgsCount. Three arguments
		// (object, target Transform, offset Vector3) call one overload. Four arguments add a total
		// time in slot 4, narrowed to float. Any other count raises a Lua error.
		int arguments = LuaDLL.lua_gettop_32(L);
		int result;
		if (arguments == 3)
		{
			GameObject gobj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
			Transform target = (Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(Transform));
			Vector3 offset = LuaScriptMgr.GetVector3(L, 3);
			LuaUtil.SetTargetForBezierController(gobj, target, offset);
			result = 0;
		}
		else if (arguments == 4)
		{
			GameObject gobj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
			Transform target = (Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(Transform));
			Vector3 offset = LuaScriptMgr.GetVector3(L, 3);
			float totalTime = (float)LuaScriptMgr.GetNumber(L, 4);
			// The four-argument path passes totalTime directly. SetBezierTotalTime can also change
			// the time later on the same object.
			LuaUtil.SetTargetForBezierController(gobj, target, offset, totalTime);
			result = 0;
		}
		else
		{
			// Raised for any argument count other than 3 or 4.
			LuaDLL.luaL_error(L, "invalid arguments to method: LuaUtil.SetTargetForBezierController");
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetBezierTotalTime(IntPtr L)
	{
		// Object plus a time narrowed to float. It changes the duration separately from setting a
		// target.
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameObject gobj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		float totalTime = (float)LuaScriptMgr.GetNumber(L, 2);
		LuaUtil.SetBezierTotalTime(gobj, totalTime);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetTargetPosForBezierController(IntPtr L)
	{
		// Takes a fixed world position as a Vector3, while SetTargetForBezierController takes a
		// Transform plus offset.
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameObject gobj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		Vector3 targetPos = LuaScriptMgr.GetVector3(L, 2);
		LuaUtil.SetTargetPosForBezierController(gobj, targetPos);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetCtrlPointForBezierCtrl(IntPtr L)
	{
		// Slots 2 and 3 are the two control points, in that order.
		LuaScriptMgr.CheckArgsCount(L, 3);
		GameObject gobj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		Vector3 ctrlPoint1 = LuaScriptMgr.GetVector3(L, 2);
		Vector3 ctrlPoint2 = LuaScriptMgr.GetVector3(L, 3);
		LuaUtil.SetCtrlPointForBezierCtrl(gobj, ctrlPoint1, ctrlPoint2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetEfxDisapearDelay(IntPtr L)
	{
		// The delay comes back as a double, the only double result in this file, so no float
		// narrowing happens on the way out.
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameObject gobj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		double o = LuaUtil.GetEfxDisapearDelay(gobj);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetWaveCountDownFxText(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Slot 2 is the text string shown by the object in slot 1.
		GameObject gobj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		string text = LuaScriptMgr.GetLuaString(L, 2);
		LuaUtil.SetWaveCountDownFxText(gobj, text);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StopTrailEffect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// One GameObject and no results.
		GameObject gobj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		LuaUtil.StopTrailEffect(gobj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int TrailSetQuality(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The quality number is truncated to int, so 2.7 becomes 2.
		int quality = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaUtil.TrailSetQuality(quality);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetScrollRectInertia(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Slot 1 is fetched as a generic UnityEngine.Object, so the concrete component type is
		// resolved inside LuaUtil. Slot 2 is a boolean.
		UnityEngine.Object obj = LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Object));
		bool inertia = LuaScriptMgr.GetBoolean(L, 2);
		LuaUtil.SetScrollRectInertia(obj, inertia);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetColorForParticles(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Slot 2 is a color value read with GetColor.
		GameObject gobj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		Color color = LuaScriptMgr.GetColor(L, 2);
		LuaUtil.SetColorForParticles(gobj, color);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetCursorVisible(IntPtr L)
	{
		// One boolean and no results.
		LuaScriptMgr.CheckArgsCount(L, 1);
		bool visible = LuaScriptMgr.GetBoolean(L, 1);
		LuaUtil.SetCursorVisible(visible);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetQualityLevel(IntPtr L)
	{
		// The level is truncated to int before it reaches LuaUtil.
		LuaScriptMgr.CheckArgsCount(L, 1);
		int level = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaUtil.SetQualityLevel(level);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetShaderLOD(IntPtr L)
	{
		// The LOD number is truncated to int.
		LuaScriptMgr.CheckArgsCount(L, 1);
		int lod = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaUtil.SetShaderLOD(lod);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int EnableImageBloom(IntPtr L)
	{
		// The flag is read as a number and truncated to int, so Lua passes 0 or 1 rather than true
		// or false.
		LuaScriptMgr.CheckArgsCount(L, 1);
		int enable = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaUtil.EnableImageBloom(enable);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int EnableImageAntialiasing(IntPtr L)
	{
		// Same numeric flag convention as EnableImageBloom.
		LuaScriptMgr.CheckArgsCount(L, 1);
		int enable = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaUtil.EnableImageAntialiasing(enable);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetQualityPlatform(IntPtr L)
	{
		// Returns the platform as an int code rather than a string.
		LuaScriptMgr.CheckArgsCount(L, 0);
		int o = LuaUtil.GetQualityPlatform();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetCurrentRaceIDAndGameType(IntPtr L)
	{
		// Slot 1 is the race ID and slot 2 the game type, both truncated to int. The values read
		// back through the s_raceID and s_gameType fields come from LuaUtil.
		LuaScriptMgr.CheckArgsCount(L, 2);
		int raceID = (int)LuaScriptMgr.GetNumber(L, 1);
		int gameType = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaUtil.SetCurrentRaceIDAndGameType(raceID, gameType);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DisableMarkedObjects(IntPtr L)
	{
		// One GameObject and no results. Which objects count as marked is decided inside LuaUtil.
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameObject gobj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		LuaUtil.DisableMarkedObjects(gobj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PerfTest(IntPtr L)
	{
		// Three ints are passed through in slot order, each truncated from a Lua number.
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 3);
		LuaUtil.PerfTest(arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsLowMemoryDanger(IntPtr L)
	{
		// Takes no arguments and returns one boolean.
		LuaScriptMgr.CheckArgsCount(L, 0);
		bool o = LuaUtil.IsLowMemoryDanger();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PerfGetLowMemoryLine(IntPtr L)
	{
		// Returns the threshold as a float. ResetLowMemoryLine takes no arguments.
		LuaScriptMgr.CheckArgsCount(L, 0);
		float o = LuaUtil.PerfGetLowMemoryLine();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ResetLowMemoryLine(IntPtr L)
	{
		// Takes no arguments and returns nothing.
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaUtil.ResetLowMemoryLine();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PerfGetAppUsedMemory(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// Returns one float.
		float o = LuaUtil.PerfGetAppUsedMemory();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AsyncCreateEffectByQuality(IntPtr L)
	{
		// Quality, path and lifetime occupy slots 1 to 3. The request object goes back through
		// PushObject so Lua can hold it until it completes, instead of receiving a GameObject at
		// once.
		LuaScriptMgr.CheckArgsCount(L, 3);
		int quality = (int)LuaScriptMgr.GetNumber(L, 1);
		string resPath = LuaScriptMgr.GetLuaString(L, 2);
		float lifeTime = (float)LuaScriptMgr.GetNumber(L, 3);
		AsyncPoolCreateObjectRequest o = LuaUtil.AsyncCreateEffectByQuality(quality, resPath, lifeTime);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AsyncLoaderCreateEffectByQuality(IntPtr L)
	{
		// The arity check asks for four arguments because the out parameter is counted as a slot,
		// so Lua passes a placeholder fourth value that is never read. Two results come back: the
		// GameObject, then the instance id.
		LuaScriptMgr.CheckArgsCount(L, 4);
		int quality = (int)LuaScriptMgr.GetNumber(L, 1);
		string resPath = LuaScriptMgr.GetLuaString(L, 2);
		float lifeTime = (float)LuaScriptMgr.GetNumber(L, 3);
		int instID;
		GameObject o = LuaUtil.AsyncLoaderCreateEffectByQuality(quality, resPath, lifeTime, out instID);
		LuaScriptMgr.Push(L, o);
		LuaScriptMgr.Push(L, instID);
		return 2;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateEffectByQuality(IntPtr L)
	{
		// Same four-slot convention as the loader variant: three read arguments plus an unread
		// placeholder for the out id. The results are the object and its instance id, in that
		// order.
		LuaScriptMgr.CheckArgsCount(L, 4);
		int quality = (int)LuaScriptMgr.GetNumber(L, 1);
		string resPath = LuaScriptMgr.GetLuaString(L, 2);
		float lifeTime = (float)LuaScriptMgr.GetNumber(L, 3);
		int instID;
		GameObject o = LuaUtil.CreateEffectByQuality(quality, resPath, lifeTime, out instID);
		LuaScriptMgr.Push(L, o);
		LuaScriptMgr.Push(L, instID);
		return 2;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateEffect(IntPtr L)
	{
		// Path and lifetime are read from slots 1 and 2. The third argument required by the check
		// is the unread placeholder for instID. The results are the object, then the id.
		LuaScriptMgr.CheckArgsCount(L, 3);
		string resPath = LuaScriptMgr.GetLuaString(L, 1);
		float lifeTime = (float)LuaScriptMgr.GetNumber(L, 2);
		int instID;
		GameObject o = LuaUtil.CreateEffect(resPath, lifeTime, out instID);
		LuaScriptMgr.Push(L, o);
		LuaScriptMgr.Push(L, instID);
		return 2;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PreloadUnitPrefab(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		// The only callback that calls an instance member. Slot 1 is the LuaUtil object itself, so
		// Lua calls it with colon syntax on an object made by LuaUtil.New(). The path and count
		// follow in slots 2 and 3.
		LuaUtil obj = (LuaUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "LuaUtil");
		string resPath = LuaScriptMgr.GetLuaString(L, 2);
		int count = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.PreloadUnitPrefab(resPath, count);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateUnit(IntPtr L)
	{
		// Only slot 1 is read. The second required argument stands in for the out id. The results
		// are the unit GameObject and its instance id.
		LuaScriptMgr.CheckArgsCount(L, 2);
		string resPath = LuaScriptMgr.GetLuaString(L, 1);
		int instID;
		GameObject o = LuaUtil.CreateUnit(resPath, out instID);
		LuaScriptMgr.Push(L, o);
		LuaScriptMgr.Push(L, instID);
		return 2;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateUnitWithLevel(IntPtr L)
	{
		// One path argument and one result. Unlike CreateUnit, no id is returned.
		LuaScriptMgr.CheckArgsCount(L, 1);
		string resPath = LuaScriptMgr.GetLuaString(L, 1);
		GameObject o = LuaUtil.CreateUnitWithLevel(resPath);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateUnitByResID(IntPtr L)
	{
		// The resource ID is truncated to int. The second slot is the out-id placeholder. The
		// results are the object and the id.
		LuaScriptMgr.CheckArgsCount(L, 2);
		int resID = (int)LuaScriptMgr.GetNumber(L, 1);
		int instID;
		GameObject o = LuaUtil.CreateUnitByResID(resID, out instID);
		LuaScriptMgr.Push(L, o);
		LuaScriptMgr.Push(L, instID);
		return 2;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateUnitBySkinID(IntPtr L)
	{
		// Same convention as CreateUnitByResID, keyed by skin ID instead.
		LuaScriptMgr.CheckArgsCount(L, 2);
		int skinID = (int)LuaScriptMgr.GetNumber(L, 1);
		int instID;
		GameObject o = LuaUtil.CreateUnitBySkinID(skinID, out instID);
		LuaScriptMgr.Push(L, o);
		LuaScriptMgr.Push(L, instID);
		return 2;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int KeepUnitInstsInPool(IntPtr L)
	{
		// The count is truncated to int, so 3.9 keeps 3.
		LuaScriptMgr.CheckArgsCount(L, 2);
		string resPath = LuaScriptMgr.GetLuaString(L, 1);
		int count = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaUtil.KeepUnitInstsInPool(resPath, count);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int KeepUnitEfxInstsInPool(IntPtr L)
	{
		// Same path-and-count shape as KeepUnitInstsInPool, for effect instances.
		LuaScriptMgr.CheckArgsCount(L, 2);
		string resPath = LuaScriptMgr.GetLuaString(L, 1);
		int count = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaUtil.KeepUnitEfxInstsInPool(resPath, count);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateObject(IntPtr L)
	{
		// Path and lifetime are read. The third required argument is the placeholder for the out
		// id. The results are the GameObject, then the id.
		LuaScriptMgr.CheckArgsCount(L, 3);
		string resPath = LuaScriptMgr.GetLuaString(L, 1);
		float lifeTime = (float)LuaScriptMgr.GetNumber(L, 2);
		int instID;
		GameObject o = LuaUtil.CreateObject(resPath, lifeTime, out instID);
		LuaScriptMgr.Push(L, o);
		LuaScriptMgr.Push(L, instID);
		return 2;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateObjectNoPooled(IntPtr L)
	{
		// Only the path is read. The second slot is the out-id placeholder. The results are the
		// object and its id.
		LuaScriptMgr.CheckArgsCount(L, 2);
		string resPath = LuaScriptMgr.GetLuaString(L, 1);
		int instID;
		GameObject o = LuaUtil.CreateObjectNoPooled(resPath, out instID);
		LuaScriptMgr.Push(L, o);
		LuaScriptMgr.Push(L, instID);
		return 2;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateObjectByBundleRes(IntPtr L)
	{
		// Takes an already loaded asset as a generic UnityEngine.Object rather than a path.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Object res = LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Object));
		GameObject o = LuaUtil.CreateObjectByBundleRes(res);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateObjectByBundle(IntPtr L)
	{
		// Slot 1 is the bundle name and slot 2 the asset name. Swapping them makes LuaUtil look up
		// the wrong bundle.
		LuaScriptMgr.CheckArgsCount(L, 2);
		string bundleName = LuaScriptMgr.GetLuaString(L, 1);
		string assetName = LuaScriptMgr.GetLuaString(L, 2);
		GameObject o = LuaUtil.CreateObjectByBundle(bundleName, assetName);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateObjectByBundleWithoutPooled(IntPtr L)
	{
		// Same slots as CreateObjectByBundle, routed to the variant without pooling.
		LuaScriptMgr.CheckArgsCount(L, 2);
		string bundleName = LuaScriptMgr.GetLuaString(L, 1);
		string assetName = LuaScriptMgr.GetLuaString(L, 2);
		GameObject o = LuaUtil.CreateObjectByBundleWithoutPooled(bundleName, assetName);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateUIObject(IntPtr L)
	{
		// Slot 2 selects pooling as a boolean, where other create callbacks pick pooling by
		// choosing a different method.
		LuaScriptMgr.CheckArgsCount(L, 2);
		string resPath = LuaScriptMgr.GetLuaString(L, 1);
		bool pooled = LuaScriptMgr.GetBoolean(L, 2);
		GameObject o = LuaUtil.CreateUIObject(resPath, pooled);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AsyncCreateObject(IntPtr L)
	{
		// The two numbers after the path are truncated to int and passed in order. Lua receives
		// the pending request object, not a GameObject.
		LuaScriptMgr.CheckArgsCount(L, 3);
		string resPath = LuaScriptMgr.GetLuaString(L, 1);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 3);
		AsyncPoolCreateObjectRequest o = LuaUtil.AsyncCreateObject(resPath, arg2, arg3);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateResource(IntPtr L)
	{
		// Returns a generic UnityEngine.Object, so the result is not assumed to be a GameObject.
		LuaScriptMgr.CheckArgsCount(L, 2);
		string resPath = LuaScriptMgr.GetLuaString(L, 1);
		bool pooled = LuaScriptMgr.GetBoolean(L, 2);
		UnityEngine.Object o = LuaUtil.CreateResource(resPath, pooled);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AutoFixSpriteRendererAndtextMesh(IntPtr L)
	{
		// Slot 1 must be a SpriteRenderer and slot 2 a TextMesh. Slots 3 and 4 are narrowed to
		// float.
		LuaScriptMgr.CheckArgsCount(L, 4);
		SpriteRenderer spriteRenderer = (SpriteRenderer)LuaScriptMgr.GetUnityObject(L, 1, typeof(SpriteRenderer));
		TextMesh textMesh = (TextMesh)LuaScriptMgr.GetUnityObject(L, 2, typeof(TextMesh));
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg4 = (float)LuaScriptMgr.GetNumber(L, 4);
		LuaUtil.AutoFixSpriteRendererAndtextMesh(spriteRenderer, textMesh, arg3, arg4);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RecycleRes(IntPtr L)
	{
		// Takes the object itself, fetched as a generic UnityEngine.Object. DelayRecycleRes is the
		// timed form.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Object res = LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Object));
		LuaUtil.RecycleRes(res);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DelayRecycleRes(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Slot 2 is the delay narrowed to float.
		UnityEngine.Object res = LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Object));
		float delay = (float)LuaScriptMgr.GetNumber(L, 2);
		LuaUtil.DelayRecycleRes(res, delay);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReleaseRes(IntPtr L)
	{
		// Releases by path, unlike the recycle calls that take the object. Slot 2 is a boolean
		// flag.
		LuaScriptMgr.CheckArgsCount(L, 2);
		string resPath = LuaScriptMgr.GetLuaString(L, 1);
		bool flag = LuaScriptMgr.GetBoolean(L, 2);
		LuaUtil.ReleaseRes(resPath, flag);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveInBundleEntry(IntPtr L)
	{
		// One path string and no results.
		LuaScriptMgr.CheckArgsCount(L, 1);
		string resPath = LuaScriptMgr.GetLuaString(L, 1);
		LuaUtil.RemoveInBundleEntry(resPath);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PreloadObject(IntPtr L)
	{
		// Dispatches on the argument count: one argument calls the path-only overload, two add a
		// count truncated to int, and any other count raises a Lua error.
		int arguments = LuaDLL.lua_gettop_32(L);
		int result;
		if (arguments == 1)
		{
			string resPath = LuaScriptMgr.GetLuaString(L, 1);
			LuaUtil.PreloadObject(resPath);
			result = 0;
		}
		else if (arguments == 2)
		{
			string resPath = LuaScriptMgr.GetLuaString(L, 1);
			int count = (int)LuaScriptMgr.GetNumber(L, 2);
			LuaUtil.PreloadObject(resPath, count);
			result = 0;
		}
		else
		{
			// Raised when Lua passes neither one nor two arguments.
			LuaDLL.luaL_error(L, "invalid arguments to method: LuaUtil.PreloadObject");
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PreloadResources(IntPtr L)
	{
		// Path plus two numbers truncated to int, passed to LuaUtil in slot order.
		LuaScriptMgr.CheckArgsCount(L, 3);
		string resPath = LuaScriptMgr.GetLuaString(L, 1);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 3);
		LuaUtil.PreloadResources(resPath, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PreloadEffect(IntPtr L)
	{
		// Same one-or-two-argument dispatch as PreloadObject.
		int arguments = LuaDLL.lua_gettop_32(L);
		int result;
		if (arguments == 1)
		{
			string resPath = LuaScriptMgr.GetLuaString(L, 1);
			LuaUtil.PreloadEffect(resPath);
			result = 0;
		}
		else if (arguments == 2)
		{
			string resPath = LuaScriptMgr.GetLuaString(L, 1);
			int count = (int)LuaScriptMgr.GetNumber(L, 2);
			LuaUtil.PreloadEffect(resPath, count);
			result = 0;
		}
		else
		{
			// Raised for argument counts other than 1 or 2.
			LuaDLL.luaL_error(L, "invalid arguments to method: LuaUtil.PreloadEffect");
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PreloadUnit(IntPtr L)
	{
		// Same one-or-two-argument dispatch as PreloadObject and PreloadEffect.
		int arguments = LuaDLL.lua_gettop_32(L);
		int result;
		if (arguments == 1)
		{
			string resPath = LuaScriptMgr.GetLuaString(L, 1);
			LuaUtil.PreloadUnit(resPath);
			result = 0;
		}
		else if (arguments == 2)
		{
			string resPath = LuaScriptMgr.GetLuaString(L, 1);
			int count = (int)LuaScriptMgr.GetNumber(L, 2);
			LuaUtil.PreloadUnit(resPath, count);
			result = 0;
		}
		else
		{
			// Raised for argument counts other than 1 or 2.
			LuaDLL.luaL_error(L, "invalid arguments to method: LuaUtil.PreloadUnit");
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AsyncPreload(IntPtr L)
	{
		// Path plus two int-truncated numbers, in slot order.
		LuaScriptMgr.CheckArgsCount(L, 3);
		string resPath = LuaScriptMgr.GetLuaString(L, 1);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 3);
		LuaUtil.AsyncPreload(resPath, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PreOrderGameObject(IntPtr L)
	{
		// Path and a count truncated to int.
		LuaScriptMgr.CheckArgsCount(L, 2);
		string resPath = LuaScriptMgr.GetLuaString(L, 1);
		int count = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaUtil.PreOrderGameObject(resPath, count);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AsyncPreOrderLevelObject(IntPtr L)
	{
		// Path plus two int-truncated numbers.
		LuaScriptMgr.CheckArgsCount(L, 3);
		string resPath = LuaScriptMgr.GetLuaString(L, 1);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 3);
		LuaUtil.AsyncPreOrderLevelObject(resPath, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AsyncPreOrderGameObject(IntPtr L)
	{
		// Path and count, with the count truncated to int.
		LuaScriptMgr.CheckArgsCount(L, 2);
		string resPath = LuaScriptMgr.GetLuaString(L, 1);
		int count = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaUtil.AsyncPreOrderGameObject(resPath, count);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AsyncPreOrderEffect(IntPtr L)
	{
		// Same shape as AsyncPreOrderGameObject, for effects.
		LuaScriptMgr.CheckArgsCount(L, 2);
		string resPath = LuaScriptMgr.GetLuaString(L, 1);
		int count = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaUtil.AsyncPreOrderEffect(resPath, count);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AsyncPreOrderUnit(IntPtr L)
	{
		// Here a number comes first and the path sits in slot 2. This differs from the other
		// pre-order calls, where the path is in slot 1.
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 1);
		string resPath = LuaScriptMgr.GetLuaString(L, 2);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 3);
		LuaUtil.AsyncPreOrderUnit(arg1, resPath, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PreOrderUnit(IntPtr L)
	{
		// Same slot order as AsyncPreOrderUnit: number, path, number.
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 1);
		string resPath = LuaScriptMgr.GetLuaString(L, 2);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 3);
		LuaUtil.PreOrderUnit(arg1, resPath, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadMaterial(IntPtr L)
	{
		// One path in and one Material out.
		LuaScriptMgr.CheckArgsCount(L, 1);
		string resPath = LuaScriptMgr.GetLuaString(L, 1);
		Material o = LuaUtil.LoadMaterial(resPath);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadTexture(IntPtr L)
	{
		// One path in and one Texture out.
		LuaScriptMgr.CheckArgsCount(L, 1);
		string resPath = LuaScriptMgr.GetLuaString(L, 1);
		Texture o = LuaUtil.LoadTexture(resPath);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadShader(IntPtr L)
	{
		// Slot 1 is the resource path and slot 2 the shader name.
		LuaScriptMgr.CheckArgsCount(L, 2);
		string resPath = LuaScriptMgr.GetLuaString(L, 1);
		string shaderName = LuaScriptMgr.GetLuaString(L, 2);
		Shader o = LuaUtil.LoadShader(resPath, shaderName);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadSprite(IntPtr L)
	{
		// Path plus a boolean flag in slot 2, returning one Sprite.
		LuaScriptMgr.CheckArgsCount(L, 2);
		string resPath = LuaScriptMgr.GetLuaString(L, 1);
		bool flag = LuaScriptMgr.GetBoolean(L, 2);
		Sprite o = LuaUtil.LoadSprite(resPath, flag);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnloadAsset(IntPtr L)
	{
		// Path plus a boolean flag, no results.
		LuaScriptMgr.CheckArgsCount(L, 2);
		string resPath = LuaScriptMgr.GetLuaString(L, 1);
		bool flag = LuaScriptMgr.GetBoolean(L, 2);
		LuaUtil.UnloadAsset(resPath, flag);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAssetBundleNameWithSceneName(IntPtr L)
	{
		// One scene name in and one bundle name string out.
		LuaScriptMgr.CheckArgsCount(L, 1);
		string sceneName = LuaScriptMgr.GetLuaString(L, 1);
		string o = LuaUtil.GetAssetBundleNameWithSceneName(sceneName);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetLowMemoryMode(IntPtr L)
	{
		// The mode is truncated to int.
		LuaScriptMgr.CheckArgsCount(L, 1);
		int mode = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaUtil.SetLowMemoryMode(mode);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetUnitResMask(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The mask is truncated to int. Lua numbers are doubles, so whole values up to 2^53 are
		// exact before the int cast, but values above 2^31 - 1 fall outside the int range.
		int mask = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaUtil.SetUnitResMask(mask);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UpdateRecycleSetting(IntPtr L)
	{
		// Slot 1 is truncated to int, slots 2 and 3 are narrowed to float, and slot 4 is a
		// boolean, all passed in slot order.
		LuaScriptMgr.CheckArgsCount(L, 4);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 1);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 3);
		bool arg4 = LuaScriptMgr.GetBoolean(L, 4);
		LuaUtil.UpdateRecycleSetting(arg1, arg2, arg3, arg4);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ShowFOW(IntPtr L)
	{
		// One boolean and no results.
		LuaScriptMgr.CheckArgsCount(L, 1);
		bool show = LuaScriptMgr.GetBoolean(L, 1);
		LuaUtil.ShowFOW(show);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int HideFpsLable(IntPtr L)
	{
		// One boolean and no results.
		LuaScriptMgr.CheckArgsCount(L, 1);
		bool hide = LuaScriptMgr.GetBoolean(L, 1);
		LuaUtil.HideFpsLable(hide);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int HideOtherUIItem(IntPtr L)
	{
		// Slot 1 is a Transform, slot 2 the name string and slot 3 the hide flag.
		LuaScriptMgr.CheckArgsCount(L, 3);
		Transform transf = (Transform)LuaScriptMgr.GetUnityObject(L, 1, typeof(Transform));
		string name = LuaScriptMgr.GetLuaString(L, 2);
		bool hide = LuaScriptMgr.GetBoolean(L, 3);
		LuaUtil.HideOtherUIItem(transf, name, hide);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StringToBase64(IntPtr L)
	{
		// One string in and one string out.
		LuaScriptMgr.CheckArgsCount(L, 1);
		string str = LuaScriptMgr.GetLuaString(L, 1);
		string o = LuaUtil.StringToBase64(str);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnityObjectIsValid(IntPtr L)
	{
		// Uses GetVarObject, so slot 1 may hold any Lua value, not only a Unity object. The
		// validity test itself is LuaUtil's.
		LuaScriptMgr.CheckArgsCount(L, 1);
		object obj = LuaScriptMgr.GetVarObject(L, 1);
		bool o = LuaUtil.UnityObjectIsValid(obj);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddConfig(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The key is a string, and the value is read with GetVarObject, so numbers, strings or
		// objects are all accepted.
		string key = LuaScriptMgr.GetLuaString(L, 1);
		object value = LuaScriptMgr.GetVarObject(L, 2);
		LuaUtil.AddConfig(key, value);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddConfigs(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Slot 1 must be a Lua table, handed over as a LuaTable for LuaUtil to read.
		LuaTable configs = LuaScriptMgr.GetLuaTable(L, 1);
		LuaUtil.AddConfigs(configs);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PtInFow(IntPtr L)
	{
		// Three separate numbers rather than a Vector3, each narrowed to float. One boolean comes
		// back.
		LuaScriptMgr.CheckArgsCount(L, 3);
		float x = (float)LuaScriptMgr.GetNumber(L, 1);
		float y = (float)LuaScriptMgr.GetNumber(L, 2);
		float z = (float)LuaScriptMgr.GetNumber(L, 3);
		bool o = LuaUtil.PtInFow(x, y, z);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetDrawPolygonParam(IntPtr L)
	{
		// Six arguments: the object, an int (truncated), two floats, a color and a Vector3
		// position, in that order.
		LuaScriptMgr.CheckArgsCount(L, 6);
		GameObject gobj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 2);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg4 = (float)LuaScriptMgr.GetNumber(L, 4);
		Color color = LuaScriptMgr.GetColor(L, 5);
		Vector3 pos = LuaScriptMgr.GetVector3(L, 6);
		LuaUtil.SetDrawPolygonParam(gobj, arg2, arg3, arg4, color, pos);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AudioSetMusicSceneObj(IntPtr L)
	{
		// Two GameObjects in slots 1 and 2, passed to LuaUtil in that order.
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameObject gobj1 = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		GameObject gobj2 = (GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(GameObject));
		LuaUtil.AudioSetMusicSceneObj(gobj1, gobj2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PlaySoundEvent(IntPtr L)
	{
		// Slot 1 is the event name and slot 2 the GameObject, the reverse of most object-first
		// callbacks here. The uint from LuaUtil is pushed as a number.
		LuaScriptMgr.CheckArgsCount(L, 2);
		string eventName = LuaScriptMgr.GetLuaString(L, 1);
		GameObject gobj = (GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(GameObject));
		uint o = LuaUtil.PlaySoundEvent(eventName, gobj);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PlaySoundEventIfEnd(IntPtr L)
	{
		// Same slots as PlaySoundEvent, but nothing is returned.
		LuaScriptMgr.CheckArgsCount(L, 2);
		string eventName = LuaScriptMgr.GetLuaString(L, 1);
		GameObject gobj = (GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(GameObject));
		LuaUtil.PlaySoundEventIfEnd(eventName, gobj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StopAudio(IntPtr L)
	{
		// One GameObject and no results. StopAllAudio takes no object.
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameObject gobj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		LuaUtil.StopAudio(gobj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StopAllAudio(IntPtr L)
	{
		// Takes no arguments and returns nothing.
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaUtil.StopAllAudio();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetState(IntPtr L)
	{
		// Two strings, then the GameObject in slot 3.
		LuaScriptMgr.CheckArgsCount(L, 3);
		string stateGroup = LuaScriptMgr.GetLuaString(L, 1);
		string state = LuaScriptMgr.GetLuaString(L, 2);
		GameObject gobj = (GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(GameObject));
		LuaUtil.SetState(stateGroup, state, gobj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetSwitch(IntPtr L)
	{
		// Same layout as SetState: group string, state string, GameObject.
		LuaScriptMgr.CheckArgsCount(L, 3);
		string switchGroup = LuaScriptMgr.GetLuaString(L, 1);
		string switchState = LuaScriptMgr.GetLuaString(L, 2);
		GameObject gobj = (GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(GameObject));
		LuaUtil.SetSwitch(switchGroup, switchState, gobj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetRTPCValue(IntPtr L)
	{
		// Name plus a value narrowed to float. The uint result is pushed back.
		LuaScriptMgr.CheckArgsCount(L, 2);
		string rtpcName = LuaScriptMgr.GetLuaString(L, 1);
		float value = (float)LuaScriptMgr.GetNumber(L, 2);
		uint o = LuaUtil.SetRTPCValue(rtpcName, value);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GObjInitAsEfx(IntPtr L)
	{
		// One GameObject and no results.
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameObject gobj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		LuaUtil.GObjInitAsEfx(gobj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateBullet(IntPtr L)
	{
		// The config is unwrapped with GetNetObject and cast to BulletConf. The next four
		// callbacks have this same one-argument shape.
		LuaScriptMgr.CheckArgsCount(L, 1);
		BulletConf conf = (BulletConf)LuaScriptMgr.GetNetObject(L, 1, typeof(BulletConf));
		LuaUtil.CreateBullet(conf);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateCurveBullet(IntPtr L)
	{
		// Same single BulletConf argument as CreateBullet.
		LuaScriptMgr.CheckArgsCount(L, 1);
		BulletConf conf = (BulletConf)LuaScriptMgr.GetNetObject(L, 1, typeof(BulletConf));
		LuaUtil.CreateCurveBullet(conf);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateTrackBullet(IntPtr L)
	{
		// Same single BulletConf argument.
		LuaScriptMgr.CheckArgsCount(L, 1);
		BulletConf conf = (BulletConf)LuaScriptMgr.GetNetObject(L, 1, typeof(BulletConf));
		LuaUtil.CreateTrackBullet(conf);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateTruntBullet(IntPtr L)
	{
		// Same single BulletConf argument.
		LuaScriptMgr.CheckArgsCount(L, 1);
		BulletConf conf = (BulletConf)LuaScriptMgr.GetNetObject(L, 1, typeof(BulletConf));
		LuaUtil.CreateTruntBullet(conf);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateEjectionBullet(IntPtr L)
	{
		// Same single BulletConf argument.
		LuaScriptMgr.CheckArgsCount(L, 1);
		BulletConf conf = (BulletConf)LuaScriptMgr.GetNetObject(L, 1, typeof(BulletConf));
		LuaUtil.CreateEjectionBullet(conf);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InstanceBulletObjMgr(IntPtr L)
	{
		// Takes no arguments and returns nothing.
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaUtil.InstanceBulletObjMgr();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UpdateResCacheSetting(IntPtr L)
	{
		// Takes no arguments.
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaUtil.UpdateResCacheSetting();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReleaseResCache(IntPtr L)
	{
		// Takes no arguments.
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaUtil.ReleaseResCache();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReleaseUnusedResInsts(IntPtr L)
	{
		// Path plus a count truncated to int.
		LuaScriptMgr.CheckArgsCount(L, 2);
		string resPath = LuaScriptMgr.GetLuaString(L, 1);
		int count = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaUtil.ReleaseUnusedResInsts(resPath, count);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReleaseUnusedSpecifyTypeObjects(IntPtr L)
	{
		// The type number is truncated to int and slot 2 is a boolean flag.
		LuaScriptMgr.CheckArgsCount(L, 2);
		int type = (int)LuaScriptMgr.GetNumber(L, 1);
		bool flag = LuaScriptMgr.GetBoolean(L, 2);
		LuaUtil.ReleaseUnusedSpecifyTypeObjects(type, flag);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetOutCameraOptimize(IntPtr L)
	{
		// One boolean and no results.
		LuaScriptMgr.CheckArgsCount(L, 1);
		bool enable = LuaScriptMgr.GetBoolean(L, 1);
		LuaUtil.SetOutCameraOptimize(enable);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetLogicSpeedScale(IntPtr L)
	{
		// The scale is narrowed to float, so 1.5 passes as 1.5.
		LuaScriptMgr.CheckArgsCount(L, 1);
		float scale = (float)LuaScriptMgr.GetNumber(L, 1);
		LuaUtil.SetLogicSpeedScale(scale);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GObjInitAsUnitShow(IntPtr L)
	{
		// One GameObject and no results.
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameObject gobj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		LuaUtil.GObjInitAsUnitShow(gobj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int HasNamedChild(IntPtr L)
	{
		// Slot 1 is a Transform and slot 2 the name. One boolean comes back.
		LuaScriptMgr.CheckArgsCount(L, 2);
		Transform transf = (Transform)LuaScriptMgr.GetUnityObject(L, 1, typeof(Transform));
		string name = LuaScriptMgr.GetLuaString(L, 2);
		bool o = LuaUtil.HasNamedChild(transf, name);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetGameObjectLayer(IntPtr L)
	{
		// The layer number is truncated to int, for example 8.0 becomes 8.
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameObject gobj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		int layer = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaUtil.SetGameObjectLayer(gobj, layer);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ChangeUnitMtrl(IntPtr L)
	{
		// Slot 2 is a material path string, not a Material object.
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameObject gobj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		string mtrlPath = LuaScriptMgr.GetLuaString(L, 2);
		LuaUtil.ChangeUnitMtrl(gobj, mtrlPath);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetParticleSkinnedMeshAttractor(IntPtr L)
	{
		// Two GameObjects passed in slot order.
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameObject gobj1 = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		GameObject gobj2 = (GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(GameObject));
		LuaUtil.SetParticleSkinnedMeshAttractor(gobj1, gobj2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ResetGameObjectMatCtrl(IntPtr L)
	{
		// One GameObject and no results.
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameObject gobj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		LuaUtil.ResetGameObjectMatCtrl(gobj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetGameObjectColorWithMatCtrl(IntPtr L)
	{
		// Slot 2 is a color value read with GetColor.
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameObject gobj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		Color color = LuaScriptMgr.GetColor(L, 2);
		LuaUtil.SetGameObjectColorWithMatCtrl(gobj, color);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetGameObjectMainTextureWithMatCtrl(IntPtr L)
	{
		// Slot 2 must be a Texture2D. Other Texture subtypes fail the cast if the fetch returns
		// them.
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameObject gobj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		Texture2D texture = (Texture2D)LuaScriptMgr.GetUnityObject(L, 2, typeof(Texture2D));
		LuaUtil.SetGameObjectMainTextureWithMatCtrl(gobj, texture);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetTextLength(IntPtr L)
	{
		// One GameObject in and one float length out.
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameObject gobj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		float o = LuaUtil.GetTextLength(gobj);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAnchorPoint(IntPtr L)
	{
		// A Transform and an anchor name in, one Transform out.
		LuaScriptMgr.CheckArgsCount(L, 2);
		Transform transf = (Transform)LuaScriptMgr.GetUnityObject(L, 1, typeof(Transform));
		string anchorName = LuaScriptMgr.GetLuaString(L, 2);
		Transform o = LuaUtil.GetAnchorPoint(transf, anchorName);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetEfxToAnchor(IntPtr L)
	{
		// Slot 1 is the effect and slot 2 its owner, then the anchor name and a mode truncated to
		// int.
		LuaScriptMgr.CheckArgsCount(L, 4);
		GameObject efx = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		GameObject owner = (GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(GameObject));
		string anchorName = LuaScriptMgr.GetLuaString(L, 3);
		int mode = (int)LuaScriptMgr.GetNumber(L, 4);
		LuaUtil.SetEfxToAnchor(efx, owner, anchorName, mode);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ParseBoolAttr(IntPtr L)
	{
		// Slot 1 is truncated to int and slot 2 is an attribute value unboxed from GetNetObject.
		// Unboxing null throws NullReferenceException.
		LuaScriptMgr.CheckArgsCount(L, 2);
		int value = (int)LuaScriptMgr.GetNumber(L, 1);
		U1AETABoolAttr attr = (U1AETABoolAttr)LuaScriptMgr.GetNetObject(L, 2, typeof(U1AETABoolAttr));
		bool o = LuaUtil.ParseBoolAttr(value, attr);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DisableCastShadow(IntPtr L)
	{
		// One GameObject and no results.
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameObject gobj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		LuaUtil.DisableCastShadow(gobj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadAssetBundleFromFile(IntPtr L)
	{
		// Takes no arguments and returns one boolean.
		LuaScriptMgr.CheckArgsCount(L, 0);
		bool o = LuaUtil.LoadAssetBundleFromFile();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveChildContainName(IntPtr L)
	{
		// The name string in slot 2 is passed with the parent object.
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameObject gobj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		string name = LuaScriptMgr.GetLuaString(L, 2);
		LuaUtil.RemoveChildContainName(gobj, name);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetCommandlineArgs(IntPtr L)
	{
		// Takes no arguments. The string array goes back through PushArray as one Lua value.
		LuaScriptMgr.CheckArgsCount(L, 0);
		string[] args = LuaUtil.GetCommandlineArgs();
		LuaScriptMgr.PushArray(L, args);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetIntentExtraString(IntPtr L)
	{
		// One key string in and one string out.
		LuaScriptMgr.CheckArgsCount(L, 1);
		string key = LuaScriptMgr.GetLuaString(L, 1);
		string o = LuaUtil.GetIntentExtraString(key);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetLuaMem(IntPtr L)
	{
		// Returns an int figure for Lua memory.
		LuaScriptMgr.CheckArgsCount(L, 0);
		int o = LuaUtil.GetLuaMem();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetMonoUsedSize(IntPtr L)
	{
		// Returns a uint, pushed as a Lua number.
		LuaScriptMgr.CheckArgsCount(L, 0);
		uint o = LuaUtil.GetMonoUsedSize();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetSystemLangage(IntPtr L)
	{
		// Returns the language as an int code.
		LuaScriptMgr.CheckArgsCount(L, 0);
		int o = LuaUtil.GetSystemLangage();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetLanguageType(IntPtr L)
	{
		// Takes no arguments and returns one int.
		LuaScriptMgr.CheckArgsCount(L, 0);
		int o = LuaUtil.GetLanguageType();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetLanguageType(IntPtr L)
	{
		// The type is truncated to int.
		LuaScriptMgr.CheckArgsCount(L, 1);
		int type = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaUtil.SetLanguageType(type);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetLanguageTypeByIndex(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Index in, type out. GetLanguageIndexByType goes the other way.
		int index = (int)LuaScriptMgr.GetNumber(L, 1);
		int o = LuaUtil.GetLanguageTypeByIndex(index);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetLanguageIndexByType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Type in, index out, the inverse lookup of GetLanguageTypeByIndex.
		int type = (int)LuaScriptMgr.GetNumber(L, 1);
		int o = LuaUtil.GetLanguageIndexByType(type);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetMirrorEnable(IntPtr L)
	{
		// One boolean and no results.
		LuaScriptMgr.CheckArgsCount(L, 1);
		bool enable = LuaScriptMgr.GetBoolean(L, 1);
		LuaUtil.SetMirrorEnable(enable);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetCachedUnitGOCount(IntPtr L)
	{
		// Takes no arguments and returns one int count.
		LuaScriptMgr.CheckArgsCount(L, 0);
		int o = LuaUtil.GetCachedUnitGOCount();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetCachedEfxGOInstCount(IntPtr L)
	{
		// Takes no arguments and returns one int count.
		LuaScriptMgr.CheckArgsCount(L, 0);
		int o = LuaUtil.GetCachedEfxGOInstCount();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BGObjectPoolGetCountByType(IntPtr L)
	{
		// The pool type is truncated to int and one int count comes back.
		LuaScriptMgr.CheckArgsCount(L, 1);
		int type = (int)LuaScriptMgr.GetNumber(L, 1);
		int o = LuaUtil.BGObjectPoolGetCountByType(type);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BGObjectPoolGetPoolCountByType(IntPtr L)
	{
		// Same shape as BGObjectPoolGetCountByType, going to the pool-count variant.
		LuaScriptMgr.CheckArgsCount(L, 1);
		int type = (int)LuaScriptMgr.GetNumber(L, 1);
		int o = LuaUtil.BGObjectPoolGetPoolCountByType(type);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BGObjectPoolGetRecycleInfo(IntPtr L)
	{
		// The info object goes back through PushObject, so Lua gets a reference rather than copied
		// fields.
		LuaScriptMgr.CheckArgsCount(L, 0);
		BGPoolRecycleInfo o = LuaUtil.BGObjectPoolGetRecycleInfo();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BGObjectPoolCheckRecycleDone(IntPtr L)
	{
		// Takes no arguments and returns one boolean.
		LuaScriptMgr.CheckArgsCount(L, 0);
		bool o = LuaUtil.BGObjectPoolCheckRecycleDone();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BGObjectPoolResetRecycleInfo(IntPtr L)
	{
		// Takes no arguments and returns nothing.
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaUtil.BGObjectPoolResetRecycleInfo();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int KillAllDoTweenAnimation(IntPtr L)
	{
		// Takes no arguments and returns nothing.
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaUtil.KillAllDoTweenAnimation();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AnimatorEnable(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Slot 1 must be an Animator component and slot 2 a boolean.
		Animator animator = (Animator)LuaScriptMgr.GetUnityObject(L, 1, typeof(Animator));
		bool enable = LuaScriptMgr.GetBoolean(L, 2);
		LuaUtil.AnimatorEnable(animator, enable);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LanguageRestart(IntPtr L)
	{
		// Takes no arguments and returns nothing.
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaUtil.LanguageRestart();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ApplicationQuit(IntPtr L)
	{
		// Takes no arguments and returns nothing.
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaUtil.ApplicationQuit();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StartProcess(IntPtr L)
	{
		// Slot 1 is the file name and slot 2 a single argument string.
		LuaScriptMgr.CheckArgsCount(L, 2);
		string fileName = LuaScriptMgr.GetLuaString(L, 1);
		string arguments = LuaScriptMgr.GetLuaString(L, 2);
		LuaUtil.StartProcess(fileName, arguments);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Alarm(IntPtr L)
	{
		// Takes no arguments and returns nothing.
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaUtil.Alarm();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OpenURL(IntPtr L)
	{
		// One string and no results.
		LuaScriptMgr.CheckArgsCount(L, 1);
		string url = LuaScriptMgr.GetLuaString(L, 1);
		LuaUtil.OpenURL(url);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ApplicationRestart(IntPtr L)
	{
		// Takes no arguments. IsGameRestart below returns the flag LuaUtil reports.
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaUtil.ApplicationRestart();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsGameRestart(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// Takes no arguments and returns one boolean.
		bool o = LuaUtil.IsGameRestart();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetFixedTimeStep(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The step is narrowed to float.
		float step = (float)LuaScriptMgr.GetNumber(L, 1);
		LuaUtil.SetFixedTimeStep(step);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int EnableBehaviour(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		// The behaviour is named by a string in slot 2, with the boolean in slot 3.
		GameObject gobj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		string behaviourName = LuaScriptMgr.GetLuaString(L, 2);
		bool enable = LuaScriptMgr.GetBoolean(L, 3);
		LuaUtil.EnableBehaviour(gobj, behaviourName, enable);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetSceneCubemap(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// One path string and no results.
		string resPath = LuaScriptMgr.GetLuaString(L, 1);
		LuaUtil.SetSceneCubemap(resPath);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveSceneCubemap(IntPtr L)
	{
		// Takes no arguments.
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaUtil.RemoveSceneCubemap();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AutoSetDisplayQuality(IntPtr L)
	{
		// Takes no arguments.
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaUtil.AutoSetDisplayQuality();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetBloomAndFlareQuality(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The quality is truncated to int.
		int quality = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaUtil.SetBloomAndFlareQuality(quality);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetBatteryLevel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// Returns the level as a float.
		float o = LuaUtil.GetBatteryLevel();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetBatteryStatus(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// Returns the status as an int code.
		int o = LuaUtil.GetBatteryStatus();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetUnitResQualityLevel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The level is truncated to int.
		int level = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaUtil.SetUnitResQualityLevel(level);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetEfxResQualityLevel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Same shape as SetUnitResQualityLevel, for effect resources.
		int level = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaUtil.SetEfxResQualityLevel(level);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ShowCustomString(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Key in slot 1 and value in slot 2, both strings.
		string key = LuaScriptMgr.GetLuaString(L, 1);
		string value = LuaScriptMgr.GetLuaString(L, 2);
		LuaUtil.ShowCustomString(key, value);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsSupportTextureFormat(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The format number is truncated to int before the check. One boolean comes back.
		int format = (int)LuaScriptMgr.GetNumber(L, 1);
		bool o = LuaUtil.IsSupportTextureFormat(format);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int EnSpace2NoBreakSpace(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// One string in and one converted string out.
		string str = LuaScriptMgr.GetLuaString(L, 1);
		string o = LuaUtil.EnSpace2NoBreakSpace(str);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int EnableMultiSameBuff(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Numeric flag truncated to int, with the same 0 or 1 convention as EnableImageBloom.
		int enable = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaUtil.EnableMultiSameBuff(enable);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LimitedBuffSameTime(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The limit is truncated to int.
		int limit = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaUtil.LimitedBuffSameTime(limit);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int EnableMaxEfxLimit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The limit is truncated to int.
		int limit = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaUtil.EnableMaxEfxLimit(limit);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StartHuaweiOpSync(IntPtr L)
	{
		// Takes no arguments. StopHuaweiOpSync is the matching stop call.
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaUtil.StartHuaweiOpSync();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StopHuaweiOpSync(IntPtr L)
	{
		// Takes no arguments.
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaUtil.StopHuaweiOpSync();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UpdateHuaweiOpInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Key then value, both strings.
		string key = LuaScriptMgr.GetLuaString(L, 1);
		string value = LuaScriptMgr.GetLuaString(L, 2);
		LuaUtil.UpdateHuaweiOpInfo(key, value);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetAmbient(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The ambient setting arrives as one string.
		string ambient = LuaScriptMgr.GetLuaString(L, 1);
		LuaUtil.SetAmbient(ambient);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SceneEffectQuality(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The quality is truncated to int.
		int quality = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaUtil.SceneEffectQuality(quality);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetCrashWord(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// One string and no results.
		string word = LuaScriptMgr.GetLuaString(L, 1);
		LuaUtil.SetCrashWord(word);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int FlyFontMgrRelease(IntPtr L)
	{
		// Takes no arguments.
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaUtil.FlyFontMgrRelease();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RaycastObjs(IntPtr L)
	{
		// Camera in slot 1, screen position as a Vector2 in slot 2, and distance narrowed to float
		// in slot 3. The RaycastHit array goes back through PushArray as one value.
		LuaScriptMgr.CheckArgsCount(L, 3);
		Camera camera = (Camera)LuaScriptMgr.GetUnityObject(L, 1, typeof(Camera));
		Vector2 screenPos = LuaScriptMgr.GetVector2(L, 2);
		float distance = (float)LuaScriptMgr.GetNumber(L, 3);
		RaycastHit[] hits = LuaUtil.RaycastObjs(camera, screenPos, distance);
		LuaScriptMgr.PushArray(L, hits);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int EnableCamera(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		// Slot 1 is a camera name, slot 2 the flag and slot 3 a tag. EnableCameraByRef takes the
		// Camera itself instead.
		string cameraName = LuaScriptMgr.GetLuaString(L, 1);
		bool enable = LuaScriptMgr.GetBoolean(L, 2);
		string tag = LuaScriptMgr.GetLuaString(L, 3);
		LuaUtil.EnableCamera(cameraName, enable, tag);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int FindGameObjectsWithTag(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// One tag in, and the GameObject array goes back as one Lua value.
		string tag = LuaScriptMgr.GetLuaString(L, 1);
		GameObject[] objs = LuaUtil.FindGameObjectsWithTag(tag);
		LuaScriptMgr.PushArray(L, objs);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int EnableCameraByRef(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		// Same flag and tag as EnableCamera, but slot 1 is the Camera component.
		Camera camera = (Camera)LuaScriptMgr.GetUnityObject(L, 1, typeof(Camera));
		bool enable = LuaScriptMgr.GetBoolean(L, 2);
		string tag = LuaScriptMgr.GetLuaString(L, 3);
		LuaUtil.EnableCameraByRef(camera, enable, tag);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetMobileScaleResolution(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Width and height are truncated to int, so 1280.6 becomes 1280.
		int width = (int)LuaScriptMgr.GetNumber(L, 1);
		int height = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaUtil.SetMobileScaleResolution(width, height);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAndroidSDKVersion(IntPtr L)
	{
		// Takes no arguments and returns one int.
		LuaScriptMgr.CheckArgsCount(L, 0);
		int o = LuaUtil.GetAndroidSDKVersion();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ErrorMgrSetUserID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// One string and no results.
		string userID = LuaScriptMgr.GetLuaString(L, 1);
		LuaUtil.ErrorMgrSetUserID(userID);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetSupportedGraphicFeatures(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// Returns the features as a single int.
		int o = LuaUtil.GetSupportedGraphicFeatures();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Set by the static initializer before the class is first used, so GetClassType always has a
	/// value to push.
	/// </summary>
	private static Type classType = typeof(LuaUtil);
}
