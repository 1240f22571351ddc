// Stand-in for Telerik's WPF grid, which no package served here holds: a WPF DataGrid that raises
// SelectionChanged with SelectionChangeEventArgs and keeps SelectedItemsSource equal to its selection.
using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;

namespace Telerik.Windows.Controls
{
    public class RadGridView : DataGrid
    {
        public static readonly DependencyProperty SelectedItemsSourceProperty = DependencyProperty.Register("SelectedItemsSource", typeof(IList), typeof(RadGridView));

        public new event EventHandler<SelectionChangeEventArgs> SelectionChanged;

        /// <summary>
        /// A list that the grid fills with its selected items.
        /// </summary>
        public IList SelectedItemsSource
        {
            get
            {
                return (IList)GetValue(SelectedItemsSourceProperty);
            }
            set
            {
                SetValue(SelectedItemsSourceProperty, value);
            }
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            if (SelectedItemsSource != null)
            {
                foreach (var item in e.RemovedItems)
                {
                    SelectedItemsSource.Remove(item);
                }

                foreach (var item in e.AddedItems)
                {
                    SelectedItemsSource.Add(item);
                }
            }

            if (SelectionChanged != null)
            {
                SelectionChanged(this, new SelectionChangeEventArgs());
            }
        }
    }

    public class SelectionChangeEventArgs : EventArgs
    {
    }
}
