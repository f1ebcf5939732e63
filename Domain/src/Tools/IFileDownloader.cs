/*
 * Fetches from an address with a login and password into a destination folder.
 */
namespace Domain.Tools
{
	public interface IFileDownloader
	{
		void Get(string address, string login, string password, string destinationDir);
	}
}
