/*
 * Holds one mail message (dates, addresses, subject, body and a list of Pop3Attachment) and saves
 * or loads it as XML with a "mail" root. All GenXml overloads build the tree through
 * GenXml(XmlPosDocument). That method calls the virtual GenXmlAttributes and GenXmlElements, and
 * GenXmlElements calls each attachment's own GenXml. LoadXmlFile, LoadXmlText and LoadXmlStream
 * parse into an XmlPosDocument. They then pass it to LoadXml, which checks the root name and
 * dispatches each attribute and child to the virtual LoadXmlAttributes and LoadXmlElements, so
 * subclasses can add names. Failures go to an optional IValidation and to the log. A "data"
 * element is decrypted with XmlCryptoPassword, so that password must be set before loading.
 */
using ACL.Cryptography;
using ACL.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mime;
using System.Security.Cryptography;
using System.Xml;
using ACL.Sys;
using System.Xml.Linq;
using System.Text;
using BRARETIA.IO.Log;
using System.IO;

namespace BRARETIA.IO.Mail
{
	public class Pop3Mail
	{
		public string LoadFileName { get; private set; }

		public DateTime Created { get; set; } = DateTime.MinValue;
		public DateTime Send { get; set; } = DateTime.MinValue;
		public DateTime Received { get; set; } = DateTime.MinValue;
		public string Subject { get; set; }
		public string Body { get; set; }

		public string From { get; set; }
		public string To { get; set; }
		public string Cc { get; set; }

		public CryptoModes XmlCryptoMode { get; set; }
		public string XmlCryptoPassword { get; set; }

		public List<Pop3Attachment> AttachmentList { get; private set; } = new List<Pop3Attachment>();

		public bool HasAttachments => AttachmentList?.Any() ?? false;
		public Pop3Attachment FirstAttachment => AttachmentList?.FirstOrDefault();
		public Pop3Attachment LastAttachment => AttachmentList?.LastOrDefault();

		public Pop3Mail()
		{
		}

		/// <summary>
		/// Ignores null and an instance already in the list. Pop3Attachment does not override
		/// Equals, so the Contains check matches the same object only.
		/// </summary>
		public void AppendAttachment( Pop3Attachment attachment )
		{
			if ( attachment is null ) return;
			if ( AttachmentList is null ) { AttachmentList = new List<Pop3Attachment>(); }
			if ( AttachmentList.Contains( attachment ) ) return;
			AttachmentList.Add( attachment );
		}



		#region gen and load xml

