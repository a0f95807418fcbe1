/*
 * Spins the object every frame by rotationSpeed degrees per second on each axis. The rotation is
 * applied in world space when world is set, and otherwise relative to the parent.
 */
using UnityEngine;


public class ObjectRotationController : WELLANOMonoBehaviour
{
	public Vector3 rotationSpeed = Vector3.zero;
	public bool world = true;

	void Update()
	{
		Quaternion rot = Quaternion.Euler(rotationSpeed * Time.deltaTime);
		if (world)
		{
			transform.rotation = MathUtility.NaNSafeQuaternion(rot * transform.rotation, transform.rotation);
		}
		else
		{
			transform.localRotation = MathUtility.NaNSafeQuaternion(rot * transform.localRotation, transform.localRotation);
		}
	}
}
