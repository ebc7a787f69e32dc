// Stand-in for the CAD host's database: elements held in memory, loaded from a plain XML file
// and saved back to it. Only the members that the add-in and the other stand-ins use are here.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Melnovo.Core.Database
{
    /// <summary>
    /// An element type, one instance per name.
    /// </summary>
    public class DbElementType
    {
        private static readonly Dictionary<string, DbElementType> mTypes = new Dictionary<string, DbElementType>();

        private DbElementType(string name)
        {
            Name = name;
            Description = name;
        }

        internal string Name { get; }

        public string Description { get; internal set; }

        internal static DbElementType Get(string name)
        {
            if (!mTypes.TryGetValue(name, out DbElementType type))
            {
                type = new DbElementType(name);
                mTypes.Add(name, type);
            }
            return type;
        }
    }

    public static class DbElementTypeInstance
    {
        public static readonly DbElementType REVCON = DbElementType.Get("REVCON");
        public static readonly DbElementType REVBLD = DbElementType.Get("REVBLD");
        public static readonly DbElementType REVNOD = DbElementType.Get("REVNOD");
        internal static readonly DbElementType STATUS = DbElementType.Get("STATUS");
        internal static readonly DbElementType REVCOL = DbElementType.Get("REVCOL");
    }

    public class DbAttribute
    {
        internal DbAttribute(string name)
        {
            Name = name;
        }

        internal string Name { get; }
    }

    public static class DbAttributeInstance
    {
        public static readonly DbAttribute REF = new DbAttribute("REF");
    }

    /// <summary>
    /// An element: its type, its attributes as text and the elements it owns.
    /// </summary>
    public class DbElement
    {
        private static readonly DbElement mNullElement = new DbElement(null);
        private readonly Dictionary<string, string> mAttributes = new Dictionary<string, string>();

        internal DbElement(DbElementType type)
        {
            Type = type;
        }

        private DbElementType Type { get; }

        internal List<DbElement> Members { get; } = new List<DbElement>();

        public bool IsValid => this != mNullElement;

        /// <summary>
        /// The null element: what is returned where there is no element.
        /// </summary>
        public static DbElement GetElement() => mNullElement;

        public DbElementType GetElementType() => Type;

        public string GetAsString(DbAttribute attribute) => Get(attribute.Name);

        internal string Get(string name) => mAttributes.TryGetValue(name, out string value) ? value : string.Empty;

        /// <summary>
        /// Sets an attribute; the null element, where an element is missing or was deleted, takes no writes.
        /// </summary>
        internal void Set(string name, string value)
        {
            if (!IsValid)
            {
                throw new System.InvalidOperationException("The element is not in the database.");
            }
            mAttributes[name] = value ?? string.Empty;
        }

        internal IEnumerable<DbElement> Descendants() => Members.SelectMany(member => new[] { member }.Concat(member.Descendants()));

        internal static DbElement FromXml(XElement node)
        {
            DbElement element = new DbElement(DbElementType.Get(node.Name.LocalName));
            foreach (XAttribute attribute in node.Attributes())
            {
                element.Set(attribute.Name.LocalName, attribute.Value);
            }
            element.Members.AddRange(node.Elements().Select(FromXml));
            return element;
        }

        internal XElement ToXml() => new XElement(Type.Name,
            mAttributes.Select(attribute => new XAttribute(attribute.Key, attribute.Value)),
            Members.Select(member => member.ToXml()));
    }

    /// <summary>
    /// The element that the user has selected.
    /// </summary>
    public static class CurrentElement
    {
        public static DbElement Element { get; set; } = DbElement.GetElement();
    }

    /// <summary>
    /// The database file: element types with their descriptions, then the elements.
    /// </summary>
    public static class DbStore
    {
        private static readonly DbElement mWorld = new DbElement(null);
        private static string mPath;

        internal static List<DbElementType> ElementTypes { get; } = new List<DbElementType>();

        public static void Load(string path)
        {
            XElement root = XElement.Load(path);
            mPath = path;
            ElementTypes.Clear();
            foreach (XElement node in root.Element("ElementTypes").Elements())
            {
                DbElementType type = DbElementType.Get((string)node.Attribute("Name"));
                type.Description = (string)node.Attribute("Description");
                ElementTypes.Add(type);
            }
            mWorld.Members.Clear();
            mWorld.Members.AddRange(root.Element("Elements").Elements().Select(DbElement.FromXml));
            CurrentElement.Element = DbElement.GetElement();
        }

        public static void Save()
        {
            new XElement("Database",
                new XElement("ElementTypes", ElementTypes.Select(type =>
                    new XElement("ElementType", new XAttribute("Name", type.Name), new XAttribute("Description", type.Description)))),
                new XElement("Elements", mWorld.Members.Select(member => member.ToXml()))).Save(mPath);
        }

        /// <summary>
        /// The element with this reference, or the null element.
        /// </summary>
        public static DbElement Find(string reference) =>
            mWorld.Descendants().FirstOrDefault(element => element.Get("REF") == reference) ?? DbElement.GetElement();

        internal static IEnumerable<DbElement> OfType(DbElementType type) =>
            mWorld.Descendants().Where(element => element.GetElementType() == type);

        internal static string[] Split(string list) => list.Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
    }
}
