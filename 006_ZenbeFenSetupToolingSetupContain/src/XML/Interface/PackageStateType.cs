namespace ZenbeFen.SetupTooling.SetupContainerFunctions.XML.Interface {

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
    }
}
