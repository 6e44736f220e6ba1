namespace ZenbeFen.SetupTooling.XML {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.zenbefen.biz/setup-tooling/containerDescription")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.zenbefen.biz/setup-tooling/containerDescription", IsNullable=false)]
    public partial class ContainerDescription : BaseContainerType {

        private PropertyType[] propertiesField;

        private ContainerDescriptionPackage packageField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Property", Namespace="http://schemas.zenbefen.biz/setup-tooling/types", IsNullable=false)]
        public PropertyType[] Properties {
            get {
                return this.propertiesField;
            }
            set {
                this.propertiesField = value;
            }
        }

        /// <remarks/>
        public ContainerDescriptionPackage Package {
            get {
                return this.packageField;
            }
            set {
                this.packageField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.zenbefen.biz/setup-tooling/types")]
    public partial class PropertyType {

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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.zenbefen.biz/setup-tooling/types")]
    public partial class ContainerIdentificationType {

        private string containerIdentifierField;

        private VersionType containerVersionField;

        private string containerChecksumField;

        /// <remarks/>
        public string ContainerIdentifier {
            get {
                return this.containerIdentifierField;
            }
            set {
                this.containerIdentifierField = value;
            }
        }

        /// <remarks/>
        public VersionType ContainerVersion {
            get {
                return this.containerVersionField;
            }
            set {
                this.containerVersionField = value;
            }
        }

        /// <remarks/>
        public string ContainerChecksum {
            get {
                return this.containerChecksumField;
            }
            set {
                this.containerChecksumField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.zenbefen.biz/setup-tooling/types")]
    public partial class VersionType {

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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.zenbefen.biz/setup-tooling/types")]
    public partial class ContainerClassificationType {

        private string nameField;

        private ContainerClassificationIdType identifierField;

        private VersionType templateVersionField;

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
        public ContainerClassificationIdType Identifier {
            get {
                return this.identifierField;
            }
            set {
                this.identifierField = value;
            }
        }

        /// <remarks/>
        public VersionType TemplateVersion {
            get {
                return this.templateVersionField;
            }
            set {
                this.templateVersionField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.zenbefen.biz/setup-tooling/types")]
    public partial class BaseContainerType {

        private ContainerClassificationType containerTypeField;

        private string identificationField;

        private string nameField;

        private VersionType versionField;

        /// <remarks/>
        public ContainerClassificationType ContainerType {
            get {
                return this.containerTypeField;
            }
            set {
                this.containerTypeField = value;
            }
        }

        /// <remarks/>
        public string Identification {
            get {
                return this.identificationField;
            }
            set {
                this.identificationField = value;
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
        public VersionType Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.zenbefen.biz/setup-tooling/containerDescription")]
    public partial class ContainerDescriptionPackage {

        private ContainerIdentificationType[] requiredPackagesField;

        private RequiredDiskSpaceTypeLocation[] deployedDiskSpaceField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("PackageDependency", IsNullable=false)]
        public ContainerIdentificationType[] RequiredPackages {
            get {
                return this.requiredPackagesField;
            }
            set {
                this.requiredPackagesField = value;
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.zenbefen.biz/setup-tooling/types")]
    public partial class RequiredDiskSpaceTypeLocation {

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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.zenbefen.biz/setup-tooling/types")]
    public enum ContainerClassificationIdType {

        /// <remarks/>
        SetupContainer,

        /// <remarks/>
        PackedPackage,
    }
}
