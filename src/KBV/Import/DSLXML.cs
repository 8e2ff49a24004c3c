/*
 * Provides small reader combinators for walking XML by element local name. FieldReader pairs a
 * name with an action that stores a value somewhere, while FieldReader<T> pairs a name with a
 * function that returns one. Select descends into the first matching child, Collect and
 * CollectMany gather all matching children into an array, and Read dispatches a node's children to
 * readers by name. Text, Integer and Bool turn an element into a value, preferring its V
 * attribute.
 */
using System;
using System.Linq;
using System.Xml;

namespace BRARETIA.KBV.Import
{
    public class DSLXML
    {
		#region Reader-Helper
		#region Fields
		protected class FieldReader
		{
			public string Field;
			public Action<XmlNode> Read;

			public FieldReader(string field, Action<XmlNode> read)
			{
				this.Field = field;
				this.Read = read;
			}
		}

		protected class FieldReader<T>
		{
			public string Field;
			public Func<XmlNode, T> Read;

			public FieldReader(string field, Func<XmlNode, T> read)
			{
				this.Field = field;
				this.Read = read;
			}
		}

		/// <summary>
		/// The given name is what the enclosing reader looks for; inside that node the first child
		/// named reader.Field is read, and a missing child yields default(T).
		/// </summary>
		protected static FieldReader<T> Select<T>(string name, FieldReader<T> reader)
		{
			return new FieldReader<T>(name, node =>
			{
				var childNode = node.ChildNodes.Cast<XmlNode>().FirstOrDefault(n => n.LocalName == reader.Field);

				if (childNode == null)
					return default(T);

				return reader.Read(childNode);
			});
		}

		/// <summary>
		/// The node passed in is the list element itself, e.g. "gruppen_liste"; its children named
		/// reader.Field are each read and null results dropped.
		/// </summary>
		protected static FieldReader<T[]> Collect<T>(string name, FieldReader<T> reader) where T : class
		{
			return new FieldReader<T[]>(name, node =>
			{
				return node.ChildNodes.Cast<XmlNode>().Where(child => child.LocalName == reader.Field)
					.Select(child => reader.Read(child)).Where(child => child != null).ToArray();
			});
		}

		/// <summary>
		/// Like Collect, but each child yields an array and the arrays are joined into one.
		/// </summary>
		protected static FieldReader<T[]> CollectMany<T>(string name, FieldReader<T[]> reader) where T : class
		{
			return new FieldReader<T[]>(name, node =>
			{
				return node.ChildNodes.Cast<XmlNode>().Where(child => child.LocalName == reader.Field)
					.SelectMany(child => reader.Read(child)).Where(child => child != null).ToArray();
			});
		}

		/// <summary>
		/// Children with no listed reader are skipped, and a repeated child runs its action again,
		/// so the last one wins for setters; two readers with one name make ToDictionary throw.
		/// </summary>
		protected static void Read(XmlNode node, params FieldReader[] fields)
		{
			var reads = fields.ToDictionary(f => f.Field, f => f.Read);

			foreach (XmlNode child in node.ChildNodes)
			{
				Action<XmlNode> read;
				if (reads.TryGetValue(child.LocalName, out read))
					read(child);
			}
		}

		protected static FieldReader Read(string name, params FieldReader[] fields)
		{
			var reads = fields.ToDictionary(f => f.Field, f => f.Read);

			return new FieldReader(name, node =>
			{
				foreach (XmlNode child in node.ChildNodes)
				{
					Action<XmlNode> read;
					if (reads.TryGetValue(child.LocalName, out read))
						read(child);
				}
			});
		}

		/// <summary>
		/// A missing child yields default(T), so an absent list element gives a null array rather
		/// than an empty one.
		/// </summary>
		protected static T Read<T>(XmlNode node, FieldReader<T> reader)
		{
			XmlNode childNode = node.ChildNodes.Cast<XmlNode>().FirstOrDefault(n => n.LocalName == reader.Field);

			if (childNode == null)
				return default(T);

			return reader.Read(childNode);
		}

		protected static FieldReader Text(string name, Action<string> reader)
		{
			return new FieldReader(name, node => reader(Text(node)));
		}

		protected static FieldReader<string> Text(string name)
		{
			return new FieldReader<string>(name, Text);
		}

		/// <summary>
		/// &lt;x V="7"/&gt; reads "7"; without V the whole inner XML is returned, including any
		/// child markup.
		/// </summary>
		protected static string Text(XmlNode node)
		{
			var attr = node.Attributes["V"];
			if (attr != null)
				return attr.Value;

			return node.InnerXml;
		}

		/// <summary>
		/// The named attribute must exist, since Value is read from the lookup result directly.
		/// </summary>
		protected static string Text(XmlNode node, string attributeName)
		{
			return node.Attributes[attributeName].Value;
		}

		protected static FieldReader Integer(string name, Action<int> reader)
		{
			return new FieldReader(name, node => reader(Integer(node)));
		}

		protected static int Integer(XmlNode node)
		{
			return int.Parse(Text(node));
		}

		protected static FieldReader Bool(string name, Action<bool?> reader)
		{
			return new FieldReader(name, node => reader(Bool(node)));
		}

		/// <summary>
		/// Only "j" and "n" are accepted, case-sensitively; any other text throws, so a null result
		/// is never returned.
		/// </summary>
		protected static bool? Bool(XmlNode node)
		{
			switch (Text(node))
			{
				case "j":
					return true;
				case "n":
					return false;
				default:
					throw new ArgumentException("cannot parse bool from KBV-XML");
			}
		}
		#endregion
		#endregion
	}
}
