/*
 * Chooses which lighting volume the main camera is in and blends the main light and fog toward it.
 * Every updateInterval seconds Update searches the volumes, and a change marks a blend. That blend
 * then advances by lerpSpeed each frame until the volume's DoLerp reports done.
 */
using UnityEngine;
using System; 

namespace GSEnv
{
    [Serializable]
    public class GSLightmapTexture
    {
        public Texture2D texture;
        public string assetPath;
    }

    [ExecuteInEditMode]
    public class GSEnvLightingVolumeMgr : MonoBehaviour
    { 
        public float updateInterval = 1.0f;
        public Light mainLight;
        public string lightCullingLayer = "Default";

        public bool isActive = true; 

        [Range(0, 1.0f)]
        public float lerpSpeed = 0.01f;

        float updateTimer;
        int activeVolume = -1;
        bool isChanging = false;

        public GSEnvLightingVolume[] volumes = new GSEnvLightingVolume[] { new GSEnvLightingVolume() };
 
        void OnEnable()
        {
            GetMainLight();
        }

        void GetMainLight()
        {
            // Searches only when no light is assigned. It takes the first directional light that
            // GetLights returns for the named layer, or for layer 0 when the name is empty, and
            // runs only from OnEnable.
            if (mainLight == null)
            {
                int layer = 0;
                if (!string.IsNullOrEmpty(lightCullingLayer))
                {
                    layer = LayerMask.NameToLayer(lightCullingLayer);
                }
                Light[] lights = Light.GetLights(LightType.Directional, layer);
                if (lights.Length > 0)
                {
                    mainLight = lights[0];
                }
            }
        }

        public void SortVolume()
        {

        }
        
        void Update()
        {
            if(mainLight == null)
            {
                return;
            }
            Camera camera = Camera.main;
            if(camera == null)
            {
                return;
            }
            if(isActive)
            {
                // The timer starts at 0, so the first active frame searches at once.
                updateTimer-=Time.deltaTime;
                if(updateTimer <= 0.0f)
                {
                    updateTimer = updateInterval;
                    Vector3 cameraPosition = Camera.main.transform.position; 

                    int newActiveVolume = -1;
                    int maxPriority = int.MinValue;
                    // Scanning from the end with a strict greater-than lets the highest index win
                    // ties. Priorities [0, 2, 2], all containing the camera, select index 2.
                    for (int i = volumes.Length - 1; i >= 0; --i)
                    {
                        if (volumes[i].priority > maxPriority && volumes[i].IsInVolume(cameraPosition))
                        {
                            newActiveVolume = i;
                            maxPriority = volumes[i].priority;
                        }
                    }
                    
                    if (newActiveVolume != activeVolume)
                    {
                        activeVolume = newActiveVolume;
                        isChanging = true;
                    }
                }  
            }   
            
            // If the camera leaves every volume the index becomes -1 and nothing is blended, so
            // the last lighting stays as it is.
            if (activeVolume != -1)
            { 
                if (isChanging)
                {               
                    if (volumes[activeVolume].DoLerp(mainLight, lerpSpeed) == true)
                    {
                        isChanging = false;
                    }
                }
            }
        }
    }
}
