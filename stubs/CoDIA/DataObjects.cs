// A stand-in for the CoDIA device-integration framework, which is not part of this project. Data
// objects and attributes only keep what they are given; nothing evaluates them.
using System;
using System.Linq;

namespace CoDIA.Extension.Frameworks.DataObjects.Framework
{
    using CoDIA.BasicDataTypes;
    using CoDIA.Extension.Frameworks.DataObjects.Attributes;

    public class DataObjectDecoratorAttributeBase
    {
    }

    public enum Placeholder
    {
        INDEX = 7,
        Index = 7,
        ThisContainerIndex = 7
    }

    public abstract class DataObjectBase
    {
        public delegate DataObjectDecoratorAttributeBase[] AttributesProvider();

        protected DataObjectBase(AttributesProvider attributesProvider)
        {
            Attributes = attributesProvider == null ? new DataObjectDecoratorAttributeBase[0] : attributesProvider();
            LocalizedTextAttribute label = Attributes.OfType<ConstantLabelAttribute>().FirstOrDefault() ?? (LocalizedTextAttribute)Attributes.OfType<DynamicLabelAttribute>().FirstOrDefault();
            Label = label?.Text;
            Unit = Attributes.OfType<ConstantUnitAttribute>().FirstOrDefault()?.Text.Value;
        }

        public DataObjectDecoratorAttributeBase[] Attributes { get; }

        public LocalizedStringValue Label { get; set; }

        /// <summary>
        /// The unit shown with the value: from a ConstantUnitAttribute, or set by a rule.
        /// </summary>
        public string Unit { get; set; }

        public bool Visible { get; set; } = true;
    }

    public class DataObjectContainerBase : DataObjectBase
    {
        public DataObjectContainerBase()
            : base(null)
        {
        }

        public DataObjectContainerBase(AttributesProvider attributesProvider)
            : base(attributesProvider)
        {
        }
    }

    /// <summary>
    /// Marks a field that the framework fills with this many containers.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class DataObjectContainerArrayAttribute : Attribute
    {
        public DataObjectContainerArrayAttribute(int count)
        {
            Count = count;
        }

        public int Count { get; }
    }

    public class DatasetState
    {
        public DatasetState(bool isOnlineDataset)
        {
            IsOnlineDataset = isOnlineDataset;
        }

        public bool IsOnlineDataset { get; }

        public bool IsOfflineDataset => !IsOnlineDataset;
    }
}

namespace CoDIA.Extension.Frameworks.DataObjects.Attributes
{
    using CoDIA.BasicDataTypes;
    using CoDIA.Extension.Frameworks.DataObjects.Framework;

    public class NoConstraintsAttribute : DataObjectDecoratorAttributeBase
    {
    }

    public class NotPrintableAttribute : DataObjectDecoratorAttributeBase
    {
    }

    public class DynamicUnitAttribute : DataObjectDecoratorAttributeBase
    {
    }

    public class DeviceReadableWritableAttribute : DataObjectDecoratorAttributeBase
    {
        public DeviceReadableWritableAttribute(bool readable, bool writable)
        {
            Readable = readable;
            Writable = writable;
        }

        public bool Readable { get; }

        public bool Writable { get; }
    }

    public abstract class LocalizedTextAttribute : DataObjectDecoratorAttributeBase
    {
        protected LocalizedTextAttribute(string resourceNamespace, string id, string uuid, string defaultText, string annotation)
        {
            Text = new LocalizedStringValue(resourceNamespace, id, uuid, defaultText, annotation);
        }

        public LocalizedStringValue Text { get; }
    }

    public class ConstantHelpAttribute : LocalizedTextAttribute
    {
        public ConstantHelpAttribute(string resourceNamespace, string id, string uuid, string defaultText, string annotation)
            : base(resourceNamespace, id, uuid, defaultText, annotation)
        {
        }
    }

    public class ConstantLabelAttribute : LocalizedTextAttribute
    {
        public ConstantLabelAttribute(string resourceNamespace, string id, string uuid, string defaultText, string annotation)
            : base(resourceNamespace, id, uuid, defaultText, annotation)
        {
        }
    }

