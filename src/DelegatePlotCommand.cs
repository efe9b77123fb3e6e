using System;

namespace OxyPlot
{
    /// <summary>
    /// Specifies a delegate command that works on <see cref="IView" /> controls.
    /// </summary>
    /// <typeparam name="T">The type of the event arguments.</typeparam>
    public sealed class DelegatePlotCommand<T> : DelegateViewCommand<T> where T : OxyInputEventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DelegatePlotCommand{T}" /> class.
        /// </summary>
        /// <param name="action">The action.</param>
        public DelegatePlotCommand(Action<IView, IController, T> action) : base(action)
        {
        }
    }
}
