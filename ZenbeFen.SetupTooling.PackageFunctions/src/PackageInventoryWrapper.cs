using System;
using System.Linq;
using System.IO;

using ZenbeFen.SetupTooling.XML;

using ZenbeFen.SetupTooling.PackageFunctions.XML;
using BaseDefinitions;


namespace ZenbeFen.SetupTooling.PackageFunctions
{
	/// <summary>
	/// provides access to XML data deserialized by the 'PackageInventory' type
	/// </summary>
	public class PackageInventoryWrapper
	{
		/// <summary>
		/// Null until Initialize succeeds; every public accessor checks this first, so calling one
		/// before Initialize fails the DbC check instead of dereferencing null.
		/// </summary>
		PackageInventory _Inventory ;

		/// <summary>
		/// ctor
		/// </summary>
			public PackageInventoryWrapper()
			{
				_Inventory = null ;
				return ;
			}

		/// <summary>
		/// Initializes the 'Inventory' container object by parsing the data from the supplied stream containing the XML
		/// data.
		/// </summary>
		/// <param name="xmlDataStream">The stream containing the XML data</param>
			public void Initialize (Stream xmlDataStream)
			{
				DbC.Require (this, xmlDataStream != null, "xmlDataStream cannot be null") ;
				// A second call replaces the whole inventory; nothing from the earlier stream is
				// kept or merged.
				_Inventory = (PackageInventory) XMLHelper.Deserialize (xmlDataStream, typeof (PackageInventory)) ;
				// A stream that deserializes to null fails here, so the wrapper is never left
				// holding an empty inventory after a successful call.
				DbC.Ensure (this, _Inventory != null, "inventory cannot be deserialized from stream") ;
			}

		/// <summary>
		/// Gets the item designated by 'uri'
		/// </summary>
		/// <param name="uri">'uri' is a relative file name citing the item</param>
		/// <returns>'PackageInventoryItem' citing the requested item</returns>
		/// <remarks>internal</remarks>
			PackageInventoryItem GetInventoryItem (string uri)
			{
				// Only URIs that are not null, empty or blank are looked up; an empty string never
				// matches an item.
				DbC.Ensure (this, !string.IsNullOrWhiteSpace (uri), "Item 'uri' cannot be null or empty") ;
				DbC.Ensure (this, _Inventory != null, "Inventory was not initialized, call Initialize fucntion") ;

				PackageInventoryItem invItem = null ;
				// Linear scan over Content; a null Content array would throw here, since only the
				// inventory object itself is checked.
				foreach (PackageInventoryItem item in _Inventory.Content)
				{
					// Ordinal, case-sensitive match, and the first item wins, so with duplicate
					// URIs later entries are never reached.
					if (item.URI == uri)
					{
						invItem = item ;
						break ;
					}
				}

				// Null when no item matches; the public callers assert on that before using the
				// result.
				return (invItem) ;
			}

		/// <summary>
		/// Provides access to the (optional) 'Registration' attribute which determines the type of registration.
		/// </summary>
		/// <param name="itemUri">'itemUri' is a relative file name given by 'uri' in the inventory item in inventory.xml</param>
		/// <returns>'RegistrationFileType' which states how to register/unregister the item or 'NotRegistrable' (default: 'NotRegistrable')</returns>
			public RegistrationFileType RegistrationType (string itemUri)
			{
				DbC.Ensure (this, !string.IsNullOrWhiteSpace (itemUri), "The item 'URI' cannot be null or empty") ;
				DbC.Ensure (this, _Inventory != null, "Inventory was not initialized, call Initialize fucntion") ;

				PackageInventoryItem invItem = GetInventoryItem (itemUri) ;
				// The assert stands before the item is dereferenced; if DbC.Assert does not throw,
				// a missing URI leads to a NullReferenceException on the next line.
				DbC.Assert (this, invItem != null, string.Format ("Inventory item with uri '{0}' not found!", itemUri)) ;

				// The XML attribute is optional, so the serializer's Specified flag decides
				// whether Registration holds a real value; without it the enum's default member
				// would be returned instead of NotRegistrable.
				RegistrationFileType regType = RegistrationFileType.NotRegistrable ;
				if (invItem.RegistrationSpecified)
					regType = invItem.Registration ;

				return regType ;
			}

		/// <summary>
		/// <para>
		/// Provides access to the (optional) 'IsParametrized' attribute which determines if this file may be parametrized.
		/// </para>
		/// </summary>
		/// <param name="itemURI">The URI of the entry.</param>
		/// <returns>'true' if the item should be extended by a parametrizing section</returns>
			public bool IsParametrized (string itemURI)
			{
				DbC.Ensure (this, !string.IsNullOrWhiteSpace (itemURI), "The item URI cannot be null or empty") ;
				DbC.Ensure (this, _Inventory != null, "Inventory was not initialized, call Initialize fucntion") ;

				PackageInventoryItem invItem = GetInventoryItem (itemURI) ;
				DbC.Assert (this, invItem != null, string.Format ("Inventory item with URI '{0}' not found!", itemURI)) ;

				return invItem.IsParametrized ;
			}

