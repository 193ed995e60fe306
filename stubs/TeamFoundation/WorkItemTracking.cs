// Stand-in for the Team Foundation Server work item tracking client
// (Microsoft.TeamFoundation.WorkItemTracking.Client): the work item store with its projects,
// iteration nodes and a WIQL query, as ZentaNia's TFS import calls them, over the work items read
// from the stand-in server. The query knows the WIQL the import sends: SELECT ... FROM WorkItems,
// a WHERE of [field] = 'text' or @parameter conditions joined by AND, and ORDER BY. Not the real
// library.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;
using Microsoft.TeamFoundation.Client;

namespace Microsoft.TeamFoundation.WorkItemTracking.Client
{
    public class WorkItemStore
    {
        private const string Value = @"'(?:[^']|'')*'|@\w+";
        private const string Condition = @"\[(?<field>[^\]]+)\]\s*=\s*(?<value>" + Value + ")";
        private const string Order = @"\[[^\]]+\](?:\s+(?:ASC|DESC))?";
        private static readonly Regex Wiql = new Regex(
            @"^\s*SELECT\s+.+?\s+FROM\s+WorkItems" +
            @"(?:\s+WHERE\s+" + Condition + @"(?:\s+AND\s+" + Condition + @")*)?" +
            @"(?:\s+ORDER\s+BY\s+(?<order>" + Order + @")(?:\s*,\s*(?<order>" + Order + @"))*)?\s*$",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);

        private readonly TfsTeamProjectCollection _tfs;
        private List<Project> _projects;

        internal WorkItemStore(TfsTeamProjectCollection tfs)
        {
            _tfs = tfs;
        }

        /// <summary>
        /// Read from the server on first use and then kept for the store's life; the real store
        /// exposes a ProjectCollection here, not a plain IEnumerable.
        /// </summary>
        public IEnumerable<Project> Projects =>
            _projects ?? (_projects = _tfs.Read("projects").Elements("project").Select(p => new Project(p)).ToList());

        /// <summary>The work items the WIQL selects; @name takes context["name"].</summary>
        public IEnumerable<WorkItem> Query(string wiql, IDictionary context)
        {
            // WIQL outside the subset the header describes, such as OR, <>, IN or parentheses, is
            // refused here, while the real store accepts full WIQL and returns a
            // WorkItemCollection rather than a list.
            var match = Wiql.Match(wiql);
            if (!match.Success) throw new ArgumentException("WIQL not understood: " + wiql, nameof(wiql));

            var fields = match.Groups["field"].Captures.Cast<Capture>().Select(c => c.Value).ToArray();
            var values = match.Groups["value"].Captures.Cast<Capture>().Select(c => ValueOf(c.Value, context)).ToArray();
            // Each query downloads the whole work item list and filters it here; the real store
            // evaluates the query on the server.
            var items = _tfs.Read("workitems").Elements("workitem")
                .Where(w => fields.Select((f, i) => string.Equals(FieldOf(w, f), values[i], StringComparison.OrdinalIgnoreCase)).All(b => b));

            IOrderedEnumerable<XElement> sorted = null;
            foreach (Capture order in match.Groups["order"].Captures)
            {
                var field = order.Value.Substring(1, order.Value.IndexOf(']') - 1);
                var descending = order.Value.EndsWith("DESC", StringComparison.OrdinalIgnoreCase);
                Func<XElement, string> key = w => FieldOf(w, field);
                sorted = sorted == null
                    ? (descending ? items.OrderByDescending(key, Comparer) : items.OrderBy(key, Comparer))
                    : (descending ? sorted.ThenByDescending(key, Comparer) : sorted.ThenBy(key, Comparer));
            }
            return (sorted ?? items).Select(w => new WorkItem(w)).ToList();
        }

        private static string ValueOf(string value, IDictionary context)
        {
            if (!value.StartsWith("@")) return value.Substring(1, value.Length - 2).Replace("''", "'");
            var name = value.Substring(1);
            var found = context?[name];
            if (found == null) throw new ArgumentException("WIQL parameter @" + name + " is not in the context", nameof(context));
            return found.ToString();
        }

