/*
 * Builds a two-series plot on a 400 by 300 area, adds a cursor annotation, drags it by feeding
 * mouse events to the model, prints each series' value under the cursor and the cursor's line,
 * then bins eight samples into a histogram and writes it as a text report to standard output. The
 * data ranges are computed before the cursor is made. The model is invalidated again after the
 * cursor is added so that the cursor receives the axes.
 */
using System;
using System.Linq;
using OxyPlot;
using OxyPlot.Annotations;
using OxyPlot.Axes;
using OxyPlot.Reporting;
using OxyPlot.Series;

namespace Example
{
    /// <summary>
    /// Plays the host: a view that drags a cursor over two series, then reports a histogram.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Runs the example.
        /// </summary>
        public static void Main()
        {
            var model = new PlotModel();
            model.Axes.Add(new Axis { Position = AxisPosition.Bottom });
            model.Axes.Add(new Axis { Position = AxisPosition.Left });
            var line = new LineSeries();
            var peak = new LineSeries();
            for (var x = 0; x <= 20; x++)
            {
                line.Points.Add(new DataPoint(x, 2 * x));
            }

            peak.Points.AddRange(new[] { new DataPoint(0, 0), new DataPoint(10, 10), new DataPoint(20, 0) });
            model.Series.Add(line);
            model.Series.Add(peak);
            model.PlotAndAxisArea = new OxyRect(0, 0, 400, 300);
            // With updateData set, the bottom axis spans 0..20 and the left axis 0..40 across both
            // series, giving 20 screen units per x unit and -7.5 per y unit.
            model.InvalidatePlot(true);
            var cursor = new CursAnnotation(model);
            model.Annotations.Add(cursor);
            // Only InvalidatePlot hands the axes to the annotations, so without this call the
            // cursor's Transform below would have no axes to use.
            model.InvalidatePlot(false);

            // A view's input binding: the press reaches the model through a command.
            var press = new DelegatePlotCommand<OxyMouseDownEventArgs>((view, controller, e) => model.HandleMouseDown(e));
            // As in the tests, the cursor starts at 10, the middle of the x range, which maps to
            // screen x 200; moving 10 screen units right is half a data unit, so the values are
            // read at x = 10.5: 21 on the line and 9.5 on the peak.
            var at = cursor.Transform(cursor.X, cursor.Y);
            var to = new ScreenPoint(at.X + 10, at.Y);
            press.Execute(null, null, new OxyMouseDownEventArgs { ChangedButton = OxyMouseButton.Left, Position = at });
            model.HandleMouseMove(new OxyMouseEventArgs { Position = to });
            model.HandleMouseUp(new OxyMouseEventArgs { Position = to });
            for (var z = 0; z < model.Series.Count; z++)
            {
                Console.WriteLine("Series " + z + ": x = " + cursor.CursSeriePoint[z, 0] + ", y = " + cursor.CursSeriePoint[z, 1]);
            }

            // As in the tests, the cursor draws a vertical line at its screen x, from the bottom
            // of the area to its top.
            cursor.Render(new ConsoleRenderContext());

            // Five bins of width 2 over 0..10, each holding its start but not its end, so 2 falls
            // in the second bin and the shares are 1/8, 3/8, 1/8, 2/8 and 1/8; with false each
            // share is taken over the placed samples, which here are all eight.
            var items = HistogramHelpers.Collect(new[] { 1.0, 2, 2, 3, 5, 7, 7, 8 }, 0, 10, 5, false);
            var table = new Table { Columns = { "From", "To", "Share" } };
            table.Rows.AddRange(items.Select(i => new ItemsTableRow(new object[] { i.RangeStart, i.RangeEnd, i.Value })));
            // As in the writer's test, the paragraph is wrapped at word boundaries to at most 40
            // characters a line, and the table is written as Markdown rows.
            using (var writer = new TextReportWriter(Console.OpenStandardOutput()) { MaxLineLength = 40 })
            {
                writer.WriteHeader(new Header { Level = 1, Text = "Histogram" });
                writer.WriteParagraph(new Paragraph { Text = "Eight samples between 0 and 10 in five bins of equal width, each with its share of the samples." });
                writer.WriteTable(table);
            }
        }
    }
}
