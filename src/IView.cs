namespace OxyPlot
{
    /// <summary>
    /// A view that a host hands to a command.
    /// </summary>
    public interface IView
    {
    }
}
