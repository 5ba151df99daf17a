/*
 * Serializable schedule record for one task, holding its id, type, description, last run time,
 * interval in seconds, active flag and the outcome of its last run. Each property setter raises a
 * change notification only when the new value differs from the stored one. Validation errors are
 * reported through IDataErrorInfo.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBLClasses
{
    [Serializable]
    [DataContract(Namespace = "http://www.galbemex.net/samhandling/common/")]
    public class ScheduleEntry : NotifyPropertyChangedBase, IDataErrorInfo
    {
        private int __scheduleId;
        [DataMember]
        public int ScheduleId { get { return __scheduleId; } set { if (__scheduleId != value) { __scheduleId = value; NotifyPropertyChanged("ScheduleId"); } } }

        private int __taskType;
        [DataMember]
        public int TaskType { get { return __taskType; } set { if (__taskType != value) { __taskType = value; NotifyPropertyChanged("TaskType"); } } }

        private string __taskDesc;
        [DataMember]
        public string TaskDesc { get { return __taskDesc; } set { if (__taskDesc != value) { __taskDesc = value; NotifyPropertyChanged("TaskDesc"); } } }

        private System.DateTime? __lastRun;
        [DataMember]
        public System.DateTime? LastRun { get { return __lastRun; } set { if (__lastRun != value) { __lastRun = value; NotifyPropertyChanged("LastRun"); } } }
        
        /// <summary>
        /// A new entry defaults to a 60-second interval, is active, and has a null error state
        /// until a run sets it.
        /// </summary>
        private int __interval = 60;
        [DataMember]
        public int Interval { get { return __interval; } set { if (__interval != value) { __interval = value; NotifyPropertyChanged("Interval"); } } }

        private bool __active = true;
        [DataMember]
        public bool Active { get { return __active; } set { if (__active != value) { __active = value; NotifyPropertyChanged("Active"); } } }

        private bool? __errorOnLastRun = null;
        [DataMember]
        public bool? ErrorOnLastRun { get { return __errorOnLastRun; } set { if (__errorOnLastRun != value) { __errorOnLastRun = value; NotifyPropertyChanged("ErrorOnLastRun"); } } }

        public System.DateTime NextRun
        {
            get
            {
                // An entry that has never run is due at once. Otherwise it is due Interval seconds
                // after LastRun; for example, LastRun 08:00:00 with the default 60 gives 08:01:00.
                if (!__lastRun.HasValue)
                {
                    return System.DateTime.Now;
                }
                return ((System.DateTime)__lastRun).AddSeconds(__interval);
            }
        }

        public string Error
        {
            // No object-level error is reported, and validation happens per property through the
            // indexer.
            get { return null; }
        }

        public string this[string columnName]
        {
            get
            {
                string result = null;
                switch (columnName)
                {
                    case "Interval":
                        // Only Interval is checked, against the range 1 to int.MaxValue. Any other
                        // column name returns null, which means no error.
                        result = ValidationHelper.NumericRange(__interval, 1, int.MaxValue);
                        break;
                }

                return result;
            }
        }
    }
}
