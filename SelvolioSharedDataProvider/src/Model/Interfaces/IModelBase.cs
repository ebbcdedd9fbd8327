/*
 * Declares the change flag that models expose so callers can tell whether data was modified.
 */
namespace Selvolio.Shared.DataProvider.Model.Interfaces
{
    public interface IModelBase
    {
        bool HasChanged { get; set; }
    }
}
