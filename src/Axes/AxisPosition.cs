namespace OxyPlot.Axes
{
    /// <summary>
    /// The positions of an axis.
    /// </summary>
    public enum AxisPosition
    {
        /// <summary>A vertical axis on the left.</summary>
        Left,

        /// <summary>A horizontal axis at the bottom.</summary>
        Bottom
    }
}
