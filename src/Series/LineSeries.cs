namespace OxyPlot.Series
{
    using System.Collections.Generic;

    /// <summary>
    /// A series of points joined by lines.
    /// </summary>
    public class LineSeries : PlotElement
    {
        /// <summary>
        /// Gets the points, in ascending x.
        /// </summary>
        public List<DataPoint> Points { get; } = new List<DataPoint>();
    }
}
