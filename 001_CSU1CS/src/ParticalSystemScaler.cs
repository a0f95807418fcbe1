/*
 * On enable, stretches the z scale of this object and of every child particle system, inactive
 * ones included, by how far the camera aspect differs from 1920:1080. Awake records each
 * transform's starting scale. The new z is the current x times beginZ / beginX times that factor,
 * and x and y are left as they are. With a 4:3 camera, the factor is 1.778 / 1.333 ≈ 1.33.
 */
using UnityEngine;
using System.Collections.Generic;

public class ParticalSystemScaler : MonoBehaviour
{
	private class ScaleData
	{
		public Transform transform;
		public Vector3 beginScale = Vector3.one;
	}

	private Camera camera;
	private List<ScaleData> scaleDatas;

	void Awake()
	{
		scaleDatas = new List<ScaleData>();
		scaleDatas.Add(new ScaleData() { transform = transform, beginScale = transform.localScale });
		var particleSystems = transform.GetComponentsInChildren<ParticleSystem>(true);
        foreach (var pSys in particleSystems)
        {
            scaleDatas.Add(new ScaleData() { transform = pSys.transform, beginScale = pSys.transform.localScale });
        }
	}

	void OnEnable()
	{
		float viewWidth = 1920.0f;
		float viewHeight = 1080.0f;
		float aspect = viewWidth / viewHeight;
		float scale = aspect / U1SceneObjs.U1MainCamera.aspect;
		foreach (var scaleData in scaleDatas)
		{
			if (scaleData.transform != null)
			{
                var newScaleZ = scaleData.beginScale.z / scaleData.beginScale.x * scale;
                scaleData.transform.localScale = new Vector3(scaleData.transform.localScale.x, scaleData.transform.localScale.y, scaleData.transform.localScale.x * newScaleZ);
			}
		}
	}
}
