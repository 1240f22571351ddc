/*
 * Empty view model for the main view that adds nothing to ViewModelBase.
 */
using GalaSoft.MvvmLight;

namespace Velvator.LPSClient.ViewModel
{
    public class MainViewModel : ViewModelBase
    {
        public MainViewModel()
        {
        }
    }
}
