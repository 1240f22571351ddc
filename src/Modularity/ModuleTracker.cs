/*
 * Exported through MEF under the IModuleTracker contract; each call writes the module name as one
 * line to the configured trace listeners.
 */
using System.ComponentModel.Composition;
using System.Diagnostics;

namespace Velvator.Modularity
{
    public interface IModuleTracker
    {
        void RecordModuleConstructed(string moduleName);
    }

    /// <summary>
    /// Writes each module's construction to the trace.
    /// </summary>
    [Export(typeof(IModuleTracker))]
    public class ModuleTracker : IModuleTracker
    {
        public void RecordModuleConstructed(string moduleName)
        {
            Trace.WriteLine("Module constructed: " + moduleName);
        }
    }
}
