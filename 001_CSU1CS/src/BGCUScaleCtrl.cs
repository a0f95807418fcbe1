/*
 * Sets a unit's scale to its base scale times the product of 22 independent slot factors, each of
 * which can jump or ramp to a target. SetScaleInfo sets a slot's goal. OnThreadUpdate advances
 * ramps at a constant rate and stores the result in targetScale, which OnLateUpdate writes to the
 * transform. Instant changes go through SetScaleOfID, which writes the transform at once.
 * OnDisable resets every slot to 1.
 */
using UnityEngine;
using System.Collections.Generic;

public class BGCUScaleCtrl : BGCUCompElement
{
    public class ScaleInfo
    {
        public float scaleTimer = 0;
        public float scaleSpeed = 0;
        public float cur = 1;
        public float endScale = 1;
    }

    private BGCUDataController dataCtrl;

    List<ScaleInfo> addScale = new List<ScaleInfo>();

    float originalScale = 1.0f;
    float targetScale = 1.0f;
    // Use this for initialization

    public BGCUScaleCtrl(BGCUCompCache compCache):base(compCache)
    {
        Init();
    }

    public override void OnDestroy()
    {
        compCache = null;
    }

    void Init()
    {
        dataCtrl = compCache.CDataController;
        addScale.Clear();
        // Valid slot ids are 0..21; the setters ignore ids outside that range, and GetScaleOfID
        // returns 1 for them.
        int scaleMaxNum = 22;
        for (int i = 0; i < scaleMaxNum; i++ )
        {
            addScale.Add(new ScaleInfo());
        }

        if (dataCtrl.unitCDesc != null)
        {
            this.originalScale = dataCtrl.unitCDesc.scale;
        }     
    }

    public override void OnDisable()
    {
        ResetScale();
    }

    public void OnThreadUpdate(float delta)
    {
        int num = addScale.Count;
        float s = 1.0f;
        for (int i = 0; i < num; i++)
        {
            ScaleInfo info = addScale[i];
            if (info.scaleTimer > 0)
            {
                info.scaleTimer -= delta;
                float scale = GetScaleOfID(i);
                // The step is clamped at endScale so a ramp never overshoots. From 1.0 toward 1.5
                // over 2 s, the speed is 0.25 per second, and a 0.1 s step gives 1.025.
                scale += info.scaleSpeed * delta;
                if (info.scaleSpeed < 0)//缩小
                {
                    if (scale < info.endScale)
                    {
                        scale = info.endScale;
                    }
                } else {//放大
                    if(scale > info.endScale){
                        scale = info.endScale;
                    }
                }
                addScale[i].cur = scale;
            }
            // Slots without an active timer contribute their last value.
            s *= addScale[i].cur;
        }
        targetScale = originalScale * s;
    }

    // Update is called once per frame
    public void OnLateUpdate()
    {
        SetScale(targetScale, targetScale, targetScale);
    }

    public void SetScaleInfo(int id, float scalePercent, float scaleTime)
    {
        if (id < 0 || id >= addScale.Count)
            return;
        ScaleInfo info = addScale[id];
        // scalePercent is in hundredths of a percent: 5000 gives a factor of 1.5 and -2000 gives
        // 0.8.
        if (scaleTime < 0.1f)//如果小于0.1,认为是一瞬间
        {
            SetScaleOfID(id, 1 + scalePercent / 10000.0f);
            info.scaleSpeed = 0;
            info.scaleTimer = 0;
            info.endScale = 1.0f;
        }
        else
        {
            info.scaleTimer = scaleTime;
            float curScale = GetScaleOfID(id);
            info.endScale = 1 + scalePercent / 10000.0f;
            // Speed is measured from the slot's current value, so a new ramp starts from wherever
            // the previous one stopped.
            info.scaleSpeed = (info.endScale - curScale) / scaleTime;
        }
    }

    public void SetScaleOfID(int id, float s)
    {
        if (id < 0 || id >= addScale.Count)
            return;
        addScale[id].cur = s;
        float ss = 1.0f;
        for (int i = 0; i < addScale.Count; i++)
        {
            ss *= addScale[i].cur;
        }
        float scale = originalScale * ss;
        SetScale(scale, scale, scale);
    }

    float GetScaleOfID(int id)
    {
        if (id < 0 || id >= addScale.Count)
            return 1.0f;
        return addScale[id].cur;
    }

    void ResetScale()
    {
        for (int i = 0; i < addScale.Count; i++)
        {
            addScale[i].cur = 1;
        }
        SetScale(originalScale, originalScale, originalScale);
    }

    void SetScale(float x, float y, float z)
    {
        transform.localScale = new Vector3(x, y, z);
    }

}
