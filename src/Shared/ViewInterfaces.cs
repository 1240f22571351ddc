using System;

namespace Velvator.Shared
{
    public interface IViewEditManagementViewModel
    {
        event EventHandler EndEdit;
    }

    public interface IViewIdData
    {
        Guid ViewID { get; set; }
    }

    public interface IUIViewService
    {
        void ShowDialogView(string viewName);

        void CloseDialogView(Guid viewID);
    }

    /// <summary>
    /// Resolved by the view models; offers no members yet.
    /// </summary>
    public interface ICalculatorService
    {
    }

    public class CalculatorService : ICalculatorService
    {
    }
}
