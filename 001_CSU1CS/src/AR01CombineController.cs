/*
 * Fades two shader floats, brightness and intensity, on the materials of each direct child from a
 * start value to a target value over mDurationTime seconds, after an optional delay. Awake caches
 * the property IDs and the child materials. Show or Hide set the endpoints and call Run, which
 * computes the deltas and arms the countdown. Update then advances the timer, maps elapsed time
 * through speedCurve, writes the blended values, and snaps to the targets and stops once both are
 * close. Hide also schedules the object's destruction.
 */
using UnityEngine;

public class AR01CombineController : MonoBehaviour {

    private int _Brightness;
    private int _Intensity;

    /// <summary>
    /// Counted down in place by Update, so one run uses it up and later runs start at once unless
    /// it is set again.
    /// </summary>
    public float mDelayTime;
    public float mDurationTime = 2f;
    public float _Brightness_from;
    public float _Brightness_to = 1.28f;
    public float _Intensity_from;
    public float _Intensity_to = 1.28f;

	/// <summary>
	/// Maps elapsed fraction 0..1 to blend fraction.
	/// </summary>
	public AnimationCurve speedCurve = AnimationCurve.Linear (0, 0, 1, 1);


	System.Collections.Generic.List<Material> childMats = new System.Collections.Generic.List<Material>();

    private float lastTime;
    private float deltaBright;
    private float deltaIntensity;



    void Awake()
    {
        _Brightness = Shader.PropertyToID("_Brightness");
        _Intensity = Shader.PropertyToID("_Intensity");

        // Each direct child needs a Renderer; materials are gathered only here, so children added
        // later are not faded.
        for (int i = 0; i < transform.childCount; ++i)
        {
            childMats.Add(transform.GetChild(i).GetComponent<Renderer>().material);
        }
    }

	void Start () 
    {
	
	}

    bool running = false;
    /// <summary>
    /// The deltas come from the current endpoints, so the endpoints must be set before this call;
    /// mDelayTime is not reset here.
    /// </summary>
    void Run()
    {
        deltaBright = _Brightness_to - _Brightness_from;
        deltaIntensity = _Intensity_to - _Intensity_from;
        lastTime = mDurationTime;
        running = true;
    }


	// Update is called once per frame
	void Update () 
    {
        if (!running)
            return;


        if(mDelayTime > 0)
        {
            mDelayTime -= Time.deltaTime;
            return;
        }

		if (lastTime > 0) 
        {
			lastTime -= Time.deltaTime;

		}

		// Example: duration 2 with 1.5 left gives (2-1.5)/2 = 0.25; on the linear curve brightness
		// from 0 to 1.28 becomes 0.32.
		float percent = speedCurve.Evaluate( (mDurationTime-lastTime)/mDurationTime);

        float currentBrightValue = _Brightness_from + deltaBright * percent;
        float currentIntensityValue = _Intensity_from + deltaIntensity * percent;
        if (_Brightness_to != currentBrightValue)
        {
            for (int i = 0; i < childMats.Count; ++i)
            {
                childMats[i].SetFloat(_Brightness, currentBrightValue);
            }
        }

        if (_Intensity_to != currentIntensityValue)
        {
            for (int i = 0; i < childMats.Count; ++i)
            {
                childMats[i].SetFloat(_Intensity, currentIntensityValue);
            }
        }

        // The tolerance is 3% of deltaBright; for Show it is 1.28*0.03 = 0.0384, so the fade ends
        // near percent 0.97 and the exact targets are written below.
        if(IsValueCloseTo(_Brightness_to, currentBrightValue)
            && IsValueCloseTo(_Intensity_to, currentIntensityValue))
        {
            running = false;
            for (int i = 0; i < childMats.Count; ++i)
            {
                childMats[i].SetFloat(_Brightness, _Brightness_to);
            }
            for (int i = 0; i < childMats.Count; ++i)
            {
                childMats[i].SetFloat(_Intensity, _Intensity_to);
            }
        }
	}

    bool IsValueCloseTo(float v, float targetV)
    {
        return Mathf.Abs(v - targetV) < deltaBright * 0.03f;
    }

    public void Show()
    {
        _Brightness_from = 0;
        _Brightness_to = 1.28f;
        _Intensity_from = 0;
        _Intensity_to = 1.28f;
        Run();
    }

    public void Hide()
    {
        _Brightness_from = 1.28f;
        _Brightness_to = 0;
        _Intensity_from = 1.28f;
        _Intensity_to = 0;
        Run();
        // The destroy delay ignores a negative leftover delay; with delay 0.5 and duration 2 the
        // object goes after 2.5 s.
        GameObject.Destroy(gameObject, Mathf.Max(0f, mDelayTime) + mDurationTime);
    }
}
