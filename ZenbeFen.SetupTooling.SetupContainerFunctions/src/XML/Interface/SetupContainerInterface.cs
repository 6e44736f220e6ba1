/*
 * Defines the XML shapes of two messages: a feature list and a progress notification. A
 * FeatureList root holds one FeatureListSummary and any number of FeatureListFeature entries. Each
 * feature lists PackagePropertiesType items, whose RequiredPackages hold PackageType entries that
 * can nest PackagePropertiesType again. A Notification root holds a single item, either an empty
 * Finished marker or a Progress entry carrying two ProgressType readings. Every member is a plain
 * get/set pair over a private field with no checks, so only the serializer attributes decide the
 * XML layout and its featureList, notification and shared types namespaces.
 */
namespace ZenbeFen.SetupTooling.SetupContainerFunctions.XML.Interface {

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.zenbefen.biz/setup-tooling/featureList")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.zenbefen.biz/setup-tooling/featureList", IsNullable=false)]
    public partial class FeatureList {

        /// <summary>
        /// Stays null unless set; the serializer then writes no Summary element.
        /// </summary>
        private FeatureListSummary summaryField;

        /// <summary>
        /// The XmlElement attribute on Feature writes each entry as a repeated Feature element
        /// directly under the root, with no wrapper element; a null array writes none.
        /// </summary>
        private FeatureListFeature[] featureField;

        /// <remarks/>
        public FeatureListSummary Summary {
            get {
                return this.summaryField;
            }
            set {
                this.summaryField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Feature")]
        public FeatureListFeature[] Feature {
            get {
                return this.featureField;
            }
            set {
                this.featureField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.zenbefen.biz/setup-tooling/featureList")]
    public partial class FeatureListSummary {

        /// <summary>
        /// The four counts are plain ints with no check that they are non-negative or that they
        /// agree with the Feature entries in the list.
        /// </summary>
        private int numberOfPackagesToAddField;

        private int numberOfPackagesToActivateField;

        private int numberOfPackagesToDeactivateField;

        private int numberOfPackagesToRemoveField;

        /// <summary>
        /// A long, so it can hold values above int.MaxValue (2,147,483,647), which the counts
        /// cannot.
        /// </summary>
        private long totalDiskSpaceField;

        /// <summary>
        /// Written as a DeployedDiskSpace wrapper with one Location element per entry; the wrapper
        /// is in the featureList namespace, while each Location item is qualified with the shared
        /// types namespace.
        /// </summary>
        private RequiredDiskSpaceTypeLocation[] deployedDiskSpaceField;

        /// <remarks/>
        public int NumberOfPackagesToAdd {
            get {
                return this.numberOfPackagesToAddField;
            }
            set {
                this.numberOfPackagesToAddField = value;
            }
        }

        /// <remarks/>
        public int NumberOfPackagesToActivate {
            get {
                return this.numberOfPackagesToActivateField;
            }
            set {
                this.numberOfPackagesToActivateField = value;
            }
        }

        /// <remarks/>
        public int NumberOfPackagesToDeactivate {
            get {
                return this.numberOfPackagesToDeactivateField;
            }
            set {
                this.numberOfPackagesToDeactivateField = value;
            }
        }

        /// <remarks/>
        public int NumberOfPackagesToRemove {
            get {
                return this.numberOfPackagesToRemoveField;
            }
            set {
                this.numberOfPackagesToRemoveField = value;
            }
        }

        /// <remarks/>
        public long TotalDiskSpace {
            get {
                return this.totalDiskSpaceField;
            }
            set {
                this.totalDiskSpaceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Location", Namespace="http://schemas.zenbefen.biz/setup-tooling/types", IsNullable=false)]
        public RequiredDiskSpaceTypeLocation[] DeployedDiskSpace {
            get {
                return this.deployedDiskSpaceField;
            }
            set {
                this.deployedDiskSpaceField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.zenbefen.biz/setup-tooling/featureList")]
    public partial class FeatureListFeature {

        /// <summary>
        /// Neither the id nor the name is checked for null or for uniqueness across the list.
        /// </summary>
        private string featureIdField;

        private string nameField;

        /// <summary>
        /// Written as repeated FeatureItem elements directly inside Feature, each typed
        /// PackagePropertiesType from the types namespace.
        /// </summary>
        private PackagePropertiesType[] featureItemField;

        /// <remarks/>
        public string FeatureId {
            get {
                return this.featureIdField;
            }
            set {
                this.featureIdField = value;
            }
        }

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
        [System.Xml.Serialization.XmlElementAttribute("FeatureItem")]
        public PackagePropertiesType[] FeatureItem {
            get {
                return this.featureItemField;
            }
            set {
                this.featureItemField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.zenbefen.biz/setup-tooling/types")]
    public partial class PackagePropertiesType {

        /// <summary>
        /// This is the VersionType declared in this Interface namespace, a separate type from the
        /// VersionType of the enclosing XML namespace that InventoryRepairer fills, so values move
        /// between them only by copying the four fields.
        /// </summary>
        private VersionType versionField;

        private long packedSizeField;

        private long deployedSizeField;

        private PackageStateType stateField;

        /// <summary>
        /// NewState is written only when NewStateSpecified is true, following the serializer's
        /// Specified-suffix rule; otherwise the element is left out and the enum keeps its default
        /// value 0.
        /// </summary>
        private PackageStateType newStateField;

        /// <summary>
        /// XmlIgnore keeps this flag itself out of the XML. On reading, the serializer sets it to
        /// true when a NewState element is present; setting NewState in code does not set it.
        /// </summary>
        private bool newStateSpecifiedField;

        /// <summary>
        /// Written as a Properties wrapper with Property children; IsNullable=false means null
        /// array entries are skipped rather than written as nil elements.
        /// </summary>
        private PropertyType[] propertiesField;

        /// <summary>
        /// PackageType can hold another PackagePropertiesType, which can hold RequiredPackages
        /// again, so trees of any depth serialize, but an object graph that loops back on itself
        /// makes the serializer throw on the circular reference.
        /// </summary>
        private PackageType[] requiredPackagesField;

        /// <remarks/>
        public VersionType Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }

        /// <remarks/>
        public long PackedSize {
            get {
                return this.packedSizeField;
            }
            set {
                this.packedSizeField = value;
            }
        }

        /// <remarks/>
        public long DeployedSize {
            get {
                return this.deployedSizeField;
            }
            set {
                this.deployedSizeField = value;
            }
        }

        /// <remarks/>
        public PackageStateType State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }

        /// <remarks/>
        public PackageStateType NewState {
            get {
                return this.newStateField;
            }
            set {
                this.newStateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NewStateSpecified {
            get {
                return this.newStateSpecifiedField;
            }
            set {
                this.newStateSpecifiedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Property", IsNullable=false)]
        public PropertyType[] Properties {
            get {
                return this.propertiesField;
            }
            set {
                this.propertiesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Package", IsNullable=false)]
        public PackageType[] RequiredPackages {
            get {
                return this.requiredPackagesField;
            }
            set {
                this.requiredPackagesField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.zenbefen.biz/setup-tooling/types")]
    public partial class PackageType {

        private string nameField;

        private string packageIdField;

        /// <summary>
        /// Optional: a null value writes no PackageProperties element, so a package can be named by
        /// Name and PackageId alone.
        /// </summary>
        private PackagePropertiesType packagePropertiesField;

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
        public string PackageId {
            get {
                return this.packageIdField;
            }
            set {
                this.packageIdField = value;
            }
        }

        /// <remarks/>
        public PackagePropertiesType PackageProperties {
            get {
                return this.packagePropertiesField;
            }
            set {
                this.packagePropertiesField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.zenbefen.biz/setup-tooling/types")]
    public partial class VersionType {

        /// <summary>
        /// Four plain ints; nothing rejects negative numbers, so the -1 that System.Version reports
        /// for an absent Build or Revision would be stored as is.
        /// </summary>
        private int majorField;

        private int minorField;

        private int buildField;

        private int revisionField;

        /// <remarks/>
        public int Major {
            get {
                return this.majorField;
            }
            set {
                this.majorField = value;
            }
        }

        /// <remarks/>
        public int Minor {
            get {
                return this.minorField;
            }
            set {
                this.minorField = value;
            }
        }

        /// <remarks/>
        public int Build {
            get {
                return this.buildField;
            }
            set {
                this.buildField = value;
            }
        }

        /// <remarks/>
        public int Revision {
            get {
                return this.revisionField;
            }
            set {
                this.revisionField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.zenbefen.biz/setup-tooling/types")]
    public partial class PropertyType {

        /// <summary>
        /// A free-form name/value pair; duplicate names in one array are not prevented, and a null
        /// Value writes no Value element.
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

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.zenbefen.biz/setup-tooling/types")]
    public partial class RequiredDiskSpaceTypeLocation {

        /// <summary>
        /// Pairs a path with a size for one Location item; Size is a long, like TotalDiskSpace.
        /// </summary>
        private string pathField;

        private long sizeField;

        /// <remarks/>
        public string Path {
            get {
                return this.pathField;
            }
            set {
                this.pathField = value;
            }
        }

        /// <remarks/>
        public long Size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.zenbefen.biz/setup-tooling/notification")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.zenbefen.biz/setup-tooling/notification", IsNullable=false)]
    public partial class Notification {

        /// <summary>
        /// The two XmlElement attributes choose the type from the element name when reading and the
        /// element name from the runtime type when writing. Assigning any type other than
        /// NotificationFinished or NotificationProgress makes serialization throw.
        /// NotificationFinished carries no fields, so a Finished element holds no data.
        /// </summary>
        private object itemField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Finished", typeof(NotificationFinished))]
        [System.Xml.Serialization.XmlElementAttribute("Progress", typeof(NotificationProgress))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.zenbefen.biz/setup-tooling/notification")]
    public partial class NotificationFinished {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.zenbefen.biz/setup-tooling/notification")]
    public partial class NotificationProgress {

        /// <summary>
        /// The two readings are independent; nothing ties the step value to the overall value or
        /// resets one when the other changes.
        /// </summary>
        private ProgressType overallProgressField;

        private ProgressType stepProgressField;

        /// <remarks/>
        public ProgressType OverallProgress {
            get {
                return this.overallProgressField;
            }
            set {
                this.overallProgressField = value;
            }
        }

        /// <remarks/>
        public ProgressType StepProgress {
            get {
                return this.stepProgressField;
            }
            set {
                this.stepProgressField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.zenbefen.biz/setup-tooling/types")]
    public partial class ProgressType {

        /// <summary>
        /// A null text writes no Text element.
        /// </summary>
        private string textField;

        /// <summary>
        /// A byte, so only 0 to 255 can be held; an XML value outside that range or not a whole
        /// number makes deserialization fail.
        /// </summary>
        private byte valueField;

        /// <remarks/>
        public string Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }

        /// <remarks/>
        public byte Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
