/*
 * Moves the object along a ballistic arc each LateUpdate: force times deltaTime is added to the
 * position, and force.y drops by gravity times deltaTime. The object is lifted back onto the
 * terrain if it sinks below it. Once it is below the last sampled ground height and not rising, it
 * snaps to the terrain and stops until re-enabled.
 */
using UnityEngine;

public class ParabolaController : WELLANOMonoBehaviour
{
    public Vector3 force;
    public float gravity;
	protected float groundY;
	public bool parabolaFinish;

    public ParabolaController()
    {
    }

    public void OnEnable()
    {
        parabolaFinish = false;
    }

    void LateUpdate()
    {
		if(parabolaFinish)
		{
			return;
		}

		if(transform.position.y >= groundY || force.y > 0.0f)
		{
			groundY = LuaUtil.TerrainSampleHeight(transform.position);
	        if (transform.position.y < groundY)
	        {
	            Vector3 pos = transform.position;
	            pos.y = groundY;
	            transform.position = pos;
	        }
	        transform.position = transform.position + force * Time.deltaTime;
	        force.y -= gravity * Time.deltaTime;
		}
        else
        {
            Vector3 pos = transform.position;
            pos.y = LuaUtil.TerrainSampleHeight(transform.position);
            transform.position = pos;
            parabolaFinish = true;
        }
    }
}
