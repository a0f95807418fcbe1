using UnityEngine;

/// <summary>
/// A 2D trigger handler set from Lua.
/// </summary>
public delegate void FuncBehaviourDelegate(Collider2D other);
