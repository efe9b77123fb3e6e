// The host's part: a render context that prints what it is asked to draw. The library holds no renderer.
using System;
using System.Collections.Generic;
using System.Linq;
using OxyPlot;

namespace Example
{
    /// <summary>
    /// Prints the lines handed to it instead of drawing them.
    /// </summary>
    public sealed class ConsoleRenderContext : IRenderContext
    {
        /// <summary>
        /// Prints the points, the thickness and the aliasing of a line.
        /// </summary>
        public void DrawLine(IList<ScreenPoint> points, double thickness, bool aliased)
        {
            var text = string.Join(" -> ", points.Select(p => "(" + p.X + ", " + p.Y + ")"));
            Console.WriteLine("DrawLine " + text + ", thickness " + thickness + ", aliased " + aliased);
        }
    }
}
