using System;
using System.Collections.Generic;
using System.Text;
using ZenbeFen.SetupTooling.XML.Properties;
using System.IO.Packaging;
using ZenbeFen.SetupTooling.XML;
using System.IO;
using System.Security;
using System.Security.Permissions;
using PropertyType = ZenbeFen.SetupTooling.XML.Properties.PropertyType;

namespace ZenbeFen.SetupTooling
{
    /// <summary>
    /// This class manages a dictionary of Container properties. 
    /// Properties are replaced if the same property is loaded from a parent container - members of XMLParentProperties.
    /// </summary>
    public class ContainerPropertiesManager
    {
        static public class SystemPath
        {
            static public string System32 = "System32";
            static public string CommonProgramFiles32 = "CommonProgramFiles32";
            static public string ProgramFiles32 = "ProgramFiles32";
            static public string CommonApplicationData = "CommonApplicationData";
            static public string GlobalAssemblyCache = "GlobalAssemblyCache";
        }

        private const string NEWGUID = "NEWGUID";
        private const int PREDEFINED_GUID_NUMBER = 10;
        public const string PLACEHOLDER_FORMAT = "$(__{0}__)";

        private class Property
        {
            public string Name { get; private set; }
            public string Placeholder { get; private set; }
            public string Value { get; private set; }

            public Property(string name, string value)
            {
                Name = name;
                Value = value;
                Placeholder = String.Format(PLACEHOLDER_FORMAT, name);
            }
        };

        private Dictionary<string, Property> _properties;
        
 
        public ContainerPropertiesManager()
        {
            _properties = new Dictionary<string, Property>();
 
        }

        /// <summary>
        /// Initializes the specified container.
        /// </summary>
        /// <param name="container">The container.</param>

         
        public void Initialize(Package container, string xmlParentProperties)
        {

            // The container is required, but the parent-properties XML may be null or blank, in
            // which case only the container's own properties and the system paths are loaded.
            DbC.Require(this, container != null, "Argument 'container' cannot be null");
            // Starting from a fresh dictionary means a second call drops every property left from
            // an earlier load.
            _properties = new Dictionary<string, Property>();
            UpdatePropertiesFromContainer(container);
            if (!string.IsNullOrWhiteSpace(xmlParentProperties))
            {
                ContainerProperties parentProperties = XMLHelper.Deserialize(xmlParentProperties, typeof(ContainerProperties)) as ContainerProperties;
                DbC.Assert(this, parentProperties != null, "ContainerProperties document is not deserialized");
                // Properties passed in by the parent are applied after the container's own, so a
                // name found in both takes the parent's value.
                UpdateProperties(parentProperties);
            }
            // System paths come after both loads and are added only where a name is still missing,
            // so a container or parent may override any of them.
            InitializeSystemPathProperties();

            // GUIDs are generated last so that a NEWGUID value coming from a container, the parent
            // or the defaults is turned into a real GUID.
            GenerateGUIDs();
        }

      
        /// <summary>
        /// Initializes the specified Property dictionary
        /// </summary>

        public void Initialize()
        {
            // This overload loads no container and no GUIDs, so GUID1 to GUID10 only exist after
            // the indexer setter has been used.
            _properties = new Dictionary<string, Property>();
            InitializeSystemPathProperties();
        }

        /// <summary>
        /// Generates new GUIDs
        /// </summary>
        protected void GenerateGUIDs()
        {
            Dictionary<string, Property> replacedProperties = new Dictionary<string, Property>();
            foreach (KeyValuePair<string, Property> kvp in _properties)
            {

                Property newProperty = _properties[kvp.Key];
                // The check ignores case, so "newguid" and "NewGuid" are replaced as well; a null
                // value is left as it is.
                if ((kvp.Value.Value != null) && (kvp.Value.Value.ToUpper() == NEWGUID))
                {
                    // "D" gives 36 characters in five hyphenated groups (8-4-4-4-12), here in
                    // upper case.
                    newProperty = new Property(kvp.Key, Guid.NewGuid().ToString("D").ToUpper());
                }
                replacedProperties.Add(kvp.Key, newProperty);
            }
            // GUID1 to GUID10 get new values only where they are missing or empty, so values a
            // container or the parent set, and those generated by an earlier call, are kept.
            for (int i = 1; i <= PREDEFINED_GUID_NUMBER; i++)
            {
                string guidProp = string.Format("GUID{0}", i);
                if (!_properties.ContainsKey(guidProp))
                {
                    replacedProperties.Add(guidProp, new Property(guidProp, Guid.NewGuid().ToString("D").ToUpper()));
                }
                else if (string.IsNullOrEmpty(replacedProperties[guidProp].Value))
                {
                    replacedProperties[guidProp] = new Property(guidProp, Guid.NewGuid().ToString("D").ToUpper());
                }
            }
            _properties = replacedProperties;
        }

