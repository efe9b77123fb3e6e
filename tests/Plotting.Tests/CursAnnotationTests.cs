/*
 * Drives a cursor annotation through a plot model the way a view would. Each test builds axes and
 * series and invalidates the model so the axes get ranges and are handed to the elements. It then
 * feeds press, move and release events and checks the cursor's x, its stroke thickness and the
 * per-series values in CursSeriePoint. Helpers build series over an integer x range, read values
 * at a given x through a drag of zero length, and record what the cursor renders.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OxyPlot;
using OxyPlot.Annotations;
using OxyPlot.Axes;
using OxyPlot.Series;
using Xunit;

namespace Plotting.Tests
{
    public class CursAnnotationTests
    {
        [Fact]
        public void CursorStartsAtCentreDragsReadsSeriesAndRenders()
        {
            // Once the ranges are computed (x 0..20, y 0..40), this area gives 5 screen units per
            // x unit and -2.5 per y unit, with screen y 100 at y = 0.
            var model = new PlotModel { PlotAndAxisArea = new OxyRect(0, 0, 100, 100) };
            model.Axes.Add(new Axis { Position = AxisPosition.Bottom });
            model.Axes.Add(new Axis { Position = AxisPosition.Left });
            var line = new LineSeries();
            for (var x = 0; x <= 20; x++)
            {
                line.Points.Add(new DataPoint(x, 2 * x));
            }

            var peak = new LineSeries();
            peak.Points.AddRange(new[] { new DataPoint(0, 0), new DataPoint(10, 10), new DataPoint(20, 0) });
            model.Series.Add(line);
            model.Series.Add(peak);
            model.InvalidatePlot(true);

            // The ranges already exist here, and the cursor is expected to start at 10, the middle
            // of the x range.
            var cursor = new CursAnnotation(model);
            model.Annotations.Add(cursor);
            // The second invalidation keeps the ranges and hands the axes to the cursor, which has
            // none until then.
            model.InvalidatePlot(false);
            Assert.Equal(10, cursor.X, 9);
            // A second cursor made on the same model is expected to start at 9, not at the centre.
            Assert.Equal(9, new CursAnnotation(model).X, 9);

            // 5 screen units a data unit: the line stands at 50; a press 30 off it does not grab.
            Drag(model, 80, 85);
            Assert.Equal(10, cursor.X, 9);
            Assert.Equal(1, cursor.StrokeThickness);

            // A press right on the line at screen x 50 grabs it and thickens the stroke to 5 until
            // release; 5 screen units is one data unit, so the cursor moves to x 11, where the
            // line reads 22 and the peak, between (10, 10) and (20, 0), reads 9.
            model.HandleMouseDown(new OxyMouseDownEventArgs { ChangedButton = OxyMouseButton.Left, Position = new ScreenPoint(50, 50) });
            Assert.Equal(5, cursor.StrokeThickness);
            model.HandleMouseMove(new OxyMouseEventArgs { Position = new ScreenPoint(55, 50) });
            model.HandleMouseUp(new OxyMouseEventArgs { Position = new ScreenPoint(55, 50) });
            Assert.Equal(1, cursor.StrokeThickness);
            Assert.Equal(11, cursor.CursSeriePoint[0, 0], 9);
            Assert.Equal(22, cursor.CursSeriePoint[0, 1], 9);
            Assert.Equal(11, cursor.CursSeriePoint[1, 0], 9);
            Assert.Equal(9, cursor.CursSeriePoint[1, 1], 9);

            var rc = new RecordingRenderContext();
            cursor.Render(rc);
            // The line runs from the bottom of the area (screen y 100) to its top (0) at the
            // cursor's screen x, 11 × 5 = 55.
            Assert.Equal(new[] { new ScreenPoint(55, 100), new ScreenPoint(55, 0) }, rc.Points);

            // Within the first points the search starts at position 0.
            cursor.X = 3;
            // x 3 maps to screen 15, so a zero-length drag there grabs the line without moving it
            // and refreshes the values; the line reads 2 × 3 = 6.
            Drag(model, 15, 15);
            Assert.Equal(6, cursor.CursSeriePoint[0, 1], 9);
        }

        [Fact]
        public void SeriesValueIsFoundPastTheEndOnRepeatedXAndAwayFromZero()
        {
            // 21 points from (0, 0) to (20, 40).
            var line = Points(0, 20, t => 2 * t);

            // On the last point, and right of the last point of a shorter series, the last value holds.
            Assert.Equal(new[] { 40, 5.0 }, ValuesAt(20, line, Points(0, 5, t => t)));

            // From x = -10 the estimated search start is negative.
            Assert.Equal(new[] { -15.0 }, ValuesAt(-7.5, Points(-10, 10, t => 2 * t)));

            // Years: the estimated search start lies right of the cursor, on a repeated x.
            var years = Points(2000, 2020, t => (t - 2000) * (t - 2000));
            // Index 16 holds (2016, 256), so the new point lands after (2015, 225) and gives x
            // 2015 twice.
            years.Insert(16, new DataPoint(2015, 0));
            // 2005.5 lies halfway between (2005, 25) and (2006, 36), which gives 30.5.
            Assert.Equal(new[] { 30.5 }, ValuesAt(2005.5, years));
        }

        /// <summary>
        /// One point per integer x from from to to inclusive, so 0 to 20 gives 21 points.
        /// </summary>
        private static List<DataPoint> Points(int from, int to, Func<double, double> y)
        {
            return Enumerable.Range(from, to - from + 1).Select(t => new DataPoint(t, y(t))).ToList();
        }

        /// <summary>
        /// Each call builds a fresh 100 by 100 model, so the x axis spans the widest series; values
        /// are rounded to 9 decimals so that interpolated results compare equal.
        /// </summary>
        private static double[] ValuesAt(double x, params List<DataPoint>[] series)
        {
            var model = new PlotModel { PlotAndAxisArea = new OxyRect(0, 0, 100, 100) };
            model.Axes.Add(new Axis { Position = AxisPosition.Bottom });
            model.Axes.Add(new Axis { Position = AxisPosition.Left });
            foreach (var points in series)
            {
                var s = new LineSeries();
                s.Points.AddRange(points);
                model.Series.Add(s);
            }

            model.InvalidatePlot(true);
            var cursor = new CursAnnotation(model) { X = x };
            model.Annotations.Add(cursor);
            model.InvalidatePlot(false);
            // Only the x part of the screen point is used, and the x axis maps it from x alone, so
            // the 0 passed for y has no effect.
            var at = cursor.Transform(x, 0).X;
            Drag(model, at, at);
            return Enumerable.Range(0, series.Length).Select(z => Math.Round(cursor.CursSeriePoint[z, 1], 9)).ToArray();
        }

        /// <summary>
        /// Presses at from and then moves and releases at to, all at screen y 50; a press 30 screen
        /// units off the cursor is expected not to grab it.
        /// </summary>
        private static void Drag(PlotModel model, double from, double to)
        {
            model.HandleMouseDown(new OxyMouseDownEventArgs { ChangedButton = OxyMouseButton.Left, Position = new ScreenPoint(from, 50) });
            model.HandleMouseMove(new OxyMouseEventArgs { Position = new ScreenPoint(to, 50) });
            model.HandleMouseUp(new OxyMouseEventArgs { Position = new ScreenPoint(to, 50) });
        }

        /// <summary>
        /// Keeps only the points of the last DrawLine call and ignores thickness and aliasing.
        /// </summary>
        private sealed class RecordingRenderContext : IRenderContext
        {
            public IList<ScreenPoint> Points { get; private set; }

            public void DrawLine(IList<ScreenPoint> points, double thickness, bool aliased)
            {
                this.Points = points;
            }
        }
    }
}
