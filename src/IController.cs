namespace OxyPlot
{
    /// <summary>
    /// A controller that a host hands to a command.
    /// </summary>
    public interface IController
    {
    }
}
