/*
 * Maps the connection settings of a POP3 mailbox (server, user, password, SSL flag and check
 * interval) to and from a "pop3" XML element. GenXml creates the element and fills it with one
 * child element per setting. LoadXml reads the same settings from either the element's attributes
 * or its child elements, under several aliases matched case-insensitively. Attributes are read
 * before child elements, so a child element overrides an attribute of the same name. Unknown names
 * are only logged as warnings.
 */
using ACL.Cryptography;
using ACL.Data;
using System;
using System.Net.Mime;
using System.Security.Cryptography;
using System.Xml;
using ACL.Sys;
using System.Xml.Linq;
using BRARETIA.IO.Log;

namespace BRARETIA.IO.Mail
{
	public class Pop3Config
	{
		public string Server { get; set; }
		public string Username { get; set; }
		public string Password { get; set; }
		public bool EnableSsl { get; set; }
		public uint CheckInterval { get; set; } = 600000;

		public XmlNode GenXml( XmlPosDocument xmlDoc )
		{
			var xmlPop3 = xmlDoc.CreateElement( "pop3" ) as XmlPosElement;
			GenXmlAttributes( xmlPop3 );
			GenXmlElements( xmlPop3 );
			return xmlPop3;
		}
		private void GenXmlAttributes( XmlPosElement xmlPop3 )
		{
		}
		private void GenXmlElements( XmlPosElement xmlPop3 )
		{
			if ( xmlPop3 is null ) return;
			var xmlDoc = xmlPop3.OwnerDocument as XmlPosDocument;
			if ( xmlDoc is null ) return;

			Content.GenElement( xmlDoc, xmlPop3, "server", Server );
			Content.GenElement( xmlDoc, xmlPop3, "username", Username );
			Content.GenElement( xmlDoc, xmlPop3, "password", Password );
			// bool.ToString yields "True"/"False", so it is lowered here to "true"/"false".
			Content.GenElement( xmlDoc, xmlPop3, "enablessl", EnableSsl.ToString().ToLower() );
			Content.GenElement( xmlDoc, xmlPop3, "checkinterval", CheckInterval.ToString() );
		}

		public void LoadXml( XmlNode xmlPop3 )
		{
			// Uses a fresh Validation, so the caller never sees the failures collected during this
			// load.
			IValidation validation = new Validation();
			LoadXml( xmlPop3, validation );
		}
		public void LoadXml( XmlNode node, IValidation validation )
		{
			if ( node is null ) return;

			foreach ( XmlAttribute xmlattribute in node.Attributes )
			{
				bool found = LoadXmlAttributes( xmlattribute.Name, xmlattribute.Value, validation );
				if ( !found )
				{
					Log.Log.Warning( $".loadxml() unknown attribute '{xmlattribute.Name}'" );
				}
			}

			foreach ( XmlNode xmlelement in node.ChildNodes )
			{
				bool found = LoadXmlElements( xmlelement.Name, xmlelement, validation );
				if ( !found )
				{
					Log.Log.Warning( $".loadxml() unknown element '{xmlelement.Name}'" );
				}
			}
		}
		/// <summary>
		/// Returns true when the name is a known setting. If Content.LoadBool or LoadUInt throws,
		/// the exception is logged as critical and false is returned, so the caller also warns that
		/// the attribute is unknown.
		/// </summary>
		private bool LoadXmlAttributes( string name, string val, IValidation validation )
		{
			try
			{
				switch ( name?.ToLower() )
				{
					case "server":
					case "host":
						Server = val;
						return true;

					case "user":
					case "username":
						Username = val;
						return true;

					case "password":
					case "pwd":
						Password = val;
						return true;

					case "ssl":
					case "enablessl":
						EnableSsl = Content.LoadBool( val );
						return true;

					case "interval":
					case "checkinterval":
						CheckInterval = Content.LoadUInt( val );
						return true;
				}
			}
			catch ( Exception e )
			{
				Log.Log.Critical( $"{nameof( LoadXmlAttributes )}", e );
			}
			return false;
		}
		/// <summary>
		/// Unlike the attribute path, this has no try block, so a parse exception from
		/// Content.LoadBool or LoadUInt reaches the caller of LoadXml.
		/// </summary>
		private bool LoadXmlElements( string name, XmlNode element, IValidation validation )
		{
			if ( element is null ) return false;

			switch ( name?.ToLower() )
			{
				case "server":
				case "host":
					Server = element.InnerText;
					return true;

				case "user":
				case "username":
					Username = element.InnerText;
					return true;

				case "password":
				case "pwd":
					Password = element.InnerText;
					return true;

				case "ssl":
				case "enablessl":
					EnableSsl = Content.LoadBool( element.InnerText );
					return true;

				case "interval":
				case "checkinterval":
					CheckInterval = Content.LoadUInt( element.InnerText );
					return true;

				//element is comment
				case "#comment":
					return true;
			}
			return false;
		}
	}
}
