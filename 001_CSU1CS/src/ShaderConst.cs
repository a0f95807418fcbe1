/// <summary>
/// Caches integer ids for shader property names so material code can set properties by id instead
/// of by string. Every field starts at -1 until Init fills them all through Shader.PropertyToID.
/// Init returns early once _MainTex is positive, so later calls, including the one from
/// OnGameRestart, skip the lookups. Code that reads these fields must run after Init, or it gets
/// -1.
/// </summary>
public class ShaderConst
{
    /// <summary>
    /// All members are static, so an instance holds no state.
    /// </summary>
    public ShaderConst()
    {
    }

    public static void Init()
    {
        // _MainTex guards the whole set: all fields are assigned together in one pass, so a
        // positive _MainTex means the rest are filled too. The test is greater than zero, so if
        // the id for _MainTex were zero the lookups would simply run again and store the same
        // values.
        if (ShaderConst._MainTex > 0)
        {
            return;
        }
        // PropertyToID gives the same id for the same name throughout a run, so rerunning these
        // lines stores identical values.
        ShaderConst._MainTex = UnityEngine.Shader.PropertyToID("_MainTex");
        ShaderConst._BumpMap = UnityEngine.Shader.PropertyToID("_BumpMap");
        ShaderConst._EmissionMap = UnityEngine.Shader.PropertyToID("_EmissionMap");
        ShaderConst._InvisibleAlpha = UnityEngine.Shader.PropertyToID("_InvisibleAlpha");
        ShaderConst._RimLightInten = UnityEngine.Shader.PropertyToID("_RimLightInten");
        ShaderConst._Color = UnityEngine.Shader.PropertyToID("_Color");
        ShaderConst._SpecColor = UnityEngine.Shader.PropertyToID("_SpecColor");
        ShaderConst._FlickerColor = UnityEngine.Shader.PropertyToID("_FlickerColor");
        ShaderConst._SliceGuide = UnityEngine.Shader.PropertyToID("_SliceGuide");
        ShaderConst._SliceAmount = UnityEngine.Shader.PropertyToID("_SliceAmount");
        ShaderConst._EmissionColor = UnityEngine.Shader.PropertyToID("_EmissionColor");
        ShaderConst._FlickerSpeed = UnityEngine.Shader.PropertyToID("_FlickerSpeed");
        ShaderConst._ShineIntensity = UnityEngine.Shader.PropertyToID("_ShineIntensity");
        ShaderConst._AmbientColor = UnityEngine.Shader.PropertyToID("_AmbientColor");
        ShaderConst._ShadowProjDir = UnityEngine.Shader.PropertyToID("_ShadowProjDir");
        ShaderConst._ShadowPlane = UnityEngine.Shader.PropertyToID("_ShadowPlane");
        ShaderConst._ShadowFadeParams = UnityEngine.Shader.PropertyToID("_ShadowFadeParams");
        ShaderConst._ShadowColor = UnityEngine.Shader.PropertyToID("_ShadowColor");
        ShaderConst._ShadowInvLen = UnityEngine.Shader.PropertyToID("_ShadowInvLen");
        ShaderConst._BurnSize = UnityEngine.Shader.PropertyToID("_BurnSize");
        ShaderConst._BurnRamp = UnityEngine.Shader.PropertyToID("_BurnRamp");
        ShaderConst._GSFX_MainTex = UnityEngine.Shader.PropertyToID("_GSFX_MainTex");
        ShaderConst._GSFX_NormalTex = UnityEngine.Shader.PropertyToID("_GSFX_NormalTex");
        ShaderConst._GSFX_EmissionMap = UnityEngine.Shader.PropertyToID("_GSFX_EmissionMap");
        ShaderConst._UseGSEartRimLight = UnityEngine.Shader.PropertyToID("_UseGSEartRimLight");
        ShaderConst._InsideColor = UnityEngine.Shader.PropertyToID("_InsideColor");
        ShaderConst._FresnelColor = UnityEngine.Shader.PropertyToID("_FresnelColor");
        ShaderConst._FresnelRange = UnityEngine.Shader.PropertyToID("_FresnelRange");
        ShaderConst._FresnelLight = UnityEngine.Shader.PropertyToID("_FresnelLight");
        ShaderConst._ZWrite = UnityEngine.Shader.PropertyToID("_ZWrite");
        ShaderConst._Alpha = UnityEngine.Shader.PropertyToID("_Alpha");
        ShaderConst._UnitHeight = UnityEngine.Shader.PropertyToID("_UnitHeight");
        ShaderConst._StartChangeHeight = UnityEngine.Shader.PropertyToID("_StartChangeHeight");
        ShaderConst._AlphaAtBottom = UnityEngine.Shader.PropertyToID("_AlphaAtBottom");
        ShaderConst._RootNodeWorldHeight = UnityEngine.Shader.PropertyToID("_RootNodeWorldHeight");
        ShaderConst._CustomLerpCtrl = UnityEngine.Shader.PropertyToID("_CustomLerpCtrl");
        ShaderConst._OffsetValue = UnityEngine.Shader.PropertyToID("_OffsetValue");
        ShaderConst._OffsetValueKinMax = UnityEngine.Shader.PropertyToID("_OffsetValueKinMax");
        ShaderConst._DissolveHeight = UnityEngine.Shader.PropertyToID("_DissolveHeight");
        ShaderConst._DissolveColorHeight = UnityEngine.Shader.PropertyToID("_DissolveColorHeight");
        ShaderConst._MeshHeight = UnityEngine.Shader.PropertyToID("_MeshHeight");
        ShaderConst._DissolveNoiseHeight = UnityEngine.Shader.PropertyToID("_DissolveNoiseHeight");
        ShaderConst._PowerAlpha = UnityEngine.Shader.PropertyToID("_PowerAlpha");
        ShaderConst._alphaRealtimeArray = UnityEngine.Shader.PropertyToID("_alphaRealtimeArray");
        ShaderConst._targetMeshVertCount = UnityEngine.Shader.PropertyToID("_targetMeshVertCount");
        ShaderConst._L2WmatrixArray = UnityEngine.Shader.PropertyToID("_L2WmatrixArray");
        // A new property needs both a field below and a line in this list; a field left out of
        // Init keeps -1.
        ShaderConst._targetForward = UnityEngine.Shader.PropertyToID("_targetForward");
    }
    /// <summary>
    /// Only calls Init; since the ids are already set after the first Init, a restart keeps the
    /// cached ids instead of fetching them again.
    /// </summary>
    public static void OnGameRestart()
    {
        ShaderConst.Init();
    }
    /// <summary>
    /// -1 means not yet looked up; Init overwrites it.
    /// </summary>
    public static int _MainTex = -1;
    
