using System;
using Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBLClasses;

namespace Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryBL {
	/// <summary>
	/// This class represents the scheduled jobs.
	/// </summary>
	public class AddRegSched : ISchedulable, IDisposable {

		#region Constructors
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="connectionString">ConnectionString for communication with database.</param>
		public AddRegSched(int scheduleId, string connectionString) {
            // The schedule id is fixed at construction.
            _scheduleId = scheduleId;
			ConnectionString = connectionString;
		}
		#endregion

		#region Properties

		private string ConnectionString { get; set; }

		#endregion

		#region Methods

		/// <summary>
		/// These methods are executed at service startup
		/// </summary>
		public void Run() {
			this.RunDidNotFinish = false;
		}

        #endregion

        #region ISchedulable Members

        public int ScheduleId
        {
            get { return _scheduleId; }
            // The setter ignores the value, so ScheduleId always stays the constructor's value.
            set { }
        }

        public bool RunDidNotFinish
        {
            get;
            set;
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion

        private readonly int _scheduleId;
    }
}
