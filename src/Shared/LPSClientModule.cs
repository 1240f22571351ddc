/*
 * A Prism module exported through MEF and loaded only on demand. Its constructor receives the
 * module manager and tracker by import and records its construction with the tracker, while
 * Initialize does no work.
 */
using System.ComponentModel.Composition;
using Microsoft.Practices.Prism.MefExtensions.Modularity;
using Microsoft.Practices.Prism.Modularity;
using Velvator.Modularity;

namespace Velvator.Shared
{
    [ModuleExport(typeof(LPSClientModule), InitializationMode = InitializationMode.OnDemand)]
    public class LPSClientModule : IModule
    {
        private readonly IModuleManager _moduleManager;
        private readonly IModuleTracker _moduleTracker;

        [ImportingConstructor]
        public LPSClientModule(IModuleManager moduleManager, IModuleTracker moduleTracker)
        {
            _moduleManager = moduleManager;
            _moduleTracker = moduleTracker;
            _moduleTracker.RecordModuleConstructed("LPSClientModule");
        }

        public void Initialize()
        {
        }
    }
}
