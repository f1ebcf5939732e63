namespace Normeno.PriroNia.MonitoringClientControls
{
	/// <summary>
	/// Constants describing how TaskProcessor will be launched.
	/// </summary>
	public class TaskMode
	{
        /// <summary>
        /// Run task in export mode.
        /// </summary>
        public const int Export = 0;
        /// <summary>
        /// Run task in import mode.
        /// </summary>
		public const int Import = 1;
        /// <summary>
        /// Run task in close batch mode.
        /// </summary>
		public const int CloseBatch = 2;
	}

    /// <summary>
    /// Types of executors.
    /// </summary>
    public class ExecutorType
    {
        /// <summary>
        /// External executor.
        /// </summary>
        public const int External = 0;
        /// <summary>
        /// Internal executor.
        /// </summary>
        public const int Internal = 1;
    }
}
