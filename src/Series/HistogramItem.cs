namespace OxyPlot.Series
{
    /// <summary>
    /// A bin of a histogram and its share of the samples.
    /// </summary>
    public class HistogramItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HistogramItem" /> class.
        /// </summary>
        public HistogramItem(double rangeStart, double rangeEnd, double value)
        {
            this.RangeStart = rangeStart;
            this.RangeEnd = rangeEnd;
            this.Value = value;
        }

        /// <summary>
        /// Gets the start of the bin.
        /// </summary>
        public double RangeStart { get; }

        /// <summary>
        /// Gets the end of the bin.
        /// </summary>
        public double RangeEnd { get; }

        /// <summary>
        /// Gets the share of the samples in the bin.
        /// </summary>
        public double Value { get; }
    }
}
