using System.Collections.Generic;
using System.Linq;

namespace OxyPlot.Annotations
{
    using OxyPlot.Series;

    /// <summary> Annotation associates with a cursor</summary>
    public class CursAnnotation : PathAnnotation
    {
        ///<summary> Point of the position of the cursor in the 2-dimensional plane data</summary>
        public double[,] CursSeriePoint;

        ///<summary>if cursorOn = true, the cursor is activate (turned on)</summary>
        private bool cursorOn { get; set; }

        ///<summary>Value of the cursor in x </summary>
        public double X { get; set; }

        ///<summary>the first plot with the cursors</summary>
        private PlotModel model { get; set; }

        ///<summary>Minimum x point</summary>
        private double Xmin { get; set; }

        ///<summary>Maximum x point</summary>
        private double Xmax { get; set; }

        /// <summary>Value of the cursor in y</summary>
        public double Y { get; set; }

        ///<summary>
        ///    This method is build the Cursor
        ///</summary>
        ///<returns>
        ///    return the screen points of the vertical cursor line
        ///</returns>
        protected override IList<ScreenPoint> GetScreenPoints()
        {
            Aliased = false;
            var points = new List<DataPoint>();
            // The cursor is a vertical segment at X, spanning the annotation's actual Y range.
            points.Add(new DataPoint(X, ActualMinimumY));
            points.Add(new DataPoint(X, ActualMaximumY));
            Aliased = true;
            return points.Select(Transform).ToArray();
        }

        ///<summary>Initialize and constructs a non-initialized instance of the <see cref="CursAnnotation"/> class.</summary>
        ///<param name="m">First plot model</param>
        public CursAnnotation(PlotModel m)
        {
            // Initializes an instance of the CursAnnotation class from the PlotModel
            model = m;
            LineSeries plot;
            int t = 0;
            // When the model already holds annotations, the starting X is shifted one data unit
            // left of the plot centre.
            if (model.Annotations.Count != 0) { t = 1; }
            // Throws if the model has no series.
            plot = model.Series[0];
            for (int i = 0; i < model.Axes.Count; i++)
            {
                // Only the bottom axis sets X and clamps it to that axis's data range.
                if (model.Axes[i].Position == Axes.AxisPosition.Bottom)
                {
                    // Initializes the cursor to the center of the plot area and axe X
                    X = plot.InverseTransform(model.PlotAndAxisArea.Center).X - t;
                    // Axe X minimum
                    Xmin = model.Axes[i].DataMinimum;
                    // Axe X maximum
                    Xmax = model.Axes[i].DataMaximum;
                    // check position
                    if (X < Xmin) { X = Xmin; }
                    if (X > Xmax) { X = Xmax; }
                }
                else
                {
                    // Initializes the cursor to the center of the plot area and axe Y
                    Y = plot.InverseTransform(model.PlotAndAxisArea.Center).Y;
                    // The loop stops at the first non-bottom axis reached once X is non-zero. Y
                    // then comes from that pass.
                    if (X != 0)
                    {
                        break;
                    }
                }
            }
            cursorOn = false;
            // There is one row per series. Column 0 holds the cursor X and column 1 holds that
            // series' value at X.
            CursSeriePoint = new double[model.Series.Count, 2];

            // Handle several cursor events
            this.MouseDown += this.HandleMouseDownEvent;
            this.MouseMove += this.HandleMouseMoveEvent;
            this.MouseUp += this.HandleMouseUpEvent;
        }

        ///<summary>
        ///    This method is associate with the EventHandler MouseDown
        ///</summary>
        ///<param name="s">Sender</param>
        ///<param name="e">Contain mouse event</param>
        private void HandleMouseDownEvent(object s, OxyMouseDownEventArgs e)
        {
            if (e.ChangedButton == OxyMouseButton.Left)
            {
                // A press counts as grabbing the cursor only within 20 screen units either side of
                // the line. Any left press is marked handled and redrawn, even off the line.
                if (e.Position.X < this.Transform(this.X, this.Y).X + 20 && e.Position.X > this.Transform(this.X, this.Y).X - 20)
                {
                    this.cursorOn = true;
                    // The line is thickened fivefold while dragged. Mouse up divides by 5 to
                    // restore it.
                    this.StrokeThickness *= 5;
                }
                model.InvalidatePlot(false);
                e.Handled = true;
            }
        }

        ///<summary>
        ///    This method is associate with the EventHandler MouseMove
        ///</summary>
        ///<param name="s">Sender</param>
        ///<param name="e">Contain mouse event</param>
        private void HandleMouseMoveEvent(object s, OxyMouseEventArgs e)
        {
            if (this.cursorOn)
            {
                // The pointer must stay within 20 screen units of the current line. Faster
                // moves are ignored until the line catches up.
                if (e.Position.X < this.Transform(this.X, this.Y).X + 20 && e.Position.X > this.Transform(this.X, this.Y).X - 20)
                {
                    this.X = this.InverseTransform(e.Position).X;
                    // While dragging, X is kept 0.5 data units inside the data range. The
                    // constructor instead clamps to the exact bounds.
                    if (X < Xmin) { X = Xmin + 0.5; }
                    if (X > Xmax) { X = Xmax - 0.5; }
                    Y = this.InverseTransform(e.Position).Y;
                    this.CalculPoint();
                }
            }
            // False redraws the plot without refreshing series data.
            model.InvalidatePlot(false);
            e.Handled = true;
        }

