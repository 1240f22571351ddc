using GalaSoft.MvvmLight;

namespace Velvator.Shared
{
    /// <summary>
    /// Base of the view models that a dialog or workspace shows.
    /// </summary>
    public abstract class WorkspaceViewModel : ViewModelBase
    {
    }
}
