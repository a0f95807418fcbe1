using System;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;
/// <summary>
/// Registers script wrappers on demand, keyed by the type name the script side asks for. Each name
/// is handled at most once for the life of the process.
/// </summary>
public static class LuaBinder
{	

    /// <summary>
    /// Names already handled, in insertion order. The list is static and is not keyed by the state
    /// pointer, so a name handled for one state is skipped for any later state passed in. Contains
    /// is a linear scan, so each call costs time proportional to the number of names seen so far.
    /// </summary>
    public static List<string> wrapList = new List<string>();

    /// <summary>
    /// L is the native script state handed through to the chosen Register call. A null type, or a
    /// name already in wrapList, does nothing. Any other name is recorded and, if it matches a
    /// known wrapper, that wrapper is registered once.
    /// </summary>
    public static void Bind(IntPtr L, string type = null)
    {
        // The name is added before the switch runs. So a name that matches no case is still
        // recorded and is never looked up again. If Register throws, the name stays recorded and a
        // later call for it will not retry.
        if (type != null && !wrapList.Contains(type))
        {
            wrapList.Add(type);
            // The lookup key is the requested name with "Wrap" appended, matched exactly and
            // case-sensitively. For example, "Camera" becomes "CameraWrap". A nested or namespaced
            // type must be requested in its flattened form, so "UnityEngine_UI_Button" selects
            // UnityEngine_UI_ButtonWrap. An unmatched key falls out of the switch silently,
            // because there is no default case.
            switch(type+"Wrap") {
                case "AkBankU1Wrap":
                {
                    AkBankU1Wrap.Register(L);
                }
                break;
                case "AnimationBlendModeWrap":
                {
                    AnimationBlendModeWrap.Register(L);
                }
                break;
                case "AnimationClipWrap":
                {
                    AnimationClipWrap.Register(L);
                }
                break;
                case "AnimationStateWrap":
                {
                    AnimationStateWrap.Register(L);
                }
                break;
                case "AnimationWrap":
                {
                    AnimationWrap.Register(L);
                }
                break;
                case "AnimatorClipInfoWrap":
                {
                    AnimatorClipInfoWrap.Register(L);
                }
                break;
                case "AnimatorStateInfoWrap":
                {
                    AnimatorStateInfoWrap.Register(L);
                }
                break;
                case "AnimatorTransitionInfoWrap":
                {
                    AnimatorTransitionInfoWrap.Register(L);
                }
                break;
                case "AnimatorWrap":
                {
                    AnimatorWrap.Register(L);
                }
                break;
                case "AppConstWrap":
                {
                    AppConstWrap.Register(L);
                }
                break;
                case "ApplicationWrap":
                {
                    ApplicationWrap.Register(L);
                }
                break;
                case "AssetBundleCreateRequestWrap":
                {
                    AssetBundleCreateRequestWrap.Register(L);
                }
                break;
                case "AssetBundleManifestWrap":
                {
                    AssetBundleManifestWrap.Register(L);
                }
                break;
                case "AssetBundleRequestWrap":
                {
                    AssetBundleRequestWrap.Register(L);
                }
                break;
                case "AssetBundleWrap":
                {
                    AssetBundleWrap.Register(L);
                }
                break;
                case "AsyncOperationWrap":
                {
                    AsyncOperationWrap.Register(L);
                }
                break;
                case "AsyncPoolCreateObjectRequestWrap":
                {
                    AsyncPoolCreateObjectRequestWrap.Register(L);
                }
                break;
                case "AsyncPoolLoadAssetRequestWrap":
                {
                    AsyncPoolLoadAssetRequestWrap.Register(L);
                }
                break;
                case "AudioClipWrap":
                {
                    AudioClipWrap.Register(L);
                }
                break;
                case "AudioListenerPosSettingWrap":
                {
                    AudioListenerPosSettingWrap.Register(L);
                }
                break;
                case "AudioSourceWrap":
                {
                    AudioSourceWrap.Register(L);
                }
                break;
                case "BattleCameraControllerWrap":
                {
                    BattleCameraControllerWrap.Register(L);
                }
                break;
                case "BattleLogicUtilWrap":
                {
                    BattleLogicUtilWrap.Register(L);
                }
                break;
                case "BehaviourWrap":
                {
                    BehaviourWrap.Register(L);
                }
                break;
                case "BGAssetBundleManagerWrap":
                {
                    BGAssetBundleManagerWrap.Register(L);
                }
                break;
                case "BGBulletObjMgrWrap":
                {
                    BGBulletObjMgrWrap.Register(L);
                }
                break;
                case "BGCameraCtrlGGGWrap":
                {
                    BGCameraCtrlGGGWrap.Register(L);
                }
                break;
                case "BGCUButtonClickHzWrap":
                {
                    BGCUButtonClickHzWrap.Register(L);
                }
                break;
                case "BGCUCompCacheWrap":
                {
                    BGCUCompCacheWrap.Register(L);
                }
                break;
                case "BGCUCountDownWrap":
                {
                    BGCUCountDownWrap.Register(L);
                }
                break;
                case "BGCUDoTweenAnimationWrap":
                {
                    BGCUDoTweenAnimationWrap.Register(L);
                }
                break;
                case "BGCUDroneControllerWrap":
                {
                    BGCUDroneControllerWrap.Register(L);
                }
                break;
                case "BGCUHeroDisplayWrap":
                {
                    BGCUHeroDisplayWrap.Register(L);
                }
                break;
                case "BGCUInputNavigatorWrap":
                {
                    BGCUInputNavigatorWrap.Register(L);
                }
                break;
                case "BGCUMaterialControllerWrap":
                {
                    BGCUMaterialControllerWrap.Register(L);
                }
                break;
                case "BGCUMessageProcessorWrap":
                {
                    BGCUMessageProcessorWrap.Register(L);
                }
                break;
                case "BGCUSetNodeColorWrap":
                {
                    BGCUSetNodeColorWrap.Register(L);
                }
                break;
                case "BGCUSetNodeScaleWrap":
                {
                    BGCUSetNodeScaleWrap.Register(L);
                }
                break;
                case "BGCUUnitDebugRendererWrap":
                {
                    BGCUUnitDebugRendererWrap.Register(L);
                }
                break;
                case "BGLoadedAssetBundleWrap":
                {
                    BGLoadedAssetBundleWrap.Register(L);
                }
                break;
                case "BGObjectInstanceIDManagerWrap":
                {
                    BGObjectInstanceIDManagerWrap.Register(L);
                }
                break;
                case "BGObjectPoolManagerWrap":
                {
                    BGObjectPoolManagerWrap.Register(L);
                }
                break;
                case "BGPoolRecycleInfoWrap":
                {
                    BGPoolRecycleInfoWrap.Register(L);
                }
                break;
                case "BGUUIDisplayControllerWrap":
                {
                    BGUUIDisplayControllerWrap.Register(L);
                }
                break;
                case "BlendWeightsWrap":
                {
                    BlendWeightsWrap.Register(L);
                }
                break;
                case "BoxCollider2DWrap":
                {
                    BoxCollider2DWrap.Register(L);
                }
                break;
                case "BoxColliderWrap":
                {
                    BoxColliderWrap.Register(L);
                }
                break;
                case "BrowserExportWrap":
                {
                    BrowserExportWrap.Register(L);
                }
                break;
                case "BulletConfWrap":
                {
                    BulletConfWrap.Register(L);
                }
                break;
                case "CameraClearFlagsWrap":
                {
                    CameraClearFlagsWrap.Register(L);
                }
                break;
                case "CameraWrap":
                {
                    CameraWrap.Register(L);
                }
                break;
                case "CanvasGroupWrap":
                {
                    CanvasGroupWrap.Register(L);
                }
                break;
                case "CanvasWrap":
                {
                    CanvasWrap.Register(L);
                }
                break;
                case "CaptureScreenUtilWrap":
                {
                    CaptureScreenUtilWrap.Register(L);
                }
                break;
                case "Collider2DWrap":
                {
                    Collider2DWrap.Register(L);
                }
                break;
                case "ColliderWrap":
                {
                    ColliderWrap.Register(L);
                }
                break;
                case "ColorWrap":
                {
                    ColorWrap.Register(L);
                }
                break;
                case "ComponentWrap":
                {
                    ComponentWrap.Register(L);
                }
                break;
                case "ControllerSwitchWrap":
                {
                    ControllerSwitchWrap.Register(L);
                }
                break;
                case "CSArmorEffectModWrap":
                {
                    CSArmorEffectModWrap.Register(L);
                }
                break;
                case "CSCAIBehaviorTreeDescWrap":
                {
                    CSCAIBehaviorTreeDescWrap.Register(L);
                }
                break;
                case "CSCBuffCDescWrap":
                {
                    CSCBuffCDescWrap.Register(L);
                }
                break;
                case "CSCBuffCEfxDescWrap":
                {
                    CSCBuffCEfxDescWrap.Register(L);
                }
                break;
                case "CSCBuffDisplayCDescWrap":
                {
                    CSCBuffDisplayCDescWrap.Register(L);
                }
                break;
                case "CSCBuffEffectDescWrap":
                {
                    CSCBuffEffectDescWrap.Register(L);
                }
                break;
                case "CSCBuffMapDescWrap":
                {
                    CSCBuffMapDescWrap.Register(L);
                }
                break;
                case "CSCBuffMapTargetBuffWrap":
                {
                    CSCBuffMapTargetBuffWrap.Register(L);
                }
                break;
                case "CSCBuffSDescWrap":
                {
                    CSCBuffSDescWrap.Register(L);
                }
                break;
                case "CSCCommnanderSkillSDescWrap":
                {
                    CSCCommnanderSkillSDescWrap.Register(L);
                }
                break;
                case "CSCExtEfxOneWrap":
                {
                    CSCExtEfxOneWrap.Register(L);
                }
                break;
                case "CSCFixFunctionDescWrap":
                {
                    CSCFixFunctionDescWrap.Register(L);
                }
                break;
                case "CSCGameDBWrap":
                {
                    CSCGameDBWrap.Register(L);
                }
                break;
                case "CSCGGGGridPosCfgWrap":
                {
                    CSCGGGGridPosCfgWrap.Register(L);
                }
                break;
                case "CSCGGGMapCfgWrap":
                {
                    CSCGGGMapCfgWrap.Register(L);
                }
                break;
                case "CSCNeutralUnitDescWrap":
                {
                    CSCNeutralUnitDescWrap.Register(L);
                }
                break;
                case "CSCSceneCDescWrap":
                {
                    CSCSceneCDescWrap.Register(L);
                }
                break;
                case "CSCSkillCDescWrap":
                {
                    CSCSkillCDescWrap.Register(L);
                }
                break;
                case "CSCSkillCExtEfxDescWrap":
                {
                    CSCSkillCExtEfxDescWrap.Register(L);
                }
                break;
                case "CSCSkillMapDescWrap":
                {
                    CSCSkillMapDescWrap.Register(L);
                }
                break;
                case "CSCSkillMapTargetSkillWrap":
                {
                    CSCSkillMapTargetSkillWrap.Register(L);
                }
                break;
                case "CSCSkillSDescWrap":
                {
                    CSCSkillSDescWrap.Register(L);
                }
                break;
                case "CSCSkillStageDescWrap":
                {
                    CSCSkillStageDescWrap.Register(L);
                }
                break;
                case "CSCStringKVMapDescWrap":
                {
                    CSCStringKVMapDescWrap.Register(L);
                }
                break;
                case "CSCSummonUnitSDescWrap":
                {
                    CSCSummonUnitSDescWrap.Register(L);
                }
                break;
                case "CSCTestConfWrap":
                {
                    CSCTestConfWrap.Register(L);
                }
                break;
                case "CSCUIPrefabWordDescWrap":
                {
                    CSCUIPrefabWordDescWrap.Register(L);
                }
                break;
                case "CSCUIWordTipsDescWrap":
                {
                    CSCUIWordTipsDescWrap.Register(L);
                }
                break;
                case "CSCUnitAttrDescWrap":
                {
                    CSCUnitAttrDescWrap.Register(L);
                }
                break;
                case "CSCUnitBornStageCDescWrap":
                {
                    CSCUnitBornStageCDescWrap.Register(L);
                }
                break;
                case "CSCUnitCDescWrap":
                {
                    CSCUnitCDescWrap.Register(L);
                }
                break;
                case "CSCUnitEffectCDescWrap":
                {
                    CSCUnitEffectCDescWrap.Register(L);
                }
                break;
                case "CSCUnitSDescWrap":
                {
                    CSCUnitSDescWrap.Register(L);
                }
                break;
                case "CSCUnitSkinCDescWrap":
                {
                    CSCUnitSkinCDescWrap.Register(L);
                }
                break;
                case "CSCUnitTipsDescWrap":
                {
                    CSCUnitTipsDescWrap.Register(L);
                }
                break;
                case "CSCVaildLanguageDescWrap":
                {
                    CSCVaildLanguageDescWrap.Register(L);
                }
                break;
                case "CSPoint2DWrap":
                {
                    CSPoint2DWrap.Register(L);
                }
                break;
                // The MELVAREX_ entries and the CSU1CS_ entries further down are separate keys
                // with separate wrappers. Requesting one never registers its counterpart.
                case "MELVAREX_CSAIWrap":
                {
                    MELVAREX_CSAIWrap.Register(L);
                }
                break;
                case "MELVAREX_CSAttrContainerWrap":
                {
                    MELVAREX_CSAttrContainerWrap.Register(L);
                }
                break;
                case "MELVAREX_CSBattleLuaDataWrap":
                {
                    MELVAREX_CSBattleLuaDataWrap.Register(L);
                }
                break;
                case "MELVAREX_CSBattleObjWrap":
                {
                    MELVAREX_CSBattleObjWrap.Register(L);
                }
                break;
                case "MELVAREX_CSBattleUnitWrap":
                {
                    MELVAREX_CSBattleUnitWrap.Register(L);
                }
                break;
                case "MELVAREX_CSBUCSummonCtrlWrap":
                {
                    MELVAREX_CSBUCSummonCtrlWrap.Register(L);
                }
                break;
                case "MELVAREX_CSBuffCtrlWrap":
                {
                    MELVAREX_CSBuffCtrlWrap.Register(L);
                }
                break;
                case "MELVAREX_CSCInfoCheckDataWrap":
                {
                    MELVAREX_CSCInfoCheckDataWrap.Register(L);
                }
                break;
                case "MELVAREX_CSCInfoCheckerWrap":
                {
                    MELVAREX_CSCInfoCheckerWrap.Register(L);
                }
                break;
                case "MELVAREX_CSCLogWrap":
                {
                    MELVAREX_CSCLogWrap.Register(L);
                }
                break;
                case "MELVAREX_CSDamageTagContainerWrap":
                {
                    MELVAREX_CSDamageTagContainerWrap.Register(L);
                }
                break;
                case "MELVAREX_CSDataUtilWrap":
                {
                    MELVAREX_CSDataUtilWrap.Register(L);
                }
                break;
                case "MELVAREX_CSGameObjMgrWrap":
                {
                    MELVAREX_CSGameObjMgrWrap.Register(L);
                }
                break;
                case "MELVAREX_CSLuaUtilWrap":
                {
                    MELVAREX_CSLuaUtilWrap.Register(L);
                }
                break;
                case "MELVAREX_CSMovementWrap":
                {
                    MELVAREX_CSMovementWrap.Register(L);
                }
                break;
                case "MELVAREX_CSMultTargetsLogicWrap":
                {
                    MELVAREX_CSMultTargetsLogicWrap.Register(L);
                }
                break;
                case "MELVAREX_CSPlayerAttrLuaDataWrap":
                {
                    MELVAREX_CSPlayerAttrLuaDataWrap.Register(L);
                }
                break;
                case "MELVAREX_CSSkillInstPoolWrap":
                {
                    MELVAREX_CSSkillInstPoolWrap.Register(L);
                }
                break;
                case "MELVAREX_CSSpellFieldMgrWrap":
                {
                    MELVAREX_CSSpellFieldMgrWrap.Register(L);
                }
                break;
                case "MELVAREX_CSSpellfieldWrap":
                {
                    MELVAREX_CSSpellfieldWrap.Register(L);
                }
                break;
                case "MELVAREX_CSStateCtrlWrap":
                {
                    MELVAREX_CSStateCtrlWrap.Register(L);
                }
                break;
                // These are a separate set from the MELVAREX_ entries above.
                // CSU1CS_CSPlayerGameDBModifier appears only in this set, and CSDamageTagContainer
                // appears only in the other.
                case "CSU1CS_CSAIWrap":
                {
                    CSU1CS_CSAIWrap.Register(L);
                }
                break;
                case "CSU1CS_CSAttrContainerWrap":
                {
                    CSU1CS_CSAttrContainerWrap.Register(L);
                }
                break;
                case "CSU1CS_CSBattleLuaDataWrap":
                {
                    CSU1CS_CSBattleLuaDataWrap.Register(L);
                }
                break;
                case "CSU1CS_CSBattleObjWrap":
                {
                    CSU1CS_CSBattleObjWrap.Register(L);
                }
                break;
                case "CSU1CS_CSBattleUnitWrap":
                {
                    CSU1CS_CSBattleUnitWrap.Register(L);
                }
                break;
                case "CSU1CS_CSBUCSummonCtrlWrap":
                {
                    CSU1CS_CSBUCSummonCtrlWrap.Register(L);
                }
                break;
                case "CSU1CS_CSBuffCtrlWrap":
                {
                    CSU1CS_CSBuffCtrlWrap.Register(L);
                }
                break;
                case "CSU1CS_CSCInfoCheckDataWrap":
                {
                    CSU1CS_CSCInfoCheckDataWrap.Register(L);
                }
                break;
                case "CSU1CS_CSCInfoCheckerWrap":
                {
                    CSU1CS_CSCInfoCheckerWrap.Register(L);
                }
                break;
                case "CSU1CS_CSCLogWrap":
                {
                    CSU1CS_CSCLogWrap.Register(L);
                }
                break;
                case "CSU1CS_CSDataUtilWrap":
                {
                    CSU1CS_CSDataUtilWrap.Register(L);
                }
                break;
                case "CSU1CS_CSGameObjMgrWrap":
                {
                    CSU1CS_CSGameObjMgrWrap.Register(L);
                }
                break;
                case "CSU1CS_CSLuaUtilWrap":
                {
                    CSU1CS_CSLuaUtilWrap.Register(L);
                }
                break;
                case "CSU1CS_CSMovementWrap":
                {
                    CSU1CS_CSMovementWrap.Register(L);
                }
                break;
                case "CSU1CS_CSMultTargetsLogicWrap":
                {
                    CSU1CS_CSMultTargetsLogicWrap.Register(L);
                }
                break;
                case "CSU1CS_CSPlayerAttrLuaDataWrap":
                {
                    CSU1CS_CSPlayerAttrLuaDataWrap.Register(L);
                }
                break;
                case "CSU1CS_CSPlayerGameDBModifierWrap":
                {
                    CSU1CS_CSPlayerGameDBModifierWrap.Register(L);
                }
                break;
                case "CSU1CS_CSSkillInstPoolWrap":
                {
                    CSU1CS_CSSkillInstPoolWrap.Register(L);
                }
                break;
                case "CSU1CS_CSSpellFieldMgrWrap":
                {
                    CSU1CS_CSSpellFieldMgrWrap.Register(L);
                }
                break;
                case "CSU1CS_CSSpellfieldWrap":
                {
                    CSU1CS_CSSpellfieldWrap.Register(L);
                }
                break;
                case "CSU1CS_CSStateCtrlWrap":
                {
                    CSU1CS_CSStateCtrlWrap.Register(L);
                }
                break;
                case "CubemapWrap":
                {
                    CubemapWrap.Register(L);
                }
                break;
                case "CursorWrap":
                {
                    CursorWrap.Register(L);
                }
                break;
                case "DebuggerWrap":
                {
                    DebuggerWrap.Register(L);
                }
                break;
                case "DelegateWrap":
                {
                    DelegateWrap.Register(L);
                }
                break;
                case "DevourControllerWrap":
                {
                    DevourControllerWrap.Register(L);
                }
                break;
                case "DG_Tweening_EaseWrap":
                {
                    DG_Tweening_EaseWrap.Register(L);
                }
                break;
                case "DiableRendererShadowWrap":
                {
                    DiableRendererShadowWrap.Register(L);
                }
                break;
                case "DisappearModeWrap":
                {
                    DisappearModeWrap.Register(L);
                }
                break;
                case "EffectSortingControllerWrap":
                {
                    EffectSortingControllerWrap.Register(L);
                }
                break;
                case "EnumWrap":
                {
                    EnumWrap.Register(L);
                }
                break;
                case "FacebookExportWrap":
                {
                    FacebookExportWrap.Register(L);
                }
                break;
                case "FileCacheMgrWrap":
                {
                    FileCacheMgrWrap.Register(L);
                }
                break;
                case "FollowParentAnimPlayWrap":
                {
                    FollowParentAnimPlayWrap.Register(L);
                }
                break;
                case "GameObjectWrap":
                {
                    GameObjectWrap.Register(L);
                }
                break;
                case "GSCameraSlotsCtrlWrap":
                {
                    GSCameraSlotsCtrlWrap.Register(L);
                }
                break;
                case "WELLANOAutoTestMgrWrap":
                {
                    WELLANOAutoTestMgrWrap.Register(L);
                }
                break;
                case "WELLANODownloadUtilWrap":
                {
                    WELLANODownloadUtilWrap.Register(L);
                }
                break;
                case "WELLANOFeatureVersionWrap":
                {
                    WELLANOFeatureVersionWrap.Register(L);
                }
                break;
                case "WELLANOFileDownloaderWrap":
                {
                    WELLANOFileDownloaderWrap.Register(L);
                }
                break;
                case "WELLANOFileUtilWrap":
                {
                    WELLANOFileUtilWrap.Register(L);
                }
                break;
                case "WELLANOGifTextureWrap":
                {
                    WELLANOGifTextureWrap.Register(L);
                }
                break;
                case "WELLANOImageLoadWrap":
                {
                    WELLANOImageLoadWrap.Register(L);
                }
                break;
                case "WELLANOKeyConfigWrap":
                {
                    WELLANOKeyConfigWrap.Register(L);
                }
                break;
                case "WELLANOLogBaseWrap":
                {
                    WELLANOLogBaseWrap.Register(L);
                }
                break;
                case "WELLANOLogWrap":
                {
                    WELLANOLogWrap.Register(L);
                }
                break;
                case "WELLANOMonoBehaviourWrap":
                {
                    WELLANOMonoBehaviourWrap.Register(L);
                }
                break;
                case "WELLANOPatchUnzipperWrap":
                {
                    WELLANOPatchUnzipperWrap.Register(L);
                }
                break;
                case "WELLANOPerformTestUtil_DeviceScoreWrap":
                {
                    WELLANOPerformTestUtil_DeviceScoreWrap.Register(L);
                }
                break;
                case "WELLANOPlatformWrap":
                {
                    WELLANOPlatformWrap.Register(L);
                }
                break;
                case "WELLANOProfileWrap":
                {
                    WELLANOProfileWrap.Register(L);
                }
                break;
                case "WELLANOResVerInfoWrap":
                {
                    WELLANOResVerInfoWrap.Register(L);
                }
                break;
                case "WELLANOUrlDownloaderWrap":
                {
                    WELLANOUrlDownloaderWrap.Register(L);
                }
                break;
                case "WELLANOVerManifestWrap":
                {
                    WELLANOVerManifestWrap.Register(L);
                }
                break;
                case "WELLANO_GameInitConfig_WellanoConfWrap":
                {
                    WELLANO_GameInitConfig_WellanoConfWrap.Register(L);
                }
                break;
                case "WELLANO_GameInitConfig_WellanoConf_HttpConfWrap":
                {
                    WELLANO_GameInitConfig_WellanoConf_HttpConfWrap.Register(L);
                }
                break;
                case "GSNonCombatUnitShadowCtrlWrap":
                {
                    GSNonCombatUnitShadowCtrlWrap.Register(L);
                }
                break;
                case "GSPathFindTestAgentWrap":
                {
                    GSPathFindTestAgentWrap.Register(L);
                }
                break;
                case "gssdk_HelperWrap":
                {
                    gssdk_HelperWrap.Register(L);
                }
                break;
                case "GSShadowMapCacheCtrlWrap":
                {
                    GSShadowMapCacheCtrlWrap.Register(L);
                }
                break;
                case "IEnumeratorWrap":
                {
                    IEnumeratorWrap.Register(L);
                }
                break;
                case "InputWrap":
                {
                    InputWrap.Register(L);
                }
                break;
                case "KeyCodeWrap":
                {
                    KeyCodeWrap.Register(L);
                }
                break;
                case "LightTypeWrap":
                {
                    LightTypeWrap.Register(L);
                }
                break;
                case "LightWrap":
                {
                    LightWrap.Register(L);
                }
                break;
                case "LineEffectControllerWrap":
                {
                    LineEffectControllerWrap.Register(L);
                }
                break;
                case "LineEffectStateWrap":
                {
                    LineEffectStateWrap.Register(L);
                }
                break;
                case "LineRendererWrap":
                {
                    LineRendererWrap.Register(L);
                }
                break;
                case "LuaAnimationEventHandlerWrap":
                {
                    LuaAnimationEventHandlerWrap.Register(L);
                }
                break;
                case "LuaARHitTestResultWrap":
                {
                    LuaARHitTestResultWrap.Register(L);
                }
                break;
                case "LuaARUtilWrap":
                {
                    LuaARUtilWrap.Register(L);
                }
                break;
                case "LuaDragEventHandlerWrap":
                {
                    LuaDragEventHandlerWrap.Register(L);
                }
                break;
                case "LuaEventHandlerWrap":
                {
                    LuaEventHandlerWrap.Register(L);
                }
                break;
                case "LuaGMUtilWrap":
                {
                    LuaGMUtilWrap.Register(L);
                }
                break;
                case "LuaObjectUtilWrap":
                {
                    LuaObjectUtilWrap.Register(L);
                }
                break;
                case "LuaUIUtilWrap":
                {
                    LuaUIUtilWrap.Register(L);
                }
                break;
                case "LuaUnitUtilWrap":
                {
                    LuaUnitUtilWrap.Register(L);
                }
                break;
                case "LuaUtilWrap":
                {
                    LuaUtilWrap.Register(L);
                }
                break;
                case "MaterialControllerWrap":
                {
                    MaterialControllerWrap.Register(L);
                }
                break;
                case "MaterialWrap":
                {
                    MaterialWrap.Register(L);
                }
                break;
                case "Matrix4x4Wrap":
                {
                    Matrix4x4Wrap.Register(L);
                }
                break;
                case "MeshRendererWrap":
                {
                    MeshRendererWrap.Register(L);
                }
                break;
                case "MeshWrap":
                {
                    MeshWrap.Register(L);
                }
                break;
                case "MineModelInfoLoaderWrap":
                {
                    MineModelInfoLoaderWrap.Register(L);
                }
                break;
                case "MirrorCameraWrap":
                {
                    MirrorCameraWrap.Register(L);
                }
                break;
                case "MonoBehaviourWrap":
                {
                    MonoBehaviourWrap.Register(L);
                }
                break;
                // "Object" and "System_Object" are separate keys. Each one registers only its own
                // wrapper.
                case "ObjectWrap":
                {
                    ObjectWrap.Register(L);
                }
                break;
                case "ParabolaControllerWrap":
                {
                    ParabolaControllerWrap.Register(L);
                }
                break;
                case "ParticleSystemWrap":
                {
                    ParticleSystemWrap.Register(L);
                }
                break;
                case "ParticleSystem_MainModuleWrap":
                {
                    ParticleSystem_MainModuleWrap.Register(L);
                }
                break;
                case "PhysicsWrap":
                {
                    PhysicsWrap.Register(L);
                }
                break;
                case "PlayerPrefsWrap":
                {
                    PlayerPrefsWrap.Register(L);
                }
                break;
                case "PositionVisualHelperWrap":
                {
                    PositionVisualHelperWrap.Register(L);
                }
                break;
                case "ProjectileControllerWrap":
                {
                    ProjectileControllerWrap.Register(L);
                }
                break;
                case "QualitySettingsWrap":
                {
                    QualitySettingsWrap.Register(L);
                }
                break;
                case "RaycastHitWrap":
                {
                    RaycastHitWrap.Register(L);
                }
                break;
                case "RayWrap":
                {
                    RayWrap.Register(L);
                }
                break;
                case "RectOffsetWrap":
                {
                    RectOffsetWrap.Register(L);
                }
                break;
                case "RectTransformUtilityWrap":
                {
                    RectTransformUtilityWrap.Register(L);
                }
                break;
                case "RectTransformWrap":
                {
                    RectTransformWrap.Register(L);
                }
                break;
                case "RectWrap":
                {
                    RectWrap.Register(L);
                }
                break;
                case "RedirectParticleDirectionWrap":
                {
                    RedirectParticleDirectionWrap.Register(L);
                }
                break;
                case "RendererWrap":
                {
                    RendererWrap.Register(L);
                }
                break;
                case "RenderHeads_Media_AVProVideo_U1_BGCUDisplayUGUIControlWrap":
                {
                    RenderHeads_Media_AVProVideo_U1_BGCUDisplayUGUIControlWrap.Register(L);
                }
                break;
                case "RenderModeWrap":
                {
                    RenderModeWrap.Register(L);
                }
                break;
                case "RenderSettingsWrap":
                {
                    RenderSettingsWrap.Register(L);
                }
                break;
                case "RenderTextureFormatWrap":
                {
                    RenderTextureFormatWrap.Register(L);
                }
                break;
                case "RenderTextureWrap":
                {
                    RenderTextureWrap.Register(L);
                }
                break;
                case "ResourcesWrap":
                {
                    ResourcesWrap.Register(L);
                }
                break;
                case "RPDStateWrap":
                {
                    RPDStateWrap.Register(L);
                }
                break;
                case "ScreenOrientationWrap":
                {
                    ScreenOrientationWrap.Register(L);
                }
                break;
                case "ScreenWrap":
                {
                    ScreenWrap.Register(L);
                }
                break;
                case "SendMessageOptionsWrap":
                {
                    SendMessageOptionsWrap.Register(L);
                }
                break;
                case "SeperateCanvasRootWrap":
                {
                    SeperateCanvasRootWrap.Register(L);
                }
                break;
                case "SeperateCanvasTextMgrWrap":
                {
                    SeperateCanvasTextMgrWrap.Register(L);
                }
                break;
                case "SeperateCanvasTextWrap":
                {
                    SeperateCanvasTextWrap.Register(L);
                }
                break;
                case "ShaderVariantCollectionWrap":
                {
                    ShaderVariantCollectionWrap.Register(L);
                }
                break;
                case "ShaderWrap":
                {
                    ShaderWrap.Register(L);
                }
                break;
                case "ShowcaseSimulatorWrap":
                {
                    ShowcaseSimulatorWrap.Register(L);
                }
                break;
                case "ShowTextStepByStepWrap":
                {
                    ShowTextStepByStepWrap.Register(L);
                }
                break;
                case "SimpleFramework_UtilWrap":
                {
                    SimpleFramework_UtilWrap.Register(L);
                }
                break;
                case "SkinnedMeshRendererWrap":
                {
                    SkinnedMeshRendererWrap.Register(L);
                }
                break;
                case "SleepTimeoutWrap":
                {
                    SleepTimeoutWrap.Register(L);
                }
                break;
                case "SortingLayerWrap":
                {
                    SortingLayerWrap.Register(L);
                }
                break;
                case "SpaceWrap":
                {
                    SpaceWrap.Register(L);
                }
                break;
                case "SpriteRendererWrap":
                {
                    SpriteRendererWrap.Register(L);
                }
                break;
                case "SpriteWrap":
                {
                    SpriteWrap.Register(L);
                }
                break;
                case "SteamExportWrap":
                {
                    SteamExportWrap.Register(L);
                }
                break;
                // This key is lowercase, so the caller must request "string" exactly. "String"
                // matches nothing, and it would still be added to wrapList.
                case "stringWrap":
                {
                    stringWrap.Register(L);
                }
                break;
                case "SystemInfoWrap":
                {
                    SystemInfoWrap.Register(L);
                }
                break;
                case "System_ObjectWrap":
                {
                    System_ObjectWrap.Register(L);
                }
                break;
                case "TableViewCellWrap":
                {
                    TableViewCellWrap.Register(L);
                }
                break;
                case "TableViewWrap":
                {
                    TableViewWrap.Register(L);
                }
                break;
                case "TextBakeWrap":
                {
                    TextBakeWrap.Register(L);
                }
                break;
                case "TextMeshWrap":
                {
                    TextMeshWrap.Register(L);
                }
                break;
                case "Texture2DWrap":
                {
                    Texture2DWrap.Register(L);
                }
                break;
                case "Texture3DWrap":
                {
                    Texture3DWrap.Register(L);
                }
                break;
                case "TextureWrap":
                {
                    TextureWrap.Register(L);
                }
                break;
                case "TimeWrap":
                {
                    TimeWrap.Register(L);
                }
                break;
                case "TouchbarPluginWrap":
                {
                    TouchbarPluginWrap.Register(L);
                }
                break;
                case "TouchPhaseWrap":
                {
                    TouchPhaseWrap.Register(L);
                }
                break;
                case "TouchWrap":
                {
                    TouchWrap.Register(L);
                }
                break;
                case "TransformWrap":
                {
                    TransformWrap.Register(L);
                }
                break;
                case "TypeWrap":
                {
                    TypeWrap.Register(L);
                }
                break;
                case "U1ProfileWrap":
                {
                    U1ProfileWrap.Register(L);
                }
                break;
                case "U1SceneObjWrap":
                {
                    U1SceneObjWrap.Register(L);
                }
                break;
                case "U1VideoPlayerWrap":
                {
                    U1VideoPlayerWrap.Register(L);
                }
                break;
                case "U1_GSVertexBezierShape_U1_GSVertexBezierShapeControllerWrap":
                {
                    U1_GSVertexBezierShape_U1_GSVertexBezierShapeControllerWrap.Register(L);
                }
                break;
                case "UIAnimationCurveAlphaWrap":
                {
                    UIAnimationCurveAlphaWrap.Register(L);
                }
                break;
                case "UIAnimationCurveBaseWrap":
                {
                    UIAnimationCurveBaseWrap.Register(L);
                }
                break;
                case "UIAnimationCurvePositionWrap":
                {
                    UIAnimationCurvePositionWrap.Register(L);
                }
                break;
                case "UIAnimationCurveScaleWrap":
                {
                    UIAnimationCurveScaleWrap.Register(L);
                }
                break;
                case "UIArmyBelongFlagCtrlWrap":
                {
                    UIArmyBelongFlagCtrlWrap.Register(L);
                }
                break;
                case "UIBattleFlyFontMgrWrap":
                {
                    UIBattleFlyFontMgrWrap.Register(L);
                }
                break;
                case "UIBattleMainModelLogicWrap":
                {
                    UIBattleMainModelLogicWrap.Register(L);
                }
                break;
                case "UIButtonAnimateWrap":
                {
                    UIButtonAnimateWrap.Register(L);
                }
                break;
                case "UICollider2DEventWrap":
                {
                    UICollider2DEventWrap.Register(L);
                }
                break;
                case "UIEffectAdapterWrap":
                {
                    UIEffectAdapterWrap.Register(L);
                }
                break;
                case "UIFadeControllerWrap":
                {
                    UIFadeControllerWrap.Register(L);
                }
                break;
                case "UILanguageImageCtrlWrap":
                {
                    UILanguageImageCtrlWrap.Register(L);
                }
                break;
                case "UILuaCrashEditorWndWrap":
                {
                    UILuaCrashEditorWndWrap.Register(L);
                }
                break;
                case "UIMovieUtilWrap":
                {
                    UIMovieUtilWrap.Register(L);
                }
                break;
                case "UIPageMarkWrap":
                {
                    UIPageMarkWrap.Register(L);
                }
                break;
                case "UIPageViewWrap":
                {
                    UIPageViewWrap.Register(L);
                }
                break;
                case "UIShineEffectWrap":
                {
                    UIShineEffectWrap.Register(L);
                }
                break;
                case "UIShowWordTipsWrap":
                {
                    UIShowWordTipsWrap.Register(L);
                }
                break;
                case "UISmallMapLogicWrap":
                {
                    UISmallMapLogicWrap.Register(L);
                }
                break;
                case "UIStretchToPointWrap":
                {
                    UIStretchToPointWrap.Register(L);
                }
                break;
                case "UITestWrap":
                {
                    UITestWrap.Register(L);
                }
                break;
                case "UnityEngine_EventSystems_BaseEventDataWrap":
                {
                    UnityEngine_EventSystems_BaseEventDataWrap.Register(L);
                }
                break;
                case "UnityEngine_EventSystems_BaseRaycasterWrap":
                {
                    UnityEngine_EventSystems_BaseRaycasterWrap.Register(L);
                }
                break;
                case "UnityEngine_EventSystems_PointerEventDataWrap":
                {
                    UnityEngine_EventSystems_PointerEventDataWrap.Register(L);
                }
                break;
                case "UnityEngine_EventSystems_UIBehaviourWrap":
                {
                    UnityEngine_EventSystems_UIBehaviourWrap.Register(L);
                }
                break;
                case "UnityEngine_Events_UnityEventBaseWrap":
                {
                    UnityEngine_Events_UnityEventBaseWrap.Register(L);
                }
                break;
                case "UnityEngine_Events_UnityEventWrap":
                {
                    UnityEngine_Events_UnityEventWrap.Register(L);
                }
                break;
                case "UnityEngine_Profiling_ProfilerWrap":
                {
                    UnityEngine_Profiling_ProfilerWrap.Register(L);
                }
                break;
                case "UnityEngine_UI_ButtonWrap":
                {
                    UnityEngine_UI_ButtonWrap.Register(L);
                }
                break;
                case "UnityEngine_UI_Button_ButtonClickedEventWrap":
                {
                    UnityEngine_UI_Button_ButtonClickedEventWrap.Register(L);
                }
                break;
                case "UnityEngine_UI_CanvasScalerWrap":
                {
                    UnityEngine_UI_CanvasScalerWrap.Register(L);
                }
                break;
                case "UnityEngine_UI_CanvasScaler_ScreenMatchModeWrap":
                {
                    UnityEngine_UI_CanvasScaler_ScreenMatchModeWrap.Register(L);
                }
                break;
                case "UnityEngine_UI_ContentSizeFitterWrap":
                {
                    UnityEngine_UI_ContentSizeFitterWrap.Register(L);
                }
                break;
                case "UnityEngine_UI_DropdownWrap":
                {
                    UnityEngine_UI_DropdownWrap.Register(L);
                }
                break;
                case "UnityEngine_UI_Dropdown_DropdownEventWrap":
                {
                    UnityEngine_UI_Dropdown_DropdownEventWrap.Register(L);
                }
                break;
                case "UnityEngine_UI_GraphicRaycasterWrap":
                {
                    UnityEngine_UI_GraphicRaycasterWrap.Register(L);
                }
                break;
                case "UnityEngine_UI_GraphicWrap":
                {
                    UnityEngine_UI_GraphicWrap.Register(L);
                }
                break;
                case "UnityEngine_UI_GridLayoutGroupWrap":
                {
                    UnityEngine_UI_GridLayoutGroupWrap.Register(L);
                }
                break;
                case "UnityEngine_UI_HorizontalLayoutGroupWrap":
                {
                    UnityEngine_UI_HorizontalLayoutGroupWrap.Register(L);
                }
                break;
                case "UnityEngine_UI_HorizontalOrVerticalLayoutGroupWrap":
                {
                    UnityEngine_UI_HorizontalOrVerticalLayoutGroupWrap.Register(L);
                }
                break;
                case "UnityEngine_UI_ImageWrap":
                {
                    UnityEngine_UI_ImageWrap.Register(L);
                }
                break;
                // "UnityEngine_UI_InputFieldU1" and "UnityEngine_UI_InputField" are distinct keys.
                // Registering either one does not register the other.
                case "UnityEngine_UI_InputFieldU1Wrap":
                {
                    UnityEngine_UI_InputFieldU1Wrap.Register(L);
                }
                break;
                case "UnityEngine_UI_InputFieldWrap":
                {
                    UnityEngine_UI_InputFieldWrap.Register(L);
                }
                break;
                case "UnityEngine_UI_InputField_OnChangeEventWrap":
                {
                    UnityEngine_UI_InputField_OnChangeEventWrap.Register(L);
                }
                break;
                case "UnityEngine_UI_InputField_SubmitEventWrap":
                {
                    UnityEngine_UI_InputField_SubmitEventWrap.Register(L);
                }
                break;
                case "UnityEngine_UI_LayoutElementWrap":
                {
                    UnityEngine_UI_LayoutElementWrap.Register(L);
                }
                break;
                case "UnityEngine_UI_LayoutGroupWrap":
                {
                    UnityEngine_UI_LayoutGroupWrap.Register(L);
                }
                break;
                case "UnityEngine_UI_LayoutRebuilderWrap":
                {
                    UnityEngine_UI_LayoutRebuilderWrap.Register(L);
                }
                break;
                case "UnityEngine_UI_LoopHorizontalScrollRectWrap":
                {
                    UnityEngine_UI_LoopHorizontalScrollRectWrap.Register(L);
                }
                break;
                case "UnityEngine_UI_LoopScrollRectWrap":
                {
                    UnityEngine_UI_LoopScrollRectWrap.Register(L);
                }
                break;
                case "UnityEngine_UI_LoopVerticalScrollRectWrap":
                {
                    UnityEngine_UI_LoopVerticalScrollRectWrap.Register(L);
                }
                break;
                case "UnityEngine_UI_MaskableGraphicWrap":
                {
                    UnityEngine_UI_MaskableGraphicWrap.Register(L);
                }
                break;
                case "UnityEngine_UI_MaskWrap":
                {
                    UnityEngine_UI_MaskWrap.Register(L);
                }
                break;
                case "UnityEngine_UI_RawImageWrap":
                {
                    UnityEngine_UI_RawImageWrap.Register(L);
                }
                break;
                case "UnityEngine_UI_RectMask2DWrap":
                {
                    UnityEngine_UI_RectMask2DWrap.Register(L);
                }
                break;
                case "UnityEngine_UI_ScrollbarWrap":
                {
                    UnityEngine_UI_ScrollbarWrap.Register(L);
                }
                break;
                case "UnityEngine_UI_ScrollRectWrap":
                {
                    UnityEngine_UI_ScrollRectWrap.Register(L);
                }
                break;
                case "UnityEngine_UI_SelectableWrap":
                {
                    UnityEngine_UI_SelectableWrap.Register(L);
                }
                break;
                case "UnityEngine_UI_SliderWrap":
                {
                    UnityEngine_UI_SliderWrap.Register(L);
                }
                break;
                case "UnityEngine_UI_Slider_SliderEventWrap":
                {
                    UnityEngine_UI_Slider_SliderEventWrap.Register(L);
                }
                break;
                case "UnityEngine_UI_TextWrap":
                {
                    UnityEngine_UI_TextWrap.Register(L);
                }
                break;
                case "UnityEngine_UI_ToggleGroupWrap":
                {
                    UnityEngine_UI_ToggleGroupWrap.Register(L);
                }
                break;
                case "UnityEngine_UI_ToggleWrap":
                {
                    UnityEngine_UI_ToggleWrap.Register(L);
                }
                break;
                case "UnityEngine_UI_Toggle_ToggleEventWrap":
                {
                    UnityEngine_UI_Toggle_ToggleEventWrap.Register(L);
                }
                break;
                case "UnityEngine_UI_VerticalLayoutGroupWrap":
                {
                    UnityEngine_UI_VerticalLayoutGroupWrap.Register(L);
                }
                break;
                case "UnityEngine_XR_iOS_UnityARAnchorManagerWrap":
                {
                    UnityEngine_XR_iOS_UnityARAnchorManagerWrap.Register(L);
                }
                break;
                case "UnityEvent_boolWrap":
                {
                    UnityEvent_boolWrap.Register(L);
                }
                break;
                case "UnityEvent_floatWrap":
                {
                    UnityEvent_floatWrap.Register(L);
                }
                break;
                case "UnityEvent_intWrap":
                {
                    UnityEvent_intWrap.Register(L);
                }
                break;
                case "UnityEvent_stringWrap":
                {
                    UnityEvent_stringWrap.Register(L);
                }
                break;
                case "WillRenderCanvasMgrWrap":
                {
                    WillRenderCanvasMgrWrap.Register(L);
                }
                break;
                case "WWWWrap":
                {
                    WWWWrap.Register(L);
                }
                break;
                case "YoumeVoiceHandlerWrap":
                {
                    YoumeVoiceHandlerWrap.Register(L);
                }
                break;
                case "YouMe_YouMeVoiceAPIWrap":
                {
                    YouMe_YouMeVoiceAPIWrap.Register(L);
                }
                break;
            }
        }
    } 

    private static Dictionary<string, int> art;
}
