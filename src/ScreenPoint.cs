namespace OxyPlot
{
    /// <summary>
    /// A point on the screen.
    /// </summary>
    public struct ScreenPoint
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ScreenPoint" /> struct.
        /// </summary>
        public ScreenPoint(double x, double y)
        {
            this.X = x;
            this.Y = y;
        }

        /// <summary>
        /// Gets the x-coordinate.
        /// </summary>
        public double X { get; }

        /// <summary>
        /// Gets the y-coordinate.
        /// </summary>
        public double Y { get; }
    }
}
