/*
 * Keeps one color slot per color change type and applies their blend to the unit. SetColorOfID
 * sets a slot and its reset timer, then averages every slot with nonzero alpha and sends the
 * result through the data controller, or reverts when none remain. OnUpdate counts the timers down
 * and clears expired slots.
 */
using System.Collections.Generic;
using UnityEngine;


public class BGCUColorCtrl : BGCUCompElement
{
    public class ColorInfo
    {
        public Color color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        public float resetTime = -100.0f;
    }

    BGCUDataController dataCtrl = null;

    List<ColorInfo> addColor = new List<ColorInfo>();

    bool firstBorn = true;


    public BGCUColorCtrl(BGCUCompCache compCache)
        : base(compCache)
    {
        this.Init();
    }

    /// <summary>
    /// 销毁
    /// </summary>
    public override void OnDestroy()
    {
        compCache = null;
    }

    void Init()
    {
        dataCtrl = compCache.CDataController;
        addColor.Clear();
		// Slots are indexed by change type, so SetColorOfID ignores ids outside 0 to TOTAL-1.
		for (int i = 0; i < (int) U1ConstDefine.BUColorChangeType.TOTAL; i ++)
        {
            addColor.Add(new ColorInfo());
        }
    }

    /// <summary>
    /// 更新
    /// </summary>
    public override void OnUpdate()
    {
        float deltaTime = Time.deltaTime;
        for (int i = 0; i < addColor.Count; i ++ )
        {
            ColorInfo info = addColor[i];
            // Only positive timers run; the -100 default marks a slot with no timeout.
            if (info.resetTime > 0.0f)
            {
                info.resetTime -= deltaTime;
                if (info.resetTime < 0.0f)
                {
                    SetColorOfID(i, new Color(0.0f, 0.0f, 0.0f, 0.0f), -100.0f);
                }
            }
        }
    }

    public void SetColorOfID(int id, Color c, float resetTime)
    {
        if (id < 0 || id >= addColor.Count)
            return;

        addColor[id].color = c;
        addColor[id].resetTime = resetTime;

        Color color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        int num = 0;
        // Example: (1,0,0,1) and (0,0,1,0.5) average to (0.5,0,0.5,0.75); slots with zero alpha
        // are skipped entirely.
        for (int i = 0; i < addColor.Count; i ++ )
        {
            Color clr = addColor[i].color;
            if (clr.a != 0.0f)
            {
                color.r += clr.r;
                color.g += clr.g;
                color.b += clr.b;
                color.a += clr.a;
                ++num;
            }
        }

        if (num > 0)
        {
            color.r /= num;
            color.g /= num;
            color.b /= num;
            color.a /= num;
            SetColor(color, id);
        }
        else
        {
            RemoveColor();
        }
    }

    void SetColor(Color c, int id)
    {       
        dataCtrl.ChangeColor("ColorCtrl", ShaderConst._Color, c);
    }

    void RemoveColor()
    {
        dataCtrl.RevertChangedColor("ColorCtrl", ShaderConst._Color);
    }
}
