/*
 * Holds a script's name, run status and error text, and raises PropertyChanged with the property's
 * name each time any of them is set, so a bound view can refresh.
 */
using System.ComponentModel;

namespace Galbemex.Unique.Common.Libraries.GUI.DBTool_v1 {
    /// <summary>
    /// Stores status for a script, as well as an error message.
    /// </summary>
    public class Script: INotifyPropertyChanged {
        private string _name;
        private enumScriptStatus _scriptStatus;
        private string _errorText;

        /// <summary>
        /// Assigns through the properties, but no handler can be attached yet, so no event reaches
        /// anyone; ErrorText stays null until set.
        /// </summary>
        public Script(string name) {
            Name = name;
            ScriptStatus = enumScriptStatus.NotRun;
        }

        public string Name {
            get { return _name; }
            set {
                _name = value;
                // The event fires on every set, even when the value is unchanged.
                if(PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("Name"));
            }
        }

        public enumScriptStatus ScriptStatus {
            get { return _scriptStatus; }
            set {
                _scriptStatus = value;
				if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("ScriptStatus"));
			}
        }

        public string ErrorText {
            get { return _errorText; }
            set {
                _errorText = value;
				if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("ErrorText"));
			}
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
