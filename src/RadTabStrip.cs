/*
 * A web control holding a tab list, a folder path for the control's resources and a skin name. Its
 * attributes link the control to RadTabStripDesigner and the Tabs property to RadTabStripEditor.
 * ResolvePhysicalLocation turns an application path into a disk path under the folder of the
 * project that hosts the sited control, using ProjectManagement.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.WebControls.Design;
using Telerik.WebControls.Ide.Common.RadTabStrip;

namespace Telerik.WebControls
{
    /// <summary>
    /// ParseChildren(true) with PersistChildren(false) makes inner markup parse as properties, so
    /// the tabs are read from and written to the Tabs inner property.
    /// </summary>
    [Designer(typeof(RadTabStripDesigner)), ParseChildren(true), PersistChildren(false)]
    public class RadTabStrip : WebControl
    {
        string _RadControlsDir = "~/RadControls/";
        string _Skin = string.Empty;
        /// <summary>
        /// Tabs has no setter, so editors change this one list in place.
        /// </summary>
        List<RadTab> _Tabs = new List<RadTab>();

        [Editor(typeof(RadTabStripEditor), typeof(UITypeEditor)), PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public List<RadTab> Tabs
        {
            get
            {
                return _Tabs;
            }
        }

        public string RadControlsDir
        {
            get
            {
                return _RadControlsDir;
            }
            set
            {
                _RadControlsDir = value;
            }
        }

        [TypeConverter(typeof(RadTabStripSkinTypeConverter))]
        public string Skin
        {
            get
            {
                return _Skin;
            }
            set
            {
                _Skin = value;
            }
        }

        /// <summary>
        /// Maps "~/..." and a path under the project's virtual folder onto the project's folder.
        /// </summary>
        public string ResolvePhysicalLocation(string path)
        {
            // Both values are looked up through the control's Site.
            string projectFolder = ProjectManagement.GetProjectFolder(Site);
            string url = ProjectManagement.GetProjectVirtualFolder(Site);
            string virtualFolder = string.IsNullOrEmpty(url) ? "/" : new Uri(url).AbsolutePath;
            if (path.StartsWith("~/"))
            {
                path = path.Substring(2);
            }
            else if (path.StartsWith(virtualFolder, StringComparison.OrdinalIgnoreCase))
            {
                path = path.Substring(virtualFolder.Length);
            }
            // Example: "~/RadControls/" becomes "RadControls/", and so does "/Site/RadControls/"
            // under "/Site/". Either way the result is projectFolder\RadControls\. A rooted path
            // that matched neither prefix stays rooted, and Path.Combine then returns it
            // unchanged.
            return Path.Combine(projectFolder, path);
        }
    }

    public class RadTab
    {
        string _Text = string.Empty;

        public string Text
        {
            get
            {
                return _Text;
            }
            set
            {
                _Text = value;
            }
        }
    }
}
