/*
 * Loads the rim light effect assets named in the test config from a fixed folder and indexes them
 * by list position; the data can be dropped again. The last constructed instance is published as
 * the static Instance.
 */
using System.Collections.Generic;

public class BGGeneralRimLightEfxManager {

    public static BGGeneralRimLightEfxManager Instance;

    public BGGeneralRimLightEfxManager()    {
        Instance = this;
    }

    private static string path = "Assets/RawAssetGGG/FX/ScriptableObject/BeHitEffectData/";
    public Dictionary<int, GSRimLightEffectInfo> rimLightData { get; private set; }  

    public void Init()   {
        rimLightData = new Dictionary<int, GSRimLightEffectInfo>();
        CSCTestConf cTest = CSCGameDB.GetInstance().GetTestConf();
        string[] rimLightDataNames = cTest.gggRimLightDataName;
        // Keys are one-based list positions, so names a and b give ids 1 and 2; a name whose asset
        // fails to load leaves its id unused rather than shifting later ones.
        for (int i=0;i<rimLightDataNames.Length; i++)   {
            GSRimLightEffectInfo dataAsset = BGObjectPoolManager.Instance.LoadAsset<GSRimLightEffectInfo>(path + rimLightDataNames[i] + ".asset");
            if (dataAsset != null)  {
                rimLightData.Add(i + 1, dataAsset);
            }
        }
    }

    public void AddOneDataToRimLightData(int dataID, string oneDataName)  {

    }

    public void CleanRimLightData() {
        if (rimLightData == null) {
            return;
        }

        // After this, Init has to run again before rimLightData can be read.
        rimLightData = null;
    }

}
