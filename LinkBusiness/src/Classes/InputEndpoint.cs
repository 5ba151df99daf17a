/*
 * Plain settable implementation of IInputEndpoint holding an input endpoint's id, name, type,
 * schedule, adapter and attachment settings, with no logic.
 */
using Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBLClasses;
using System.Collections.ObjectModel;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
	public class InputEndpoint : IInputEndpoint
	{
		#region IInputEndpoint Members

		public int InputEndpointId { get; set; }

		public string InputEndpointName { get; set; }

		public enumInputEndpointType InputEndpointType { get; set; }

		public ScheduleEntry ScheduleEntry { get; set; }

		/// <summary>
		/// ScheduleId and ScheduleEntry are set independently; nothing here keeps them in step.
		/// </summary>
		public int ScheduleId { get; set; }

		public ULadapter Adapter { get; set; }

		public bool EnableAttachments { get; set; }

		public ObservableCollection<AttachmentSetting> AttachmentSettingsList { get; set; }

		#endregion

	}

}
