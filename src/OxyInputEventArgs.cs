using System;

namespace OxyPlot
{
    /// <summary>
    /// The base of input event arguments.
    /// </summary>
    public class OxyInputEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets a value indicating whether the event was handled.
        /// </summary>
        public bool Handled { get; set; }
    }
}
