/*
 * Classes that XmlSerializer maps to the container properties document: a root element in its own
 * namespace holding a list of name and value pairs, each written as a Property element in the
 * types namespace.
 */
namespace ZenbeFen.SetupTooling.XML.Properties {

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.zenbefen.biz/setup-tooling/containerProperties")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.zenbefen.biz/setup-tooling/containerProperties", IsNullable=false)]
    public partial class ContainerProperties {

        /// <summary>
        /// Null when the document has no Properties element, and a null array is written as no
        /// element at all.
        /// </summary>
        private PropertyType[] propertiesField;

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
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.zenbefen.biz/setup-tooling/types")]
    public partial class PropertyType {

        /// <summary>
        /// Name and Value become child elements in the types namespace, since no attribute mapping
        /// is set.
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
}
