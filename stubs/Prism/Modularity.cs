// Stand-in for Prism 4's module types (Microsoft.Practices.Prism.Modularity), which no package
// served here holds: modules exported through MEF and loaded on demand by name.
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;

namespace Microsoft.Practices.Prism.Modularity
{
    public interface IModule
    {
        void Initialize();
    }

    public interface IModuleManager
    {
        void LoadModule(string moduleName);
    }

    public enum InitializationMode
    {
        WhenAvailable,
        OnDemand
    }

    /// <summary>
    /// Finds a module among the MEF exports by its name, constructs it and initializes it.
    /// </summary>
    [Export(typeof(IModuleManager))]
    public class ModuleManager : IModuleManager
    {
        [ImportMany]
        public IEnumerable<Lazy<IModule, IDictionary<string, object>>> Modules { get; set; }

        public void LoadModule(string moduleName)
        {
            Modules.Single(m => (string)m.Metadata["ModuleName"] == moduleName).Value.Initialize();
        }
    }
}

namespace Microsoft.Practices.Prism.MefExtensions.Modularity
{
    using Microsoft.Practices.Prism.Modularity;

    /// <summary>
    /// Exports a module as IModule with its name (the type's name) and initialization mode as metadata.
    /// </summary>
    [MetadataAttribute]
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class ModuleExportAttribute : ExportAttribute
    {
        public ModuleExportAttribute(Type moduleType)
            : base(typeof(IModule))
        {
            ModuleName = moduleType.Name;
        }

        public string ModuleName { get; private set; }

        public InitializationMode InitializationMode { get; set; }
    }
}
