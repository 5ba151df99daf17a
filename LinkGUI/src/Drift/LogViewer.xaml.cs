/*
 * Wraps a RichTextBox that shows log documents. When ScrollToEnd is set, it scrolls to the bottom
 * on load and on each text change.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Galbemex.Samhandling.Link.LinkGUI.Drift {
	public partial class LogViewer : UserControl {
		public RichTextBox LogBox { get { return logBox; } }

		public bool ScrollToEnd { get; set; }

		public LogViewer() {
			this.InitializeComponent();

			logBox.TextChanged += LogsTextBox_OnTextChanged;
			logBox.Loaded += LogsTextBox_OnLoaded;
		}

		private void LogsTextBox_OnTextChanged( object sender, TextChangedEventArgs e ) {
			DoScrollToEnd(sender);
		}

		private void LogsTextBox_OnLoaded( object sender, RoutedEventArgs e ) {
			DoScrollToEnd(sender);
		}

		private void DoScrollToEnd( object sender ) {
			// Scrolling happens only when the flag is true at the moment the event fires.
			if( sender is RichTextBox && ScrollToEnd )
				( sender as RichTextBox ).ScrollToEnd();
		}

		/// <summary>
		/// Replaces the whole document, and substitutes an empty one for null.
		/// </summary>
		public void Write( FlowDocument doc ) {
			if( doc != null )
				logBox.Document = doc;
			else
				logBox.Document = new FlowDocument();
		}
	}
}
