/*
 * Lists the declarations that have error entries in the LPS log and shows the error text for the
 * selected one. Loading happens on the UI dispatcher after the view loads: LoadData collects the
 * error DIDs from the log repository and wraps the matching declaration views in a
 * ListCollectionView bound as Declarations. Selection changes raise CollectionChanged on
 * SelectedDeclarations, which then looks up the error text for the first selected item. Reset
 * deletes error log rows for the selected declarations and reloads, so those declarations drop out
 * of the list, and Escape closes the dialog identified by ViewID.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using CommonServiceLocator;
using GalaSoft.MvvmLight.Command;
using Velvator.Shared;
using Velvator.Model;
using Velvator.Data;
using Telerik.Windows.Controls;
using System.Collections.ObjectModel;
using System.Collections;

namespace Velvator.ViewModels
{
    public class DataExchangeErrorsVM : WorkspaceViewModel, IDisposable, IViewEditManagementViewModel, IViewIdData
    {
        DeclarationRepository _repository;
        readonly IUIViewService _uiService;
        readonly ICalculatorService _calculatorService;

        bool _isItemsFocused;

        ListCollectionView _declarations;
        string _dataExchangeLog;

        #region Constructors

        /// <summary>
        /// Both services are resolved here, so they must be registered with the service locator
        /// before this view model is created.
        /// </summary>
        public DataExchangeErrorsVM()
        {
            InitializeCommands();

            _uiService = ServiceLocator.Current.GetInstance<IUIViewService>();
            _calculatorService = ServiceLocator.Current.GetInstance<ICalculatorService>();
            
            this.ViewTitle = "DEKLARACIJE - RAZMENA PODATAKA";
        }
        #endregion

        #region Events

        public Action<string, string> Confirmed { get; set; }  //string ChangedItem, string Value  
        public Action ItemDeleted { get; set; }  
        public Action ItemReordered { get; set; }

        #endregion

        #region Commands

        public RelayCommand LoadDataCommand { get; set; }
        public RelayCommand ResetCommand { get; set; }
        public RelayCommand<KeyEventArgsConverted> ViewPreviewKeyDownCommand { get; set; }
        public RelayCommand<KeyEventArgsConverted> TableKeyDownCommand { get; set; }
        public RelayCommand<KeyEventArgsConverted> FilterKeyDownCommand { get; set; }
        public RelayCommand ViewLoadedCommand { get; set; }
       
        private void InitializeCommands()
        {
            LoadDataCommand = new RelayCommand(LoadData);
            ResetCommand = new RelayCommand(Reset);
            ViewPreviewKeyDownCommand = new RelayCommand<KeyEventArgsConverted>(ViewPreviewKeyDown);
            ViewLoadedCommand = new RelayCommand(ViewLoaded);
        }

        #endregion

        #region Binding Properties

        string _viewTitle = "";
        public string ViewTitle
        {
            get
            {
                return _viewTitle;
            }
            set
            {
                _viewTitle = value;
                base.RaisePropertyChanged("ViewTitle");
            }
        }

        public bool IsItemsFocused
        {
            get
            {
                return this._isItemsFocused;
            }
            set
            {
                this._isItemsFocused = value;
                base.RaisePropertyChanged("IsItemsFocused");
            }
        }
        
        /// <summary>
        /// LoadData replaces this view as a whole each time, so bindings receive a new collection
        /// view rather than in-place changes.
        /// </summary>
        public ListCollectionView Declarations
        {
            get
            {
                return _declarations;
            }
            set
            {
                _declarations = value;
                base.RaisePropertyChanged("Declarations");
            }
        }

        public string DataExchangeLog
        {
            get
            {
                return _dataExchangeLog;
            }
            set
            {
                _dataExchangeLog = value;
                base.RaisePropertyChanged("DataExchangeLog");
            }
        }

        ObservableCollection<vDeclaration> _selectedDeclarations;
        public ObservableCollection<vDeclaration> SelectedDeclarations
        {
            get
            {
                // The collection is created lazily, and the handler that keeps
                // SelectedErrorMessage in step is attached only on this path.
                if (_selectedDeclarations == null)
                {
                    _selectedDeclarations = new ObservableCollection<vDeclaration>();
                    _selectedDeclarations.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(SelectedDeclarations_CollectionChanged);
                }
                return _selectedDeclarations;

            }
            // A collection assigned through this setter gets no CollectionChanged handler, so
            // selecting items in it does not update SelectedErrorMessage.
            set
            {
                _selectedDeclarations = value;
                base.RaisePropertyChanged("SelectedDeclarations");
            }
        }
        
        string _selectedErrorMessage = "";
        public string SelectedErrorMessage
        {
            get
            {
                return _selectedErrorMessage;
            }
            set
            {
                _selectedErrorMessage = value;
                base.RaisePropertyChanged("SelectedErrorMessage");
            }
        }
        
        /// <summary>
        /// Only the first selected item is used, and with nothing selected the message is cleared
        /// without touching the database.
        /// </summary>
        void SelectedDeclarations_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            var decl = SelectedDeclarations.FirstOrDefault();

            if (decl == null)
            {
                SelectedErrorMessage = "";
            }
            else
            {
                using (var repLog = new LPSLogRepository())
                {
                    // The declaration's status-9 row gives the text; with none left (after Reset)
                    // the text is empty.
                    var log = repLog.All.Where(l => l.DID == decl.DID && l.LPSStatus == (int)LPSStatus.Error).FirstOrDefault();
                    SelectedErrorMessage = log != null ? log.ErrorMessage : "";
                }
            }
        }
        #endregion

        #region Private Methods
        
        /// <summary>
        /// The DIDs of all error log rows are materialized with ToList so the log repository can be
        /// disposed before the declaration query uses them, and a null DID becomes 0. Duplicates
        /// are harmless because they only feed Contains. Example: error rows with DIDs 12, 12 and
        /// null give [12, 12, 0], so declaration 12 and any declaration with DID 0 are listed.
        /// </summary>
        void LoadData()
        {
            using (var repVDecl = new DeclarationViewRepository())
            {
                List<int> dids;

                using (var repLog = new LPSLogRepository())
                    dids = repLog.All
                        .Where(l => l.LPSStatus == (int)LPSStatus.Error)
                        .Select(l => l.DID ?? 0)
                        .ToList();

                IList foundDeclarations = repVDecl.GetDeclarations(d => dids.Contains(d.DID), null);
          
                this.Declarations = new ListCollectionView(foundDeclarations);
            }
        }

        /// <summary>
        /// For each selected declaration, the first error row found for its DID is deleted before
        /// the list reloads, so a declaration with more than one error row stays listed after a
        /// single Reset.
        /// </summary>
        void Reset()
        {
            using (var rep = new LPSLogRepository())
            {
                // The query is not run here, because each Where inside the loop filters it again
                // per declaration while the repository is still open.
                var logs = rep.All.Where(l => l.LPSStatus == (int)LPSStatus.Error);

                foreach (var decl in SelectedDeclarations)
                {
                    var log = logs.Where(l => l.DID == decl.DID).FirstOrDefault();
                    rep.DeleteLog(log);
                }                
            }
            
            LoadData();
        }

        /// <summary>
        /// Only Escape acts, closing the dialog registered under ViewID, so whoever opens this view
        /// must set ViewID first.
        /// </summary>
        void ViewPreviewKeyDown(KeyEventArgsConverted e)
        {
            switch (e.Key)
            {
                case Key.F2:                    
                    break;

                case Key.F3:                    
                    break;

                case Key.F4:                    
                    break;

                case Key.Escape:
                    _uiService.CloseDialogView(ViewID);
                    break;

                default:
                    break;
            }
        }

        void ItemActivated(object item)
        {
        }

        #endregion

        #region ViewHandling

        #region Loaded

        void ViewLoaded()
        {
            // The work is queued at Loaded priority so that loading data and copying the log run
            // after the view has loaded, on the UI thread, which means the database reads also
            // happen on that thread.
            System.Threading.ThreadStart updateViewAction = delegate
            {
                this.LoadData();
                // Copies the application's current LPS log text once, and this class does not
                // refresh it again.
                this.DataExchangeLog = AppContext.Current.LPSLog;
            };

            GalaSoft.MvvmLight.Threading.DispatcherHelper.UIDispatcher.BeginInvoke(updateViewAction, System.Windows.Threading.DispatcherPriority.Loaded);
        }

        #endregion

        #endregion

        #region IDisposable
        public void Dispose()
        {
        }
        #endregion

        #region IViewEditManagementViewModel Members

        public event EventHandler EndEdit;

        #endregion
                
        #region IViewIdData Members

        /// <summary>
        /// The Escape handler reads this value to close the matching dialog.
        /// </summary>
        public Guid ViewID { get; set; }

        #endregion
    }
}
