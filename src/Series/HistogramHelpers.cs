namespace OxyPlot.Series
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Provides methods that helps to collect histogram items.
    /// </summary>
    public static class HistogramHelpers
    {
        /// <summary>
        /// Collects normalized histogram items from the specified samples.
        /// </summary>
        /// <param name="samples">The samples.</param>
        /// <param name="start">The start for the first bin.</param>
        /// <param name="end">The end of the last bin.</param>
        /// <param name="binCount">The number of bins.</param>
        /// <param name="countUnplaced">if set to <c>true</c> count unplaced samples in the total.</param>
        /// <returns>Histogram items.</returns>
        public static IEnumerable<HistogramItem> Collect(IEnumerable<double> samples, double start, double end, int binCount, bool countUnplaced)
        {
            // A bin count below one would leave no bins, and the width computed below divides by
            // it.
            if (binCount < 1)
            {
                throw new ArgumentException("Bin Count cannot be less than one.", "binCount");
            }

            if (end <= start)
            {
                throw new ArgumentException("End cannot be less than or equal to Start.", "end");
            }

            var binBreaks = new List<double>(binCount);
            for (int i = 0; i <= binCount; i++)
            {
                // There are binCount + 1 breaks. For example, start 0, end 10 and 4 bins give a
                // width of 2.5 and breaks 0, 2.5, 5, 7.5 and 10.
                binBreaks.Add(start + ((end - start) / binCount) * i);
            }

            return Collect(samples, binBreaks, countUnplaced);
        }

        /// <summary>
        /// Collects normalized histogram items from the specified samples.
        /// </summary>
        /// <param name="samples">The samples.</param>
        /// <param name="binBreaks">The bin breaks.</param>
        /// <param name="countUnplaced">if set to <c>true</c> count unplaced samples in the total.</param>
        /// <returns>Histogram items.</returns>
        public static IEnumerable<HistogramItem> Collect(IEnumerable<double> samples, IReadOnlyList<double> binBreaks, bool countUnplaced)
        {
            // Make a sorted array for fast lookup (bin counts are usually low, so it is worth copying).
            var breaksArray = binBreaks.Distinct().OrderBy(b => b).ToArray();
            var counts = new List<int>();
            long total = 0;
            for (var i = 0; i < breaksArray.Length - 1; i++)
            {
                counts.Add(0);
            }

            foreach (var sample in samples)
            {
                // BinarySearch needs the array sorted ascending. A negative result is the
                // complement of the index of the first break greater than the sample.
                var index = Array.BinarySearch(breaksArray, sample);
                var placed = false;

                if (index >= 0) // exact match on a bin boundary
                {
                    // Bins are half-open, from lower (inclusive) to upper (exclusive). A sample
                    // equal to the last break gets index == counts.Count and stays unplaced.
                    if (index < counts.Count)
                    {
                        counts[index]++;
                        placed = true;
                    }
                }
                else // not an exact match (index = inverse(2's complement) of the next index)
                {
                    // For breaks 0, 2.5, 5 and sample 3, BinarySearch returns ~2, so the index
                    // becomes 1, the bin from 2.5 to 5. Samples below the first break give -1 and
                    // are unplaced.
                    index = ~index - 1;
                    if (index >= 0 && index < counts.Count)
                    {
                        counts[index]++;
                        placed = true;
                    }
                }

                // Unplaced samples enlarge the total only when countUnplaced is set. In that case
                // the shares can sum to less than 1.
                if (placed || countUnplaced)
                {
                    total++;
                }
            }

            var items = new List<HistogramItem>(counts.Count);
            for (var i = 0; i < breaksArray.Length - 1; i++)
            {
                // With no counted samples, total is 0. Each share is then 0.0 / 0, which is NaN.
                items.Add(new HistogramItem(breaksArray[i], breaksArray[i + 1], (double)counts[i] / total));
            }

            return items;
        }
    }
}
