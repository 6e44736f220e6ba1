using System;
using System.Globalization;
using System.Resources;
using ZenbeFen.SetupTooling.Interfaces;

namespace ZenbeFen.SetupTooling.SetupContainerFunctions.Localization
{
  /// <summary>
  /// Gives a container status the text of its status code in the culture of the setup program,
  /// from TranslationManager.resx; the parameters of the status fill the text.
  /// </summary>
  public class TranslationManager
  {
    private static readonly ResourceManager _resourceManager = new ResourceManager(typeof(TranslationManager));
    private readonly CultureInfo _culture;
    private readonly ISetupLogging _logger;

    public TranslationManager(int lcid, ISetupLogging logger)
    {
      _culture = new CultureInfo(lcid);
      _logger = logger;
    }

    /// <summary>
    /// A status without a text for its code, or whose parameters do not fit the text, keeps its
    /// own message. Code, classification, parameters and inner exception stay as they are.
    /// </summary>
    public ContainerStatus LocalizeContainerStatus(ContainerStatus status)
    {
      string text = status.StatusCode == 0 ? null : _resourceManager.GetString("Message" + status.StatusCode, _culture);
      if (text == null)
      {
        return status;
      }
      try
      {
        text = string.Format(_culture, text, status.MessageParameters ?? new string[0]);
      }
      catch (FormatException)
      {
        _logger.LogWarn("TranslationManager", string.Format("The parameters of status {0} do not fit its text.", status.StatusCode));
        return status;
      }
      return new ContainerStatus(status.Classification, status.InnerException, status.StatusCode, text, status.MessageParameters);
    }
  }

  /// <summary>
  /// Status codes of container messages that have a name.
  /// </summary>
  public enum ER_CONTAINER_MESSAGE
  {
    ER_NOTIFICATIONFAILED = 54,
  }
}
