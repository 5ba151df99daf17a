namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DatabaseTool.ModelGeneric
{
  /// <summary>
  /// Base class for all database entities
  /// </summary>
  public abstract class Entity
  {
    /// <summary>
    /// Key used to match entities between source and target, compared case-sensitively.
    /// </summary>
    public string Name
    {
      get;
      set;
    }

    protected Entity()
    {
    }
  }
}
