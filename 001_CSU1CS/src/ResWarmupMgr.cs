/*
 * Prepares asset bundle loading and, once until OnGameRestart clears the flag, loads the shader
 * bundles and warms up the shader variant collection they hold. Every call then forces a garbage
 * collection and unloads unused assets.
 */
using System;

using LuaInterface;

using UnityEngine;





public class ResWarmupMgr

{

    static bool warmuped = false;



    public static void Init()

    {

        BGAssetBundleManager.Instance.Init();



        //shader warmup

        if (!warmuped)

        {

            string shaderVariantName = "U1ShaderVariants.shadervariants";



            AssetBundle shaderWithVariantBundle = null;

            string[] bundleNames = new[] {"shader", "shader_var"};
            for (var index = 0; index < bundleNames.Length; index++)
            {
                // A missing bundle is logged and skipped; the other one is still tried.
                var b = BGAssetBundleManager.Instance.LoadAssetBundle(bundleNames[index], false);

                if (b == null)
                {
                    WELLANOLogBase.LogErr("ResWarmupMgr: Load shader bundle fail!" + bundleNames[index]);
                    continue;
                }

                b.LoadAllAssets();
                // If both bundles contain the collection, the later one in the list wins.
                if (b.Contains(shaderVariantName))
                {
                    shaderWithVariantBundle = b;
                }
            }

            if (shaderWithVariantBundle != null)

            {

                ShaderVariantCollection shader = shaderWithVariantBundle.LoadAsset<ShaderVariantCollection>(shaderVariantName);



                if (shader != null)

                {

                    WELLANOLog.LogImpt("shader variant warmup.");

                    shader.WarmUp();

                }

            }



            // Set even when loading failed, so a failed warmup is not retried until OnGameRestart.
            warmuped = true;

        }



        GC.Collect();

        Resources.UnloadUnusedAssets();

    }



    public static void OnGameRestart()

    {

        warmuped = false;

    }



}
