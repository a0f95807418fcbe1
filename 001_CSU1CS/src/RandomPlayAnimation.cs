using System;
using UnityEngine;

/// <summary>
/// 随机播放动画
/// </summary>
public class RandomPlayAnimation : MonoBehaviour
{
    // 开始时进行一次随机动画位置播放
    void Start()
    {
        //Get Component;
        Animation anim = GetComponent<Animation>();
        //Get Active Clip:
        AnimationState state = anim[anim.clip.name];
        // Returns early when the default clip has no state in the Animation component.
        if (state == null)
        {
            return;
        }
        //Get Random Number;
        float randomTime = UnityEngine.Random.Range(0, state.length);
        //Disable AnimationState,So it does not play automatically;
        state.enabled = false;
        //Set Pos;
        state.time = randomTime;
        //Change Pos;
        anim.Sample();
        //Enable it ,so play animation;
        state.enabled = true;
    }

}
