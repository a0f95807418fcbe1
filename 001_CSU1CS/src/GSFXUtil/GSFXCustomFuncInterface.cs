namespace GSFXUtil
{
    /// <summary>
    /// An effect told when its unit stops or moves again.
    /// </summary>
    public interface GSFXCustomFuncInterface
    {
        void GSFXCustomFuncOnStop();
        void GSFXCustomFuncOnMove();
    }
}
