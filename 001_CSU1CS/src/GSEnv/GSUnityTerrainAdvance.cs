/*
 * Pushes eight sets of per-layer terrain shading values, plus two global values, into the
 * terrain's splat-material property block. For each index N from 0 to 7, the inspector fields
 * colorN, normalTilingN, normalStrengthN, specStrengthN, glossN and heightN become the shader
 * properties _ColorN, _NormalN_ST, _NormalStrengthN, _SpecStrengthN, _GlossN and _HeightN. weight
 * and specularColor become _Weight and _SpecularColor. OnEnable caches the Terrain component and
 * pushes the values. OnValidate repeats the push whenever an inspector value changes, in edit mode
 * too.
 */
using UnityEngine;

namespace GSEnv
{
    [RequireComponent(typeof(Terrain))]
    [ExecuteInEditMode]
    public class GSUnityTerrainAdvance : MonoBehaviour
    {

        /// <summary>
        /// Set only in OnEnable; RefreshMaterial does nothing while it is null, as when OnValidate
        /// runs before OnEnable.
        /// </summary>
        Terrain terrain;
        public enum GSCustomMaterialType
        {
            Layer8Height,
        }

        /// <summary>
        /// Range limits only inspector input; code can assign any value, and it is passed to
        /// _Height0 unchanged.
        /// </summary>
        [Range(0.0f, 10.0f)]
        public float height0;
        [Range(0.0f, 10.0f)]
        public float height1;
        [Range(0.0f, 10.0f)]
        public float height2;
        [Range(0.0f, 10.0f)]
        public float height3;
        [Range(0.0f, 10.0f)]
        public float height4;
        [Range(0.0f, 10.0f)]
        public float height5;
        [Range(0.0f, 10.0f)]
        public float height6;
        [Range(0.0f, 10.0f)]
        public float height7;
        public bool exportMaterial;

        /// <summary>
        /// Each of the eight groups defaults to a white color, unit tiling with zero offset,
        /// strengths of 1 and a gloss of 512.
        /// </summary>
        public Color color0 = Color.white;
        /// <summary>
        /// Sent as _Normal0_ST, which follows Unity's usual _ST layout: x and y are tiling, z and w
        /// are offset.
        /// </summary>
        public Vector4 normalTiling0 = new Vector4(1, 1, 0, 0);
        public float normalStrength0 = 1.0f;
        public float specStrength0 = 1.0f;
        [Range(1.0f, 1024.0f)]
        public float gloss0 = 512;


        public Color color1 = Color.white;
        public Vector4 normalTiling1 = new Vector4(1, 1, 0, 0);
        public float normalStrength1 = 1.0f;
        public float specStrength1 = 1.0f;
        [Range(1.0f, 1024.0f)]
        public float gloss1 = 512;

        public Color color2 = Color.white;
        public Vector4 normalTiling2 = new Vector4(1, 1, 0, 0);
        public float normalStrength2 = 1.0f;
        public float specStrength2 = 1.0f;
        [Range(1.0f, 1024.0f)]
        public float gloss2 = 512;

        public Color color3 = Color.white;
        public Vector4 normalTiling3 = new Vector4(1, 1, 0, 0);
        public float normalStrength3 = 1.0f;
        public float specStrength3 = 1.0f;
        [Range(1.0f, 1024.0f)]
        public float gloss3 = 512;

        public Color color4 = Color.white;
        public Vector4 normalTiling4 = new Vector4(1, 1, 0, 0);
        public float normalStrength4 = 1.0f;
        public float specStrength4 = 1.0f;
        [Range(1.0f, 1024.0f)]
        public float gloss4 = 512;

        public Color color5 = Color.white;
        public Vector4 normalTiling5 = new Vector4(1, 1, 0, 0);
        public float normalStrength5 = 1.0f;
        public float specStrength5 = 1.0f;
        [Range(1.0f, 1024.0f)]
        public float gloss5 = 512;

        public Color color6 = Color.white;
        public Vector4 normalTiling6 = new Vector4(1, 1, 0, 0);
        public float normalStrength6 = 1.0f;
        public float specStrength6 = 1.0f;
        [Range(1.0f, 1024.0f)]
        public float gloss6 = 512;

