/*
 * Shapes interpolation with curves set in the inspector. The position and rotation lerps scale the
 * elapsed fraction t by a curve value read at a separate, clamped progress value. The board
 * flicker lerps a color by its curve value alone. EvaluateNamedCurve looks up a curve by its name.
 */
using UnityEngine;


public class GSCameraSlotsCtrl : MonoBehaviour {

    [System.Serializable]
    public class NamedCurve{
        public string name;
        public AnimationCurve curve;
    }

    public AnimationCurve positionLerp;
    public AnimationCurve rotationLerp;
    public AnimationCurve boardFlickerLerp;

    public NamedCurve[] curves;

    public float jumpSpeed = 1.0f;
    
    /** @param curve 基于全局移动时间参数(0~1)的曲线查找, t 基于移动过程中经过的时间(0~1), 使移动更平滑 **/
    public Vector3 LerpPosition(Vector3 src, Vector3 dst, float curve, float t){
        // The lerp factor is t times the curve value. For example, a curve value of 0.5 and t of
        // 0.8 give 0.4, so dst is reached only when both reach 1.
        float tIndex = positionLerp.Evaluate(Mathf.Clamp01(curve));
        Vector3 ret =  Vector3.Lerp(src, dst, t * tIndex);
        return ret;
    }

    /** @param curve 基于全局移动时间参数(0~1)的曲线查找, t 基于移动过程中经过的时间(0~1), 使移动更平滑 **/
    public Vector3 LerpEulerAngles(Vector3 src, Vector3 dst, float curve, float t){
        float tIndex = rotationLerp.Evaluate(Mathf.Clamp01(curve));
        Vector3 ret =  Vector3.Lerp(src, dst, t * tIndex);
        return ret;
    }

    public Color LerpBoardFlicker(Color src, Color dst, float curve){
        float tIndex = boardFlickerLerp.Evaluate(Mathf.Clamp01(curve));
        Color ret = Color.Lerp(src, dst, tIndex);
        return ret;
    }

    public float EvaluateNamedCurve(string curveName, float curve){
        if(curves != null){
            foreach(NamedCurve nc in curves){
                if(nc.name == curveName){
                    return nc.curve.Evaluate(Mathf.Clamp01(curve));
                }
            }
        }
        
        // Returned when curves is null or no entry has that name. The first matching name wins, so
        // later duplicates are never read.
        return -1f;
    }
    

}
