/*
 * Runs an activity and reports whether it was aborted or which exception made it fail.
 */
using System;

namespace NMagritte.Views
{
	public interface IActivityView
	{
		void Run();
		
		bool ActivityAborted { get; set; }
		
		Exception ActivityFailure { get; set; }
	}
}
