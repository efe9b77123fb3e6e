using System.Collections.Generic;
using System.Linq;
using OxyPlot.Annotations;
using OxyPlot.Axes;
using OxyPlot.Series;

namespace OxyPlot
{
    /// <summary>
    /// A plot of line series and annotations on axes.
    /// </summary>
    public class PlotModel
    {
        /// <summary>
        /// Gets the axes.
        /// </summary>
        public List<Axis> Axes { get; } = new List<Axis>();

        /// <summary>
        /// Gets the series.
        /// </summary>
        public List<LineSeries> Series { get; } = new List<LineSeries>();

        /// <summary>
        /// Gets the annotations.
        /// </summary>
        public List<PathAnnotation> Annotations { get; } = new List<PathAnnotation>();

        /// <summary>
        /// Gets or sets the area of the plot and its axes on the screen, set by the view.
        /// </summary>
        public OxyRect PlotAndAxisArea { get; set; }

        /// <summary>
        /// Updates the axes' data ranges when <paramref name="updateData" /> is set, maps them onto the area and hands them to the elements.
        /// </summary>
        public void InvalidatePlot(bool updateData)
        {
            foreach (var axis in this.Axes)
            {
                if (updateData)
                {
                    var values = this.Series.SelectMany(s => s.Points).Select(p => axis.Position == AxisPosition.Bottom ? p.X : p.Y).ToList();
                    axis.DataMinimum = values.Min();
                    axis.DataMaximum = values.Max();
                }

                axis.UpdateTransform(this.PlotAndAxisArea);
            }

            var xAxis = this.Axes.FirstOrDefault(a => a.Position == AxisPosition.Bottom);
            var yAxis = this.Axes.FirstOrDefault(a => a.Position != AxisPosition.Bottom);
            foreach (var element in this.Series.Concat<PlotElement>(this.Annotations))
            {
                element.XAxis = xAxis;
                element.YAxis = yAxis;
            }
        }

        /// <summary>
        /// Hands a mouse down event to the annotations.
        /// </summary>
        public void HandleMouseDown(OxyMouseDownEventArgs e)
        {
            this.Annotations.ForEach(a => a.OnMouseDown(e));
        }

        /// <summary>
        /// Hands a mouse move event to the annotations.
        /// </summary>
        public void HandleMouseMove(OxyMouseEventArgs e)
        {
            this.Annotations.ForEach(a => a.OnMouseMove(e));
        }

        /// <summary>
        /// Hands a mouse up event to the annotations.
        /// </summary>
        public void HandleMouseUp(OxyMouseEventArgs e)
        {
            this.Annotations.ForEach(a => a.OnMouseUp(e));
        }
    }
}
