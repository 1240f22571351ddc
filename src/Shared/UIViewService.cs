/*
 * Resolves a UserControl from the MEF container by contract name, shows it in a modal window that
 * shares the control's data context, and gives a view model implementing IViewIdData a new Guid.
 * That Guid maps to the window in _dialogs only while ShowDialog blocks, so CloseDialogView works
 * only during the dialog; afterwards it finds nothing and does nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.Windows;
using System.Windows.Controls;

namespace Velvator.Shared
{
    /// <summary>
    /// Shows the view exported under a contract name in a dialog window and closes it by its ViewID.
    /// </summary>
    public class UIViewService : IUIViewService
    {
        readonly CompositionContainer _container;
        readonly Dictionary<Guid, Window> _dialogs = new Dictionary<Guid, Window>();

        public UIViewService(CompositionContainer container)
        {
            _container = container;
        }

        #region Methods

        public void ShowDialogView(string viewName)
        {
            var view = _container.GetExportedValue<UserControl>(viewName);
            var window = new Window { Content = view, SizeToContent = SizeToContent.WidthAndHeight, WindowStartupLocation = WindowStartupLocation.CenterScreen };
            // The path binds to ViewTitle on the view model, which becomes the window's
            // DataContext on the next line.
            window.SetBinding(Window.TitleProperty, "ViewTitle");
            window.DataContext = view.DataContext;

            var viewID = Guid.NewGuid();
            var idData = view.DataContext as IViewIdData;
            if (idData != null)
            {
                idData.ViewID = viewID;
            }

            _dialogs[viewID] = window;
            window.ShowDialog();
            _dialogs.Remove(viewID);
        }

        public void CloseDialogView(Guid viewID)
        {
            Window window;
            if (_dialogs.TryGetValue(viewID, out window))
            {
                window.Close();
            }
        }

        #endregion
    }
}
