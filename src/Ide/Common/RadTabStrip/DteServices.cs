/*
 * Reads properties of the active project through the Visual Studio automation object taken from a
 * service provider. GetActiveProjectProperties fills the _Properties field that
 * GetProjectPropertyByName reads, so it must run first. GetActiveProjectFullPath makes both calls
 * in that order, and a property name the project lacks gives null instead of an ArgumentException.
 */
using System;
using System.Web.UI.Design;
using EnvDTE;

namespace Telerik.WebControls.Ide.Common.RadTabStrip
{
    class DteServices
    {
        DTE _Dte = null;
        Properties _Properties = null;

        internal DteServices(IServiceProvider provider)
        {
            _Dte = (DTE)provider.GetService(typeof(DTE));
        }

        /// <summary>
        /// The component's site is used when there is one, and the given provider only when the
        /// component is unsited.
        /// </summary>
        internal DteServices(ControlDesigner designer, IServiceProvider provider)
            : this(designer.Component.Site != null ? designer.Component.Site : provider)
        {
        }

        internal string GetActiveProjectFullPath()
        {
            GetActiveProjectProperties();
            return GetProjectPropertyValue(GetProjectPropertyByName("FullPath")) as string;
        }

        internal Properties GetActiveProjectProperties()
        {
            // Only the first entry of the array is taken, and an empty array makes GetValue throw.
            Project project = (Project)((Array)_Dte.ActiveSolutionProjects).GetValue(0);
            _Properties = project.Properties;
            return _Properties;
        }

        internal Property GetProjectPropertyByName(string name)
        {
            try
            {
                return _Properties.Item(name);
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        internal object GetProjectPropertyValue(object property)
        {
            return ((Property)property).Value;
        }
    }
}
