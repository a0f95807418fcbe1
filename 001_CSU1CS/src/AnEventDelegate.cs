/// <summary>
/// Handler of an animation event, with the event's float parameter.
/// </summary>
public delegate void AnEventDelegate(float param);
