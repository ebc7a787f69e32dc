// Stand-in for the CAD host's revision control library: revision configurations (REVCON),
// revision block definitions (REVBLD, owning their REVCOL columns) and the lists of them,
// each read from and saved to its element in the stand-in database.
using System;
using System.Collections.Generic;
using System.Linq;
using Melnovo.Core.Database;
using Melnovo.Core.DataManagement;

namespace Melnovo.Core.RevisionControl
{
    public enum RevisionBlockOrder
    {
        LatestRevisionFirst,
        EarliestRevisionFirst
    }

    public enum RevisionBlockOrientation
    {
        RevisionsInRows,
        RevisionsInColumns
    }

    public enum RevisionBlockAttributeType
    {
        StatusElement,
        AttributeValue,
        AttributeStatusUser,
        AttributeStatusDate,
        AttributeStatusTime,
        AttributeStatusDescription
    }

    public static class RevisionBlockAttributeTypeExtensions
    {
        private static readonly string[] mDisplayNames = { "Status", "Value", "User", "Date", "Time", "Description" };

        public static string DisplayName(this RevisionBlockAttributeType type) => mDisplayNames[(int)type];

        /// <summary>
        /// True for the attributes of a status value, which a column names with its StatusValue.
        /// </summary>
        public static bool IsStatusAttribute(this RevisionBlockAttributeType type) => type != RevisionBlockAttributeType.StatusElement;
    }

    /// <summary>
    /// A revision configuration, block or number definition element, as the lists show it.
    /// </summary>
    public class RevisionConfigurationItem
    {
        public RevisionConfigurationItem(string id)
        {
            Id = id;
        }

        public string Id { get; }

        public string DisplayName => DbStore.Find(Id).Get("NAME");
    }

    public static class RevisionControlManager
    {
        public static List<RevisionConfigurationItem> GetRevisionNumberDefinitionList() =>
            DbStore.OfType(DbElementTypeInstance.REVNOD).Select(ToItem).ToList();

        /// <summary>
        /// The revision block definitions whose status definition is the given status.
        /// </summary>
        public static List<RevisionConfigurationItem> GetRevisionBlockDefinitionList(Status statusDefinition) =>
            DbStore.OfType(DbElementTypeInstance.REVBLD).Where(element => element.Get("STATUS") == statusDefinition.Name).Select(ToItem).ToList();

        private static RevisionConfigurationItem ToItem(DbElement element) => new RevisionConfigurationItem(element.Get("REF"));
    }

    public class RevisionConfiguration
    {
        public string Name { get; set; }

        public DbElementType[] ElementTypes { get; set; }

        public Status StatusDefinition { get; set; }

        public StatusValue CreateWorkingRevisionState { get; set; }

        public StatusValue IssueState { get; set; }

        public RevisionConfigurationItem RevisionNumberDefinitionItem { get; set; }

        /// <summary>
        /// The element of the revision number definition, or null when none is set.
        /// </summary>
        public DbElement RevisionNumberDefinition => RevisionNumberDefinitionItem == null ? null : DbStore.Find(RevisionNumberDefinitionItem.Id);

        public List<RevisionConfigurationItem> RevisionBlockDefinitionItemList { get; set; }

        public static RevisionConfiguration LoadRevisionConfiguration(string id)
        {
            DbElement element = DbStore.Find(id);
            Status status = StatusManagement.Find(element.Get("STATUS"));
            string numberDefinition = element.Get("NUMBERDEFINITION");
            return new RevisionConfiguration
            {
                Name = element.Get("NAME"),
                ElementTypes = DbStore.Split(element.Get("TYPES")).Select(DbElementType.Get).ToArray(),
                StatusDefinition = status,
                CreateWorkingRevisionState = status?.FindValue(element.Get("WORKINGSTATE")),
                IssueState = status?.FindValue(element.Get("ISSUESTATE")),
                RevisionNumberDefinitionItem = numberDefinition.Length == 0 ? null : new RevisionConfigurationItem(numberDefinition),
                RevisionBlockDefinitionItemList = DbStore.Split(element.Get("BLOCKS")).Select(block => new RevisionConfigurationItem(block)).ToList()
            };
        }

