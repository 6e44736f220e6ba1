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
}
