/*
 * Lets a property grid open the tab strip's own collection editor: EditValue finds the designer of
 * the edited RadTabStrip through the designer host and hands the work to it, and GetEditStyle
 * reports Modal so the grid offers a button for it.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using Microsoft.Win32;

namespace Telerik.WebControls.Design
{
    /// <summary>
    /// The UITypeEditor of the RadTabStrip Control
    /// </summary>
    public class RadTabStripEditor : UITypeEditor
    {
        public RadTabStripEditor()
        {
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IDesignerHost idh = (IDesignerHost)context.GetService(typeof(IDesignerHost));
            RadTabStrip owner = (RadTabStrip)context.Instance;
            RadTabStripDesigner rtsd = (RadTabStripDesigner)idh.GetDesigner(owner);
            rtsd.InvokeTabsCollectionEditor();
            // The designer edits the tabs itself, so the incoming value is returned unchanged.
            return value;
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }
    }
}
