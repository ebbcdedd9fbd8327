/*
 * Holds a window's saved bounds, state and display count; these auto-properties raise no change
 * notifications and carry no validation attributes.
 */
using Selvolio.Shared.DataProvider.Model;

namespace Selvolio.Shared.DataProvider.ModelInternal
{
    public class RaWindowRestoreInfoM : ModelBase
    {
        public double Height { get; set; }

        public double Width { get; set; }

        public double Top { get; set; }

        public double Left { get; set; }

        public int DisplayCount { get; set; }

        public int WindowState { get; set; }
    }
}
