/*
 * Classes that XmlSerializer maps to a setup status document: an unsigned code, a classification,
 * a message, a chain of inner exception messages, a stack trace and named message parameters. The
 * setup example reads this document from the last argument of each business object call and prints
 * its code, its message and the first inner message.
 */
namespace ZenbeFen.SetupTooling.XML.Status {

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.zenbefen.biz/setup-tooling/setupStatus")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.zenbefen.biz/setup-tooling/setupStatus", IsNullable=false)]
    public partial class SetupStatus {

        /// <summary>
        /// Unsigned, so a negative code, or one too large for 32 bits, makes deserialization fail.
        /// </summary>
        private uint statusCodeField;

        /// <summary>
        /// Failure, error and warning deserialize to the same values as Error and Warning, so
        /// comparing classifications cannot tell them apart.
        /// </summary>
        private StatusType classificationField;

        /// <summary>
        /// Free text; the setup example prints it after the code.
        /// </summary>
        private string messageField;

        private BaseExceptionType innerExceptionField;

        /// <summary>
        /// Kept as plain text, separate from the inner exception chain.
        /// </summary>
        private string stackTraceField;

        /// <summary>
        /// Null when the element is absent; each pair is a Property element in the types namespace.
        /// </summary>
        private PropertyType[] messageParametersField;

        /// <remarks/>
        public uint StatusCode {
            get {
                return this.statusCodeField;
            }
            set {
                this.statusCodeField = value;
            }
        }

        /// <remarks/>
        public StatusType Classification {
            get {
                return this.classificationField;
            }
            set {
                this.classificationField = value;
            }
        }

        /// <remarks/>
        public string Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }

        /// <remarks/>
        public BaseExceptionType InnerException {
            get {
                return this.innerExceptionField;
            }
            set {
                this.innerExceptionField = value;
            }
        }

        /// <remarks/>
        public string StackTrace {
            get {
                return this.stackTraceField;
            }
            set {
                this.stackTraceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Property", Namespace="http://schemas.zenbefen.biz/setup-tooling/types", IsNullable=false)]
        public PropertyType[] MessageParameters {
            get {
                return this.messageParametersField;
            }
            set {
                this.messageParametersField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.zenbefen.biz/setup-tooling/types")]
    public partial class BaseExceptionType {

        private string messageField;

        /// <summary>
        /// Refers to its own type, so a chain of any depth is written and read as nested
        /// InnerException elements that end where the value is null.
        /// </summary>
        private BaseExceptionType innerExceptionField;

        /// <remarks/>
        public string Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }

        /// <remarks/>
        public BaseExceptionType InnerException {
            get {
                return this.innerExceptionField;
            }
            set {
                this.innerExceptionField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.zenbefen.biz/setup-tooling/types")]
    public partial class PropertyType {

        /// <summary>
        /// Same shape and namespace as the PropertyType of the properties document but a separate
        /// class, which is why the setup example aliases the properties one when it imports both
        /// namespaces.
        /// </summary>
        private string nameField;

        private string valueField;

        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        /// <remarks/>
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    /// <summary>
    /// Failure is the name later versions use for Error; error and warning are the lower-case
    /// spellings of Error and Warning.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.zenbefen.biz/setup-tooling/types")]
    public enum StatusType {

        /// <remarks/>
        Success,

        /// <remarks/>
        Error,

        /// <remarks/>
        FatalError,

        /// <remarks/>
        Warning,

        /// <remarks/>
        Information,

        /// <remarks/>
        Failure = Error,

        /// <remarks/>
        error = Error,

        /// <remarks/>
        warning = Warning,
    }
}
