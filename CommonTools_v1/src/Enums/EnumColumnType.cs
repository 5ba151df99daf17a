namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.Enums
{
    /// <summary>
    /// Neccessary Enum to rm_EnumColumnType to rm_TableColumn column val_DataType
    /// </summary>
    public enum EnumColumnType
    {
        /// <summary>
        /// Values are explicit, starting at 2 with 1 and 3 unused; they are stored in val_DataType,
        /// so they must stay fixed.
        /// </summary>
        ExactValueVertical = 2,        
        HighestMatchVertical = 4,
        CellName = 5,
        ReferenceLookupTable = 6,
        ReferenceLookupValue = 7,
        ReferenceTableValueColumn = 8,
        ReferenceTableDescriptionColumn = 9,
    }
}
