namespace OxyPlot
{
    /// <summary>
    /// The arguments of a mouse event.
    /// </summary>
    public class OxyMouseEventArgs : OxyInputEventArgs
    {
        /// <summary>
        /// Gets or sets the position of the mouse on the screen.
        /// </summary>
        public ScreenPoint Position { get; set; }
    }
}
