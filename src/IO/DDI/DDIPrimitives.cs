/*
 * Defines the concrete DDI operation primitives, each a DDIPrimitive subclass that fixes a long
 * and a short element name and ties itself to either a request or a response. Every class offers
 * one constructor per side, so an instance belongs to a request or a response depending on which
 * constructor built it. Only DDISet adds state. That state is a tri-state active flag kept in a
 * small registry of named instances, written as an "active" element and read from either an
 * attribute or an element of that name.
 */
using ACL.Data;
using ACL.Sys;
using System;
using System.Collections.Generic;
using System.Xml;


namespace BRARETIA.IO.DDI
{
    public class DDIData : DDIPrimitive
    {
        /// <summary>
        /// Sets the full name "data" and short name "d". The other classes repeat this pattern with
        /// their own pair, and no two short names among these classes are the same.
        /// </summary>
        public DDIData(DDIRequest request)
        {
            _PrimitiveName = "data";
            _PrimitiveShortName = "d";

            Request = request;
        }

        /// <summary>
        /// Uses the same names as the request constructor, but only Response is assigned here.
        /// </summary>
        public DDIData(DDIResponse response)
        {
            _PrimitiveName = "data";
            _PrimitiveShortName = "d";

            Response = response;
        }
    }

    public class DDIFind : DDIPrimitive
    {
        public DDIFind(DDIRequest request)
        {
            _PrimitiveName = "find";
            _PrimitiveShortName = "f";

            Request = request;
        }

        public DDIFind(DDIResponse response)
        {
            _PrimitiveName = "find";
            _PrimitiveShortName = "f";

            Response = response;
        }
    }

    public class DDIStore : DDIPrimitive
    {
        public DDIStore(DDIRequest request)
        {
            _PrimitiveName = "store";
            _PrimitiveShortName = "s";

            Request = request;
        }

        public DDIStore(DDIResponse response)
        {
            _PrimitiveName = "store";
            _PrimitiveShortName = "s";

            Response = response;
        }
    }

    public class DDIGet : DDIPrimitive
    {
        public DDIGet(DDIRequest request)
        {
            _PrimitiveName = "get";
            // Only data, find and store use one-letter short names, and the classes from get
            // onward use two letters.
            _PrimitiveShortName = "ge";

            Request = request;
        }

        public DDIGet(DDIResponse response)
        {
            _PrimitiveName = "get";
            _PrimitiveShortName = "ge";

            Response = response;
        }
    }

    public class DDISet : DDIPrimitive
    {
        /// <summary>
        /// Defaults to None, which differs from null: None is written out as an empty active
        /// element, while null writes nothing.
        /// </summary>
        public ActiveStates Active { get; set; } = ActiveStates.None;
        /// <summary>
        /// Works as a closed set of named values. The private constructor means the three static
        /// instances are the only ones, and each registers itself under both its name and its code.
        /// </summary>
        public class ActiveStates : IEquatable<ActiveStates>
        {
            public readonly string Name;
            public readonly string Code;

            // Dictionaries for lookups by name or code
            private static readonly Dictionary<string, ActiveStates> _ByName = new Dictionary<string, ActiveStates>(StringComparer.OrdinalIgnoreCase);
            private static readonly Dictionary<string, ActiveStates> _ByCode = new Dictionary<string, ActiveStates>(StringComparer.OrdinalIgnoreCase);

            /// <summary>
            /// These instance fields must stay below the two dictionaries. Static fields initialise
            /// in text order and each constructor writes into the dictionaries, so if they moved
            /// above, the dictionaries would still be null and the type would fail to initialise.
            /// </summary>
            public static readonly ActiveStates Active = new ActiveStates("Active", "true");
            public static readonly ActiveStates Deactive = new ActiveStates("Deactive", "false");
            public static readonly ActiveStates None = new ActiveStates("None", "");

