/*
 * Combines validation and change notification with a settable HasChanged flag as the common base
 * for models.
 */
using Selvolio.Shared.DataProvider.Model.Interfaces;

namespace Selvolio.Shared.DataProvider.Model
{
    /// <summary>
    /// Base DataProvider.Model
    /// </summary>
    public abstract class ModelBase : DataValidationBase, IModelBase
    {
        public bool HasChanged { get; set; }
    }
}
