/*
 * Checks how samples are binned over equal-width bins or given breaks, how shares are computed
 * with and without counting unplaced samples, and which arguments are rejected.
 */
using System;
using System.Linq;
using OxyPlot.Series;
using Xunit;

namespace Plotting.Tests
{
    public class HistogramHelpersTests
    {
        [Fact]
        public void CollectsEqualBinsAndCountsUnplacedOnlyWhenAsked()
        {
            // In four bins of width 2.5 each bin holds its start but not its end, so 10 and -1
            // fall outside every bin; with false the shares are 2, 1, 0 and 1 of the four placed
            // samples.
            var samples = new[] { 0.0, 1, 2.5, 9, 10, -1 };
            var items = HistogramHelpers.Collect(samples, 0, 10, 4, false).ToList();
            Assert.Equal(new[] { 0, 2.5, 5, 7.5 }, items.Select(i => i.RangeStart));
            Assert.Equal(new[] { 2.5, 5, 7.5, 10 }, items.Select(i => i.RangeEnd));
            Assert.Equal(new[] { 0.5, 0.25, 0, 0.25 }, items.Select(i => i.Value));

            // With true the divisor is all six samples, including the two that fit no bin.
            var counted = HistogramHelpers.Collect(samples, 0, 10, 4, true).ToList();
            Assert.Equal(new[] { 2 / 6.0, 1 / 6.0, 0, 1 / 6.0 }, counted.Select(i => i.Value));
        }

        [Fact]
        public void RejectsNoBinsAndEmptyRange()
        {
            // Zero bins and a range whose start equals its end are both expected to throw
            // ArgumentException.
            Assert.Throws<ArgumentException>(() => HistogramHelpers.Collect(new[] { 1.0 }, 0, 10, 0, false));
            Assert.Throws<ArgumentException>(() => HistogramHelpers.Collect(new[] { 1.0 }, 10, 10, 2, false));
        }

        [Fact]
        public void BreaksOutOfOrderAndRepeatedGiveAscendingBins()
        {
            // The breaks are expected to be sorted with the repeated 5 dropped, giving bins 0..5
            // and 5..10, which hold one and two of the three samples.
            var items = HistogramHelpers.Collect(new[] { 1.0, 7, 8 }, new[] { 10.0, 0, 5, 5 }, false).ToList();
            Assert.Equal(new[] { 0.0, 5 }, items.Select(i => i.RangeStart));
            Assert.Equal(new[] { 5.0, 10 }, items.Select(i => i.RangeEnd));
            Assert.Equal(new[] { 1 / 3.0, 2 / 3.0 }, items.Select(i => i.Value));
        }
    }
}
