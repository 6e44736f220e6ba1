// A stand-in for the CoDIA device-integration framework, which is not part of this project. It
// holds only what the device model in folder 001 calls.
using System;

namespace CoDIA.Infrastructure.DesignByContract
{
    public static class DbC
    {
        /// <summary>
        /// Throws when a precondition does not hold.
        /// </summary>
        public static void Require(object caller, bool condition, string message)
        {
            if (!condition)
            {
                throw new ArgumentException(message);
            }
        }
    }
}

namespace CoDIA.Infrastructure.Filters
{
    using CoDIA.BasicDataTypes;

    public abstract class FilterBase
    {
        public abstract CoDIAValue Forward(CoDIAValue value);

        public abstract CoDIAValue Reverse(CoDIAValue value);

        public abstract Type InputType { get; }

        public abstract Type OutputType { get; }
    }
}

namespace CoDIA.Infrastructure.Localization
{
    public class LocalizedString
    {
        public LocalizedString(string resourceNamespace, string id, string uuid, string defaultText)
        {
            ResourceNamespace = resourceNamespace;
            Id = id;
            Uuid = uuid;
            DefaultText = defaultText;
        }

        public string ResourceNamespace { get; }

        public string Id { get; }

        public string Uuid { get; }

        public string DefaultText { get; }
    }
}

namespace CoDIA.BasicDataTypes
{
    using CoDIA.Infrastructure.Localization;

    public abstract class CoDIAValue
    {
    }

    public class ByteArrayValue : CoDIAValue
    {
        private readonly byte[] bytes;

        public ByteArrayValue(byte[] value)
        {
            bytes = (byte[])value.Clone();
        }

        /// <summary>
        /// A copy, so the value cannot be changed from outside.
        /// </summary>
        public byte[] Value => (byte[])bytes.Clone();

        public int Length => bytes.Length;
    }

    public class LocalizedStringValue : CoDIAValue
    {
        public LocalizedStringValue(string resourceNamespace, string id, string uuid, string defaultText, string annotation, params object[] args)
        {
            ResourceNamespace = resourceNamespace;
            Id = id;
            Uuid = uuid;
            DefaultText = defaultText;
            Annotation = annotation;
            StringArgs = args != null && args.Length > 0 ? args : null;
        }

        public LocalizedStringValue(LocalizedString text)
            : this(text.ResourceNamespace, text.Id, text.Uuid, text.DefaultText, null)
        {
        }

        public string ResourceNamespace { get; }

        public string Id { get; }

        public string Uuid { get; }

        public string DefaultText { get; }

        public string Annotation { get; }

        /// <summary>
        /// Null when the text has no arguments.
        /// </summary>
        public object[] StringArgs { get; }

        /// <summary>
        /// The default text with its arguments filled in; no resources are looked up.
        /// </summary>
        public string Value => StringArgs == null ? DefaultText : string.Format(DefaultText, StringArgs);
    }
}
