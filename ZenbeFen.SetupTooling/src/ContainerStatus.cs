/*
 * A status that is also an exception. It carries a classification, a numeric message code and
 * positional message parameters, and it can be thrown, compared, logged or turned into the
 * serializable SetupStatus type and back. CreateFromException wraps any exception, choosing the
 * classification and code from the exception's type. ToSetupStatus and the SetupStatus constructor
 * are inverse conversions: parameters travel as name/value pairs keyed by their index, and inner
 * exceptions travel as a nested chain that keeps only messages. A separately stored trace string
 * lets a rebuilt or wrapping status still report where the original failure happened.
 */
using System;
using ZenbeFen.SetupTooling.XML;
using ZenbeFen.SetupTooling.XML.Status;
using ZenbeFen.SetupTooling.Interfaces;
using PropertyType = ZenbeFen.SetupTooling.XML.Status.PropertyType;

namespace ZenbeFen.SetupTooling
{
    public class ContainerStatus : Exception
    {
        protected const StatusType DefaultClassification = StatusType.Error;

        /// <summary>
        /// OK status
        /// </summary>
        public static readonly ContainerStatus Success = new ContainerStatus(StatusType.Success, 0, SuccessString);

        private readonly uint _messageCode;
        /// <summary>
        /// Filled from an inner exception, a deserialized status or CreateFromException. The
        /// StackTrace override weighs it against the runtime trace.
        /// </summary>
        private string _stackTrace = string.Empty;
        private readonly StatusType _classification = DefaultClassification;
        /// <summary>
        /// May be null, as CreateFromException passes null for DbC and container exceptions.
        /// Position i here becomes the entry named "i" in ToSetupStatus.
        /// </summary>
        private readonly string[] _messageParameters;

        /// <summary>
        /// Serves both as the message of Success and as the ToString result of any status
        /// classified Success.
        /// </summary>
        const string SuccessString = "<SUCCESS>";

        public ContainerStatus(StatusType classification, uint messageCode, string developerMessage, params string[] messageParameters) :
            base(developerMessage)
        {
            _messageCode = messageCode;
            _classification = classification;
            _messageParameters = messageParameters;

        }

        public ContainerStatus(StatusType classification, System.Exception innerException, uint messageCode, string developerMessage, params string[] messageParameters) :
            base(developerMessage, innerException)
        {
            _messageCode = messageCode;
            _classification = classification;
            _messageParameters = messageParameters;
            if ((innerException != null))
            {
                _stackTrace = innerException.StackTrace;
            }
        }

