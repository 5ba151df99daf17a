// Stand-in for the LinqToXsd runtime (Xml.Schema.Linq): the metadata types the generated classes declare
// (type manager, content models, state machines, wildcards). Written from the generated callers in MailTools_v1.
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Schema;

namespace Xml.Schema.Linq
{
    public enum SchemaOrigin { None, Fragment, Element, LocalElement, GlobalElement, CompilationUnit, WsdlOrXsd }

    public interface ILinqToXsdTypeManager
    {
        XmlSchemaSet Schemas { get; set; }
        Dictionary<XName, Type> GlobalTypeDictionary { get; }
        Dictionary<XName, Type> GlobalElementDictionary { get; }
        Dictionary<Type, Type> RootContentTypeMapping { get; }
    }

    public interface IXMetaData
    {
        Dictionary<XName, Type> LocalElementsDictionary { get; }
        XTypedElement Content { get; }
        XName SchemaName { get; }
        SchemaOrigin TypeOrigin { get; }
        ILinqToXsdTypeManager TypeManager { get; }
        ContentModelEntity GetContentModel();
        FSM GetValidationStates();
    }

    public class LinqToXsdException : Exception
    {
        public LinqToXsdException(string message) : base(message) { }
    }

    /// <summary>A content model; Default means the type has none (simple content, or order given by its FSM).</summary>
    public class ContentModelEntity
    {
        public static readonly ContentModelEntity Default = new ContentModelEntity();

        internal virtual void CollectNames(List<XName> names) { }
    }

    public class NamedContentModelEntity : ContentModelEntity
    {
        private readonly XName[] names;

        public NamedContentModelEntity(params XName[] names) { this.names = names; }

        internal override void CollectNames(List<XName> list) { list.AddRange(names); }
    }

    public class SequenceContentModelEntity : ContentModelEntity
    {
        private readonly ContentModelEntity[] items;

        public SequenceContentModelEntity(params ContentModelEntity[] items) { this.items = items; }

        internal override void CollectNames(List<XName> list)
        {
            foreach (ContentModelEntity item in items)
                item.CollectNames(list);
        }
    }

    /// <summary>Finite state machine over child element names, as the generated InitFSM methods build it.</summary>
    public class FSM
    {
        public FSM(int start, Set<int> accept, Dictionary<int, Transitions> transitions)
        {
            Start = start;
            Accept = accept;
            Trans = transitions;
        }

        public int Start { get; private set; }
        public Set<int> Accept { get; private set; }
        public Dictionary<int, Transitions> Trans { get; private set; }
    }

    public class Transitions
    {
        public Transitions(params SingleTransition[] transitions) { Items = transitions; }

        public SingleTransition[] Items { get; private set; }
    }

    public class SingleTransition
    {
        public SingleTransition(XName name, int nextState) { Name = name; NextState = nextState; }

        public SingleTransition(WildCard wildCard, int nextState) { WildCard = wildCard; NextState = nextState; }

        public XName Name { get; private set; }
        public WildCard WildCard { get; private set; }
        public int NextState { get; private set; }
    }

    /// <summary>An xsd:any namespace constraint: ##any, ##other, ##local, ##targetNamespace or a list of namespaces.</summary>
    public class WildCard
    {
        public static readonly WildCard DefaultWildCard = new WildCard("##any", "");

        private readonly string namespaces;
        private readonly string targetNamespace;

        public WildCard(string namespaces, string targetNamespace)
        {
            this.namespaces = namespaces ?? "##any";
            this.targetNamespace = targetNamespace ?? "";
        }

        public bool Matches(XName name)
        {
            string ns = name.NamespaceName;
            if (namespaces == "##any") return true;
            if (namespaces == "##other") return ns != targetNamespace && ns != "";
            foreach (string item in namespaces.Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (item == "##local" ? ns == "" : item == "##targetNamespace" ? ns == targetNamespace : item == ns)
                    return true;
            }
            return false;
        }
    }

    public class Set<T> : HashSet<T>
    {
        public Set() { }
        public Set(T single) { Add(single); }
        public Set(IEnumerable<T> items) : base(items) { }
    }
}