    public static int _BumpMap = -1;
    
    public static int _EmissionMap = -1;

    public static int _InvisibleAlpha = -1;
    
    public static int _RimLightInten = -1;
    
    public static int _SpecColor = -1;
    
    public static int _FlickerColor = -1;
    
    public static int _Color = -1;
    
    public static int _SliceGuide = -1;
    
    public static int _SliceAmount = -1;
    
    public static int _EmissionColor = -1;
    
    public static int _FlickerSpeed = -1;
    
    public static int _ShineIntensity = -1;
    
    public static int _AmbientColor = -1;
    
    public static int _ShadowProjDir = -1;
    
    public static int _ShadowPlane = -1;
    
    public static int _ShadowFadeParams = -1;
    
    public static int _ShadowColor = -1;
    
    public static int _ShadowInvLen = -1;
    
    public static int _BurnSize = -1;
    
    public static int _BurnRamp = -1;
    
    public static int _GSFX_MainTex = -1;
    
    public static int _GSFX_NormalTex = -1;
    
    public static int _GSFX_EmissionMap = -1;
    
    public static int _OffsetValue = -1;
    
    public static int _OffsetValueKinMax = -1;
    
    public static int _DissolveHeight = -1;
    
    public static int _DissolveColorHeight = -1;
    
    public static int _MeshHeight = -1;
    
    public static int _DissolveNoiseHeight = -1;
    
    /// <summary>
    /// The fields are declared in a different order from the assignments in Init, so check Init by
    /// name, not by position.
    /// </summary>
    public static int _ZWrite = -1;

    public static int _Alpha = -1;

    public static int _PowerAlpha = -1;

    public static int _UseGSEartRimLight = -1;

    public static int _InsideColor = -1;

    public static int _FresnelColor = -1;

    public static int _FresnelRange = -1;

    public static int _FresnelLight = -1;
    
    public static int _UnitHeight = -1;
    
    public static int _StartChangeHeight = -1;
    
    public static int _AlphaAtBottom = -1;
    
    public static int _RootNodeWorldHeight = -1;
    
    public static int _CustomLerpCtrl = -1;
    
    public static int _alphaRealtimeArray = -1;
    
    public static int _targetMeshVertCount = -1;
    
    public static int _L2WmatrixArray = -1;
    
    /// <summary>
    /// Stays -1 until Init runs, like every field above.
    /// </summary>
    public static int _targetForward = -1;
}
