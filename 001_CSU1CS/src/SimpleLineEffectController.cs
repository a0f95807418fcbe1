/*
 * Lays a LineRenderer along dir from this object's local position, with evenly spaced points, and
 * keeps the material's "_LWRatio" in step with the line's length. Each Update clamps the texture
 * ratios and extends the total length by the trimmed start and end portions. It places lineStart
 * behind the object and lineEnd lineLengthRatio of the extended length beyond it, then rebuilds
 * the points and the ratio.
 */
using UnityEngine;

public class SimpleLineEffectController : WELLANOMonoBehaviour
{

    private LineRenderer lRenderer;
    private Material mat;
    public Vector3 startPoint = Vector3.zero;
    public Vector3 endPoint = Vector3.zero;
    [HideInInspector]
    public Vector3 lineStart;
    [HideInInspector]
    public Vector3 lineEnd;
    private int linePointCount;
    public float pointCount;
    public float startWidth = 1f;
    public float endWidth = 1f;
    public Vector3 dir = Vector3.forward;
    private float lineRealTotalLength;
    public float lineTotalLength;
    public float lineLengthRatio;
    public float textureStartRatio;
    public float textureEndRatio = 1f;
    public float textureStandardLength = 10f;

    LineRenderer LRenderer
    {
        get
        {
            if (lRenderer == null)
            {
                lRenderer = gameObject.GetComponent<LineRenderer>();
            }
            return lRenderer;
        }
    }

    Material Mat
    {
        get
        {
            if (mat == null)
            {
                mat = LRenderer.material;
            }
            return mat;
        }
    }

    void Start()
    {
        Animator tAnimator = gameObject.GetComponent<Animator>();
        if (tAnimator != null)
        {
        }
    }

    void OnEnable()
    {
        if (LRenderer == null)
        {
            return;
        }
        // linePointCount is still 0 on the first enable; on later enables the previous vertices
        // are collapsed to zero until the next Update.
        LRenderer.SetVertexCount(linePointCount);
        for (int i = 0; i < linePointCount; ++i)
        {
            LRenderer.SetPosition(i, Vector3.zero);
        }
    }

    void Update()
    {

        textureStartRatio = Mathf.Clamp01(textureStartRatio);
        textureEndRatio = Mathf.Clamp01(textureEndRatio);
        // E.g. lineTotalLength 10, textureStartRatio 0.1 and textureEndRatio 0.9 give 12;
        // lineStart then sits 1.2 behind the object, and lineLengthRatio 1 puts lineEnd 12 beyond
        // lineStart.
        lineRealTotalLength = lineTotalLength * (1 + textureStartRatio + 1 - textureEndRatio);
        lineStart = transform.localPosition - dir.normalized * lineRealTotalLength * textureStartRatio;
        lineEnd = lineStart + dir.normalized * lineRealTotalLength * lineLengthRatio;
        UpdateLineEffect(lineStart, lineEnd);
        SetScaleUV();
    }

    public void UpdateLineEffect(Vector3 startPos, Vector3 endPos)
    {
        if (LRenderer == null)
        {
            return;
        }

        linePointCount = Mathf.FloorToInt(pointCount);

        LRenderer.SetVertexCount(linePointCount);
        // With fewer than two points, only the vertex count is set.
        if (linePointCount < 2)
        {
            return;
        }
        LRenderer.SetPosition(0, lineStart);
        Vector3 currentPos = lineStart;
        Vector3 direction = lineEnd - lineStart;
        // E.g. 5 points over 12 units gives a spacing of 3; the last point is then pinned to
        // lineEnd so float drift leaves no gap.
        float distance = Vector3.Distance(lineStart, lineEnd) / (linePointCount - 1);
        for (int index = 1; index < linePointCount; ++index)
        {
            currentPos += direction.normalized * distance;
            LRenderer.SetPosition(index, currentPos);
        }
        LRenderer.SetPosition(linePointCount - 1, lineEnd);
        LRenderer.SetWidth(startWidth, endWidth);
    }

    public void SetScaleUV()
    {
        Vector3 trueLength = lineEnd - lineStart;
        float widthRatio = trueLength.magnitude / textureStandardLength;
        float averageWidth = (startWidth + endWidth) * 0.5f;
        // E.g. a 12-unit line with textureStandardLength 10 and widths 1 and 1 gives 1.2.
        Mat.SetFloat("_LWRatio", widthRatio / averageWidth);
    }
}
