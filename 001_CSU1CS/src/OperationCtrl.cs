using System.Collections.Generic;

/// <summary>
/// Records the player's operations of the session (names in order). Clear starts a new record.
/// </summary>
public class OperationCtrl
{
    List<string> mOperations = new List<string>();

    public void Clear()
    {
        mOperations.Clear();
    }
}
