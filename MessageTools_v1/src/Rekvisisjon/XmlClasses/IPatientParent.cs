namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Rekvisisjon.XmlClasses
{
	#region interfaces
	/// <summary>
	/// Internal interface used for implementing parent property to
	/// child collunit Patient
	/// </summary>
	internal interface IPatientParent
	{
		/// <summary>
		/// A single patient child; setting it replaces the current one.
		/// </summary>
		Patient Patient { get; set; }
	}
	#endregion
}