    public class ConstantUnitAttribute : LocalizedTextAttribute
    {
        public ConstantUnitAttribute(string resourceNamespace, string id, string uuid, string defaultText, string annotation)
            : base(resourceNamespace, id, uuid, defaultText, annotation)
        {
        }
    }

    public class DynamicLabelAttribute : LocalizedTextAttribute
    {
        public DynamicLabelAttribute(string resourceNamespace, string id, string uuid, string defaultText, string annotation)
            : base(resourceNamespace, id, uuid, defaultText, annotation)
        {
        }

        public DynamicLabelAttribute(string resourceNamespace, string id, string uuid, string defaultText, string annotation, Placeholder placeholder)
            : base(resourceNamespace, id, uuid, defaultText, annotation)
        {
            Placeholder = placeholder;
        }

        public Placeholder? Placeholder { get; }
    }

    public abstract class ConstantValueAttribute<T> : DataObjectDecoratorAttributeBase
    {
        protected ConstantValueAttribute(T value)
        {
            Value = value;
        }

        public T Value { get; }
    }

    /// <summary>
    /// A data object of value type T starts from the value of its default attribute of that type.
    /// </summary>
    public abstract class ConstantDefaultAttribute<T> : ConstantValueAttribute<T>
    {
        protected ConstantDefaultAttribute(T value) : base(value) { }
    }

    public abstract class ConstantMinAttribute<T> : ConstantValueAttribute<T>
    {
        protected ConstantMinAttribute(T value) : base(value) { }
    }

    public abstract class ConstantMaxAttribute<T> : ConstantValueAttribute<T>
    {
        protected ConstantMaxAttribute(T value) : base(value) { }
    }

    public class ConstantStringDefaultAttribute : ConstantDefaultAttribute<string>
    {
        public ConstantStringDefaultAttribute(string value) : base(value) { }
    }

    public class ConstantStringValidationRegexAttribute : ConstantValueAttribute<string>
    {
        public ConstantStringValidationRegexAttribute(string value) : base(value) { }
    }

    public class ConstantU8DefaultAttribute : ConstantDefaultAttribute<byte>
    {
        public ConstantU8DefaultAttribute(byte value) : base(value) { }
    }

    public class ConstantU16DefaultAttribute : ConstantDefaultAttribute<ushort>
    {
        public ConstantU16DefaultAttribute(ushort value) : base(value) { }
    }

    public class ConstantU16MinAttribute : ConstantMinAttribute<ushort>
    {
        public ConstantU16MinAttribute(ushort value) : base(value) { }
    }

    public class ConstantU16MaxAttribute : ConstantMaxAttribute<ushort>
    {
        public ConstantU16MaxAttribute(ushort value) : base(value) { }
    }

    public class ConstantU32DefaultAttribute : ConstantDefaultAttribute<uint>
    {
        public ConstantU32DefaultAttribute(uint value) : base(value) { }
    }

    public class ConstantI16DefaultAttribute : ConstantDefaultAttribute<short>
    {
        public ConstantI16DefaultAttribute(short value) : base(value) { }
    }

    public class ConstantI16MinAttribute : ConstantMinAttribute<short>
    {
        public ConstantI16MinAttribute(short value) : base(value) { }
    }

    public class ConstantI16MaxAttribute : ConstantMaxAttribute<short>
    {
        public ConstantI16MaxAttribute(short value) : base(value) { }
    }

    public class ConstantI32DefaultAttribute : ConstantDefaultAttribute<int>
    {
        public ConstantI32DefaultAttribute(int value) : base(value) { }
    }

    public class ConstantFloatDefaultAttribute : ConstantDefaultAttribute<float>
    {
        public ConstantFloatDefaultAttribute(float value) : base(value) { }
    }

    public class ConstantFloatMinAttribute : ConstantMinAttribute<float>
    {
        public ConstantFloatMinAttribute(float value) : base(value) { }
    }

    public class ConstantFloatMaxAttribute : ConstantMaxAttribute<float>
    {
        public ConstantFloatMaxAttribute(float value) : base(value) { }
    }
}

