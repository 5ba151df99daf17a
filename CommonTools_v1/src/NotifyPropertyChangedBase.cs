using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1
{
    /// <summary>
    /// Base for bindable settings and data classes. The event is not serialized, so subclasses stay
    /// serializable by XML, binary and data contract serializers. Cloner copies subclasses deep
    /// (the GUI's dialogs edit such copies), without the copied object's listeners.
    /// </summary>
    [Serializable]
    [DataContract]
    [Cloneable]
    public abstract class NotifyPropertyChangedBase : INotifyPropertyChanged
    {
        [field: NonSerialized, NotCloneable]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
