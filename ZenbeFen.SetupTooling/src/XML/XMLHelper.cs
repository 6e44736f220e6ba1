namespace ZenbeFen.SetupTooling.XML {
	using System;
	using System.IO;
	using System.Text;
	using System.Xml;
	using System.Xml.Serialization;

	/// <summary>
	/// Reads and writes the XML documents of the setup tooling through XmlSerializer.
	/// </summary>
	public static class XMLHelper {
		public static string Serialize(object data, Type type) {
			using (StringWriter writer = new StringWriter()) {
				new XmlSerializer(type).Serialize(writer, data);
				return writer.ToString();
			}
		}

		/// <summary>
		/// Returns null when the XML is not a document of the given type.
		/// </summary>
		public static object Deserialize(string xml, Type type) {
			using (StringReader reader = new StringReader(xml)) {
				return Deserialize(XmlReader.Create(reader), type);
			}
		}

		/// <summary>
		/// Reads from the current position of the stream and leaves it open.
		/// </summary>
		public static object Deserialize(Stream stream, Type type) {
			return Deserialize(XmlReader.Create(stream, new XmlReaderSettings { CloseInput = false }), type);
		}

		/// <summary>
		/// Replaces the whole content of the stream, so a rewritten part holds exactly one document.
		/// </summary>
		public static void SerializeToStream(object data, Type type, Stream stream) {
			stream.Seek(0, SeekOrigin.Begin);
			stream.SetLength(0);
			using (XmlWriter writer = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false), Indent = true, CloseOutput = false })) {
				new XmlSerializer(type).Serialize(writer, data);
			}
			stream.Flush();
		}

		/// <summary>
		/// Returns a new memory stream positioned at its start.
		/// </summary>
		public static Stream SerializeAsStream(object data, Type type) {
			MemoryStream stream = new MemoryStream();
			SerializeToStream(data, type, stream);
			stream.Seek(0, SeekOrigin.Begin);
			return stream;
		}

		private static object Deserialize(XmlReader reader, Type type) {
			using (reader) {
				XmlSerializer serializer = new XmlSerializer(type);
				return serializer.CanDeserialize(reader) ? serializer.Deserialize(reader) : null;
			}
		}
	}
}
