// Stand-in for the host's logging: each message is written to standard error.
using System;

namespace EPiServer.Logging
{
    public interface ILogger
    {
        void Debug(string message);
    }

    public static class LogManager
    {
        public static ILogger GetLogger()
        {
            return new StandardErrorLogger();
        }
    }

    public class StandardErrorLogger : ILogger
    {
        public void Debug(string message)
        {
            Console.Error.WriteLine(message);
        }
    }
}