        public void Save(string id)
        {
            DbElement element = DbStore.Find(id);
            element.Set("NAME", Name);
            element.Set("TYPES", string.Join(" ", ElementTypes.Select(type => type.Name)));
            element.Set("STATUS", StatusDefinition?.Name);
            element.Set("WORKINGSTATE", CreateWorkingRevisionState?.Name);
            element.Set("ISSUESTATE", IssueState?.Name);
            element.Set("NUMBERDEFINITION", RevisionNumberDefinitionItem?.Id);
            element.Set("BLOCKS", string.Join(" ", RevisionBlockDefinitionItemList.Select(item => item.Id)));
        }
    }

    public class RevisionBlockColumn
    {
        public string HeaderText { get; set; }

        public RevisionBlockAttributeType AttributeType { get; set; }

        public StatusValue StatusValue { get; set; }
    }

    public class RevisionBlockDefinition
    {
        public string Name { get; set; }

        /// <summary>
        /// The most revisions the block shows; 0 for no limit.
        /// </summary>
        public int MaximumRevisions { get; set; }

        public bool DisplayHeaders { get; set; }

        public RevisionBlockOrder Order { get; set; }

        public RevisionBlockOrientation Orientation { get; set; }

        public Status StatusDefinition { get; set; }

        public List<RevisionBlockColumn> Columns { get; set; }

        public static RevisionBlockDefinition GetRevisionBlockDefinition(string id)
        {
            DbElement element = DbStore.Find(id);
            Status status = StatusManagement.Find(element.Get("STATUS"));
            int.TryParse(element.Get("MAXREVISIONS"), out int maximumRevisions);
            Enum.TryParse(element.Get("ORDER"), out RevisionBlockOrder order);
            Enum.TryParse(element.Get("ORIENTATION"), out RevisionBlockOrientation orientation);
            return new RevisionBlockDefinition
            {
                Name = element.Get("NAME"),
                MaximumRevisions = maximumRevisions,
                DisplayHeaders = element.Get("HEADERS") == bool.TrueString,
                Order = order,
                Orientation = orientation,
                StatusDefinition = status,
                Columns = element.Members.Select(member => ToColumn(member, status)).ToList()
            };
        }

        /// <summary>
        /// A column names its status value by name; one that its status no longer holds keeps the name alone.
        /// </summary>
        private static RevisionBlockColumn ToColumn(DbElement element, Status status)
        {
            Enum.TryParse(element.Get("ATTRIBUTE"), out RevisionBlockAttributeType type);
            string valueName = element.Get("STATUSVALUE");
            return new RevisionBlockColumn
            {
                HeaderText = element.Get("HEADER"),
                AttributeType = type,
                StatusValue = valueName.Length == 0 ? null
                    : status?.FindValue(valueName) ?? new StatusValue(valueName, string.Empty, DbElement.GetElement())
            };
        }

        public void Save(string id)
        {
            DbElement element = DbStore.Find(id);
            element.Set("NAME", Name);
            element.Set("MAXREVISIONS", MaximumRevisions.ToString());
            element.Set("HEADERS", DisplayHeaders.ToString());
            element.Set("ORDER", Order.ToString());
            element.Set("ORIENTATION", Orientation.ToString());
            element.Set("STATUS", StatusDefinition?.Name);
            element.Members.Clear();
            foreach (RevisionBlockColumn column in Columns)
            {
                DbElement member = new DbElement(DbElementTypeInstance.REVCOL);
                member.Set("ATTRIBUTE", column.AttributeType.ToString());
                member.Set("STATUSVALUE", column.StatusValue?.Name);
                member.Set("HEADER", column.HeaderText);
                element.Members.Add(member);
            }
        }
    }
}
