/*
 * Each frame this watches for Tab and Return. Tab moves the UI selection to the selectable below
 * the current one, or above it if there is none below, or to the first registered selectable when
 * nothing active is selected. Return invokes the enter callback. OnSelect and OnDeselect set a
 * flag that gates the Tab handling, and every frame without Tab or Return sets the flag back to
 * true. The callback is cleared on disable, so owners must assign it again after re-enabling.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class BGCUInputNavigator: WELLANOMonoBehaviour, ISelectHandler, IDeselectHandler
{
	public delegate void PressEnterCallback();

	EventSystem eventSystem;                    //事件系统
	bool mIsSelect = true;                      //是否被选中

	public PressEnterCallback OnEnetrCallback;  //回车回调

	private void OnDisable()
	{
		OnEnetrCallback = null;
	}

	// Use this for initialization	
	void Start () {
        eventSystem = EventSystem.current;
	}            
	
	// Update is called once per frame
	void Update () {   	    
	    if (Input.GetKeyDown(KeyCode.Tab))                      //按下Tab键
        {
            // The flag is false only after a deselect with no quiet frame since, so Tab is ignored
            // in that window.
            if (!mIsSelect)
                return;
            Selectable nextSelectObj = null, selectObj = null;
            if (eventSystem.currentSelectedGameObject != null && eventSystem.currentSelectedGameObject.activeInHierarchy)
            {
                selectObj = eventSystem.currentSelectedGameObject.GetComponent<Selectable>();
            }
            if (selectObj != null)
            {
                nextSelectObj = selectObj.FindSelectableOnDown();
                // Navigation falls back upward, so Tab on the last field goes to the one above
                // instead of doing nothing.
                if (nextSelectObj == null)
                    nextSelectObj = selectObj.FindSelectableOnUp();
            }
            else
            {
                if (Selectable.allSelectables.Count > 0)
                {
                    // The first entry of the registry is used when there is no starting point, so
                    // the result depends on that list's order.
                    nextSelectObj = Selectable.allSelectables[0];
                }
            }
            if (nextSelectObj != null)
                nextSelectObj.Select();
        }
        else if (Input.GetKeyDown(KeyCode.Return))              //回车键
        {
            if (OnEnetrCallback != null)
                OnEnetrCallback();
        }
        else
        {
            mIsSelect = true;
        }
	}
    public void OnSelect(BaseEventData eventData)
    {
        mIsSelect = true;
    }

    /// <summary>
    /// Called by the EventSystem when the associated input module gives up on this object.
    /// </summary>
    public void OnDeselect(BaseEventData eventData)
    {
        mIsSelect = false;
    }
}
