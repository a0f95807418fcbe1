/*
 * Registers this object with a shadow-map collector found on the GameObject named GSEnvRenderer,
 * and records this object's meshes into a shadow command buffer. OnEnable registers, then
 * snapshots every child renderer that has a mesh into a list of items holding mesh, materials,
 * layer mask, bounds and a world matrix. DrawShadowCB walks that snapshot, asks the collector to
 * cull each item, and records one draw per material slot. OnDisable unregisters under the same
 * instance ID.
 */
using System.Collections.Generic;
using GSEnv;
using UnityEngine;
using UnityEngine.Rendering;

namespace GSEnv
{
    [ExecuteInEditMode]
    public class GSShadowMapRenderer : MonoBehaviour, GSShadowRenderer
    {
        /// <summary>
        /// Looked up once by name in OnEnable; stays null when no such object or component exists.
        /// </summary>
        GSShadowMapCollecter shadowCollecter;
        /// <summary>
        /// Refilled on each OnEnable from GetComponentsInChildren, which includes renderers on this
        /// object itself.
        /// </summary>
        public List<Renderer> renderers = new List<Renderer>();

        //这里给Lightmap渲染和阴影渲染重用
        private List<EnvRenderableItem> renderItems = new List<EnvRenderableItem>();

        private void OnEnable()
        {

            if (shadowCollecter == null)
            {
                GameObject go = GameObject.Find("GSEnvRenderer");
                if (go != null)
                    shadowCollecter = go.GetComponent<GSShadowMapCollecter>();
            }

            if (shadowCollecter != null)
            {
                // The instance ID is the key; OnDisable passes the same ID to unregister.
                shadowCollecter.RegShadowObject(GetInstanceID(), this, GSShadowType.Static);
            }

            renderers.Clear();

            //获取所有的渲染组建
            Renderer[] rs = GetComponentsInChildren<Renderer>();
            foreach (Renderer r in rs)
            {
                renderers.Add(r);
            }

            renderItems.Clear();
            //转换Item　列表
            foreach (Renderer r in renderers)
            {
                // Renderers without a MeshFilter are skipped, except a SkinnedMeshRenderer, which
                // supplies its own shared mesh.
                MeshFilter mf = r.GetComponent<MeshFilter>();
                SkinnedMeshRenderer smr = r as SkinnedMeshRenderer;
                if (mf != null || smr != null)
                {
                    EnvRenderableItem item = new EnvRenderableItem();
                    item.mesh = mf != null ? mf.sharedMesh : smr.sharedMesh;
                    item.materials = r.sharedMaterials;
                    // Layer index turned into a one-bit mask, e.g. layer 8 gives 256, so it can be
                    // tested against a layer mask.
                    item.layer = 1 << r.gameObject.layer;
                    // Bounds and matrix are captured once here. Moving the object later does not
                    // change what DrawMesh uses until OnEnable runs again.
                    item.bounds = r.bounds;
                    item.objectToWorld = Matrix4x4.TRS(r.transform.position, r.transform.rotation, r.transform.lossyScale);
                    item.renderer = r;
                    item.isSkinnedMesh = (smr != null);
                    renderItems.Add(item);
                }
            }
        }

        private void OnDisable()
        {
            if (shadowCollecter != null)
            {
                ///角色隐藏后清理调shadow map
                shadowCollecter.UnregShadowObject(GetInstanceID());
            }
        }


        /// <summary>
        /// Records draws for each item that the collector's CullingRenderer accepts, one draw per
        /// material slot, using the slot index as the submesh index. shadowMat replaces the item's
        /// own materials, which only contribute their _MainTex.
        /// </summary>
        public void DrawShadowCB(ref CommandBuffer shadowCB, Material shadowMat = null, int shadowPass = -1)
        {
            GSEnvUtil.ProfileBegin("ShadowMapRenderer.DrawShadowCB");

            //屏蔽检查生成阴影贴图，直接画
            foreach (EnvRenderableItem renderableItem in renderItems)
            {
                //检查是否需要绘制(视锥剔除）
                //Layer过滤
                //bounds
                if (shadowCollecter.CullingRenderer(renderableItem.layer, renderableItem.bounds))
                {
                    //如果有效，使用渲染数据渲染这个
                    //渲染所有的子mesh
                    Material[] mats = renderableItem.materials;
                    //材料对应的MPB
                    MaterialPropertyBlock mpb = null;
                    MaterialPropertyBlock originMpb = null;
                    if (renderableItem.isSkinnedMesh == true)
                    {
                        // The renderer's current block is saved before the submesh loop overwrites
                        // it.
                        originMpb = new MaterialPropertyBlock();
                        renderableItem.renderer.GetPropertyBlock(originMpb);
                    }

                    for (int submeshIndex = 0; submeshIndex < mats.Length; ++submeshIndex)
                    {
                        GSEnvUtil.ProfileBegin("RenderShadowMap");

                        // Only _MainTex carries over from the item's material into the shadow
                        // draw.
                        if (mats[submeshIndex] != null && mats[submeshIndex].HasProperty(GSShaderID._MainTex) == true)
                        {
                            Texture tex = mats[submeshIndex].GetTexture(GSShaderID._MainTex);
                            if (tex != null)
                            {
                                mpb = new MaterialPropertyBlock();
                                mpb.SetTexture(GSShaderID._MainTex, tex);
                            }
                        }

                        //如果是SkinMeshRenderer，分开画，性能不好
                        if (renderableItem.isSkinnedMesh == true)
                        {
                            // CommandBuffer.DrawRenderer takes no property block, so the block has
                            // to be set on the renderer itself.
                            renderableItem.renderer.SetPropertyBlock(mpb);
                            // Skinned items go through the renderer, so its deformed mesh is
                            // drawn; static items use the stored mesh and snapshot matrix instead.
                            shadowCB.DrawRenderer(renderableItem.renderer, shadowMat, submeshIndex);
                        }
                        else
                        {
                            //专门优化的
                            shadowCB.DrawMesh(renderableItem.mesh, renderableItem.objectToWorld,
                                shadowMat, submeshIndex, 0, mpb);
                        }
                        GSEnvUtil.ProfileEnd();
                    }

                    if (renderableItem.isSkinnedMesh == true)
                    {
                        // Restored only after every submesh is recorded, so the renderer keeps its
                        // own properties afterwards.
                        renderableItem.renderer.SetPropertyBlock(originMpb);
                    }

                }
            }
            GSEnvUtil.ProfileEnd();
        }
    }
}
