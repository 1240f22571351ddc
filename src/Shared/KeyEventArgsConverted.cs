using System.Windows.Input;
using GalaSoft.MvvmLight.Command;

namespace Velvator.Shared
{
    /// <summary>
    /// The key of a KeyEventArgs, as a view model's command receives it.
    /// </summary>
    public class KeyEventArgsConverted
    {
        public Key Key { get; set; }
    }

    /// <summary>
    /// Turns the KeyEventArgs that EventToCommand passes into a KeyEventArgsConverted.
    /// </summary>
    public class KeyEventArgsConverter : IEventArgsConverter
    {
        public object Convert(object value, object parameter)
        {
            return new KeyEventArgsConverted { Key = ((KeyEventArgs)value).Key };
        }
    }
}
