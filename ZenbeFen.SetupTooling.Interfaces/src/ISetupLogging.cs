namespace ZenbeFen.SetupTooling.Interfaces
{
    /// <summary>
    /// Class to control logging implementing interface.
    /// </summary>
    public interface ISetupLogging
    {
        /// <summary>
        /// Check wether logging log level is enabled
        /// </summary>
        bool IsDebugEnabled();
        /// <summary>
        /// Check wether logging log level is enabled
        /// </summary>
        bool IsInfoEnabled();
        /// <summary>
        /// Check wether logging log level is enabled
        /// </summary>
        bool IsWarnEnabled();
        /// <summary>
        /// Check wether logging log level is enabled
        /// </summary>
        bool IsErrorEnabled();
        /// <summary>
        /// Check wether logging log level is enabled
        /// </summary>
        bool IsFatalEnabled();
        /// <summary>
        /// Perform logging at log level debug
        /// </summary>
        void LogDebug(string logSource, string message);
        /// <summary>
        /// Perform logging at log level info
        /// </summary>
        void LogInfo(string logSource, string message);
        /// <summary>
        /// Perform logging at log level warn
        /// </summary>
        void LogWarn(string logSource, string message);
        /// <summary>
        /// Perform logging at log level error
        /// </summary>
        void LogError(string logSource, string message);
        /// <summary>
        /// Perform logging at log level fatal
        /// </summary>
        void LogFatal(string logSource, string message);
    }
}
