/*
 * Registers wrapper classes with the pointer L on demand, one type name per call. Bind appends
 * "Wrap" to the requested name, looks the result up in a fixed switch, and calls the matching
 * wrapper's static Register(L). The static wrapList is the only state this class reads or writes:
 * it remembers every name Bind has accepted, so a repeated request returns without registering
 * again. A name is recorded before the switch runs. Names with no matching case, and names whose
 * Register call throws, are therefore also remembered and are not tried again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;
/// <summary>
/// As a static class it cannot be instantiated, so every caller shares the single wrapList below
/// and every registration goes through Bind.
/// </summary>
public static class LuaBinder
{	

    /// <summary>
    /// Holds the names already handed to Bind, stored exactly as passed, without the "Wrap" suffix.
    /// The list is public and static, so any code can read or change it. Removing a name lets the
    /// next Bind call for that name register it again, and adding a name in advance makes Bind skip
    /// it. Contains walks the list, so each check costs time in proportion to the number of names
    /// bound so far. Nothing here ever clears it, and it is keyed only by name, not by L.
    /// </summary>
    public static List<string> wrapList = new List<string>();

    /// <summary>
    /// Binds at most one wrapper per call and returns nothing. A caller cannot tell from the call
    /// whether a wrapper was registered, was already bound, or had no matching case; only wrapList
    /// shows which names have been accepted. Because type defaults to null, a call that gives no
    /// name does nothing.
    /// </summary>
    public static void Bind(IntPtr L, string type = null)
    {
        // Both conditions must hold. A null name is ignored. A name already in wrapList is also
        // ignored even if the earlier call used a different L, since this check never looks at L.
        // Example: Bind(p1, "LuaUtil") registers LuaUtilWrap on p1; a later Bind(p2, "LuaUtil")
        // finds "LuaUtil" in the list and returns without touching p2.
        if (type != null && !wrapList.Contains(type))
        {
            // The name is recorded before its wrapper runs. If Register throws, the exception
            // leaves Bind but the name stays in wrapList, so a later retry with the same name is
            // skipped. A name that matches no case below is recorded as well, so each unknown name
            // is examined only once.
            wrapList.Add(type);
            // The key is the requested name with "Wrap" appended, compared by exact,
            // case-sensitive string equality. Example: "CSPoint2D" becomes "CSPoint2DWrap" and
            // selects CSPoint2DWrap.Register. Passing the wrapper's full name instead, such as
            // "CSPoint2DWrap", produces "CSPoint2DWrapWrap", which matches nothing, and that name
            // is still recorded.
            switch(type+"Wrap") {
                // Every case has the same shape: one static Register(L) call in its own block,
                // then break. Only the wrapper named by the key is registered; no case registers
                // any other wrapper alongside it.
                case "AsyncPoolCreateObjectRequestWrap":
                {
                    // L reaches Register unchanged, because Bind neither reads nor checks it.
                    // Whatever the wrapper requires of L is therefore a precondition on the caller
                    // of Bind.
                    AsyncPoolCreateObjectRequestWrap.Register(L);
                }
                break;
                case "AsyncPoolLoadAssetRequestWrap":
                {
                    AsyncPoolLoadAssetRequestWrap.Register(L);
                }
                break;
                // Case order has no effect on which wrapper runs, because each label is a distinct
                // constant and C# rejects duplicate case labels. A new entry can go anywhere in
                // the list. Its label must equal the exact name callers will pass plus "Wrap", or
                // no call will ever reach it.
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
                // The BGCU-prefixed keys are matched in full like all the others. "BGCUCompCache"
                // selects only BGCUCompCacheWrap, while the bare prefix "BGCU" builds "BGCUWrap",
                // which has no case.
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
                case "BulletConfWrap":
                {
                    BulletConfWrap.Register(L);
                }
                break;
                case "CaptureScreenUtilWrap":
                {
                    CaptureScreenUtilWrap.Register(L);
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
                // The CSC entries follow the same rule: a caller wanting CSCBuffCDescWrap passes
                // "CSCBuffCDesc". Each CSCBuff key is separate, so binding "CSCBuffSDesc" leaves
                // "CSCBuffCDesc" unbound until it is requested by its own name.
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
                // A request must use the same spelling as this label, letter for letter. Any other
                // spelling falls through the switch with no match, though the name is still
                // recorded.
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
                case "MELVAREX_CSDamageTagContainerWrap":
                {
                    MELVAREX_CSDamageTagContainerWrap.Register(L);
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
                // CSU1CS_CSSpellFieldMgr and CSU1CS_CSSpellfield differ in more than the Mgr
                // suffix: one has a capital F and the other a lowercase f. Matching is
                // case-sensitive, so a request for "CSU1CS_CSSpellField" builds
                // "CSU1CS_CSSpellFieldWrap", which equals neither label. Nothing is registered,
                // and the name is still recorded.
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
                case "DevourControllerWrap":
                {
                    DevourControllerWrap.Register(L);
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
                case "WELLANOFeatureVersionWrap":
                {
                    WELLANOFeatureVersionWrap.Register(L);
                }
                break;
                case "WELLANOFileUtilWrap":
                {
                    WELLANOFileUtilWrap.Register(L);
                }
                break;
                case "WELLANOKeyConfigWrap":
                {
                    WELLANOKeyConfigWrap.Register(L);
                }
                break;
                // WELLANOLogBase and WELLANOLog are two independent keys. A request for
                // "WELLANOLog" registers only WELLANOLogWrap. WELLANOLogBaseWrap is registered
                // only when "WELLANOLogBase" is requested on its own.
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
                // The underscore is part of the key, so the caller passes
                // "WELLANOPerformTestUtil_DeviceScore". Any other separator in that position
                // produces a key with no matching case.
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
                case "WELLANOUrlDownloaderWrap":
                {
                    WELLANOUrlDownloaderWrap.Register(L);
                }
                break;
                case "WELLANO_GameInitConfig_WellanoConfWrap":
                {
                    WELLANO_GameInitConfig_WellanoConfWrap.Register(L);
                }
                break;
                // The HttpConf key extends the WellanoConf key, yet the two are matched
                // independently. Requesting the longer name does not register
                // WELLANO_GameInitConfig_WellanoConfWrap.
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
                case "GSShadowMapCacheCtrlWrap":
                {
                    GSShadowMapCacheCtrlWrap.Register(L);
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
                // The Lua-prefixed keys include LuaEventHandler as well as
                // LuaAnimationEventHandler and LuaDragEventHandler. Each is registered only
                // through its own name.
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
                // "LuaUtil" here and "CSU1CS_CSLuaUtil" above are unrelated keys as far as this
                // switch is concerned. Requesting one leaves the other unbound.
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
                case "ParabolaControllerWrap":
                {
                    ParabolaControllerWrap.Register(L);
                }
                break;
                case "ProjectileControllerWrap":
                {
                    ProjectileControllerWrap.Register(L);
                }
                break;
                case "RedirectParticleDirectionWrap":
                {
                    RedirectParticleDirectionWrap.Register(L);
                }
                break;
                // Names made of several underscore-separated parts must be passed in that
                // underscored form. A dotted spelling of the same name, with periods where the
                // label has underscores, builds a different string and matches nothing.
                case "RenderHeads_Media_AVProVideo_U1_BGCUDisplayUGUIControlWrap":
                {
                    RenderHeads_Media_AVProVideo_U1_BGCUDisplayUGUIControlWrap.Register(L);
                }
                break;
                case "RPDStateWrap":
                {
                    RPDStateWrap.Register(L);
                }
                break;
                case "SeperateCanvasTextMgrWrap":
                {
                    SeperateCanvasTextMgrWrap.Register(L);
                }
                break;
                case "ShowTextStepByStepWrap":
                {
                    ShowTextStepByStepWrap.Register(L);
                }
                break;
                case "TextBakeWrap":
                {
                    TextBakeWrap.Register(L);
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
                // UIAnimationCurveBase has its own key, separate from the Alpha, Position and
                // Scale keys around it. Binding any of those three does not bind this one, so a
                // caller that needs both must request both names.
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
                // UnityEngine_UI_InputFieldU1 and UnityEngine_UI_LoopVerticalScrollRect share a
                // prefix but are two keys. The prefix alone, "UnityEngine_UI", builds
                // "UnityEngine_UIWrap" and matches nothing.
                case "UnityEngine_UI_InputFieldU1Wrap":
                {
                    UnityEngine_UI_InputFieldU1Wrap.Register(L);
                }
                break;
                case "UnityEngine_UI_LoopVerticalScrollRectWrap":
                {
                    UnityEngine_UI_LoopVerticalScrollRectWrap.Register(L);
                }
                break;
                case "UnityEngine_XR_iOS_UnityARAnchorManagerWrap":
                {
                    UnityEngine_XR_iOS_UnityARAnchorManagerWrap.Register(L);
                }
                break;
                // Three separate keys cover UnityEvent_bool, UnityEvent_float and UnityEvent_int.
                // The suffix is lowercase in each label, so "UnityEvent_Bool" would not match.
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
                case "WillRenderCanvasMgrWrap":
                {
                    WillRenderCanvasMgrWrap.Register(L);
                }
                break;
                case "YoumeVoiceHandlerWrap":
                {
                    YoumeVoiceHandlerWrap.Register(L);
                }
                break;
                // This is the last case. There is no default branch, so a key that matches none of
                // the labels leaves the switch silently. No wrapper is registered, no error is
                // raised, and the name recorded in wrapList stays there.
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
