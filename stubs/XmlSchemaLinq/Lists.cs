// Stand-in for the LinqToXsd runtime (Xml.Schema.Linq): the list properties of the generated classes, live views
// over the repeated child elements of one name. Written from the generated callers in MailTools_v1.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Schema;

namespace Xml.Schema.Linq
{
    /// <summary>Reads and writes the children named <c>name</c> of the container in place; new ones go after the last of them, or in schema order.</summary>
    public abstract class XChildList<T> : IList<T>
    {
        private readonly XTypedElement container;
        private readonly XName name;

        protected XChildList(XTypedElement container, XName name)
        {
            this.container = container;
            this.name = name;
        }

        protected abstract T ToItem(XElement element);

        protected abstract XElement ToElement(T item, XName name);

        private List<XElement> Elements()
        {
            return container.Untyped.Elements(name).ToList();
        }

        internal void Reset(IEnumerable<T> values)
        {
            List<T> items = values.ToList();
            Clear();
            foreach (T item in items)
                Add(item);
        }

        public T this[int index]
        {
            get { return ToItem(Elements()[index]); }
            set { Elements()[index].ReplaceWith(ToElement(value, name)); }
        }

        public int Count
        {
            get { return container.Untyped.Elements(name).Count(); }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public void Add(T item)
        {
            XElement element = ToElement(item, name);
            XElement last = container.Untyped.Elements(name).LastOrDefault();
            if (last != null) last.AddAfterSelf(element);
            else container.InsertInOrder(element);
        }

        public void Insert(int index, T item)
        {
            List<XElement> elements = Elements();
            if (index == elements.Count) Add(item);
            else elements[index].AddBeforeSelf(ToElement(item, name));
        }

        public void RemoveAt(int index)
        {
            Elements()[index].Remove();
        }

        public bool Remove(T item)
        {
            int index = IndexOf(item);
            if (index < 0) return false;
            RemoveAt(index);
            return true;
        }

        public void Clear()
        {
            container.Untyped.Elements(name).Remove();
        }

        public int IndexOf(T item)
        {
            return this.ToList().IndexOf(item);
        }

        public bool Contains(T item)
        {
            return IndexOf(item) >= 0;
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            // Enumerates: ToList() on this collection would call CopyTo again.
            foreach (T item in this)
            {
                array[arrayIndex++] = item;
            }
        }

        public IEnumerator<T> GetEnumerator()
        {
            return Elements().Select(ToItem).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>Repeated child elements of a typed class.</summary>
    public class XTypedList<T> : XChildList<T> where T : XTypedElement
    {
        public XTypedList(XTypedElement container, ILinqToXsdTypeManager typeManager, XName name) : base(container, name) { }

        public static XTypedList<T> Initialize(XTypedElement container, ILinqToXsdTypeManager typeManager, IEnumerable<T> values, XName name)
        {
            XTypedList<T> list = new XTypedList<T>(container, typeManager, name);
            list.Reset(values);
            return list;
        }

        protected override T ToItem(XElement element)
        {
            return (T)XTypedServices.Wrap(element, typeof(T));
        }

        protected override XElement ToElement(T item, XName name)
        {
            return XTypedElement.ChildElement(item, name);
        }
    }

    /// <summary>Repeated child elements of a simple type, each holding one value.</summary>
    public class XSimpleList<T> : XChildList<T>
    {
        private readonly XmlSchemaDatatype datatype;

        public XSimpleList(XTypedElement container, XmlSchemaDatatype datatype, XName name) : base(container, name)
        {
            this.datatype = datatype;
        }

        public static XSimpleList<T> Initialize(XTypedElement container, XmlSchemaDatatype datatype, IEnumerable<T> values, XName name)
        {
            XSimpleList<T> list = new XSimpleList<T>(container, datatype, name);
            list.Reset(values);
            return list;
        }

        protected override T ToItem(XElement element)
        {
            if (typeof(XTypedElement).IsAssignableFrom(typeof(T)))
                return (T)(object)XTypedServices.Wrap(element, typeof(T));
            return (T)XTypedServices.ParseValue(element.Value, element, datatype, typeof(T));
        }

        protected override XElement ToElement(T item, XName name)
        {
            XTypedElement typed = item as XTypedElement;
            if (typed != null) return XTypedElement.ChildElement(typed, name);
            return new XElement(name, XTypedServices.ToXmlString(item, datatype, null));
        }
    }
}