            /// <summary>
            /// Returns a live view of the name dictionary, holding the three instances in no
            /// guaranteed order.
            /// </summary>
            public static IReadOnlyCollection<ActiveStates> List => _ByName.Values;

            private ActiveStates(string name, string code)
            {
                Name = name;
                Code = code;

                _ByName[name] = this;
                _ByCode[code] = this;
            }

            /// <summary>
            /// Tries the name first, then the code, both ignoring case: "ACTIVE" and "true" give
            /// Active, "False" gives Deactive, and "yes" gives null. Null, empty or whitespace
            /// input returns null before any lookup, so the empty code of None is never matched and
            /// None cannot be obtained here.
            /// </summary>
            public static ActiveStates Get(string input)
            {
                if (string.IsNullOrWhiteSpace(input)) return null;

                if (_ByName.TryGetValue(input, out var type))
                    return type;

                if (_ByCode.TryGetValue(input, out var typeFromValue))
                    return typeFromValue;
                
                return null;
            }
            public override string ToString() => Name;

            /// <summary>
            /// Equality compares names ignoring case, matching the hash below so that equal
            /// instances also hash alike.
            /// </summary>
            public bool Equals(ActiveStates other)
            {
                if (other is null) return false;
                if (ReferenceEquals(this, other)) return true;
                return string.Equals(Name, other.Name, StringComparison.OrdinalIgnoreCase);
            }

            public override bool Equals(object obj)
            {
                return obj is ActiveStates type && Equals(type);
            }

            public override int GetHashCode() => StringComparer.OrdinalIgnoreCase.GetHashCode(Name);
        }

        public DDISet(DDIRequest request)
        {
            _PrimitiveName = "set";
            _PrimitiveShortName = "se";

            Request = request;
        }

        public DDISet(DDIResponse response)
        {
            _PrimitiveName = "set";
            _PrimitiveShortName = "se";

            Response = response;
        }
        /// <summary>
        /// After the base output, writes an active element holding the code: Active writes "true",
        /// Deactive writes "false", None writes an empty value and null writes nothing. The element
        /// is also skipped when the owner document is not an XmlPosDocument.
        /// </summary>
        protected override void GenXmlElements(XmlPosElement xmlSet, bool verbose)
        {
            if (xmlSet == null) return;

            base.GenXmlElements(xmlSet, verbose);

            if (((XmlNode)xmlSet).OwnerDocument is not XmlPosDocument xmlDocument) return;

            if (Active != null) Content.GenElement(xmlDocument, xmlSet, "active", Active.Code);
        }

        /// <summary>
        /// Only "active" is handled here. An empty or unknown value sets Active to null rather than
        /// None, so the empty value written for None reads back as null and is then not written
        /// again.
        /// </summary>
        protected override bool LoadXmlElements(string name, XmlNode element, IValidation validation)
        {
            if (element == null) return false;

            switch (name?.ToLower())
            {
                case "active":
                    Active = ActiveStates.Get(element.InnerText);
                    return true;
            }
            return base.LoadXmlElements(name, element, validation);
        }

        /// <summary>
        /// Accepts active as an attribute too, with the same lookup. Other names, destination
        /// included, go to the base, and exceptions are logged as critical and turned into false.
        /// </summary>
        protected override bool LoadXmlAttributes(string name, string val, IValidation validation)
        {
            try
            {
                switch (name?.ToLower())
                {
                    case "active":
                        Active = ActiveStates.Get(val);
                        return true;
                    default:
                        return base.LoadXmlAttributes(name, val, validation);
                }
            }
            catch (Exception e)
            {
                Log.Log.Critical("LoadXmlAttributes", e);
            }
            return false;
        }
    }

    public class DDIOutdate : DDIPrimitive
    {
        public DDIOutdate(DDIRequest request)
        {
            _PrimitiveName = "outdate";
            _PrimitiveShortName = "od";

            Request = request;
        }

