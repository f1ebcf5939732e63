using Domain;
using Domain.Providers;
using NMagritte.Observables;

namespace BusinessLogic 
{
	/// <summary>
	/// Summary description for BusinessModel.
	/// </summary>
	public class BusinessModel
	{
		/// <summary>
		/// Starts with an empty UserData, so callers see an instance until they replace it.
		/// </summary>
		public BusinessModel()
		{
			UserData = new UserData();
		}

		public UserData UserData { get; set; }
	}
}
