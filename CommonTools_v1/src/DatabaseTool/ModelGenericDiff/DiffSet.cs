/*
 * Splits two collections of named entities into three lists: names found only in the source, names
 * found only in the target, and source/target pairs with the same name, using a case-sensitive
 * exact match. InBoth and InTarget follow the target's order. InSource is read from a dictionary,
 * so its order is whatever that dictionary enumerates.
 */
using System.Collections.Generic;

using DatabaseObjects = Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DatabaseTool.ModelGeneric;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DatabaseTool.ModelGenericDiff
{
  public class DiffSet<T> where T : DatabaseObjects.Entity
  {
    public List<T> InSource
    {
      get;
      set;
    }

    public List<T> InTarget
    {
      get;
      set;
    }

    public class DiffSetPair
    {
      public T Source
      {
        get;
        set;
      }
      public T Target
      {
        get;
        set;
      }
    }

    public List<DiffSetPair> InBoth
    {
      get;
      set;
    }

    public DiffSet()
    {
      InSource = new List<T>();
      InTarget = new List<T>();
      InBoth = new List<DiffSetPair>();
    }

    public static DiffSet<T> GetDiffSet(IEnumerable<T> sources, IEnumerable<T> targets)
    {
      DiffSet<T> diffSet = new DiffSet<T>();

      Dictionary<string, T> sourceDictionary = new Dictionary<string, T>();
      foreach (T sourceEntity in sources)
      {
        // Dictionary.Add throws if two source entities share a name or a name is null.
        sourceDictionary.Add(sourceEntity.Name, sourceEntity);
      }

      foreach (T targetEntity in targets)
      {
        if (sourceDictionary.ContainsKey(targetEntity.Name))
        {
          diffSet.InBoth.Add(new DiffSetPair { Source = sourceDictionary[targetEntity.Name], Target = targetEntity });
          // The matched source is removed, so a second target with the same name ends up in
          // InTarget, and whatever is left afterwards is what exists only in the source.
          sourceDictionary.Remove(targetEntity.Name);
        }
        else
        {
          diffSet.InTarget.Add(targetEntity);
        }
      }

      foreach (KeyValuePair<string, T> di in sourceDictionary)
      {
        diffSet.InSource.Add(di.Value);
      }

      return diffSet;
    }
  }
}
