namespace GSFXUtil
{
    /// <summary>
    /// The data an effect takes from a battle unit: its component cache.
    /// </summary>
    public class UnitCompCacheBaseData
    {
        public BGCUCompCache compCache;
    }
}