        /// <summary>
        /// Extracts all container description properties in the container and updates the dictionary.
        /// </summary>
        /// <param name="container">The container.</param>
        public void UpdatePropertiesFromContainer(Package container)
        {
            List<PackagePart> containerDescProperties = ContainerFunctions.GetContainerDescriptionProperties(container);



            // Description parts are applied first and parent-properties parts second, whatever
            // their order in the package, so parent values always win on a name clash.
            if (containerDescProperties.Count>0)
            {
                // update current properties from containers
                foreach (PackagePart part in containerDescProperties)
                {
                    // The content type must match exactly; parts of any other type are skipped.
                    if (part.ContentType == "application/setup-tooling.container.description-properties+xml")
                    {
                        ContainerProperties containerProperties = XMLHelper.Deserialize(part.GetStream(), typeof(ContainerProperties)) as ContainerProperties;
                        DbC.Assert(this, containerProperties != null, "ContainerProperties document is not deserialized");
                        UpdateProperties(containerProperties);
                    }
                }
                // replace current properties with properties from parent container
                foreach (PackagePart part in containerDescProperties)
                {
                    if (part.ContentType == "application/setup-tooling.container.description-parent-properties+xml")
                    {
                        ContainerProperties parentContainerProperties = XMLHelper.Deserialize(part.GetStream(), typeof(ContainerProperties)) as ContainerProperties;
                        DbC.Assert(this, parentContainerProperties != null, "ContainerProperties document is not deserialized");
                        UpdateProperties(parentContainerProperties);
                    }
                }
            }
        }

        /// <summary>
        /// Determines whether the specified property name exists.
        /// </summary>
        /// <param name="propName">Name of the property.</param>
        /// <returns>
        ///   <c>true</c> if the specified property name exists; otherwise, <c>false</c>.
        /// </returns>
        public bool IsPropertyExists(string propName)
        {
            DbC.Require(this, !string.IsNullOrWhiteSpace(propName), "Argument 'propName' cannot be null or empty");
            return _properties.ContainsKey(propName);
        }
        /// <summary>
        /// Gets the <see cref="System.String"/> with the specified property name.
        /// </summary>
        public string this[string propName]
        {
            get
            {
                DbC.Require(this, !string.IsNullOrWhiteSpace(propName), "Argument 'propName' cannot be null or empty");
                string result = null;
                // An unknown name gives null rather than throwing.
                if (IsPropertyExists(propName))
                {
                    result = _properties[propName].Value;
                }
                return result;
            }
            set
            {
                DbC.Require(this, !string.IsNullOrWhiteSpace(propName), "Argument 'propName' cannot be null or empty");
                if (IsPropertyExists(propName))
                {
                    _properties[propName] = new Property(propName, value);
                }
                else
                {
                    _properties.Add(propName, new Property(propName, value));
                }
                
                // Each set also adds any of the ten predefined GUIDs that are missing and turns any
                // NEWGUID values into GUIDs; GUIDs already present keep their values.
                GenerateGUIDs();
            }
        }


        /// <summary>
        /// Replaces the placeholders in source string for values.
        /// </summary>
        /// <param name="inputData">The input data.</param>
        /// <returns>Replaced data.</returns>
        public string Replace(string inputData)
        {
            // Replacement follows dictionary order and does not recurse, so a placeholder found
            // inside a value is replaced only if its property comes later in that order.
            DbC.Require(this, !string.IsNullOrWhiteSpace(inputData), "Argument 'inputData' cannot be null or empty");
            StringBuilder builder = new StringBuilder(inputData);

            foreach (KeyValuePair<string, Property> kvp in _properties)
            {
                // Placeholders take the form $(__Name__); for the name X the text $(__X__) is
                // replaced by X's value.
                builder.Replace(kvp.Value.Placeholder, kvp.Value.Value);
            }
            return builder.ToString();
        }

