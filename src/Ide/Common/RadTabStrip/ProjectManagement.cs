/*
 * Wraps a DteServices object for design-time project queries. A static factory picks a constructor
 * by which arguments are present. Two static helpers create their own DteServices to read the
 * active project's full path and its URL property.
 */
using System;
using System.Windows.Forms;
using System.Web.UI.Design;

namespace Telerik.WebControls.Ide.Common.RadTabStrip
{
    class ProjectManagement
    {
        #region --Members--

        DteServices _Services = null;

        #endregion --Members--

        #region --Ctors--
        ProjectManagement(IServiceProvider provider)
        {
            _Services = new DteServices(provider);
        }

        ProjectManagement(ControlDesigner designer, IServiceProvider provider)
        {
            _Services = new DteServices(designer, provider);
        }

        #endregion --Ctors--		

        internal static ProjectManagement GetProjectManagementInstance(ControlDesigner designer, IServiceProvider provider)
        {
            // A null provider gives null whatever the designer is, so a designer alone is not
            // accepted.
            if (designer == null && provider != null)
            {
                return new ProjectManagement(provider);
            }
            if (designer != null && provider != null)
            {
                return new ProjectManagement(designer, provider);
            }
            return null;
        }

        /// <summary>
        /// The provider is passed to DteServices without a null check here.
        /// </summary>
        internal static string GetProjectFolder(IServiceProvider provider)
        {
            DteServices services = new DteServices(provider);
            return services.GetActiveProjectFullPath();
        }

        internal static string GetProjectVirtualFolder(IServiceProvider provider)
        {
            // Gives string.Empty when the provider is null or no URL property is found; a URL
            // value that is not a string gives null through the as cast.
            if (provider != null)
            {
                DteServices services = new DteServices(provider);
                services.GetActiveProjectProperties();

                object urlProp = services.GetProjectPropertyByName("URL");
                if (urlProp != null)
                {
                    return services.GetProjectPropertyValue(urlProp) as string;
                }
            }
            return string.Empty;
        }

        public DteServices Services
        {
            get
            {
                return _Services;
            }
        }
    }
}