        /// <summary>A reference name (System.Id, ...) is an attribute of the work item, else a field's name.</summary>
        private static string FieldOf(XElement item, string name) =>
            (string)item.Attribute(name) ?? item.Elements("field").Where(f => (string)f.Attribute("name") == name).Select(f => f.Value).FirstOrDefault();

        /// <summary>Numbers by value, other text by text.</summary>
        private static readonly Comparer<string> Comparer = Comparer<string>.Create((a, b) =>
            double.TryParse(a, NumberStyles.Float, CultureInfo.InvariantCulture, out var x) &&
            double.TryParse(b, NumberStyles.Float, CultureInfo.InvariantCulture, out var y)
                ? x.CompareTo(y)
                : string.Compare(a, b, StringComparison.OrdinalIgnoreCase));
    }

    public class Project
    {
        internal Project(XElement project)
        {
            Id = (int)project.Attribute("Id");
            Name = (string)project.Attribute("Name");
            Uri = new Uri((string)project.Attribute("Uri"));
            IterationRootNodes = new NodeCollection(project.Elements("node").Select(n => new Node(n, null)).ToList());
        }

        public int Id { get; }
        public string Name { get; }
        public Uri Uri { get; }
        public NodeCollection IterationRootNodes { get; }
    }

    public class NodeCollection : ReadOnlyCollection<Node>
    {
        internal NodeCollection(IList<Node> nodes) : base(nodes) { }
    }

    public class Node
    {
        internal Node(XElement node, Node parent)
        {
            Id = (int)node.Attribute("Id");
            Name = (string)node.Attribute("Name");
            ParentNode = parent;
            ChildNodes = new NodeCollection(node.Elements("node").Select(n => new Node(n, this)).ToList());
        }

        public int Id { get; }
        public string Name { get; }
        public Node ParentNode { get; }
        public bool HasChildNodes => ChildNodes.Count > 0;
        public NodeCollection ChildNodes { get; }
    }

    public class WorkItem
    {
        internal WorkItem(XElement item)
        {
            Id = (int)item.Attribute("System.Id");
            Title = (string)item.Attribute("System.Title");
            IterationId = (int)item.Attribute("System.IterationId");
            CreatedDate = XmlConvert.ToDateTime((string)item.Attribute("System.CreatedDate"), XmlDateTimeSerializationMode.Unspecified);
            CreatedBy = (string)item.Attribute("System.CreatedBy");
            ChangedBy = (string)item.Attribute("System.ChangedBy");
            Fields = new FieldCollection(item.Elements("field").Select(f => new Field(f)).ToList());
        }

        public int Id { get; }
        public string Title { get; }
        public int IterationId { get; }
        public DateTime CreatedDate { get; }
        public string CreatedBy { get; }
        public string ChangedBy { get; }
        public FieldCollection Fields { get; }
    }

    public class FieldCollection : ReadOnlyCollection<Field>
    {
        internal FieldCollection(IList<Field> fields) : base(fields) { }

        /// <summary>
        /// Matches only a field element's exact name, so reference names kept as attributes, such
        /// as System.Id, throw here; the real indexer also accepts reference names.
        /// </summary>
        public Field this[string name] =>
            this.FirstOrDefault(f => f.Name == name) ?? throw new ArgumentException("No field " + name, nameof(name));
    }

    /// <summary>A field of a work item; its value is a DateTime, double or string as the data's type says.</summary>
    public class Field
    {
        internal Field(XElement field)
        {
            Name = (string)field.Attribute("name");
            switch ((string)field.Attribute("type"))
            {
                case "DateTime": Value = XmlConvert.ToDateTime(field.Value, XmlDateTimeSerializationMode.Unspecified); break;
                case "Double": Value = XmlConvert.ToDouble(field.Value); break;
                default: Value = field.Value; break;
            }
        }

        public string Name { get; }
        public object Value { get; }
    }
}