        public DDIOutdate(DDIResponse response)
        {
            _PrimitiveName = "outdate";
            _PrimitiveShortName = "od";

            Response = response;
        }
    }

    public class DDIDelete : DDIPrimitive
    {
        public DDIDelete(DDIRequest request)
        {
            _PrimitiveName = "delete";
            _PrimitiveShortName = "de";

            Request = request;
        }

        public DDIDelete(DDIResponse response)
        {
            _PrimitiveName = "delete";
            _PrimitiveShortName = "de";

            Response = response;
        }
    }

    public class DDIRemove : DDIPrimitive
    {
        public DDIRemove(DDIRequest request)
        {
            _PrimitiveName = "remove";
            _PrimitiveShortName = "re";

            Request = request;
        }

        public DDIRemove(DDIResponse response)
        {
            _PrimitiveName = "remove";
            _PrimitiveShortName = "re";

            Response = response;
        }
    }

    public class DDIExport : DDIPrimitive
    {
        public DDIExport(DDIRequest request)
        {
            _PrimitiveName = "export";
            _PrimitiveShortName = "ex";

            Request = request;
        }

        public DDIExport(DDIResponse response)
        {
            _PrimitiveName = "export";
            _PrimitiveShortName = "ex";

            Response = response;
        }
    }

    public class DDISend : DDIPrimitive
    {
        public DDISend(DDIRequest request)
        {
            _PrimitiveName = "send";
            _PrimitiveShortName = "sn";

            Request = request;
        }

        public DDISend(DDIResponse response)
        {
            _PrimitiveName = "send";
            _PrimitiveShortName = "sn";

            Response = response;
        }
    }

    public class DDIRestore : DDIPrimitive
    {
        public DDIRestore(DDIRequest request)
        {
            _PrimitiveName = "restore";
            _PrimitiveShortName = "rs";

            Request = request;
        }

        public DDIRestore(DDIResponse response)
        {
            _PrimitiveName = "restore";
            _PrimitiveShortName = "rs";

            Response = response;
        }
    }

    public class DDICopy : DDIPrimitive
    {
        public DDICopy(DDIRequest request)
        {
            _PrimitiveName = "copy";
            _PrimitiveShortName = "cp";

            Request = request;
        }

        public DDICopy(DDIResponse response)
        {
            _PrimitiveName = "copy";
            _PrimitiveShortName = "cp";

            Response = response;
        }
    }

    public class DDIUpdate : DDIPrimitive
    {
        public DDIUpdate(DDIRequest request)
        {
            _PrimitiveName = "update";
            _PrimitiveShortName = "up";

            Request = request;
        }

        public DDIUpdate(DDIResponse response)
        {
            _PrimitiveName = "update";
            _PrimitiveShortName = "up";

            Response = response;
        }
    }

    public class DDIMove : DDIPrimitive
    {
        public DDIMove(DDIRequest request)
        {
            _PrimitiveName = "move";
            _PrimitiveShortName = "mv";

            Request = request;
        }

        public DDIMove(DDIResponse response)
        {
            _PrimitiveName = "move";
            _PrimitiveShortName = "mv";

            Response = response;
        }
    }

    public class DDIState : DDIPrimitive
    {
        public DDIState(DDIRequest request)
        {
            _PrimitiveName = "state";
            _PrimitiveShortName = "st";

            Request = request;
        }

        public DDIState(DDIResponse response)
        {
            _PrimitiveName = "state";
            _PrimitiveShortName = "st";

            Response = response;
        }
    }

    public class DDIAction : DDIPrimitive
    {
        public DDIAction(DDIRequest request)
        {
            // Like the other operation classes, this one adds no members beyond its names and its
            // request or response link.
            _PrimitiveName = "action";
            _PrimitiveShortName = "ac";

            Request = request;
        }

        public DDIAction(DDIResponse response)
        {
            _PrimitiveName = "action";
            _PrimitiveShortName = "ac";

            Response = response;
        }
    }
}
