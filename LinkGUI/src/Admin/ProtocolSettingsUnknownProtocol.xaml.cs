/*
 * Placeholder panel with no fields of its own; the constructor only sets automatic size and
 * stretch alignment so it fills its host.
 */
using System.Windows.Controls;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
	public partial class ProtocolSettingsUnknownProtocol
	{
		public ProtocolSettingsUnknownProtocol()
		{
			InitializeComponent();

			this.Width = double.NaN;
			this.Height = double.NaN;
			this.VerticalAlignment = System.Windows.VerticalAlignment.Stretch;
			this.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
		}
	}
}
