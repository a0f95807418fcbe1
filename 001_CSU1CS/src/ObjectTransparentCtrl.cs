/*
 * Drives a "_Transparent" shader float on one renderer through a MaterialPropertyBlock, so the
 * materials themselves are not edited.
 */
using UnityEngine;

public class ObjectTransparentCtrl : WELLANOMonoBehaviour
{
	private Renderer meshRenderer;
	private Material mat;
	private MaterialPropertyBlock propertyBlock;

	public Renderer MeshRenderer
	{
		get
		{
            // Search order is SkinnedMeshRenderer on this object, then in its children, then
            // MeshRenderer the same way; the first hit is cached.
            if (meshRenderer == null && gameObject != null)
			{
				meshRenderer = gameObject.GetComponent<SkinnedMeshRenderer>();
                if (meshRenderer == null)
				{
                    meshRenderer = gameObject.GetComponentInChildren<SkinnedMeshRenderer>();
				}
			}

            if (meshRenderer == null && gameObject != null)
			{
				meshRenderer = gameObject.GetComponent<MeshRenderer>();
                if (meshRenderer == null)
				{
                    meshRenderer = gameObject.GetComponentInChildren<MeshRenderer>();
				}
			}
            return meshRenderer;
		}
	}

	public Material Mat
	{
		get
		{
			if (mat == null && MeshRenderer != null)
			{
				mat = MeshRenderer.material;
			}
			return mat;
		}
	}

	void OnEnable()
	{
		propertyBlock = new MaterialPropertyBlock();
	}

	void SetPropertyFloat(int key, float value)
	{
		if (MeshRenderer == null)
		{
			return;
		}

		// Reading the current block first keeps the other values already set on the renderer.
		MeshRenderer.GetPropertyBlock(propertyBlock);
		propertyBlock.SetFloat(key, value);
		MeshRenderer.SetPropertyBlock(propertyBlock);
	}

	void SetMaterialPropertyFloat(string property, float value)
	{
		SetPropertyFloat(Shader.PropertyToID(property), value);
	}

	public void SetTransparent(float value)
	{
		// Clamps into 0..1, so 1.4 becomes 1 and -0.2 becomes 0.
		if (value < 0f) { value = 0; }
		if (value > 1f) { value = 1; }
		SetMaterialPropertyFloat("_Transparent", value);
	}

	void Update()
	{
	}
}
