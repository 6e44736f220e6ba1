// A stand-in for the CoDIA device-integration framework, which is not part of this project. Data
// objects and attributes only keep what they are given; nothing evaluates them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace CoDIA.Extension.EDDDataTypes
{
    [Flags]
    public enum VariableClass
    {
        Read = 1,
        Dynamic = 2,
        Local = 4,
        ConfigInformation = 8,
        DisplayValue = 16,
        StringVariable = 32,
        Device = 64,
        Simple = 128,
        CONFIG = 256,
        DYNAMIC_VOLATILE_LOCAL = 512,
        DYNAMIC_READ_REQUEST = 1024,
        Input = 2048,
        Diagnosis = 4096
    }

    public enum EnumMenuMethodAccess
    {
        READ_ONLY = 0,
        Read = 0,
        LAZY_WRITE = 1
    }

    public enum EnumMenuStyle
    {
        GENERIC_EDIT_MENU,
        MenuUpload
    }
}

namespace CoDIA.Extension.EDDDataTypes.ListItem
{
    public abstract class MenuListItem
    {
        protected MenuListItem(string reference)
        {
            Reference = reference;
        }

        /// <summary>
        /// The menu, parameter or image the item names.
        /// </summary>
        public string Reference { get; }
    }

    public class MenuMenuListItem : MenuListItem
    {
        public MenuMenuListItem(string reference) : base(reference) { }
    }

    public class ParameterMenuListItem : MenuListItem
    {
        public ParameterMenuListItem(string reference) : base(reference) { }
    }

    public class ImageMenuListItem : MenuListItem
    {
        public ImageMenuListItem(string reference) : base(reference) { }
    }

    public class ColumnbreakMenuListItem : MenuListItem
    {
        public ColumnbreakMenuListItem(int position)
            : base(null)
        {
            Position = position;
        }

        public int Position { get; }
    }

    public class EnumeratedListItem
    {
        public EnumeratedListItem(uint value, string description = null)
        {
            Value = value;
            Description = description;
        }

        public uint Value { get; }

        public string Description { get; }
    }
}

namespace CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects
{
    using CoDIA.Extension.EDDDataTypes.ListItem;
    using CoDIA.Extension.Frameworks.DataObjects.Attributes;
    using CoDIA.Extension.Frameworks.DataObjects.Framework;

    public interface IEDDMenuItemsListProvider
    {
        MenuListItem[] GetList();
    }

    /// <summary>
    /// The values an enumerated (or bit-enumerated) parameter may take.
    /// </summary>
    public interface IEDDEnumeratedListProvider
    {
        EnumeratedListItem[] GetList();
    }

    public abstract class EDDDataObject<T> : DataObjectBase
    {
        protected EDDDataObject(AttributesProvider attributesProvider)
            : base(attributesProvider)
        {
            ConstantDefaultAttribute<T> defaultAttribute = Attributes.OfType<ConstantDefaultAttribute<T>>().FirstOrDefault();
            if (defaultAttribute != null)
            {
                Value = defaultAttribute.Value;
            }
        }

        public T Value { get; set; }
    }

    public abstract class EDDEnumeratedDataObject<T> : EDDDataObject<T>
    {
        private readonly Dictionary<int, string> itemDescriptions = new Dictionary<int, string>();

        protected EDDEnumeratedDataObject(AttributesProvider attributesProvider) : base(attributesProvider) { }

        public IReadOnlyDictionary<int, string> ItemDescriptions => itemDescriptions;

        public void SetItemDescription(int index, string description)
        {
            itemDescriptions[index] = description;
        }
    }

    public class EDDStringEUCDataObject : EDDDataObject<string>
    {
        public EDDStringEUCDataObject(AttributesProvider attributesProvider) : base(attributesProvider) { }
    }

    public class EDDStringASCIIDataObject : EDDDataObject<string>
    {
        public EDDStringASCIIDataObject(AttributesProvider attributesProvider) : base(attributesProvider) { }
    }

    public class EDDI16DataObject : EDDDataObject<short>
    {
        public EDDI16DataObject(AttributesProvider attributesProvider) : base(attributesProvider) { }
    }

