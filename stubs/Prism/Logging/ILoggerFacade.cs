// Stands in for Prism 4 (Microsoft.Practices.Prism.Logging): the logger through which the bootstrapper passes on its
// messages, implemented by the application's own logger.
namespace Microsoft.Practices.Prism.Logging
{
    /// <summary>
    /// The kind of a logged message.
    /// </summary>
    public enum Category
    {
        Debug,
        Info,
        Warn,
        Exception
    }

    /// <summary>
    /// Passes messages on to the application's logger.
    /// </summary>
    public interface ILoggerFacade
    {
        void Log(string message, Category category);
    }
}
