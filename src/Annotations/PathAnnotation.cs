using System;
using System.Collections.Generic;

namespace OxyPlot.Annotations
{
    /// <summary>
    /// The base of annotations drawn as a path, which take mouse input.
    /// </summary>
    public abstract class PathAnnotation : PlotElement
    {
        /// <summary>
        /// Occurs when a mouse button is pressed.
        /// </summary>
        public event EventHandler<OxyMouseDownEventArgs> MouseDown;

        /// <summary>
        /// Occurs when the mouse moves.
        /// </summary>
        public event EventHandler<OxyMouseEventArgs> MouseMove;

        /// <summary>
        /// Occurs when a mouse button is released.
        /// </summary>
        public event EventHandler<OxyMouseEventArgs> MouseUp;

        /// <summary>
        /// Gets or sets a value indicating whether the path is drawn aliased.
        /// </summary>
        public bool Aliased { get; set; }

        /// <summary>
        /// Gets or sets the thickness of the path.
        /// </summary>
        public double StrokeThickness { get; set; } = 1;

        /// <summary>
        /// Gets the smallest y of the y axis's data range.
        /// </summary>
        public double ActualMinimumY
        {
            get { return this.YAxis.DataMinimum; }
        }

        /// <summary>
        /// Gets the largest y of the y axis's data range.
        /// </summary>
        public double ActualMaximumY
        {
            get { return this.YAxis.DataMaximum; }
        }

        /// <summary>
        /// Draws the path.
        /// </summary>
        public void Render(IRenderContext rc)
        {
            rc.DrawLine(this.GetScreenPoints(), this.StrokeThickness, this.Aliased);
        }

        /// <summary>
        /// Raises <see cref="MouseDown" />.
        /// </summary>
        internal void OnMouseDown(OxyMouseDownEventArgs e)
        {
            this.MouseDown?.Invoke(this, e);
        }

        /// <summary>
        /// Raises <see cref="MouseMove" />.
        /// </summary>
        internal void OnMouseMove(OxyMouseEventArgs e)
        {
            this.MouseMove?.Invoke(this, e);
        }

        /// <summary>
        /// Raises <see cref="MouseUp" />.
        /// </summary>
        internal void OnMouseUp(OxyMouseEventArgs e)
        {
            this.MouseUp?.Invoke(this, e);
        }

        /// <summary>
        /// Gets the screen points of the path.
        /// </summary>
        protected abstract IList<ScreenPoint> GetScreenPoints();
    }
}