    public class EDDI32DataObject : EDDDataObject<int>
    {
        public EDDI32DataObject(AttributesProvider attributesProvider) : base(attributesProvider) { }
    }

    public class EDDU8DataObject : EDDDataObject<byte>
    {
        public EDDU8DataObject(AttributesProvider attributesProvider) : base(attributesProvider) { }
    }

    public class EDDU16DataObject : EDDDataObject<ushort>
    {
        public EDDU16DataObject(AttributesProvider attributesProvider) : base(attributesProvider) { }
    }

    public class EDDU32DataObject : EDDDataObject<uint>
    {
        public EDDU32DataObject(AttributesProvider attributesProvider) : base(attributesProvider) { }
    }

    public class EDDFloatDataObject : EDDDataObject<float>
    {
        public EDDFloatDataObject(AttributesProvider attributesProvider) : base(attributesProvider) { }
    }

    public class KFloat32DataObject : EDDDataObject<float>
    {
        public KFloat32DataObject(AttributesProvider attributesProvider) : base(attributesProvider) { }
    }

    public class EDDEnumerated8DataObject : EDDEnumeratedDataObject<byte>
    {
        public EDDEnumerated8DataObject(AttributesProvider attributesProvider) : base(attributesProvider) { }
    }

    public class EDDEnumerated16DataObject : EDDEnumeratedDataObject<ushort>
    {
        public EDDEnumerated16DataObject(AttributesProvider attributesProvider) : base(attributesProvider) { }
    }

    public class EDDEnumerated32DataObject : EDDEnumeratedDataObject<uint>
    {
        public EDDEnumerated32DataObject(AttributesProvider attributesProvider) : base(attributesProvider) { }
    }

    public class EDDBitEnumerated16DataObject : EDDDataObject<ushort>
    {
        public EDDBitEnumerated16DataObject(AttributesProvider attributesProvider) : base(attributesProvider) { }
    }

    public class EDDMenuDataObject : DataObjectBase
    {
        public EDDMenuDataObject(AttributesProvider attributesProvider) : base(attributesProvider) { }
    }

    public class EDDImageDataObject : DataObjectBase
    {
        public EDDImageDataObject(AttributesProvider attributesProvider) : base(attributesProvider) { }
    }
}

namespace CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects.Constraints
{
    using CoDIA.Extension.Frameworks.DataObjects.Framework;

    public class ValueLengthConstraint : DataObjectDecoratorAttributeBase
    {
        public ValueLengthConstraint(uint length)
        {
            Length = length;
        }

        public uint Length { get; }
    }

    public class EDDMenuConstraintAttribute : DataObjectDecoratorAttributeBase
    {
    }
}

namespace CoDIA.Extension.Frameworks.EDDDataObjects.Attributes
{
    using CoDIA.Extension.EDDDataTypes;
    using CoDIA.Extension.Frameworks.DataObjects.Attributes;
    using CoDIA.Extension.Frameworks.DataObjects.Framework;

    public class ConstantEDDVariableClassAttribute : ConstantValueAttribute<VariableClass>
    {
        public ConstantEDDVariableClassAttribute(VariableClass value) : base(value) { }
    }

    public class ConstantEDDVariableStyleAttribute : ConstantValueAttribute<string>
    {
        public ConstantEDDVariableStyleAttribute(string value) : base(value) { }
    }

    public class ConstantEDDDisplayFormatAttribute : ConstantValueAttribute<string>
    {
        public ConstantEDDDisplayFormatAttribute(string value) : base(value) { }
    }

    public class ConstantEDDEditFormatAttribute : ConstantValueAttribute<string>
    {
        public ConstantEDDEditFormatAttribute(string value) : base(value) { }
    }

    public class ConstantKFloat32DefaultAttribute : ConstantDefaultAttribute<float>
    {
        public ConstantKFloat32DefaultAttribute(float value, byte code)
            : base(value)
        {
            Code = code;
        }

        public byte Code { get; }
    }

