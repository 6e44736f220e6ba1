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
    }
}
