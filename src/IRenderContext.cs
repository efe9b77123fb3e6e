using System.Collections.Generic;

namespace OxyPlot
{
    /// <summary>
    /// A render context that a view hands in to draw on.
    /// </summary>
    public interface IRenderContext
    {
        /// <summary>
        /// Draws a line through the points.
        /// </summary>
        void DrawLine(IList<ScreenPoint> points, double thickness, bool aliased);
    }
}
