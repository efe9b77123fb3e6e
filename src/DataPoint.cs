namespace OxyPlot
{
    /// <summary>
    /// A point in data space.
    /// </summary>
    public struct DataPoint
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DataPoint" /> struct.
        /// </summary>
        public DataPoint(double x, double y)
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
