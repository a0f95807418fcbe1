/*
 * Lets other code swap the Animator's controller between two assigned assets by index; only 1 and
 * 2 act, and any other index leaves the controller unchanged.
 */
using UnityEngine;

[ExecuteInEditMode]
public class ControllerSwitch : MonoBehaviour 
{
    public RuntimeAnimatorController anim1;
    public RuntimeAnimatorController anim2;

	void Start () 
    {
        Animator anim = gameObject.GetComponent<Animator>();
	}

    public void SetTargetControllerIndex(int iIndex) 
    {
        switch (iIndex)
        {
            case 1:
                gameObject.GetComponent<Animator>().runtimeAnimatorController = anim1;
                break;
            case 2:
                gameObject.GetComponent<Animator>().runtimeAnimatorController = anim2;
                break;
        }
    }

	void Update () 
    {
	    
	}
}
