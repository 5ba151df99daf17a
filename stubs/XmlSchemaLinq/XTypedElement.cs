// Stand-in for the LinqToXsd runtime (Xml.Schema.Linq): the base of every generated class, a typed view over an
// XElement. New children go in schema order, taken from the sequence content model or else from the FSM.
// Written from the generated callers in MailTools_v1.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Schema;

namespace Xml.Schema.Linq
{
    public class XTypedElement : IXMetaData
    {
        private static readonly Dictionary<Type, ChildOrder> orders = new Dictionary<Type, ChildOrder>();
        private XElement xElement;

        public virtual XElement Untyped
        {
            get
            {
                if (xElement == null)
                    Bind(new XElement(((IXMetaData)this).SchemaName));
                return xElement;
            }
            set { Bind(value); }
        }

        public virtual XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement(this);
        }

        internal void Bind(XElement element)
        {
            xElement = element;
            if (element != null && !element.Annotations<XTypedElement>().Contains(this))
                element.AddAnnotation(this);
        }

        #region IXMetaData defaults, for the members a generated class does not implement itself
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary { get { return new Dictionary<XName, Type>(); } }
        XTypedElement IXMetaData.Content { get { return null; } }
        XName IXMetaData.SchemaName { get { return XName.Get(GetType().Name); } }
        SchemaOrigin IXMetaData.TypeOrigin { get { return SchemaOrigin.Fragment; } }
        ILinqToXsdTypeManager IXMetaData.TypeManager { get { return null; } }
        ContentModelEntity IXMetaData.GetContentModel() { return ContentModelEntity.Default; }
        FSM IXMetaData.GetValidationStates() { return null; }
        #endregion

        protected internal XElement Element(XName name)
        {
            return Untyped.Element(name);
        }

        protected internal XAttribute Attribute(XName name)
        {
            return Untyped.Attribute(name);
        }

        /// <summary>Sets, replaces or (with null) removes the child element of that name.</summary>
        protected internal void SetElement(XName name, object value)
        {
            SetElement(name, value, null);
        }

        protected internal void SetElement(XName name, object value, XmlSchemaDatatype datatype)
        {
            XElement existing = Untyped.Element(name);
            if (value == null)
            {
                if (existing != null) existing.Remove();
                return;
            }
            XTypedElement typed = value as XTypedElement;
            if (typed != null && existing != null && typed.Untyped == existing) return;
            if (typed == null && existing != null)
            {
                existing.Value = XTypedServices.ToXmlString(value, datatype, existing);
                return;
            }
            XElement child = typed != null ? ChildElement(typed, name) : new XElement(name, XTypedServices.ToXmlString(value, datatype, Untyped));
            if (existing != null) existing.ReplaceWith(child);
            else InsertInOrder(child);
        }

        protected internal void SetElementWithValidation(XName name, object value, string propertyName, SimpleTypeValidator validator)
        {
            if (value != null) validator.Validate(value, propertyName);
            SetElement(name, value, validator.DataType);
        }

        protected internal void SetAttribute(XName name, object value, XmlSchemaDatatype datatype)
        {
            Untyped.SetAttributeValue(name, value == null ? null : XTypedServices.ToXmlString(value, datatype, Untyped));
        }

        protected internal void SetAttributeWithValidation(XName name, object value, string propertyName, SimpleTypeValidator validator)
        {
            if (value != null) validator.Validate(value, propertyName);
            SetAttribute(name, value, validator.DataType);
        }

        /// <summary>Sets the simple content of this element.</summary>
        protected internal void SetValue(object value, XmlSchemaDatatype datatype)
        {
            Untyped.Value = value == null ? "" : XTypedServices.ToXmlString(value, datatype, Untyped);
        }

        protected internal void SetValueWithValidation(object value, string propertyName, SimpleTypeValidator validator)
        {
            validator.Validate(value, propertyName);
            SetValue(value, validator.DataType);
        }

        /// <summary>The children that match the wildcard and are not declared elements of this type.</summary>
        protected internal IEnumerable<XElement> GetWildCards(WildCard wildCard)
        {
            Dictionary<XName, Type> declared = ContentMeta().LocalElementsDictionary ?? new Dictionary<XName, Type>();
            return Untyped.Elements().Where(e => wildCard.Matches(e.Name) && !declared.ContainsKey(e.Name));
        }

        /// <summary>The element that goes into the tree for a typed child: its own, or a copy when it already has a parent.</summary>
        internal static XElement ChildElement(XTypedElement typed, XName name)
        {
            XElement child = XTypedServices.GetCloneIfRooted(typed).Untyped;
            child.Name = name;
            return child;
        }

        /// <summary>Adds a child before the first existing child that comes later in the schema's order.</summary>
        internal void InsertInOrder(XElement child)
        {
            ChildOrder order = Order();
            int rank = order.Rank(child.Name);
            if (rank >= 0)
            {
                foreach (XElement sibling in Untyped.Elements())
                {
                    if (order.Rank(sibling.Name) > rank)
                    {
                        sibling.AddBeforeSelf(child);
                        return;
                    }
                }
            }
            Untyped.Add(child);
        }

        private IXMetaData ContentMeta()
        {
            IXMetaData meta = this;
            while (meta.Content != null && meta.Content != meta)
                meta = meta.Content;
            return meta;
        }

        private ChildOrder Order()
        {
            IXMetaData meta = ContentMeta();
            Type type = meta.GetType();
            lock (orders)
            {
                ChildOrder order;
                if (!orders.TryGetValue(type, out order))
                {
                    order = new ChildOrder(meta.GetContentModel(), meta.GetValidationStates());
                    orders.Add(type, order);
                }
                return order;
            }
        }

        /// <summary>The rank of each child name: its place in the sequence, or the order in which a walk of the FSM meets it.</summary>
        private class ChildOrder
        {
            private readonly Dictionary<XName, int> names = new Dictionary<XName, int>();
            private readonly List<KeyValuePair<WildCard, int>> wildCards = new List<KeyValuePair<WildCard, int>>();

            public ChildOrder(ContentModelEntity model, FSM fsm)
            {
                List<XName> sequence = new List<XName>();
                if (model != null) model.CollectNames(sequence);
                foreach (XName name in sequence)
                    if (!names.ContainsKey(name)) names.Add(name, names.Count);
                if (sequence.Count > 0 || fsm == null) return;

                int next = 0;
                HashSet<int> seen = new HashSet<int> { fsm.Start };
                Queue<int> queue = new Queue<int>();
                queue.Enqueue(fsm.Start);
                while (queue.Count > 0)
                {
                    Transitions transitions;
                    if (!fsm.Trans.TryGetValue(queue.Dequeue(), out transitions) || transitions.Items == null) continue;
                    foreach (SingleTransition t in transitions.Items)
                    {
                        if (t.Name != null && !names.ContainsKey(t.Name)) names.Add(t.Name, next++);
                        else if (t.WildCard != null) wildCards.Add(new KeyValuePair<WildCard, int>(t.WildCard, next++));
                        if (seen.Add(t.NextState)) queue.Enqueue(t.NextState);
                    }
                }
            }

            public int Rank(XName name)
            {
                int rank;
                if (names.TryGetValue(name, out rank)) return rank;
                foreach (KeyValuePair<WildCard, int> w in wildCards)
                    if (w.Key.Matches(name)) return w.Value;
                return -1;
            }
        }
    }
}