        public Color color7 = Color.white;
        public Vector4 normalTiling7 = new Vector4(1, 1, 0, 0);
        public float normalStrength7 = 1.0f;
        public float specStrength7 = 1.0f;
        [Range(1.0f, 1024.0f)]
        public float gloss7 = 512;

        /// <summary>
        /// One value shared by all layers, sent as _Weight.
        /// </summary>
        [Range(0.1f, 1.0f)]
        public float weight = 0.3f;

        public Color specularColor = Color.black;


        /// <summary>
        /// Caches the Terrain before refreshing, since RefreshMaterial needs it; RequireComponent
        /// keeps a Terrain on this object.
        /// </summary>
        public void OnEnable()
        {
            terrain = GetComponent<Terrain>();
            RefreshMaterial();
        }

        /// <summary>
        /// Runs in the editor on inspector changes, so edits show without entering play mode.
        /// </summary>
        public void OnValidate()
        {
            RefreshMaterial();
        }

        private void RefreshMaterial()
        {

            if (terrain == null)
            {
                return;
            }

            // A new block filled from the terrain's current one, so properties not set here
            // survive the write back.
            MaterialPropertyBlock block = new MaterialPropertyBlock();
            terrain.GetSplatMaterialPropertyBlock(block);

            // Property names must match the splat shader's; a name the shader lacks is stored but
            // changes nothing.
            block.SetColor("_Color0", color0);
            block.SetColor("_Color1", color1);
            block.SetColor("_Color2", color2);
            block.SetColor("_Color3", color3);
            block.SetColor("_Color4", color4);
            block.SetColor("_Color5", color5);
            block.SetColor("_Color6", color6);
            block.SetColor("_Color7", color7);

            block.SetFloat("_NormalStrength0", normalStrength0);
            block.SetFloat("_NormalStrength1", normalStrength1);
            block.SetFloat("_NormalStrength2", normalStrength2);
            block.SetFloat("_NormalStrength3", normalStrength3);
            block.SetFloat("_NormalStrength4", normalStrength4);
            block.SetFloat("_NormalStrength5", normalStrength5);
            block.SetFloat("_NormalStrength6", normalStrength6);
            block.SetFloat("_NormalStrength7", normalStrength7);

            block.SetFloat("_SpecStrength0", specStrength0);
            block.SetFloat("_SpecStrength1", specStrength1);
            block.SetFloat("_SpecStrength2", specStrength2);
            block.SetFloat("_SpecStrength3", specStrength3);
            block.SetFloat("_SpecStrength4", specStrength4);
            block.SetFloat("_SpecStrength5", specStrength5);
            block.SetFloat("_SpecStrength6", specStrength6);
            block.SetFloat("_SpecStrength7", specStrength7);

            block.SetFloat("_Gloss0", gloss0);
            block.SetFloat("_Gloss1", gloss1);
            block.SetFloat("_Gloss2", gloss2);
            block.SetFloat("_Gloss3", gloss3);
            block.SetFloat("_Gloss4", gloss4);
            block.SetFloat("_Gloss5", gloss5);
            block.SetFloat("_Gloss6", gloss6);
            block.SetFloat("_Gloss7", gloss7);

            block.SetFloat("_Height0", height0);
            block.SetFloat("_Height1", height1);
            block.SetFloat("_Height2", height2);
            block.SetFloat("_Height3", height3);
            block.SetFloat("_Height4", height4);
            block.SetFloat("_Height5", height5);
            block.SetFloat("_Height6", height6);
            block.SetFloat("_Height7", height7);

            block.SetVector("_Normal0_ST", normalTiling0);
            block.SetVector("_Normal1_ST", normalTiling1);
            block.SetVector("_Normal2_ST", normalTiling2);
            block.SetVector("_Normal3_ST", normalTiling3);
            block.SetVector("_Normal4_ST", normalTiling4);
            block.SetVector("_Normal5_ST", normalTiling5);
            block.SetVector("_Normal6_ST", normalTiling6);
            block.SetVector("_Normal7_ST", normalTiling7);


            block.SetFloat("_Weight", weight);
            block.SetColor("_SpecularColor", specularColor);


            // Until this call the terrain keeps the previous values; each refresh writes all 50
            // values again.
            terrain.SetSplatMaterialPropertyBlock(block);
        }

        public void ClearMaterial()
        {
        }


    }
}
