// Stand-in for Visual Studio: answers the called DTE members by name for one project with its
// folder and URL, and shows a sited tab strip in a property grid, as the property window does.
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using EnvDTE;
using Telerik.WebControls;

namespace StandIn
{
    public class DteStandIn : RealProxy
    {
        object _Data;

        public DteStandIn(Type type, object data) : base(type)
        {
            _Data = data;
        }

        public override IMessage Invoke(IMessage msg)
        {
            IMethodCallMessage call = (IMethodCallMessage)msg;
            // Any member not listed returns the stored data, so Property.Value gives the stored
            // string. Unlike Visual Studio, no member here has its own behaviour.
            object result = _Data;
            switch (call.MethodName)
            {
                case "get_ActiveSolutionProjects":
                    // There is always exactly one active project, unlike Visual Studio, where this
                    // array follows the solution selection.
                    result = new object[] { new DteStandIn(typeof(Project), _Data).GetTransparentProxy() };
                    break;
                case "get_Properties":
                    result = new DteStandIn(typeof(Properties), _Data).GetTransparentProxy();
                    break;
                case "Item":
                    Hashtable properties = (Hashtable)_Data;
                    if (!properties.Contains(call.InArgs[0]))
                    {
                        return new ReturnMessage(new ArgumentException(), call);
                    }
                    result = new DteStandIn(typeof(Property), properties[call.InArgs[0]]).GetTransparentProxy();
                    break;
            }
            return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
        }
    }

    public class StandInIde : Container
    {
        DTE _Dte;

        public StandInIde(string projectFolder, string url)
        {
            Hashtable properties = new Hashtable();
            properties["FullPath"] = projectFolder;
            if (url != null)
            {
                properties["URL"] = url;
            }
            _Dte = (DTE)new DteStandIn(typeof(DTE), properties).GetTransparentProxy();
        }

        protected override object GetService(Type service)
        {
            if (service == typeof(DTE))
            {
                return _Dte;
            }
            return base.GetService(service);
        }

        [STAThread]
        static void Main(string[] args)
        {
            StandInIde ide = new StandInIde(args[0], args.Length > 1 ? args[1] : null);
            RadTabStrip strip = new RadTabStrip();
            ide.Add(strip);
            PropertyGrid grid = new PropertyGrid();
            grid.Dock = DockStyle.Fill;
            grid.SelectedObject = strip;
            Form form = new Form();
            form.Controls.Add(grid);
            Application.Run(form);
        }
    }
}
