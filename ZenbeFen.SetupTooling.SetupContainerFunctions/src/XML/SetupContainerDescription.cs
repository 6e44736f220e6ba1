namespace ZenbeFen.SetupTooling.SetupContainerFunctions.XML {

    /// <summary>
    /// The location of the package.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.zenbefen.biz/setup-tooling/types")]
    public enum PackageLocationType {
        
        /// <remarks/>
        source,
        
        /// <remarks/>
        target,
    }

    /// <summary>
    /// The state of a package
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.zenbefen.biz/setup-tooling/types")]
    public enum PackageStateType {
        
        /// <remarks/>
        notavailable,
        
        /// <remarks/>
        available,
        
        /// <remarks/>
        deployed,
        
        /// <remarks/>
        activated,
        
        /// <summary>
        /// Name of notavailable in other versions of the schema.
        /// </summary>
        notinstalled = notavailable,
        
        /// <summary>
        /// Name of deployed in other versions of the schema.
        /// </summary>
        installed = deployed,
        
        /// <summary>
        /// Name of notavailable for a package that is no longer in the container.
        /// </summary>
        missing = notavailable,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.zenbefen.biz/setup-tooling/setupContainer")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.zenbefen.biz/setup-tooling/setupContainer", IsNullable=false)]
    public partial class SetupContainerInventory {

        private VersionType templateVersionField;

        private SetupContainerInventoryPackage[] packagesField;

        /// <remarks/>
        public VersionType TemplateVersion {
            get {
                return this.templateVersionField;
            }
            set {
                this.templateVersionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Package", IsNullable=false)]
        public SetupContainerInventoryPackage[] Packages {
            get {
                return this.packagesField;
            }
            set {
                this.packagesField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.zenbefen.biz/setup-tooling/setupContainer")]
    public partial class SetupContainerInventoryPackage {

        private string identifierField;

        private string nameField;

        private string uRIField;

        private VersionType versionField;

        private PackageStateType stateField;

        private PackageLocationType locationField;

        private bool isFeatureField;

        private string checksumField;

        private long packedSizeField;

        private ZenbeFen.SetupTooling.XML.RequiredDiskSpaceTypeLocation[] deployedDiskSpaceField;

        private ZenbeFen.SetupTooling.XML.PropertyType[] propertiesField;

        private SetupContainerInventoryPackageDependency[] dependenciesField;

        /// <remarks/>
        public string Identifier {
            get {
                return this.identifierField;
            }
            set {
                this.identifierField = value;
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
        public string URI {
            get {
                return this.uRIField;
            }
            set {
                this.uRIField = value;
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
        public PackageLocationType Location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
            }
        }

        /// <remarks/>
        public bool IsFeature {
            get {
                return this.isFeatureField;
            }
            set {
                this.isFeatureField = value;
            }
        }

        /// <remarks/>
        public string Checksum {
            get {
                return this.checksumField;
            }
            set {
                this.checksumField = value;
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
        [System.Xml.Serialization.XmlArrayItemAttribute("Location", Namespace="http://schemas.zenbefen.biz/setup-tooling/types", IsNullable=false)]
        public ZenbeFen.SetupTooling.XML.RequiredDiskSpaceTypeLocation[] DeployedDiskSpace {
            get {
                return this.deployedDiskSpaceField;
            }
            set {
                this.deployedDiskSpaceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Property", Namespace="http://schemas.zenbefen.biz/setup-tooling/types", IsNullable=false)]
        public ZenbeFen.SetupTooling.XML.PropertyType[] Properties {
            get {
                return this.propertiesField;
            }
            set {
                this.propertiesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Dependency", IsNullable=false)]
        public SetupContainerInventoryPackageDependency[] Dependencies {
            get {
                return this.dependenciesField;
            }
            set {
                this.dependenciesField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.zenbefen.biz/setup-tooling/setupContainer")]
    public partial class SetupContainerInventoryPackageDependency {

        private string identifierField;

        private VersionType versionField;

        private string checksumField;

        /// <remarks/>
        public string Identifier {
            get {
                return this.identifierField;
            }
            set {
                this.identifierField = value;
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

        /// <remarks/>
        public string Checksum {
            get {
                return this.checksumField;
            }
            set {
                this.checksumField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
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
}
