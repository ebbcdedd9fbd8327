namespace Selvolio.Shared.ViewModel
{
    /// <summary>
    /// Common base for window view-models; it currently declares no members.
    /// </summary>
    public abstract class WindowVmBase
    {
    }
}
