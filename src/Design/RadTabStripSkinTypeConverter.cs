/*
 * Supplies drop-down choices for a skin name in a property grid. It maps the control's
 * RadControlsDir to a physical folder and lists the subfolders of its TabStrip/Skins directory as
 * the skin names. It falls back to the base StringConverter values when either folder is missing
 * or any step throws.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.IO;

namespace Telerik.WebControls.Design
{
    class RadTabStripSkinTypeConverter : StringConverter
    {
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            try
            {
                if (context == null)
                    return null;

                RadTabStrip rtsOwner = ((RadTabStrip)context.Instance);
                ArrayList al = new ArrayList();
                string path = rtsOwner.ResolvePhysicalLocation(rtsOwner.RadControlsDir);
                // Trailing forward slashes are dropped before the existence check, e.g.
                // "C:\site\RadControls/" becomes "C:\site\RadControls".
                path = path.TrimEnd("/".ToCharArray());
                if (!Directory.Exists(path))
                {
                    return base.GetStandardValues(context);
                }
                else
                {
                    path = Path.Combine(path, "TabStrip");
                    path = Path.Combine(path, "Skins");
                }
                if (Directory.Exists(path))
                {
                    string[] dirs = Directory.GetDirectories(path);
                    foreach (string strdir in dirs)
                    {
                        // Only the last path segment is kept, so a folder ".../Skins/Default" adds
                        // the name "Default".
                        al.Add(Path.GetFileName(strdir));
                    }
                    return new TypeConverter.StandardValuesCollection(al);
                }
                return base.GetStandardValues(context);
            }
            catch (Exception)
            {
                return base.GetStandardValues(context);
            }
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return context != null;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // Returning false lets the user type a skin name that is not in the list.
            return false;
        }
    }
}
