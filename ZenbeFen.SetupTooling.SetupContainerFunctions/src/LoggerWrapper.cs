/*
 * Writes each log message to System.Diagnostics.Trace with a level prefix, then passes it on to an
 * optional external ISetupLogging when one is set. Level queries go to the external logger, or
 * report enabled without one. As a MarshalByRefObject the wrapper can cross application domains.
 * Its remoting lease is handed to RemotingLifetimeSponsor when the lease is first set up, and
 * Dispose unregisters it after dropping the external logger.
 */
using ZenbeFen.SetupTooling.GUIDomainAssemblyLoader;
using ZenbeFen.SetupTooling.Interfaces;
using System;
using System.Runtime.Remoting.Lifetime;
using System.Diagnostics;

namespace ZenbeFen.SetupTooling.SetupContainerFunctions
{
  class LoggerWrapper : MarshalByRefObject, ISetupLogging, IDisposable 
  {

    /// <summary>
    /// Null means Trace-only logging. The constructor taking a logger sets it, and Dispose clears
    /// it.
    /// </summary>
    private ISetupLogging _externalLogger = null;

    public LoggerWrapper(ISetupLogging logger)
    {
      _externalLogger = logger;
    }

    /// <summary>
    /// Leaves the wrapper in Trace-only mode from the start.
    /// </summary>
    public LoggerWrapper()
    {
      _externalLogger = null;
    }
    
    public bool IsDebugEnabled()
    {
      // Without an external logger every level counts as enabled.
      if (_externalLogger == null) return true;
      else return _externalLogger.IsDebugEnabled();
    }

    public bool IsInfoEnabled()
    {
      if (_externalLogger == null) return true;
      else return _externalLogger.IsInfoEnabled();
    }

    public bool IsWarnEnabled()
    {
      if (_externalLogger == null) return true;
      else return _externalLogger.IsWarnEnabled();
    }

    public bool IsErrorEnabled()
    {
      if (_externalLogger == null) return true;
      else return _externalLogger.IsErrorEnabled();
    }

    public bool IsFatalEnabled()
    {
      if (_externalLogger == null) return true;
      else return _externalLogger.IsFatalEnabled();
    }

    public void LogDebug(string logSource, string message)
    {
      // Each message is always written to Trace, whether or not an external logger is set.
      Trace.WriteLine("Debug:" + logSource + " : " + message);

      // The Trace line is written first, so it is still recorded if the external call throws.
      if (_externalLogger != null)
        _externalLogger.LogDebug(logSource, message);
    }

    public void LogInfo(string logSource, string message)
    {
      // "Info :" and "Warn :" carry a space so every prefix is five characters wide, matching
      // "Debug:", "Error:" and "Fatal:".
      Trace.WriteLine("Info :" + logSource + " : " + message);

      if (_externalLogger != null)
        _externalLogger.LogInfo(logSource, message);
    }

    public void LogWarn(string logSource, string message)
    {
      Trace.WriteLine("Warn :" + logSource + " : " + message);


      if (_externalLogger != null)
        _externalLogger.LogWarn(logSource, message);
    }

    public void LogError(string logSource, string message)
    {
      Trace.WriteLine("Error:" + logSource + " : " + message);

      if (_externalLogger != null)
        _externalLogger.LogError(logSource, message);
    }

    public void LogFatal(string logSource, string message)
    {
      Trace.WriteLine("Fatal:" + logSource + " : " + message);

      if (_externalLogger != null)
        _externalLogger.LogFatal(logSource, message);
    }


    // Manage own lifetime and let external logger die if needed.
    public override object InitializeLifetimeService()
    {
      Object lease = base.InitializeLifetimeService();
      RemotingLifetimeSponsor.RegisterSponsor(lease as ILease);
      return lease;
    }

    internal void UnregisterLifetimeService()
    {
      // Unregistration is keyed on this object, not on the lease that was registered.
      RemotingLifetimeSponsor.UnregisterSponsor(this);
    }

    public void Dispose()
    {
      // The external logger reference is dropped before unregistering, so later calls log to Trace
      // only.
      _externalLogger = null;
      UnregisterLifetimeService();
    }

  }
}