		/// <summary>
		/// Returns the document as one unindented string. The declaration names the encoding of
		/// Content.XmlEncoding even though no bytes are produced here.
		/// </summary>
		public string GenXml()
		{
			XmlPosDocument xmlDoc = new XmlPosDocument();

			XmlDeclaration xmldeclare = xmlDoc.CreateXmlDeclaration( "1.0", Content.XmlEncoding.WebName, null );
			xmlDoc.AppendChild( xmldeclare );

			var xmlMessage = GenXml( xmlDoc );
			xmlDoc.AppendChild( xmlMessage );

			return xmlDoc.OuterXml;
		}
		public void GenXml( string xmlpath )
		{
			// A null or empty path is ignored without any report.
			if ( string.IsNullOrEmpty( xmlpath ) ) return;

			// The file is deleted first because OpenOrCreate keeps existing content. Without the
			// delete, a shorter new document would leave old bytes at the end of the file.
			if ( File.Exists( xmlpath ) )
				File.Delete( xmlpath );

			using var strm = File.Open( xmlpath,
				FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite );
			GenXml( strm );
		}
		public void GenXml( Stream xmlstream )
		{
			if ( xmlstream is null ) return;

			// Disposing the StreamWriter also closes xmlstream, so the caller's stream cannot be
			// used after this call.
			using var writer = new StreamWriter( xmlstream, Content.XmlEncoding );
			using var xmlwriter = new XmlTextWriter( writer );
			xmlwriter.Formatting = Formatting.Indented;
			xmlwriter.Indentation = 2;

			XmlPosDocument xmlDoc = new XmlPosDocument();

			XmlDeclaration xmldeclare = xmlDoc.CreateXmlDeclaration( "1.0", Content.XmlEncoding.WebName, null );
			xmlDoc.AppendChild( xmldeclare );

			var xmlMessage = GenXml( xmlDoc );
			xmlDoc.AppendChild( xmlMessage );

			xmlDoc.Save( xmlwriter );
		}
		public XmlNode GenXml( XmlPosDocument xmlDoc )
		{
			string mailTagName = "mail";
			XmlPosElement xmlMail = xmlDoc.CreateElement( mailTagName ) as XmlPosElement;
			GenXmlAttributes( xmlMail );
			GenXmlElements( xmlMail );
			return xmlMail;
		}
		protected virtual void GenXmlAttributes( XmlPosElement xmlMail )
		{
		}
		protected virtual void GenXmlElements( XmlPosElement xmlMail )
		{
			if ( xmlMail is null ) return;
			var xmlDoc = xmlMail.OwnerDocument as XmlPosDocument;
			if ( xmlDoc is null ) return;

			// The dates are written as text, e.g. the default DateTime.MinValue becomes
			// "01.01.0001 00:00:00". On load, Content.LoadDateTime reads them back.
			Content.GenElement( xmlDoc, xmlMail, "created", Created.ToString( "dd.MM.yyyy HH:mm:ss" ) );
			Content.GenElement( xmlDoc, xmlMail, "send", Send.ToString( "dd.MM.yyyy HH:mm:ss" ) );
			Content.GenElement( xmlDoc, xmlMail, "received", Received.ToString( "dd.MM.yyyy HH:mm:ss" ) );
			Content.GenElement( xmlDoc, xmlMail, "from", From );
			Content.GenElement( xmlDoc, xmlMail, "to", To );
			Content.GenElement( xmlDoc, xmlMail, "cc", Cc );
			Content.GenElement( xmlDoc, xmlMail, "subject", Subject );
			Content.GenElement( xmlDoc, xmlMail, "body", Body );

			// Attachments are appended directly as "attachment" children with no list wrapper. The
			// loader accepts both this form and an "attachments" or "attachmentlist" wrapper.
			foreach ( var attachment in AttachmentList )
			{
				var xmlAttachment = attachment.GenXml( xmlDoc );
				if ( xmlAttachment != null )
					xmlMail.AppendChild( xmlAttachment );
			}
		}
		#endregion


		#region load xml from file/string/stream
		public void LoadXmlFile( string loadfilename, IValidation validation )
		{
			if ( string.IsNullOrEmpty( loadfilename ) )
			{
				if ( validation != null )
					validation.Fail( this, "can not read from empty filename", "" );
				return;
			}
			if ( !File.Exists( loadfilename ) )
			{
				if ( validation != null )
					validation.Fail( this, "can not read from not existing file", "" );
				return;
			}

			// Stores the absolute path, so LoadFileName does not depend on the current directory.
			loadfilename = new FileInfo( loadfilename ).FullName;

			XmlPosDocument xmlDoc = new XmlPosDocument();
			try
			{
				xmlDoc.LoadFromFile( loadfilename );
				// LoadFileName is set only after the file has parsed successfully.
				LoadFileName = loadfilename;
			}
			catch ( Exception ex )
			{
				if ( validation != null )
					validation.Fail( this, $"exception content.loadxml( file ): {ex}", "" );
				Log.Log.Critical( "exception content.loadxml( file ): " + ex.Message, ex );
			}

			// This runs even after a parse failure. The document is then empty, so LoadXml adds a
			// second "no root node" failure.
			LoadXml( xmlDoc, validation );
		}
		public void LoadXmlText( string xmltext, IValidation validation )
		{
			if ( string.IsNullOrEmpty( xmltext ) )
			{
				if ( validation != null )
					validation.Fail( this, "can not read from empty string", "" );
				return;
			}

			XmlPosDocument xmlDoc = new XmlPosDocument();
			try
			{
				xmlDoc.LoadXml( xmltext );
			}
			catch ( Exception ex )
			{
				if ( validation != null )
					validation.Fail( this, $"exception content.loadxml( text ): {ex}", "" );
				Log.Log.Critical( "exception content.loadxml( text ): " + ex.Message, ex );
			}

			// As with files, a failed parse still reaches LoadXml, which then reports a missing
			// root.
			LoadXml( xmlDoc, validation );
		}
		public void LoadXmlStream( Stream xmlstream, IValidation validation )
		{
			if ( xmlstream is null )
			{
				if ( validation != null )
					validation.Fail( this, "can not read from non existing stream", "" );
				return;
			}

			XmlPosDocument xmlDoc = new XmlPosDocument();
			try
			{
				// With BOM detection off, the bytes are decoded as Content.XmlEncoding whatever a
				// byte order mark says. Disposing the reader closes the caller's stream.
				using var reader = new StreamReader( xmlstream, Content.XmlEncoding, false );
				using var xmlreader = new XmlTextReader( reader );
				// With a null resolver, external resources such as DTDs referenced by the XML are
				// not fetched.
				xmlreader.XmlResolver = null;
				xmlDoc.Load( xmlreader );
			}
			catch ( Exception ex )
			{
				if ( validation != null )
					validation.Fail( this, $"exception content.loadxml( stream ): {ex}", "" );
				Log.Log.Critical( "exception content.loadxml( stream ): " + ex.Message, ex );
				// Unlike the file and text loaders, this returns before LoadXml, so only one
				// failure is recorded.
				return;
			}

			LoadXml( xmlDoc, validation );
		}
		#endregion






