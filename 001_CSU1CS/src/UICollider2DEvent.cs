using UnityEngine;

/// <summary>
/// Passes Unity's 2D trigger enter, stay and exit messages, with the other collider, to delegates.
/// Each delegate is optional, and an unset one makes its message do nothing.
/// </summary>
public class UICollider2DEvent : WELLANOMonoBehaviour {

	public FuncBehaviourDelegate onTriggerStay2D;
	public FuncBehaviourDelegate onTriggerEnter2D;
	public FuncBehaviourDelegate onTriggerExit2D;

	public void OnTriggerStay2D(Collider2D other)
	{
		if (onTriggerStay2D != null) 
		{
			onTriggerStay2D(other);
		}
	}

	public void OnTriggerEnter2D(Collider2D other)
	{
		if (onTriggerEnter2D != null) 
		{
			onTriggerEnter2D(other);
		}
	}

	public void OnTriggerExit2D(Collider2D other)
	{
		if (onTriggerExit2D != null) 
		{
			onTriggerExit2D(other);
		}
	}
}
