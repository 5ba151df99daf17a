/*
 * Typed ArrayList of AnsvarForRapport. Each typed member forwards to the base list, and both Add
 * overloads return the stored item so it can be filled in after it is appended.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses
{
	/// <summary>
	/// Type AnsvarForRapport
	/// </summary>
	[System.Serializable()]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class AnsvarForRapportCollection: System.Collections.ArrayList
	{
		public AnsvarForRapport Add(AnsvarForRapport obj)
		{
			base.Add(obj);
			return obj;
		}

		public AnsvarForRapport Add()
		{
			return this.Add(new AnsvarForRapport());
		}

		public void Insert(int index, AnsvarForRapport obj)
		{
			base.Insert(index, obj);
		}

		public void Remove(AnsvarForRapport obj)
		{
			base.Remove(obj);
		}

		/// <summary>
		/// Hides the object indexer. The getter's cast throws InvalidCastException if an element of
		/// another type was stored through the inherited object-typed members.
		/// </summary>
		public new AnsvarForRapport this[int index]
		{
			get
			{
				return (AnsvarForRapport)base[index];
			}
			set
			{
				base[index] = value;
			}
		}
	}
}
