using System;

namespace OxyPlot
{
    /// <summary>
    /// Specifies a command that runs a delegate on a view, a controller and an input event.
    /// </summary>
    /// <typeparam name="T">The type of the event arguments.</typeparam>
    public class DelegateViewCommand<T> where T : OxyInputEventArgs
    {
        /// <summary>
        /// The action to run.
        /// </summary>
        private readonly Action<IView, IController, T> action;

        /// <summary>
        /// Initializes a new instance of the <see cref="DelegateViewCommand{T}" /> class.
        /// </summary>
        public DelegateViewCommand(Action<IView, IController, T> action)
        {
            this.action = action;
        }

        /// <summary>
        /// Runs the action with the view, the controller and the event arguments.
        /// </summary>
        public void Execute(IView view, IController controller, T args)
        {
            this.action(view, controller, args);
        }
    }
}
