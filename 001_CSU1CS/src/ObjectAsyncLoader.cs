/*
 * Polls an asynchronous pool request. When it is done, the loaded object is mounted under this one
 * with a zeroed local transform, given the stored target and aim units, and its effect controller
 * is linked to this object's own. OnUpdate returns true while the request is pending and false
 * once it is handled or this component is destroyed, so the caller can stop polling on false.
 */
using LuaInterface;
using UnityEngine;


public class ObjectAsyncLoader : WELLANOMonoBehaviour
{
   public AsyncPoolCreateObjectRequest request;
   /// <summary>
   /// Seconds before this object is passed to the pool manager's Destroy once loading finishes;
   /// zero or less means no timed destroy.
   /// </summary>
   public float delayDestroy = -1;
   public GameObject target;
   public GameObject aimUnit;
   BaseEffectController baseEfxCtrl = null;

   bool loadFinish = false;
   bool destroyed = false;

   public delegate void ReplaceComp<T>(T tmpCmp, T newComp);
   public void Init(AsyncPoolCreateObjectRequest _request, float _delayDestroy = -1)
   { 
	   request = _request;
	   delayDestroy = _delayDestroy;
	   loadFinish = false;
   }

   /// <summary>
   /// Reuses an existing BaseEffectController after ClearArgs, or adds one. OnUpdate links the
   /// child controller only after this has been called.
   /// </summary>
   public BaseEffectController AddEffectCtrl()
   {
        BaseEffectController baseEfx = gameObject.GetComponent<BaseEffectController>();
        if (baseEfx != null)
        {
            baseEfx.ClearArgs();
        }
        else
        {
            baseEfx = gameObject.AddComponent<BaseEffectController>();
        }
	
        baseEfxCtrl = baseEfx;
        return baseEfx;
   }

   public void Clear()
   {
		target = null;
		aimUnit = null;
		request = null;
   }

   public void SetTargetUnit(GameObject _target)
   {
	   target = _target;
   }

   public void SetAimUnit(GameObject _aimUnit)
   {
	   aimUnit = _aimUnit;
   }

   public void OnDestroy()
   {
		destroyed = true;
   }

   public ReplaceComp<BaseEffectController> onReplaceBaseEfxCtrlComp;
   public bool OnUpdate()
   {
      if(destroyed)
      {
          return false;
      }
      if(request != null && request.IsDone())
      {
	      var asyncObj = request.GetObject() as GameObject;
	      if (asyncObj != null)
	      {
              asyncObj.name = asyncObj.name;
              asyncObj.transform.parent = gameObject.transform;
              asyncObj.transform.localPosition = Vector3.zero;
              asyncObj.transform.localRotation = Quaternion.identity;
              asyncObj.transform.localScale = Vector3.one;
			  if(delayDestroy > 0)
			  {
				  BGObjectPoolManager.Instance.Destroy(gameObject, delayDestroy);
			  }
			  loadFinish = true;  
	      
		      BGParticleController bgPartileCtrl = asyncObj.GetComponent<BGParticleController>();
		      if(bgPartileCtrl != null)
		      {
			      if(target != null)
			      {
				      bgPartileCtrl.SetTargetUnit(target);
			      }

			      if(aimUnit != null)
			      {
				      bgPartileCtrl.SetAimUnit(aimUnit);
			      }
		      }
              BaseEffectController childEfxCtrl = asyncObj.GetComponent<BaseEffectController>();
              if(childEfxCtrl != null && baseEfxCtrl != null)
              {
                  childEfxCtrl.SetParentEfxCtrl(baseEfxCtrl);
                  // The replace callback fires at most once per assignment, because it is cleared
                  // right after the call.
                  if(onReplaceBaseEfxCtrlComp != null) 
                  {
                      onReplaceBaseEfxCtrlComp(baseEfxCtrl, childEfxCtrl);
                      onReplaceBaseEfxCtrlComp = null;

                  }
                  childEfxCtrl.PlayParticle();
              }
	      }
		  // A finished request returns false even when its object is not a GameObject, so it is
		  // never polled again.
		  return false;
		}
      return true;
   }
}
