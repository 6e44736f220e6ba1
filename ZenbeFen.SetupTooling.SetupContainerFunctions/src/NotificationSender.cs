/*
 * Turns progress values into a serialized notification, passes it to a callback supplied by the
 * caller, and logs each attempt. The int overload turns a step count into a step percentage. It
 * places that percentage inside the overall range from start to end, then calls the byte overload.
 * The byte overload wraps both texts and values in a NotificationProgress inside a Notification,
 * serializes it and invokes the delegate. VerifyError reuses that path with zero progress and
 * returns an error status that carries the same message.
 */
using System;
using ZenbeFen.SetupTooling.XML;
using ZenbeFen.SetupTooling.SetupContainerFunctions.XML.Interface;
using ZenbeFen.SetupTooling.Interfaces;
using ZenbeFen.SetupTooling.SetupContainerFunctions.Localization;

namespace ZenbeFen.SetupTooling.SetupContainerFunctions
{
  public class NotificationSender
  {
    #region public static functions

    public static void SendProgressNotification(DelegateCallbackNotification callbackNotification, ISetupLogging logger, string logSource, 
                                                string overallProgressText, string stepProgressText, 
                                                int overallProgressStart, int overallProgressEnd,
                                                int stepProgress, int stepProgressAll)
    {
      // Integer division truncates, and a stepProgressAll of zero throws DivideByZeroException
      // before anything is sent. Example: stepProgress 3 of 4 gives 75.
      int stepProgressPercent = (stepProgress * 100) / stepProgressAll;
      // Continuing the example with start 20 and end 60, the result is 20 + 75 * 40 / 100 = 50, so
      // the step fills its share of the overall bar.
      int overallProgressPercent = overallProgressStart + (stepProgressPercent * (overallProgressEnd - overallProgressStart) / 100);

      // The byte casts assume both percentages fall in 0..100, which holds when stepProgress does
      // not exceed stepProgressAll and start and end lie within 0..100.
      SendProgressNotification(callbackNotification, logger, logSource, overallProgressText, (byte)overallProgressPercent, stepProgressText, (byte)stepProgressPercent);
    }

    public static void SendProgressNotification(DelegateCallbackNotification callbackNotification, ISetupLogging logger, string logSource, 
                                                string overallProgressText, byte overallProgressValue, string stepProgressText, byte stepProgressValue)
    {
      if (callbackNotification != null)
      {

        NotificationProgress notificationOfProgress = new NotificationProgress();

        notificationOfProgress.OverallProgress = new ProgressType();
        notificationOfProgress.StepProgress = new ProgressType();


        notificationOfProgress.OverallProgress.Text = overallProgressText;
        notificationOfProgress.OverallProgress.Value = overallProgressValue;

        notificationOfProgress.StepProgress.Text = stepProgressText;
        notificationOfProgress.StepProgress.Value = stepProgressValue;


        // Serialization runs outside the try, so its exceptions reach the caller, while failures
        // of the callback are only logged.
        string notificationContent = XMLHelper.Serialize(new Notification { Item = notificationOfProgress }, typeof(Notification));

        try
        { 
          callbackNotification.Invoke(notificationContent);
          // The success entry is written only after the callback returns without throwing.
          logger.LogInfo(logSource,
            string.Format("Send Progress Notification: '{0}[{1}%]' '{2}[{3}%]'",
               overallProgressText, overallProgressValue,
               stepProgressText, stepProgressValue));

        }
        catch (Exception ex)
        {
          logger.LogError(logSource, "Send Progress Notification failed: " + ex.Message);
        }
      }
      else
      {
        // Without a callback, the same info line is still logged, so the log records the progress
        // either way.
        logger.LogWarn(logSource, "Send Progress Notification failed. No callback function defined");
        logger.LogInfo(logSource,
          string.Format("Send Progress Notification: '{0}[{1}%]' '{2}[{3}%]'",
              overallProgressText, overallProgressValue,
              stepProgressText, stepProgressValue));
      }
    }


    /// <summary>
    /// Prepares and Invokes the 'notification failed' notification for Verify. 
    /// Logs an error of the given message and sends a notification
    /// </summary>
    /// <param name="callbackNotification">The notification delegate to call</param>
    /// <param name="logger">The logger object to log an error entry</param>
    /// <param name="logSource">The logger error source</param>
    /// <param name="errorMessage">The error message to log and send with the notification</param>
    /// <returns>The 'notification failed' container status</returns>
    public static ContainerStatus VerifyError(DelegateCallbackNotification callbackNotification,
                                                ISetupLogging logger, string logSource,
                                                string errorMessage)
    {
      // The callback is not asserted because SendProgressNotification accepts null and logs a
      // warning instead.
      DbC.Assert(null, logger != null, "logger null");
      DbC.Assert(null, logSource != null, "logSource null");
      DbC.Assert(null, errorMessage != null, "Message to log is null");

      // Send Notification
      NotificationSender.SendProgressNotification(callbackNotification, logger, logSource,
                                                  SetupResources.ProgressVerifySetupContainer, 00,
                                                  errorMessage, 00);

      // The error status is returned whether or not the notification reached the callback.
      return new ContainerStatus(ZenbeFen.SetupTooling.XML.Status.StatusType.Error,
                                (uint)ER_CONTAINER_MESSAGE.ER_NOTIFICATIONFAILED,
                                errorMessage);
    }
    #endregion


  }
}
