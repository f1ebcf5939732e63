/*
 * Sends a local file under a given name to an address using credentials.
 */
namespace Domain.Tools
{
	public interface IFileUploader
	{
		void Send(string fullFilename, string address, string login, string password, string name);
	}
}
