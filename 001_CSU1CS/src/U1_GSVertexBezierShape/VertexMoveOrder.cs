namespace U1_GSVertexBezierShape
{
    /// <summary>
    /// Which side of the bounds an axis takes: the max, the min, or the centre.
    /// </summary>
    public enum VertexMoveOrder
    {
        Positive,
        Minus,
        Same,
    }
}
