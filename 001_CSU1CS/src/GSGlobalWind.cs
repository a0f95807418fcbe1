/*
 * Publishes wind settings as the global shader vector _GSWindParam on enable and every frame, in
 * edit mode too, and sets it to zero when disabled.
 */
using UnityEngine;

[ExecuteInEditMode]
public class GSGlobalWind : MonoBehaviour
{
    public Vector3 windDir = Vector3.one;
    public float windAmp = 1.0f;
    public float windSpeed = 1.0f;
    public float windStrength = 1.0f;

    void OnEnable()
    {
        OnUpdateWind();
    }

    void OnDisable()
    {
        Shader.SetGlobalVector("_GSWindParam", Vector4.zero);
    }

    void Update()
    {
        OnUpdateWind();
    }

    void OnUpdateWind()
    {
        float amp = windAmp;
        Vector4 windParam;
        // Only the x and y of windDir are used, scaled by windAmp. Direction (1,1,1) at amplitude
        // 2 gives (2, 2, strength, speed).
        windParam.x = amp * windDir.x;
        windParam.y = amp * windDir.y;
        windParam.z = windStrength;
        windParam.w = windSpeed;

        Shader.SetGlobalVector("_GSWindParam", windParam);
    }
}
