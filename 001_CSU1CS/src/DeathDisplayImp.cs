/*
 * One-shot death steps. Each class stores its arguments in the constructor and assigns its Action
 * to the func field that the OneTimeEvent base invokes. Apart from PlayEfxEvent, each Action finds
 * the unit's comp cache and acts through its effect controller. It returns quietly when the
 * object, cache or controller is missing.
 */
using UnityEngine;
using System;

using Float = System.Single;


class PlayEfxEvent : OneTimeEvent // 效果面板 NoticeFX
{
    int _gameObjID;
    string _efxPath;
    string _anchorName;
    Vector3 _offset;
    bool _followAnchor;
    bool _scaleByAnchor;
    Float _duration;
    bool _rotationByAnchor;
    bool _disableWhenDead;
    int _quality;
	int _targetInstID = -1;
	/// <summary>
	/// Checked when the action runs rather than at construction, so changing it also affects events
	/// already queued.
	/// </summary>
	public static bool GlobalEnable = true;
    public PlayEfxEvent(
        int gameObjID,
        string efxPath,
        string anchorName,
        Vector3 offset,
        bool followAnchor,
        bool scaleByAnchor,
        Float duration,
        bool rotationByAnchor,
        bool disableWhenDead,
        int quality,
		int targetInstID,
		int displayPriority
    ) {
        _gameObjID = gameObjID;
        _efxPath = efxPath;
        _anchorName = anchorName;
        _offset = offset;
        _followAnchor = followAnchor;
        _scaleByAnchor = scaleByAnchor;
        _duration = duration;
        _rotationByAnchor = rotationByAnchor;
        _disableWhenDead = disableWhenDead;
        _quality = quality;
        _targetInstID = targetInstID;

		// An empty path or Custom quality always skips the effect. Above priority 1,
		// DeathDisplayUtil.ShouldPlay also decides from quality. A skipped event keeps func null.
		bool skipEffect = false;
		if (efxPath == String.Empty)
		{
			skipEffect = true;
		}
		if ((int)BGCULevel.Custom == quality)
		{
			skipEffect = true;
		}
		if (displayPriority > 1)
		{
			if (!DeathDisplayUtil.ShouldPlay(quality))
			{
				skipEffect = true;
			}
		}
		if (skipEffect)
		{
			func = null;
		}
		else
		{
			func = Action;
		}
    }

    void Action()
    {
        if (!GlobalEnable) return;

		int anchorResult;
		// An anchor name missing from unitAnchors leaves anchorResult at 0.
		DeathDisplayUtil.unitAnchors.TryGetValue(_anchorName, out anchorResult);
		// The follow, rotation, scale and disable-when-dead flags are packed into one attribute
		// value, with the last packed flag always false.
		LuaObjectUtil.GObjEfxPlay(_gameObjID, _efxPath, anchorResult, _quality, _offset.x, _offset.y, _offset.z, _duration, DeathDisplayUtil.PackEfxAnchorAttr(_followAnchor, _rotationByAnchor, _scaleByAnchor, _disableWhenDead, false), _targetInstID, false);
    }
}

class DeactivateUnitEvent : OneTimeEvent
{
    UnityEngine.GameObject _obj;
    public DeactivateUnitEvent(UnityEngine.GameObject obj)
    {
        _obj = obj;
        func = Action;
    }

    void Action()
    {
	    // Hides the unit's renderers through its effect controller rather than deactivating the
	    // GameObject.
	    if (_obj != null)
	    {
		    var compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(_obj.GetInstanceID());
		    if (compCache != null && compCache.CEffectController != null)
		    {
			    compCache.CEffectController.HideRenderer();
		    }
	    }
    }
}

class FadeOutEffectEvent : OneTimeEvent
{
    UnityEngine.GameObject _obj;
    Float _duration = -1f;
    public FadeOutEffectEvent(UnityEngine.GameObject obj, Float duration)
    {
        _obj = obj;
        _duration = duration;
        func = Action;
    }

    void Action()
    {
        if (_obj == null) return;

		var compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(_obj);
		if (compCache != null)
		{
			var controller = compCache.CEffectController;
			if (controller == null) return;
			// Starts a dissolve body effect over _duration, with every other argument empty, zero,
			// false or null.
			controller.OnBodyEffectStart((int)(CMaterialEffectType.EMET_DISSOLVE), _duration, String.Empty, 0f, false, 0f, String.Empty, 
				String.Empty, null);
		}
    }
}

class ThreeToOneEvent : OneTimeEvent
{
    UnityEngine.GameObject _obj;
    Float _duration = -1f;
    public ThreeToOneEvent(UnityEngine.GameObject obj, Float duration)
    {
        _obj = obj;
        _duration = duration;
        func = Action;
    }

    void Action()
    {
        if (_obj == null) return;

        var compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(_obj);
        if (compCache != null)
        {
            var controller = compCache.CEffectController;
            if (controller == null) return;

            // Starts the same dissolve as FadeOutEffectEvent, over _duration.
            controller.OnBodyEffectStart((int)CMaterialEffectType.EMET_DISSOLVE, _duration, String.Empty, 0f, false, 0f, String.Empty, 
	            String.Empty, null);
        }
    }
}

class BurnDownEffectEvent : OneTimeEvent
{
    UnityEngine.GameObject _obj;
    Float _duration = -1f;
    string _mat = String.Empty;
	
	public BurnDownEffectEvent(UnityEngine.GameObject obj, Float duration, string mat)
    {
        _obj = obj;
        _duration = duration;
        func = Action;
        _mat = mat;
    }

    void Action()
    {
        if (_obj == null) return;

        var compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(_obj);
        if (compCache != null)
        {
            var controller = compCache.CEffectController;
            if (controller == null) return;

            // Uses the thinning body effect with the given material name instead of a dissolve.
            controller.OnBodyEffectStart((int)CMaterialEffectType.EMET_THINNING, _duration, _mat, 0f, false, 0f, String.Empty, 
	            String.Empty, null);
        }
    }
}
