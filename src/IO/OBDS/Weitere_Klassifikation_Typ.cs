using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace BRARETIA.IO.OBDS
{
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable]
    [DesignerCategory("code")]
    [DebuggerStepThrough][XmlType(AnonymousType = true, Namespace = "http://www.basisdatensatz.de/oBDS/XML")]
    public class Weitere_Klassifikation_Typ
    {
        #region Private Fields

        private string _Datum;

        private string _Name;

        private string _Stadium;

        #endregion Private Fields

        #region Public Properties

        public string Datum
        {
            get
            {
                return _Datum;
            }
            set
            {
                _Datum = value;
            }
        }

        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
            }
        }

        public string Stadium
        {
            get
            {
                return _Stadium;
            }
            set
            {
                _Stadium = value;
            }
        }

        #endregion Public Properties
    }
}