		#region load xml
		public void LoadXml( XmlPosDocument xmlDoc, IValidation validation )
		{
			if ( xmlDoc?.DocumentElement is null )
			{
				if ( validation != null )
					validation.Fail( this, "no root node in xml", "" );
				return;
			}

			// The root must be named "mail" in any letter case, e.g. "Mail" or "MAIL".
			if ( !string.Equals( xmlDoc.DocumentElement.Name, "mail", StringComparison.OrdinalIgnoreCase ) )
			{
				if ( validation != null )
					validation.Fail( this, "wrong root node in xml", "" );
				return;
			}

			LoadXml( xmlDoc.DocumentElement, validation );
		}
		public void LoadXml( XmlNode node, IValidation validation )
		{
			if ( node is null ) return;

			// The name is checked again here because callers may pass an element directly,
			// bypassing the document overload.
			if ( !string.Equals( node.Name, "mail", StringComparison.OrdinalIgnoreCase ) )
			{
				if ( validation != null )
					validation.Fail( this, "wrong root node in xml", "" );
				return;
			}

			foreach ( XmlAttribute xmlattribute in node.Attributes )
			{
				bool found = LoadXmlAttributes( xmlattribute.Name, xmlattribute.Value, validation );
				if ( !found )
				{
					var error = $".loadxml() unknown attribute '{xmlattribute.Name}'";
					Log.Log.Warning( error );
					// Unknown names are always logged. They count as validation failures only when
					// the matching Content flag is on.
					if ( Content.UnknownAttributeIsLoadError && validation != null )
						validation.Fail( this, GetType().FullName + error, "" );
				}
			}

			foreach ( XmlNode xmlelement in node.ChildNodes )
			{
				bool found = LoadXmlElements( xmlelement.Name, xmlelement, validation );
				if ( !found )
				{
					var error = $".loadxml() unknown element '{xmlelement.Name}'";
					Log.Log.Warning( error );
					if ( Content.UnknownElementIsLoadError && validation != null )
						validation.Fail( this, GetType().FullName + error, "" );
				}
			}
		}
		/// <summary>
		/// Accepts the same scalar fields as LoadXmlElements, but data and attachments can only
		/// come from elements. A conversion exception is logged and turned into false, so the name
		/// is also reported as unknown.
		/// </summary>
		protected virtual bool LoadXmlAttributes( string name, string val, IValidation validation )
		{
			try
			{
				switch ( name?.ToLower() )
				{
					case "created":
						Created = Content.LoadDateTime( val );
						return true;
					case "send":
						Send = Content.LoadDateTime( val );
						return true;
					case "received":
						Received = Content.LoadDateTime( val );
						return true;
					case "from":
						From = val;
						return true;
					case "to":
						To = val;
						return true;
					case "cc":
						Cc = val;
						return true;
					case "subject":
						Subject = val;
						return true;
					case "body":
						Body = val;
						return true;
				}
			}
			catch ( Exception e )
			{
				Log.Log.Critical( $"{nameof( LoadXmlAttributes )}", e );
			}
			return false;
		}
		protected virtual bool LoadXmlElements( string name, XmlNode element, IValidation validation )
		{
			if ( element is null ) return false;

			switch ( name?.ToLower() )
			{
				case "created":
					Created = Content.LoadDateTime( element.InnerText );
					return true;
				case "send":
					Send = Content.LoadDateTime( element.InnerText );
					return true;
				case "received":
					Received = Content.LoadDateTime( element.InnerText );
					return true;
				case "from":
					From = element.InnerText;
					return true;
				case "to":
					To = element.InnerText;
					return true;
				case "cc":
					Cc = element.InnerText;
					return true;
				case "subject":
					Subject = element.InnerText;
					return true;
				case "body":
					Body = element.InnerText;
					return true;
				// The "cryptomode" attribute is preferred over "crypto". A data element with no
				// attributes at all is accepted and ignored. If attributes exist but neither name
				// has a value, break leaves the switch and false is returned, so the element is
				// reported as unknown.
				case "data":
					if ( ( element.Attributes?.Count ?? 0 ) > 0 )
					{
						var crypto = element.Attributes[ "cryptomode" ];
						if ( crypto is null ) crypto = element.Attributes[ "crypto" ];
						if ( crypto is null || string.IsNullOrEmpty( crypto.Value ) ) break;

						var cryptomode = CryptoModes.GetCryptoMode( crypto.Value );
						// An unrecognised mode name makes the element count as unknown, and
						// nothing is decrypted.
						if ( cryptomode is null ) return false;
						XmlCryptoMode = cryptomode;
						var text = CryptoAdapter.TextDecode( element.InnerText, XmlCryptoMode, XmlCryptoPassword );
						// The decrypted text replaces the element's content in the loaded document
						// and is parsed as XML. The loop then feeds those children back into this
						// method, so encrypted content may hold any known mail element, including
						// attachments.
						element.InnerXml = text;

						foreach ( XmlNode xml in element.ChildNodes )
						{
							var found = LoadXmlElements( xml.Name, xml, validation );
							if ( !found )
							{
								var info = $"{".loadxml() unknown subelement"} '{xml.Name}' in '{element.Name}'";
								Log.Log.Warning( info );
								if ( Content.UnknownElementIsLoadError && validation != null )
									validation.Fail( this, GetType().FullName + info, "" );
							}
						}
					}
					return true;
				case "attachmentlist":
				case "attachments":
					// Starting a new list discards any attachments loaded earlier from this mail.
					// Children are passed back into this method, so each "attachment" child is
					// appended through the case below.
					AttachmentList = new List<Pop3Attachment>();
					foreach ( XmlNode xml in element.ChildNodes )
					{
						var found = LoadXmlElements( xml.Name, xml, validation );
						if ( !found )
						{
							var info = $"{".loadxml() unknown subelement"} '{xml.Name}' in '{element.Name}'";
							Log.Log.Warning( info );
							if ( Content.UnknownElementIsLoadError && validation != null )
								validation.Fail( this, GetType().FullName + info, "" );
						}
					}
					return true;
				case "attachment":
					// The attachment keeps a reference to this mail through its constructor.
					// AppendAttachment then adds it to the current list.
					Pop3Attachment attachment = new Pop3Attachment( this );
					attachment.LoadXml( element, validation );
					AppendAttachment( attachment );
					return true;

				//element is comment
				case "#comment":
					return true;
			}
			return false;
		}
		#endregion


