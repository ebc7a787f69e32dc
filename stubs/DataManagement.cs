// Stand-in for the CAD host's status management: status definitions (STATUS elements, which
// name the element types that they apply to) and their values (the elements they own).
using System.Linq;
using Melnovo.Core.Database;

namespace Melnovo.Core.DataManagement
{
    public class Status
    {
        /// <summary>
        /// An empty status: no element and no values.
        /// </summary>
        public Status()
        {
            Name = string.Empty;
            Description = string.Empty;
            StatusElement = DbElement.GetElement();
            Values = new StatusValue[0];
        }

        internal Status(DbElement element)
        {
            Name = element.Get("NAME");
            Description = element.Get("DESC");
            StatusElement = element;
            Values = element.Members.Select(member => new StatusValue(member.Get("NAME"), member.Get("DESC"), member)).ToArray();
        }

        public string Name { get; }

        public string Description { get; }

        public DbElement StatusElement { get; }

        public StatusValue[] Values { get; }

        internal StatusValue FindValue(string name) => Values.FirstOrDefault(value => value.Name == name);
    }

    public class StatusValue
    {
        internal StatusValue(string name, string description, DbElement element)
        {
            Name = name;
            Description = description;
            ValueElement = element;
        }

        public string Name { get; }

        public string Description { get; }

        public DbElement ValueElement { get; }
    }

    public static class StatusManagement
    {
        /// <summary>
        /// Every status definition in the database.
        /// </summary>
        public static Status[] Statuses => DbStore.OfType(DbElementTypeInstance.STATUS).Select(element => new Status(element)).ToArray();

        /// <summary>
        /// The status definitions that apply to at least one of the given element types.
        /// </summary>
        public static Status[] StatusesFor(DbElementType[] types) =>
            Statuses.Where(status => DbStore.Split(status.StatusElement.Get("TYPES")).Select(DbElementType.Get).Intersect(types).Any()).ToArray();

        internal static Status Find(string name) => Statuses.FirstOrDefault(status => status.Name == name);
    }
}
