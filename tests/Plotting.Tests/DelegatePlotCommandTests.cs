/*
 * Checks that a delegate-built command hands the view, the controller and the same event arguments
 * to its action on Execute, so a Handled flag set inside the action is seen by the caller.
 */
using OxyPlot;
using Xunit;

namespace Plotting.Tests
{
    public class DelegatePlotCommandTests
    {
        [Fact]
        public void ExecuteHandsViewControllerAndArgsToTheAction()
        {
            var args = new OxyMouseDownEventArgs();
            OxyMouseDownEventArgs received = null;
            var command = new DelegatePlotCommand<OxyMouseDownEventArgs>((view, controller, e) =>
            {
                Assert.Null(view);
                Assert.Null(controller);
                received = e;
                e.Handled = true;
            });

            command.Execute(null, null, args);
            Assert.Same(args, received);
            Assert.True(args.Handled);
        }
    }
}
