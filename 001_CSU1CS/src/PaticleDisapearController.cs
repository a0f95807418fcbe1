/*
 * On disable, sets every non-null object in needToDisApear active again; enabling changes nothing.
 */
using System.Collections.Generic;
using UnityEngine;

public class PaticleDisapearController : WELLANOMonoBehaviour
{
    public List<GameObject> needToDisApear;

    void OnEnable()
    {
    }

    void OnDisable()
    {
        foreach(var g in needToDisApear)
        {
            if(g != null)
            {
                g.SetActive(true);
            }
        }
    }
}
