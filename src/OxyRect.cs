namespace OxyPlot
{
    /// <summary>
    /// A rectangle on the screen.
    /// </summary>
    public struct OxyRect
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OxyRect" /> struct.
        /// </summary>
        public OxyRect(double left, double top, double width, double height)
        {
            this.Left = left;
            this.Top = top;
            this.Width = width;
            this.Height = height;
        }

        /// <summary>
        /// Gets the left edge.
        /// </summary>
        public double Left { get; }

        /// <summary>
        /// Gets the top edge.
        /// </summary>
        public double Top { get; }

        /// <summary>
        /// Gets the width.
        /// </summary>
        public double Width { get; }

        /// <summary>
        /// Gets the height.
        /// </summary>
        public double Height { get; }

        /// <summary>
        /// Gets the centre.
        /// </summary>
        public ScreenPoint Center
        {
            get { return new ScreenPoint(this.Left + (this.Width / 2), this.Top + (this.Height / 2)); }
        }
    }
}
