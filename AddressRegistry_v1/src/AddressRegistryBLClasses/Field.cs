/*
 * Named string value with an optional description and an override flag, held in a FieldGroup's
 * Fields list.
 */
namespace Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryBLClasses
{
	public class Field
	{
		#region Constructors

		public Field()
		{
		}

        /// <summary>
        /// Leaves Description null and IsOverrideField false.
        /// </summary>
        public Field(string fieldName, string value)
            : this(fieldName, value, null, false)
        { }

        public Field(string fieldName, string value, string description, bool isOverrideField)
		{
            IsOverrideField = isOverrideField;
            FieldName = fieldName;
            Value = value;
            Description = description;
		}

		#endregion

		#region Properties

		public bool IsOverrideField { get; set; }
		public string FieldName { get; set; }
		public string Value { get; set; }
        public string Description { get; set; }
        #endregion
    }
}
