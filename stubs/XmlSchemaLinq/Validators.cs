// Stand-in for the LinqToXsd runtime (Xml.Schema.Linq): the simple-type validators the generated setters call,
// checking a value against its datatype and restriction facets. Written from the generated callers in MailTools_v1.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Schema;

namespace Xml.Schema.Linq
{
    [Flags]
    public enum RestrictionFlags
    {
        Length = 1, MinLength = 2, MaxLength = 4, Pattern = 8, Enumeration = 16, WhiteSpace = 32,
        MaxInclusive = 64, MaxExclusive = 128, MinInclusive = 256, MinExclusive = 512, TotalDigits = 1024, FractionDigits = 2048
    }

    public enum XmlSchemaWhiteSpace { Preserve, Replace, Collapse }

    public class RestrictionFacets
    {
        public RestrictionFacets(RestrictionFlags flags, object[] enumeration, int fractionDigits, int length, object maxExclusive, object maxInclusive,
            int maxLength, object minExclusive, object minInclusive, int minLength, string[] patterns, int totalDigits, XmlSchemaWhiteSpace whiteSpace)
        {
            // The fractionDigits, totalDigits and whiteSpace arguments are dropped here and no
            // property exposes them, while the LinqToXsd RestrictionFacets keeps all three.
            Flags = flags;
            Enumeration = enumeration;
            Length = length;
            MaxExclusive = maxExclusive;
            MaxInclusive = maxInclusive;
            MaxLength = maxLength;
            MinExclusive = minExclusive;
            MinInclusive = minInclusive;
            MinLength = minLength;
            Patterns = patterns;
        }

        public RestrictionFlags Flags { get; private set; }
        public object[] Enumeration { get; private set; }
        public int Length { get; private set; }
        public object MaxExclusive { get; private set; }
        public object MaxInclusive { get; private set; }
        public int MaxLength { get; private set; }
        public object MinExclusive { get; private set; }
        public object MinInclusive { get; private set; }
        public int MinLength { get; private set; }
        public string[] Patterns { get; private set; }

        internal bool Has(RestrictionFlags flag)
        {
            return (Flags & flag) != 0;
        }
    }

    public abstract class SimpleTypeValidator
    {
        protected SimpleTypeValidator(XmlSchemaType type, RestrictionFacets facets)
        {
            DataType = type.Datatype;
            Facets = facets;
        }

        public XmlSchemaDatatype DataType { get; private set; }
        public RestrictionFacets Facets { get; private set; }

        /// <summary>Throws a LinqToXsdException naming the property when the value does not fit the type.</summary>
        public abstract void Validate(object value, string propertyName);

        protected static LinqToXsdException Invalid(object value, string propertyName, string reason)
        {
            return new LinqToXsdException(string.Format("Value '{0}' is not valid for {1}: {2}", value, propertyName, reason));
        }

        /// <summary>Checks the facets that limit a length (of a string, or of a list's items).</summary>
        protected void CheckLength(int length, object value, string propertyName)
        {
            if (Facets == null) return;
            if (Facets.Has(RestrictionFlags.Length) && length != Facets.Length) throw Invalid(value, propertyName, "length must be " + Facets.Length);
            if (Facets.Has(RestrictionFlags.MinLength) && length < Facets.MinLength) throw Invalid(value, propertyName, "length must be at least " + Facets.MinLength);
            if (Facets.Has(RestrictionFlags.MaxLength) && length > Facets.MaxLength) throw Invalid(value, propertyName, "length must be at most " + Facets.MaxLength);
        }
    }

    public class AtomicSimpleTypeValidator : SimpleTypeValidator
    {
        public AtomicSimpleTypeValidator(XmlSchemaType type, RestrictionFacets facets) : base(type, facets) { }

        public override void Validate(object value, string propertyName)
        {
            if (value == null) throw Invalid(value, propertyName, "a value is required");
            string text = XTypedServices.ToXmlString(value, DataType, null);
            XmlTypeCode code = DataType.TypeCode;
            if (code != XmlTypeCode.QName && code != XmlTypeCode.Notation)
            {
                try { DataType.ParseValue(text, null, null); }
                catch (XmlSchemaException e) { throw Invalid(value, propertyName, e.Message); }
                catch (FormatException e) { throw Invalid(value, propertyName, e.Message); }
            }
            // Only the length, enumeration, pattern and the four bound facets are checked past
            // this point. A set TotalDigits, FractionDigits or WhiteSpace flag has no effect in
            // this stub, whereas the LinqToXsd validators also enforce total and fraction digits.
            if (Facets == null) return;
            CheckLength(text.Length, value, propertyName);
            if (Facets.Has(RestrictionFlags.Enumeration) && !Facets.Enumeration.Any(e => XTypedServices.ToXmlString(e, DataType, null) == text))
                throw Invalid(value, propertyName, "not one of the allowed values");
            if (Facets.Has(RestrictionFlags.Pattern) && !Facets.Patterns.Any(p => Regex.IsMatch(text, "^(?:" + p + ")$")))
                throw Invalid(value, propertyName, "does not match the pattern");
            CheckBound(RestrictionFlags.MinInclusive, Facets.MinInclusive, text, c => c >= 0, value, propertyName);
            CheckBound(RestrictionFlags.MinExclusive, Facets.MinExclusive, text, c => c > 0, value, propertyName);
            CheckBound(RestrictionFlags.MaxInclusive, Facets.MaxInclusive, text, c => c <= 0, value, propertyName);
            CheckBound(RestrictionFlags.MaxExclusive, Facets.MaxExclusive, text, c => c < 0, value, propertyName);
        }

        private void CheckBound(RestrictionFlags flag, object bound, string text, Func<int, bool> ok, object value, string propertyName)
        {
            if (!Facets.Has(flag) || bound == null) return;
            decimal actual = XmlConvert.ToDecimal(text);
            decimal limit = Convert.ToDecimal(bound, CultureInfo.InvariantCulture);
            if (!ok(actual.CompareTo(limit))) throw Invalid(value, propertyName, flag + " " + bound);
        }
    }

    public class ListSimpleTypeValidator : SimpleTypeValidator
    {
        private readonly SimpleTypeValidator itemType;

        public ListSimpleTypeValidator(XmlSchemaType type, RestrictionFacets facets, SimpleTypeValidator itemType) : base(type, facets)
        {
            this.itemType = itemType;
        }

        public override void Validate(object value, string propertyName)
        {
            IEnumerable items = value is string ? ((string)value).Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries) : value as IEnumerable;
            if (items == null) throw Invalid(value, propertyName, "a list is required");
            int count = 0;
            foreach (object item in items)
            {
                itemType.Validate(item, propertyName);
                count++;
            }
            CheckLength(count, value, propertyName);
        }
    }
}