        ///<summary>
        ///    This method is associate with the EventHandler MouseUp
        ///</summary>
        ///<param name="s">Sender</param>
        ///<param name="e">Contain mouse event</param>
        private void HandleMouseUpEvent(object s, OxyMouseEventArgs e)
        {
            if (this.cursorOn)
            {
                this.cursorOn = false;
                this.StrokeThickness /= 5;
                if (X < Xmin) { X = Xmin + 0.5; }
                if (X > Xmax) { X = Xmax - 0.5; }
                Y = this.InverseTransform(e.Position).Y;
                this.CalculPoint();
            }
            model.InvalidatePlot(false);
            e.Handled = true;
        }

        ///<summary>
        ///    Calculate the coefficients of the equation of a line passing through two points
        ///</summary>
        ///<param name="t">Two points in 2-dimensional plane data</param>
        ///<returns>
        ///    the coefficients of the equation of a line passing through two points
        ///</returns>
        private static double[] lineEquation(double[] t)
        {
            // Equal x values give a vertical segment, which has no slope. Null is returned.
            if (t[0] == t[2]) return null;
            // For (1, 2) and (3, 6), a = 2 and b = 0, so the value at x = 2 is 4.
            double a = (t[3] - t[1]) / (t[2] - t[0]);
            double b = t[1] - a * t[0];
            return new double[] { a, b };
        }

        ///<summary>
        ///    Find the value of all series corresponding to the x-coordinate of the cursor.
        ///    Display the coordinates of these points
        ///</summary>
        private void CalculPoint()
        {
            int sizeMatrice = model.Series.Count;
            LineSeries Plot;
            int tab = 0;
            double[] param = new double[4];
            for (int z = 0; z < sizeMatrice; z++)
            {
                Plot = model.Series[z];

                if (Plot.Points.Count != 0)
                {
                    // Discover the approximate index of the region where is the point.
                    double x = Plot.Points[Plot.Points.Count - 1].X / Plot.Points.Count;
                    int i = (int)(X / x);
                    int k = 5;
                    // The search half-width k is 5, but never more than the number of points.
                    if (k > Plot.Points.Count)
                    {
                        k = Plot.Points.Count;
                    }
                    // If we are at the beginning, or the estimate lies outside the points or right of
                    // the cursor (data far from x = 0), we start at position 0
                    if ((i - k) < 0 || (i - k) >= Plot.Points.Count || Plot.Points[i - k].X > X)
                    {
                        tab = 0;
                        i = 0;
                    }
                    else
                    {
                        tab = i - k;
                    }

                    // The discovery phase of the cursor. From position 0 it runs only when the first
                    // point is at or left of X, so that Points[tab - 1] stays in range below.
                    if (((tab - 1) <= Plot.Points.Count) && (tab != 0 || Plot.Points[0].X <= X))
                    {
                        while (tab <= (i + k) && tab < Plot.Points.Count)
                        {
                            //if X cursor is in the vicinity of a point, assigned neighborhood of the value of this point
                            if (Plot.Points[tab].X <= X)
                            {
                                CursSeriePoint[z, 1] = Plot.Points[tab].Y;
                                // If the window end is still left of the cursor, the window
                                // extends by k, then k widens to 10.
                                if (tab == (i + k))
                                {
                                    if (Plot.Points[tab].X <= X)
                                    {
                                        i += k; k = 10;
                                    }
                                    else
                                    {
                                        i -= (2 * k); tab -= (3 * k); if (tab < 0) { tab = 0; }
                                    }
                                }
                            }
                            else
                            {
                                break;
                            }
                            tab++;
                        }
                        //Otherwise, we do an interpolation of two neighboring points; past the last point its value stays
                        if (tab < Plot.Points.Count && Plot.Points[tab - 1].X != X)
                        {
                            param[0] = Plot.Points[tab - 1].X;
                            param[1] = Plot.Points[tab - 1].Y;
                            param[2] = Plot.Points[tab].X;
                            param[3] = Plot.Points[tab].Y;
                            double[] Equa = lineEquation(param);
                            CursSeriePoint[z, 1] = Equa[0] * X + Equa[1];
                        }
                    }
                    else
                    {
                        CursSeriePoint[z, 1] = 0;
                    }
                    // Annotation take the nearest value
                    CursSeriePoint[z, 0] = X;
                }
                else
                {
                    CursSeriePoint[z, 1] = 0;
                    CursSeriePoint[z, 0] = X;
                }
            }
        }
    }
}
