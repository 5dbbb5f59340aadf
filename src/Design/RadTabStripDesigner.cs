/*
 * Opens the standard collection editor on a component's Tabs property and routes the editor's
 * needs back to the design host. TabsEditorContext plays two roles for the editor at once: it is
 * the type descriptor context that names the component and property, and the service provider
 * whose GetService answers the Windows Forms editor service with itself. Every other service,
 * including the change service, comes from the component's site, so the component must be sited
 * before the editor runs. Dialogs are shown modally, and drop-down requests are ignored.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Telerik.WebControls.Design
{
    public class RadTabStripDesigner : System.Web.UI.Design.ControlDesigner
    {
        public void InvokeTabsCollectionEditor()
        {
            // The component must expose a property named exactly Tabs, because the descriptor is
            // looked up by that string.
            PropertyDescriptor tabs = TypeDescriptor.GetProperties(Component)["Tabs"];
            TabsEditorContext context = new TabsEditorContext(Component, tabs);
            // The editor is built for the property's declared type, which is List<RadTab> for
            // RadTabStrip, and it works out the item type from that.
            CollectionEditor editor = new CollectionEditor(tabs.PropertyType);
            // The context is passed both as the descriptor context and as the provider the editor
            // searches for its dialog service. The value EditValue returns is not used.
            editor.EditValue(context, context, tabs.GetValue(Component));
        }
    }

    /// <summary>
    /// Serves the editor's dialog and raises the component change so the host persists the edit.
    /// </summary>
    class TabsEditorContext : ITypeDescriptorContext, IWindowsFormsEditorService
    {
        IComponent _Component;
        PropertyDescriptor _Property;

        public TabsEditorContext(IComponent component, PropertyDescriptor property)
        {
            _Component = component;
            _Property = property;
        }

        public IContainer Container
        {
            get
            {
                // The site is read without a null check, so an unsited component fails here.
                return _Component.Site.Container;
            }
        }

        public object Instance
        {
            get
            {
                return _Component;
            }
        }

        public PropertyDescriptor PropertyDescriptor
        {
            get
            {
                return _Property;
            }
        }

        public bool OnComponentChanging()
        {
            ((IComponentChangeService)GetService(typeof(IComponentChangeService))).OnComponentChanging(_Component, _Property);
            // The change is never vetoed here, because the result is always true.
            return true;
        }

        public void OnComponentChanged()
        {
            ((IComponentChangeService)GetService(typeof(IComponentChangeService))).OnComponentChanged(_Component, _Property, null, null);
        }

        public object GetService(Type serviceType)
        {
            if (serviceType == typeof(IWindowsFormsEditorService))
            {
                return this;
            }
            // The change service used above is also found through this fallback to the site.
            return _Component.Site.GetService(serviceType);
        }

        public DialogResult ShowDialog(Form dialog)
        {
            // The form is shown modally with no owner window.
            return dialog.ShowDialog();
        }

        public void DropDownControl(Control control)
        {
            // The collection editor shows a dialog and never drops a control down.
        }

        public void CloseDropDown()
        {
        }
    }
}