		public override string ToString()
		{
			return $"Mail attachment='{AttachmentList.Count}'";
		}
	}






	/// <summary>
	/// A file attached to a Pop3Mail, kept as a name, a MIME type and raw bytes. In XML the bytes
	/// are written as hex text that is then flate-encoded.
	/// </summary>
	public class Pop3Attachment
	{
		/// <summary>
		/// Set only by the constructor and exposed read-only through Mail. It may be null if null
		/// was passed.
		/// </summary>
		private Pop3Mail _Mail;
		public Pop3Mail Mail
		{
			get { return _Mail; }
		}

		public string FileName { get; set; }
		public string MimeType { get; set; }
		public byte[] Bytes { get; set; }

		public Pop3Attachment( Pop3Mail mail )
		{
			_Mail = mail;
		}

		/// <summary>
		/// Writes two lowercase hex digits per byte, e.g. {0x0A, 0xFF} becomes "0aff". A null or
		/// empty array returns null rather than "".
		/// </summary>
		internal static string BytesToHexString( byte[] bytes )
		{
			if ( bytes == null || !bytes.Any() )
				return null;
			StringBuilder sb = new StringBuilder();
			foreach ( byte b in bytes )
			{
				string hex = b.ToString( "x2" );
				sb.Append( hex );
			}
			return sb.ToString();
		}
		/// <summary>
		/// Reverses BytesToHexString, e.g. "0aff" gives {10, 255}. It returns null for an empty
		/// string, an odd length such as "abc", or any pair that fails to parse, so part of a
		/// result is never returned.
		/// </summary>
		internal static byte[] HexStringToBytes( string hextext )
		{
			if ( string.IsNullOrEmpty( hextext ) )
				return null;
			if ( hextext.Length % 2 != 0 )
				return null;

			byte[] bytes = new byte[ hextext.Length / 2 ];
			for ( int i = 0; i < hextext.Length; i += 2 )
			{
				string hex = hextext.Substring( i, 2 );
				byte c;
				try
				{
					c = byte.Parse( hex, System.Globalization.NumberStyles.HexNumber );
				}
				catch
				{
					return null;
				}
				bytes[ i / 2 ] = c;
			}
			return bytes;
		}


