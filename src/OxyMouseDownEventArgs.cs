namespace OxyPlot
{
    /// <summary>
    /// The arguments of a mouse down event.
    /// </summary>
    public class OxyMouseDownEventArgs : OxyMouseEventArgs
    {
        /// <summary>
        /// Gets or sets the button that was pressed.
        /// </summary>
        public OxyMouseButton ChangedButton { get; set; }
    }
}
