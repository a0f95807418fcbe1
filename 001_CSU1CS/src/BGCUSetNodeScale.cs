/*
 * Applies one local scale vector to every non-null transform in childs, leaving their positions
 * and rotations unchanged.
 */
using UnityEngine;

public class BGCUSetNodeScale : WELLANOMonoBehaviour
{

    public void UpdateNodeScale(Vector3 scale)
    {
        for (int i = 0; i < childs.Length; i++)
        {
            if(childs[i] == null)
            {
                continue;
            }
            childs[i].localScale = scale;
        }
    }

    public Transform[] childs;
}
