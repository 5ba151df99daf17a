/*
 * Input endpoint contract: id, name, type, adapter and MIME attachment settings. ScheduleId is its
 * only settable member.
 */
using System.Collections.ObjectModel;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes {
    public interface IInputEndpoint {
		int InputEndpointId { get; }
		string InputEndpointName { get; }

		enumInputEndpointType InputEndpointType { get; }
		int ScheduleId { get; set; }

		ULadapter Adapter { get; }

		// Mime features :
		bool EnableAttachments { get; }
		ObservableCollection<AttachmentSetting> AttachmentSettingsList { get; }
    }
}
