/*
 * Points the common service locator at the SimpleIoc default container and registers MainViewModel
 * there; Main resolves through that locator, so the constructor must run first.
 */
using CommonServiceLocator;
using GalaSoft.MvvmLight.Ioc;

namespace Velvator.LPSClient.ViewModel
{
    public class ViewModelLocator
    {
        public ViewModelLocator() 
        {
            ServiceLocator.SetLocatorProvider(() => SimpleIoc.Default);
            SimpleIoc.Default.Register<MainViewModel>();
        }

        public MainViewModel Main 
        {
            get
            {
                return ServiceLocator.Current.GetInstance<MainViewModel>();
            }
        }

        public static void Cleanup()
        {}
    }
}