		public XmlNode GenXml( XmlPosDocument xmlDoc )
		{
			XmlPosElement xmlAttachment = xmlDoc.CreateElement( "attachment" ) as XmlPosElement;
			GenXmlAttributes( xmlAttachment );
			GenXmlElements( xmlAttachment );
			return xmlAttachment;
		}
		protected virtual void GenXmlAttributes( XmlPosElement xmlAttachment )
		{
		}
		protected virtual void GenXmlElements( XmlPosElement xmlAttachment )
		{
			if ( xmlAttachment is null ) return;
			var xmlDoc = xmlAttachment.OwnerDocument as XmlPosDocument;
			if ( xmlDoc is null ) return;

			Content.GenElement( xmlDoc, xmlAttachment, "filename", FileName );
			Content.GenElement( xmlDoc, xmlAttachment, "mimetype", MimeType );

			// The bytes element is written only when there is at least one byte. When absent,
			// Bytes stays null on reload.
			if ( Bytes?.Length > 0 )
			{
				var text = CryptoAdapter.TextFlateEncode( BytesToHexString( Bytes ) );
				Content.GenElement( xmlDoc, xmlAttachment, "bytes", text );
			}
		}

		/// <summary>
		/// Unlike Pop3Mail.LoadXml, the element name is not checked here. The caller chooses which
		/// node is an attachment.
		/// </summary>
		public void LoadXml( XmlNode node, IValidation validation )
		{
			if ( node is null ) return;

			foreach ( XmlAttribute xmlattribute in node.Attributes )
			{
				bool found = LoadXmlAttributes( xmlattribute.Name, xmlattribute.Value, validation );
				if ( !found )
				{
					var error = $".loadxml() unknown attribute '{xmlattribute.Name}'";
					Log.Log.Warning( error );
					if ( Content.UnknownAttributeIsLoadError && validation != null )
						validation.Fail( this, GetType().FullName + error, "" );
				}
			}

			foreach ( XmlNode xmlelement in node.ChildNodes )
			{
				bool found = LoadXmlElements( xmlelement.Name, xmlelement, validation );
				if ( !found )
				{
					var error = $".loadxml() unknown element '{xmlelement.Name}'";
					Log.Log.Warning( error );
					if ( Content.UnknownElementIsLoadError && validation != null )
						validation.Fail( this, GetType().FullName + error, "" );
				}
			}
		}
		protected virtual bool LoadXmlAttributes( string name, string val, IValidation validation )
		{
			try
			{
				switch ( name?.ToLower() )
				{
					case "filename":
					case "fn":
					case "fname":
					case "name":
						FileName = val;
						return true;
					case "mimetype":
					case "mt":
					case "mtype":
					case "mime":
					case "type":
						MimeType = val;
						return true;
				}
			}
			catch ( Exception e )
			{
				Log.Log.Critical( $"{nameof( LoadXmlAttributes )}", e );
			}
			return false;
		}
		protected virtual bool LoadXmlElements( string name, XmlNode element, IValidation validation )
		{
			if ( element is null ) return false;

			switch ( name?.ToLower() )
			{
				case "filename":
				case "fn":
				case "fname":
				case "name":
					FileName = element.InnerText;
					return true;
				case "mimetype":
				case "mt":
				case "mtype":
				case "mime":
				case "type":
					MimeType = element.InnerText;
					return true;
				case "bytes":
				case "byte":
				case "b":
					{
						// Undoes the encoding steps of GenXmlElements in reverse order. Invalid
						// hex leaves Bytes null, but the element still counts as recognised.
						var text = CryptoAdapter.TextFlateDecode( element.InnerText );
						Bytes = HexStringToBytes( text );
					}
					return true;

				//element is comment
				case "#comment":
					return true;
			}
			return false;
		}
	}
}
