namespace OxyPlot.Axes
{
    /// <summary>
    /// An axis that maps its data range linearly onto the plot area.
    /// </summary>
    public class Axis
    {
        /// <summary>
        /// The screen coordinate of <see cref="DataMinimum" />.
        /// </summary>
        private double screenStart;

        /// <summary>
        /// Screen units per data unit; negative on a vertical axis, where screen y grows downwards.
        /// </summary>
        private double scale;

        /// <summary>
        /// Gets or sets the position.
        /// </summary>
        public AxisPosition Position { get; set; }

        /// <summary>
        /// Gets or sets the smallest value of the data on this axis.
        /// </summary>
        public double DataMinimum { get; set; }

        /// <summary>
        /// Gets or sets the largest value of the data on this axis.
        /// </summary>
        public double DataMaximum { get; set; }

        /// <summary>
        /// Transforms a data value to a screen coordinate.
        /// </summary>
        public double Transform(double x)
        {
            return this.screenStart + ((x - this.DataMinimum) * this.scale);
        }

        /// <summary>
        /// Transforms a screen coordinate to a data value.
        /// </summary>
        public double InverseTransform(double sx)
        {
            return this.DataMinimum + ((sx - this.screenStart) / this.scale);
        }

        /// <summary>
        /// Maps the data range onto the area: left to right at the bottom, bottom to top otherwise.
        /// </summary>
        internal void UpdateTransform(OxyRect area)
        {
            var range = this.DataMaximum - this.DataMinimum;
            if (this.Position == AxisPosition.Bottom)
            {
                this.screenStart = area.Left;
                this.scale = area.Width / range;
            }
            else
            {
                this.screenStart = area.Top + area.Height;
                this.scale = -area.Height / range;
            }
        }
    }
}
