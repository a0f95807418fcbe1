/*
 * Counts down a set duration and turns elapsed time into an elastic ease-out value; OnUpdate
 * returns false once the countdown passes zero.
 */
using UnityEngine;

public class BGCUEaseOutElasticRotation
{
    //奇异缓动计时器
    private float timer = 0;
    private float duration = 1.0f;
    private float adjust = 0.5f;

    public BGCUEaseOutElasticRotation()
    {

    }

    public void Init(float _adjustment, float _duration)
    {
        timer = _duration;
        adjust = _adjustment;
        duration = _duration;
    }

    public bool OnUpdate(float deltaTime, out float easeOutRate)
    {

        timer -= deltaTime;
        float t = (duration - timer) / duration;
        easeOutRate = EaseOutElastic(t, adjust);


        if(timer<0.0f)
        {
            return false;
        }
        return true;
    }

    private float EaseOutElastic(float t, float p)
    {
        // With p = 0.5, t = 0 gives 1 × sin(−π/2) + 1 = 0, and t = 1 gives about 0.999.
        return Mathf.Pow(2, -10 * t) * Mathf.Sin((t - p / 4) * (2 * Mathf.PI) / p) + 1;
    }
}
