using OxyPlot.Axes;

namespace OxyPlot
{
    /// <summary>
    /// The base of the elements of a plot, drawn on an x and a y axis.
    /// </summary>
    public abstract class PlotElement
    {
        /// <summary>
        /// Gets or sets the x axis.
        /// </summary>
        public Axis XAxis { get; set; }

        /// <summary>
        /// Gets or sets the y axis.
        /// </summary>
        public Axis YAxis { get; set; }

        /// <summary>
        /// Transforms data coordinates to a screen point.
        /// </summary>
        public ScreenPoint Transform(double x, double y)
        {
            return new ScreenPoint(this.XAxis.Transform(x), this.YAxis.Transform(y));
        }

        /// <summary>
        /// Transforms a data point to a screen point.
        /// </summary>
        public ScreenPoint Transform(DataPoint p)
        {
            return this.Transform(p.X, p.Y);
        }

        /// <summary>
        /// Transforms a screen point to a data point.
        /// </summary>
        public DataPoint InverseTransform(ScreenPoint p)
        {
            return new DataPoint(this.XAxis.InverseTransform(p.X), this.YAxis.InverseTransform(p.Y));
        }
    }
}