namespace CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies
{
    using CoDIA.Extension.Frameworks.DataObjects.Framework;

    public class DependencyAttribute : DataObjectDecoratorAttributeBase
    {
        public DependencyAttribute(Type ruleType, params string[] paths)
        {
            RuleType = ruleType;
            Paths = paths;
        }

        public DependencyAttribute(Type ruleType, Placeholder placeholder, params string[] paths)
            : this(ruleType, paths)
        {
            Placeholder = placeholder;
        }

        public Type RuleType { get; }

        public Placeholder? Placeholder { get; }

        public string[] Paths { get; }
    }

    public class ConstraintAttribute : DataObjectDecoratorAttributeBase
    {
        public ConstraintAttribute(Type ruleType, params string[] paths)
        {
            RuleType = ruleType;
            Paths = paths;
        }

        public ConstraintAttribute(Type ruleType, Placeholder placeholder, params string[] paths)
            : this(ruleType, paths)
        {
            Placeholder = placeholder;
        }

        public Type RuleType { get; }

        public Placeholder? Placeholder { get; }

        public string[] Paths { get; }
    }

    public class RefreshParametersAttribute : DataObjectDecoratorAttributeBase
    {
        public RefreshParametersAttribute(params string[] paths)
        {
            Paths = paths;
        }

        public string[] Paths { get; }
    }

    /// <summary>
    /// What a rule is evaluated on: the data object that carries it, the dataset state, the
    /// parameter container that "$.Parameters" paths start from, and the objects or values that
    /// the framework found at the attribute's paths, in their order.
    /// </summary>
    public class CalcInfo
    {
        public CalcInfo(DataObjectBase target, DatasetState datasetState, DataObjectContainerBase parameters, params object[] inputs)
        {
            Target = target;
            DatasetState = datasetState;
            Parameters = parameters;
            Inputs = inputs;
        }

        public DataObjectBase Target { get; }

        public DatasetState DatasetState { get; }

        public DataObjectContainerBase Parameters { get; }

        public object[] Inputs { get; }
    }

    /// <summary>
    /// A rule named by a DependencyAttribute. By default it changes nothing.
    /// </summary>
    public class DeviceAttributeDependency
    {
        public virtual void DoCalculate(CalcInfo calcInfo)
        {
        }
    }

    /// <summary>
    /// A rule named by a ConstraintAttribute. By default it accepts every value.
    /// </summary>
    public class ConstraintRule
    {
        public virtual bool IsValid(CalcInfo calcInfo)
        {
            return true;
        }
    }
}

namespace CoDIA.Extension.Frameworks.DataObjects.Rules
{
    public class FloatMinMaxRule { }

    public class U8MinMaxRule { }

    public class U16MinMaxRule { }

    public class U32MinMaxRule { }

    public class I16MinMaxRule { }
}

namespace CoDIA.Extension.Frameworks.DataObjects.Constraints
{
    public class StringRegexValidationMatchRule { }
}

namespace CoDIA.Extension.Frameworks.DataObjects.ProtocolSpecific.CDI
{
    using CoDIA.Extension.Frameworks.DataObjects.Framework;

    public class CDIOfflineSessionBase : DataObjectContainerBase { }

    public class CDIOnlineSessionBase : DataObjectContainerBase { }

    public class CDIOfflineDeviceModelBase : DataObjectContainerBase { }

    public class CDIOnlineDeviceModelBase : DataObjectContainerBase { }
}

namespace CoDIA.Extension.Frameworks.DataObjects.ProtocolSpecific.CDI.Attributes
{
    using CoDIA.Extension.Frameworks.DataObjects.Framework;

    public class CommunicationConfigCDIReadWriteAttribute : DataObjectDecoratorAttributeBase
    {
        public CommunicationConfigCDIReadWriteAttribute(ushort block, ushort address, Placeholder placeholder)
        {
            Block = block;
            Address = address;
            Placeholder = placeholder;
        }

        public ushort Block { get; }

        public ushort Address { get; }

        public Placeholder Placeholder { get; }
    }
}
