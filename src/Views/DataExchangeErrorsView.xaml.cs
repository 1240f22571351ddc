/*
 * Code-behind for the declarations grid, exported by MEF as a UserControl named
 * DataExchangeErrorsView, with a new instance created per import. Arrow, Home and End keys in the
 * filter box move the grid's current item. Every selection change schedules a scroll that brings
 * the selected row into view.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Velvator.ViewModels;

using GalaSoft.MvvmLight.Messaging;
using Telerik.Windows.Controls;
using System.Windows.Threading;
using System.Threading;

namespace Velvator.Views
{
    [Export("DataExchangeErrorsView", typeof(UserControl))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class DataExchangeErrorsView : UserControl
    {
        public DataExchangeErrorsView()
        {
            InitializeComponent();
        }

        #region Event Handling
        /// <summary>
        /// No case sets e.Handled, so each key still reaches the text box after the grid has moved,
        /// and Escape, Left and Right do nothing here.
        /// </summary>
        void txtFilter_PreviewKeyDown(object sender, KeyEventArgs e)
        {            
            switch (e.Key)
            {
                case Key.Up:
                    GridMoveToPrevious();
                    break;

                case Key.Down:
                    GridMoveToNext();
                    break;

                case Key.Home:
                    GridMoveToStart();
                    break;

                case Key.End:
                    GridMoveToEnd();
                    break;

                case Key.Escape:
                    break;

                case Key.Left:
                    break;

                case Key.Right:
                    break;
                
                default:
                    break;
            }
        }
        #endregion

        #region Commands Handling
        void GridMoveToPrevious()
        {
            // The guard keeps the first row current instead of stepping to position -1, before the
            // first item.
            if (gridDeclarations.Items.CurrentPosition > 0) 
                gridDeclarations.Items.MoveCurrentToPrevious();
        }

        void GridMoveToNext()
        {
            // With 5 items, position 4 stops here, so the current item never moves past the last
            // one. On an empty grid the check -1 < -1 fails and nothing moves.
            if (gridDeclarations.Items.CurrentPosition < gridDeclarations.Items.Count - 1)
                gridDeclarations.Items.MoveCurrentToNext();
        }

        void GridMoveToStart()
        {
            gridDeclarations.Items.MoveCurrentToFirst();
        }

        void GridMoveToEnd()
        {
            gridDeclarations.Items.MoveCurrentToLast();
        }
        #endregion

        #region Delegates

        delegate void UpdateLayoutDelegate();

        #endregion

        private void gridDeclarations_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            UpdateLayoutDelegate updateLayout = null;

            if (gridDeclarations.SelectedItem != null)
            {
                if (updateLayout == null)
                    updateLayout = delegate
                    {
                        try
                        {
                            gridDeclarations.UpdateLayout();
                            gridDeclarations.ScrollIntoView(gridDeclarations.SelectedItem, null);
                        }
                        catch (Exception)
                        {
                        }
                    };

                // Queued on the dispatcher so that layout and scrolling run after the selection
                // change has been processed, and any exception thrown during that work is
                // swallowed.
                gridDeclarations.Dispatcher.BeginInvoke(updateLayout);
            }            
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {

        }
        
        private void dateperiods_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {

        }

        private void gridGoodsItems_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {

        }
    }
}
