namespace ZenbeFen.SetupTooling.GUIDomainAssemblyLoader.XML
{
#pragma warning disable 1591

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.zenbefen.biz/setup-tooling/assemblyDescription")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.zenbefen.biz/setup-tooling/assemblyDescription", IsNullable=false)]
    public partial class CallingInterface {
        
        private BusinessObjectIdentifierType businessObjectField;

        public BusinessObjectIdentifierType BusinessObject {
            get {
                return this.businessObjectField;
            }
            set {
                this.businessObjectField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.zenbefen.biz/setup-tooling/assemblyDescription")]
    public partial class BusinessObjectIdentifierType {
        
        private string nameField;
        
        private string identifierField;
        
        private CallingInterfaceTechnologyType technologyField;

        private VersionType templateVersionField;

        private BusinessObjectIdentifierTypeFunction[] functionSetField;

        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public string Identifier {
            get {
                return this.identifierField;
            }
            set {
                this.identifierField = value;
            }
        }
        
        public CallingInterfaceTechnologyType Technology {
            get {
                return this.technologyField;
            }
            set {
                this.technologyField = value;
            }
        }

        public VersionType TemplateVersion {
            get {
                return this.templateVersionField;
            }
            set {
                this.templateVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Function", IsNullable=false)]
        public BusinessObjectIdentifierTypeFunction[] FunctionSet {
            get {
                return this.functionSetField;
            }
            set {
                this.functionSetField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.zenbefen.biz/setup-tooling/types")]
    public partial class VersionType {
        
        private int majorField;
        
        private int minorField;
        
        private int buildField;
        
        private int revisionField;

        public int Major {
            get {
                return this.majorField;
            }
            set {
                this.majorField = value;
            }
        }
        
        public int Minor {
            get {
                return this.minorField;
            }
            set {
                this.minorField = value;
            }
        }
        
        public int Build {
            get {
                return this.buildField;
            }
            set {
                this.buildField = value;
            }
        }
        
        public int Revision {
            get {
                return this.revisionField;
            }
            set {
                this.revisionField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.zenbefen.biz/setup-tooling/assemblyDescription")]
    public partial class BusinessObjectIdentifierTypeFunction {
        
        private string nameField;
        
        private string identifierField;

        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public string Identifier {
            get {
                return this.identifierField;
            }
            set {
                this.identifierField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.zenbefen.biz/setup-tooling/assemblyDescription")]
    public enum CallingInterfaceTechnologyType {
        
        undefined,
        
        dotNet40,
    }
#pragma warning restore 1591
}