    public class ConstantKFloat32MinAttribute : ConstantMinAttribute<float>
    {
        public ConstantKFloat32MinAttribute(float value) : base(value) { }
    }

    public class EDDStringSizeAttribute : ConstantValueAttribute<uint>
    {
        public EDDStringSizeAttribute(uint value) : base(value) { }
    }

    public class UserLevelValidityAttribute : DataObjectDecoratorAttributeBase
    {
        public UserLevelValidityAttribute(int userLevel, string path)
        {
            UserLevel = userLevel;
            Path = path;
        }

        public int UserLevel { get; }

        public string Path { get; }
    }

    /// <summary>
    /// Names the class that lists a parameter's values or a menu's items.
    /// </summary>
    public abstract class ListTypeAttribute : DataObjectDecoratorAttributeBase
    {
        protected ListTypeAttribute(Type listType)
        {
            ListType = listType;
        }

        public Type ListType { get; }
    }

    public class DynamicEDDEnumeratedListAttribute : ListTypeAttribute
    {
        public DynamicEDDEnumeratedListAttribute(Type listType) : base(listType) { }
    }

    public class ConstantEDDEnumeratedListAttribute : ListTypeAttribute
    {
        public ConstantEDDEnumeratedListAttribute(Type listType) : base(listType) { }
    }

    public class ConstantEDDBitEnumeratedListAttribute : ListTypeAttribute
    {
        public ConstantEDDBitEnumeratedListAttribute(Type listType) : base(listType) { }
    }

    public class ConstantEDDMenuValueListAttribute : ListTypeAttribute
    {
        public ConstantEDDMenuValueListAttribute(Type listType) : base(listType) { }
    }

    public class DynamicEDDMenuValueListAttribute : ListTypeAttribute
    {
        public DynamicEDDMenuValueListAttribute(Type listType) : base(listType) { }
    }

    public class ConstantEDDImagePathAttribute : DataObjectDecoratorAttributeBase
    {
        public ConstantEDDImagePathAttribute(string resourceNamespace, string fileName)
        {
            ResourceNamespace = resourceNamespace;
            FileName = fileName;
        }

        public string ResourceNamespace { get; }

        public string FileName { get; }
    }

    public class ConstantEDDMenuStyleAttribute : DataObjectDecoratorAttributeBase
    {
        public ConstantEDDMenuStyleAttribute(string style)
        {
            Style = style;
        }

        public ConstantEDDMenuStyleAttribute(EnumMenuStyle style)
            : this(style.ToString())
        {
        }

        public string Style { get; }
    }

    public class ConstantEDDMenuAccessAttribute : ConstantValueAttribute<EnumMenuMethodAccess>
    {
        public ConstantEDDMenuAccessAttribute(EnumMenuMethodAccess value) : base(value) { }
    }

    public class ConstantEDDMenuEntryRootAttribute : DataObjectDecoratorAttributeBase
    {
    }
}

namespace CoDIA.Extension.Frameworks.EDDDataObjects.RulesAndDependencies
{
    public class EDDEnumValidationRule { }

    public class EDDBitEnumValidationRule { }

    public class KFloat32MinMaxRule { }
}

namespace CoDIA.Extension.Frameworks.DeviceApplicationModules.BaseModules
{
    using CoDIA.Extension.Frameworks.DataObjects.Framework;
    using CoDIA.Extension.Frameworks.DataObjects.ProtocolSpecific.CDI;

    public abstract class DataObjectContainerDatasetBase
    {
        protected DataObjectContainerDatasetBase(DataObjectContainerBase deviceModel, int options)
        {
            DeviceModel = deviceModel;
            DatasetState = new DatasetState(deviceModel is CDIOnlineDeviceModelBase);
        }

        public DataObjectContainerBase DeviceModel { get; }

        public DatasetState DatasetState { get; }
    }
}

namespace CoDIA.Frameworks.DeviceApplicationModules.DeviceApplicationModuleBuilder.Attributes
{
    [AttributeUsage(AttributeTargets.Class)]
    public class DatasetAttribute : Attribute
    {
    }
}