        /// <summary>
        /// The inner exceptions of the rebuilt status are plain Exception objects that carry only
        /// messages, so their original types and traces are not restored.
        /// </summary>
        public ContainerStatus(SetupStatus setupStatus) :
            base(setupStatus.Message, CreateMSException(setupStatus.InnerException))
        {
            _messageCode = setupStatus.StatusCode;
            _classification = setupStatus.Classification;
            _stackTrace = setupStatus.StackTrace;

            if (setupStatus.MessageParameters != null)
            {
                // The array is sized to the entry count, and each entry lands at the index parsed
                // from its Name. Entries with a non-numeric or out-of-range name are dropped and
                // leave a null slot. For example, two entries named "0" and "2" give a length of
                // 2; "2" is out of range, so slot 1 stays null.
                _messageParameters = new string[setupStatus.MessageParameters.Length];
                foreach (PropertyType propertyType in setupStatus.MessageParameters)
                {
                    int index;
                    if (int.TryParse(propertyType.Name, out index))
                    {
                        if ((index >= 0) && (index < setupStatus.MessageParameters.Length))
                        {
                            _messageParameters[index] = propertyType.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// An Information status carries a finding that lets the caller go on, so it passes too.
        /// </summary>
        public bool IsSuccess()
        {
            return Classification == StatusType.Success || Classification == StatusType.Information;
        }

        public uint StatusCode { get { return _messageCode; } }

        public StatusType Classification { get { return _classification; } }

        /// <summary>
        /// base.StackTrace is null until this instance is thrown, so a status that was only
        /// constructed reports the stored trace.
        /// </summary>
        public override string StackTrace
        {
            get
            {
                string stackTrace;
                // The longer of the two traces is reported, which is usually the one with more
                // frames; a stored trace that is null counts as shorter.
                if (base.StackTrace != null && (_stackTrace == null || base.StackTrace.Length > _stackTrace.Length))
                {
                    stackTrace = base.StackTrace;
                }
                else
                {
                    stackTrace = _stackTrace;
                }
                return stackTrace;
            }
        }

        public string[] MessageParameters { get { return _messageParameters; } }

        /// <summary>
        /// The message code is left out, but statuses that Equals accepts share classification,
        /// message and inner exception, so they still hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            int result = _classification.GetHashCode() ^ Message.GetHashCode();
            if ((InnerException != null))
            {
                result ^= InnerException.GetHashCode();
            }
            return result;
        }

        public override bool Equals(object obj)
        {
            bool result = false;
            if (this == obj)
            {
                result = true;
            }
            else
            {
                ContainerStatus castedObj = obj as ContainerStatus;
                if ((castedObj != null) &&
                    (this._classification == castedObj._classification) &&
                    (this.Message == castedObj.Message) &&
                    (castedObj._messageCode == this._messageCode))
                {
                    // Where this status has no inner exception, the other must have none either.
                    if (InnerException != null)
                    {
                        result = this.InnerException.Equals(castedObj.InnerException);
                    }
                    else
                    {
                        result = castedObj.InnerException == null;
                    }
                }
            }
            return result;
        }

        public override string ToString()
        {
            string status = string.Empty;
            // Information has no case here, so it leaves the string empty, and the assertion below
            // then rejects it.
            switch (_classification)
            {
                case StatusType.Success:
                    status = SuccessString;
                    break;
                case StatusType.Error:
                    status = "<ERROR>: " + base.ToString();
                    break;
                case StatusType.FatalError:
                    status = "<FATALERROR>: " + base.ToString();
                    break;
                case StatusType.Warning:
                    status = "<WARNING>: " + base.ToString();
                    break;
            }

            DbC.Assert(this, !string.IsNullOrWhiteSpace(status), "Unknown classification type");
            return status;
        }

        /// <summary>
        /// An existing ContainerStatus is returned as the same instance, not a copy. Other
        /// exceptions get FatalError with code 12 for DbC failures, Error with 13 for container
        /// exceptions, and Error with 14 otherwise. Only code 14 passes the exception's message as
        /// its single parameter.
        /// </summary>
        public static ContainerStatus CreateFromException(Exception exception)
        {
            ContainerStatus status;
            string[] parameters = null;

            if (exception is ContainerStatus)
            {
                status = exception as ContainerStatus;
            }
            else
            {
                StatusType classification;
                uint messageCode;
                if (exception is DbCException)
                {
                    classification = StatusType.FatalError;
                    messageCode = 12;
                }
                else if (exception is ContainerException)
                {
                    classification = StatusType.Error;
                    messageCode = 13;
                }
                else
                {
                    classification = StatusType.Error;
                    messageCode = 14;
                    parameters = new string[1];
                    parameters[0] = exception.Message;
                }

                // The wrapped exception becomes InnerException, so ToSetupStatus and ToLogger
                // include its message chain.
                status = new ContainerStatus(classification, exception, messageCode, exception.Message, parameters)
                {
                    _stackTrace = exception.StackTrace
                };
            }

            return status;
        }

        /// <summary>
        /// Reverses the SetupStatus constructor. For example, parameters {"a","b"} become entries
        /// ("0","a") and ("1","b"). StackTrace goes through the override, so whichever trace is
        /// longer is written.
        /// </summary>
        public SetupStatus ToSetupStatus()
        {
            SetupStatus setupStatus = new SetupStatus
            {
                StatusCode = _messageCode,
                Classification = _classification,
                Message = Message,
                InnerException = null,
                StackTrace = this.StackTrace
            };

            if (_messageParameters != null)
            {
                setupStatus.MessageParameters = new PropertyType[_messageParameters.Length];
                for (int index = 0; index < _messageParameters.Length; index++)
                {
                    setupStatus.MessageParameters[index] = new PropertyType
                    {
                        Name = index.ToString(),
                        Value = _messageParameters[index]
                    };
                }
            }

            if (InnerException != null)
            {
                setupStatus.InnerException = CreateBaseException(InnerException);
            }

            return setupStatus;
        }

        public void ToLogger(ISetupLogging logger, string logSource)
        {
            string message = "ContainerStatus Code[" + _messageCode.ToString() + "] : " + this.Message;
            if (InnerException != null)
            {
                message += "\n\tDetails: " + InnerException.ToString();
            }

            // Information, and any other classification without a case, is logged at debug level.
            switch (_classification)
            {
                case StatusType.Success:
                    if (logger.IsInfoEnabled())
                        logger.LogInfo(logSource, message);
                    break;
                case StatusType.Warning:
                    if (logger.IsWarnEnabled())
                        logger.LogWarn(logSource, message);
                    break;
                case StatusType.Error:
                    if (logger.IsErrorEnabled())
                        logger.LogError(logSource, message);
                    break;
                case StatusType.FatalError:
                    if (logger.IsFatalEnabled())
                        logger.LogFatal(logSource, message);
                    break;
                default:
                    if (logger.IsDebugEnabled())
                        logger.LogDebug(logSource, message);
                    break;
            }
        }

        /// <summary>
        /// Recurses down the chain until it reaches a null inner exception, giving one plain
        /// Exception per level with the message only.
        /// </summary>
        private static Exception CreateMSException(BaseExceptionType baseException)
        {
            Exception msException = null;
            if ((baseException != null))
            {
                msException = new Exception(baseException.Message, CreateMSException(baseException.InnerException));
            }
            return msException;
        }

        /// <summary>
        /// Mirrors CreateMSException in the other direction; exception types and traces are not
        /// carried over.
        /// </summary>
        private static BaseExceptionType CreateBaseException(Exception msException)
        {
            BaseExceptionType baseException = null;

            if ((msException != null))
            {
                baseException = new BaseExceptionType
                {
                    Message = msException.Message,
                    InnerException = CreateBaseException(msException.InnerException),
                };
            }
            return baseException;
        }
    }
}