        /// <summary>
        /// Determines whether [is replaced] [the specified input data].
        /// </summary>
        /// <param name="inputData">The input data.</param>
        /// <returns>
        ///   <c>true</c> if [is replaced] [the specified input data]; otherwise, <c>false</c>.
        /// </returns>
        /// <remarks>
        /// Method checks if the inputData string does not contain placeholders in its string.
        /// </remarks>
        public bool IsReplaced(string inputData)
        {
            // Only placeholders for known properties count; text such as $(__Unknown__) still
            // counts as replaced.
            bool result = true;

            DbC.Require(this, !string.IsNullOrWhiteSpace(inputData), "Argument 'inputData' cannot be null or empty");

            foreach (KeyValuePair<string, Property> kvp in _properties)
            {
                if (inputData.Contains(kvp.Value.Placeholder))
                {
                    result = false;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Replaces the specified input data stream.
        /// </summary>
        /// <param name="inputDataStream">The input data stream.</param>
        /// <remarks>
        /// Caller must close stream because this method reads from stream parameter.
        /// </remarks>
        public string Replace(Stream inputDataStream)
        {
            DbC.Require(this, inputDataStream != null, "Argument 'inputDataStream' cannot be null");
            string sInput = string.Empty;

            // Reading starts at position 0, so the stream must be seekable, and any earlier read
            // position is discarded.
            inputDataStream.Seek(0, SeekOrigin.Begin);
            // Disposing the StreamReader also closes the stream passed in.
            using (StreamReader streamReader = new StreamReader(inputDataStream))
            {
                sInput = streamReader.ReadToEnd();
            }
            return Replace(sInput);
        }

        /// <summary>
        /// Determines whether [is replaced] [the specified input data stream].
        /// </summary>
        /// <param name="inputDataStream">The input data stream.</param>
        /// <returns>
        ///   <c>true</c> if [is replaced] [the specified input data stream]; otherwise, <c>false</c>.
        /// </returns>
        public bool IsReplaced(Stream inputDataStream)
        {
            DbC.Require(this, inputDataStream != null, "Argument 'inputDataStream' cannot be null");
            string sInput = string.Empty;

            inputDataStream.Seek(0, SeekOrigin.Begin);
            using (StreamReader streamReader = new StreamReader(inputDataStream))
            {
                sInput = streamReader.ReadToEnd();
            }
            return IsReplaced(sInput);
        }

        /// <summary>
        /// Replaces the XML. Converts special XML chars.
        /// </summary>
        /// <param name="inputXmlData">The input XML data.</param>
        public string ReplaceXML(string inputXmlData)
        {
            DbC.Require(this, !string.IsNullOrWhiteSpace(inputXmlData), "Argument 'inputXMLData' cannot be null or empty");
            StringBuilder builder = new StringBuilder(inputXmlData);

            foreach (KeyValuePair<string, Property> kvp in _properties)
            {
                // Values are escaped so that &, <, >, " and ' cannot break the surrounding XML; a
                // value like a<b is inserted as a&lt;b.
                string converted = System.Security.SecurityElement.Escape(kvp.Value.Value);
                builder.Replace(kvp.Value.Placeholder, converted);
            }
            return builder.ToString();
        }
        /// <summary>
        /// Replaces the XML.
        /// </summary>
        /// <param name="inputDataStream">The input data stream.</param>
        /// <remarks>
        /// Caller must close stream because this method reads from stream parameter.
        /// </remarks>
        public string ReplaceXML(Stream inputDataStream)
        {
            DbC.Require(this, inputDataStream != null, "Argument 'inputDataStream' cannot be null");
            string sInput = string.Empty;

            inputDataStream.Seek(0, SeekOrigin.Begin);
            using (StreamReader streamReader = new StreamReader(inputDataStream))
            {
                sInput = streamReader.ReadToEnd();
            }
            return ReplaceXML(sInput);
        }

        /// <summary>
        /// Converts the properties to a ContainerProperties object.
        /// </summary>
        /// <returns>Returns the container properties object</returns>
        public ContainerProperties ToContainerPropertiesObject()
        {
            List<PropertyType> properties = new List<PropertyType>();


            ContainerProperties containerProperties = new ContainerProperties();

            // With no properties, Properties stays null rather than an empty array.
            if (_properties.Count > 0)
            {
                foreach (KeyValuePair<string, Property> kvp in _properties)
                {
                    PropertyType prop = new PropertyType();
                    prop.Name = kvp.Value.Name;
                    prop.Value = kvp.Value.Value;
                    properties.Add(prop);
                }

                containerProperties.Properties = properties.ToArray();
            }


            return containerProperties;
        }

        /// <summary>
        /// Converts dictionary of properties to XML document.
        /// </summary>
        public string ToContainerProperties()
        {
            return XMLHelper.Serialize(ToContainerPropertiesObject(), typeof(ContainerProperties));
        }

        /// <summary>
        /// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </returns>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendLine("Properties: ");
            foreach (KeyValuePair<string, Property> kvp in _properties)
            {
                // {0: 20} is a custom numeric format, so a string name is written as it is and is
                // not padded to 20 characters.
                builder.AppendLine(String.Format("{0: 20} : {1} ", kvp.Value.Name, kvp.Value.Value));
            }
            return builder.ToString();
        }

        /// <summary>
        /// Makes the placeholder.
        /// </summary>
        /// <param name="propName">Name of the prop.</param>
        public static string MakePlaceholder(string propName)
        {
            return String.Format(PLACEHOLDER_FORMAT, propName);
        }

        /// <summary>
        /// Initializes the system path properties.
        /// </summary>
        private void InitializeSystemPathProperties()
        {
            // Each entry is added only where the name is missing, so values that are already
            // loaded are kept.
            if (!IsPropertyExists(SystemPath.CommonProgramFiles32))
            {
                _properties.Add(SystemPath.CommonProgramFiles32, new Property(SystemPath.CommonProgramFiles32, SysPathCommonProgramFiles32()));
            }
            if (!IsPropertyExists(SystemPath.ProgramFiles32))
            {
                _properties.Add(SystemPath.ProgramFiles32, new Property(SystemPath.ProgramFiles32, SysPathProgramFiles32()));
            }
            if (!IsPropertyExists(SystemPath.System32))
            {
                _properties.Add(SystemPath.System32, new Property(SystemPath.System32, SysPathSystem32()));
            }

            if (!IsPropertyExists(SystemPath.CommonApplicationData))
            {
                _properties.Add(SystemPath.CommonApplicationData, new Property(SystemPath.CommonApplicationData, SysPathCommonApplicationData()));
            }
        }

        /// <summary>
        /// Updates the properties.
        /// </summary>
        /// <param name="containerProperties">The container properties.</param>
        public void UpdateProperties(ContainerProperties containerProperties)
        {
            DbC.Require(this, containerProperties != null, "Argument 'containerProperties' cannot be null");

            if (containerProperties.Properties != null)
            {
                foreach (PropertyType prop in containerProperties.Properties)
                {

                    // A later entry with the same name replaces the earlier one, both inside one
                    // document and across calls; a null name throws.
                    if (!_properties.ContainsKey(prop.Name))
                    {
                        _properties.Add(prop.Name, new Property(prop.Name, prop.Value));
                    }
                    else
                    {
                        _properties[prop.Name] = new Property(prop.Name, prop.Value);
                    }
                }
            }

        }

        /// <summary>
        /// Paths to System32.
        /// </summary>
        private string SysPathSystem32()
        {
            // The 32-bit folder is tried first; where it is empty, the native folder is used
            // instead.
            string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.SystemX86);
            if (string.IsNullOrWhiteSpace(folderPath))
            {
                folderPath = Environment.GetFolderPath(Environment.SpecialFolder.System);
            }
            return folderPath;
        }

        /// <summary>
        /// Paths to CommonProgramFiles.
        /// </summary>
        private string SysPathCommonProgramFiles32()
        {
            string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFilesX86);
            if (string.IsNullOrWhiteSpace(folderPath))
            {
                folderPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles);
            }
            return folderPath;
        }
        /// <summary>
        /// Paths to ProgramFiles.
        /// </summary>
        private string SysPathProgramFiles32()
        {
            string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);
            if (string.IsNullOrWhiteSpace(folderPath))
            {
                folderPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            }
            return folderPath;
        }
        /// <summary>
        /// Returns Gets the System.Environment.SpecialFolder.CommonApplicationData
        /// </summary>
        private string SysPathCommonApplicationData()
        {            
            return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
        }
    }
}