		/// <summary>
		/// <para>
		/// ContentDataMimeType of the document
		/// </para>
		/// <remarks>
		/// For 'ContentDataMimeType.textXML' and 'ContentDataMimeType.textPlain' the placeholders of a parametrized item are replaced during deployment.
		/// </remarks>
		/// </summary>
		/// <param name="itemURI">URI given by the 'uri' attribute.</param>
		/// <returns>member of 'ContentDataMimeType'</returns>
			public ContentDataMimeType GetContentDataType (string itemURI)
			{
				DbC.Ensure (this, !string.IsNullOrWhiteSpace (itemURI), "The item URI cannot be null or empty") ;
				DbC.Ensure (this, _Inventory != null, "Inventory was not initialized, call Initialize fucntion") ;

				PackageInventoryItem invItem = GetInventoryItem (itemURI) ;
				DbC.Assert (this, invItem != null, string.Format ("Inventory item with URI '{0}' not found!", itemURI)) ;

				// Preset so the switch's default branch still returns a defined value if DbC.Fail
				// returns rather than throws.
				ContentDataMimeType contentType = ContentDataMimeType.binaryOctetStream ;
				ContentDataType inventoryValue = invItem.Type ;
				// Maps the serializer's enum, which carries the XML spellings such as "text/xml",
				// onto the program's own ContentDataMimeType; a member added to ContentDataType
				// needs a case here or it hits the failure branch.
				switch (inventoryValue)
				{
					case XML.ContentDataType.textxml :
						contentType = ContentDataMimeType.textXML ;
					break ;
					case XML.ContentDataType.textplain :
						contentType = ContentDataMimeType.textPlain ;
					break ;
					case XML.ContentDataType.binaryoctetstream :
						contentType = ContentDataMimeType.binaryOctetStream ;
					break ;
					default : // generate error message
						DbC.Fail (this, string.Format ("Unknown content data type '{0}' in inventory.xml", invItem.Type.ToString ())) ;
					break ;
				} ;

				return contentType ;
			}

		/// <summary>
		/// <para>
		/// Provides access to the 'IsShared' attribute of the given item in the inventory.
		/// </para>
		/// <remarks>
		/// if ('true') the content is shared among multiple plugins if IsSharedAcrossApplicationDomains is true (same plugintType).
		/// <para>Appdomain isolation for shared content ensures that there is only one copy of a file in the file system.
		/// This will protect the content from possible corruption even if the plugins would perform multithreaded operations
		/// on it (non atomic).
		/// </para>
		/// <para>In contrast to this the content files of a plugin with IsShared = 'false' can only be deployed once for each type
		/// of plugin. This is a global default that applies to a plugin if there was no explicit settings in the
		/// plugin configuration.
		/// </para>
		/// </remarks>
		/// </summary>
		/// <param name="itemURI">URI given by the 'uri' attribute.</param>
		/// <returns>'true' if the item is shared.</returns>
			public bool IsShared (string itemURI)
			{
				DbC.Ensure (this, !string.IsNullOrWhiteSpace (itemURI), "The item URI cannot be null or empty") ;
				DbC.Ensure (this, _Inventory != null, "Inventory was not initialized, call Initialize fucntion") ;

				PackageInventoryItem descriptor = GetInventoryItem (itemURI) ;
				DbC.Assert (this, descriptor != null, string.Format ("Inventory item with URI '{0}' not found!", itemURI)) ;

				return descriptor.IsShared;
			}

		/// <summary>
		/// Provides access to the 'Version' attribute of the given item in the inventory.
		/// </summary>
		/// <param name="itemURI">The item URI.</param>
		/// <returns>The version of the item or 'null' if nothing defined in the inventory.</returns>
			public Version GetVersion (string itemURI)
			{
				DbC.Ensure (this, !string.IsNullOrWhiteSpace (itemURI), "The item identifier cannot be null or empty") ;
				DbC.Ensure (this, _Inventory != null, "Inventory was not initialized, call Initialize fucntion") ;

				PackageInventoryItem item = GetInventoryItem (itemURI) ;
				DbC.Assert (this, item != null, string.Format ("Inventory item with id '{0}' not found!", itemURI)) ;

				// Null means the item has no Version element; callers must check for it.
				Version version = null ;
				if (item.Version != null)
					version = new Version (item.Version.Major, item.Version.Minor, item.Version.Build, item.Version.Revision) ;

				return version ;
			}
	}
}
