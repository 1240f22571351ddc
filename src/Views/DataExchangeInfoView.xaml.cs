/*
 * Code-behind of a user control exported by MEF under the name DataExchangeInfoView as a
 * UserControl, with a new instance per import, which only loads its XAML.
 */
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Telerik.Windows.Controls;
using Velvator.ViewModels;
using GalaSoft.MvvmLight.Messaging;

namespace Velvator.Views
{
    [Export("DataExchangeInfoView", typeof(UserControl))] 
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class DataExchangeInfoView : UserControl
    {
        public DataExchangeInfoView()
        {
            InitializeComponent();
        }        
    }
}
