/*
 * Tree-view node contract: child nodes, a check for whether children exist, and display text.
 */
using System.Collections.ObjectModel;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes {
	public interface ITreeViewAccess {
		ObservableCollection<ITreeViewAccess> TreeViewAccessCollection { get; set; }
		bool HasItems();
		string DisplayContent { get; }
	}
}
