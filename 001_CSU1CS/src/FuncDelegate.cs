using UnityEngine.EventSystems;

/// <summary>
/// A UI event handler set from Lua (pointer, drag and select events).
/// </summary>
public delegate void FuncDelegate(BaseEventData eventData);
