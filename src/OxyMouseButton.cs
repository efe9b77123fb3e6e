namespace OxyPlot
{
    /// <summary>
    /// The mouse buttons.
    /// </summary>
    public enum OxyMouseButton
    {
        /// <summary>No button.</summary>
        None,

        /// <summary>The left button.</summary>
        Left,

        /// <summary>The middle button.</summary>
        Middle,

        /// <summary>The right button.</summary>
        Right
    }
}
