/*
 * Serves as an empty common base type for data services.
 */
namespace Selvolio.Shared.DataProvider.Service
{
	public abstract class ServiceBase
	{
	}
}
