using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A shine over a UI element: for totalShineTime seconds the alpha of shineImg follows alphaCurve
/// (evaluated from 0 to 1 over the shine). With reshine set, the shine starts over when it ends.
/// </summary>
public class UIShineEffect : MonoBehaviour {

	public float totalShineTime = 1f;
	public float shinedTime = 0f;
	public AnimationCurve alphaCurve = new AnimationCurve();
	public Image shineImg;
	public bool reshine = false;

	void Update() {
		if (shineImg == null || totalShineTime <= 0f) { return; }
		if (shinedTime >= totalShineTime) {
			if (!reshine) { return; }
			shinedTime = 0f;
		}
		shinedTime = Mathf.Min(shinedTime + Time.deltaTime, totalShineTime);
		Color color = shineImg.color;
		color.a = alphaCurve != null ? alphaCurve.Evaluate(shinedTime / totalShineTime) : 0f;
		shineImg.color = color;
	}
}
