/*
 * Typed, described group of Field entries, attached to a Contact through its FieldGroups list.
 */
using System;
using System.Collections.Generic;

namespace Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryBLClasses
{
    public class FieldGroup
    {
        #region Constructors

        /// <summary>
        /// Fields always starts as an empty list; the typed constructor chains here, so it does
        /// too.
        /// </summary>
        public FieldGroup()
        {
            Fields = new List<Field>();
        }

        public FieldGroup(enumFieldGroupType type, string description)
            : this()
        {
            Type = type;
            Description = description;
        }
        #endregion

        #region Properties

        public string Description { get; set; }
        public enumFieldGroupType Type { get; set; }
        public List<Field> Fields { get; set; }

        #endregion
    }
}
