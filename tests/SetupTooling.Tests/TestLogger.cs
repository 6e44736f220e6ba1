using System.Collections.Generic;
using ZenbeFen.SetupTooling.Interfaces;

// The container loader unpacks itself into one temp folder per loader build and the setup runs
// share the registry, so the tests run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace SetupTooling.Tests
{
    /// <summary>
    /// Keeps what the code under test logs, so a test can show it when it fails.
    /// </summary>
    public class TestLogger : System.MarshalByRefObject, ISetupLogging
    {
        public readonly List<string> Lines = new List<string>();

        public bool IsDebugEnabled() { return true; }
        public bool IsInfoEnabled() { return true; }
        public bool IsWarnEnabled() { return true; }
        public bool IsErrorEnabled() { return true; }
        public bool IsFatalEnabled() { return true; }
        public void LogDebug(string logSource, string message) { Add("DEBUG", logSource, message); }
        public void LogInfo(string logSource, string message) { Add("INFO", logSource, message); }
        public void LogWarn(string logSource, string message) { Add("WARN", logSource, message); }
        public void LogError(string logSource, string message) { Add("ERROR", logSource, message); }
        public void LogFatal(string logSource, string message) { Add("FATAL", logSource, message); }

        private void Add(string level, string logSource, string message)
        {
            lock (Lines) { Lines.Add(level + " " + logSource + ": " + message); }
        }

        public override object InitializeLifetimeService() { return null; }
    }
}
