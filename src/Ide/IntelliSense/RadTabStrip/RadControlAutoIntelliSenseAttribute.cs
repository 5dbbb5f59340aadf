/*
 * Defines a class-level attribute, allowed once per class, that stores a control-specific
 * IntelliSense namespace string passed to its constructor and exposes it read-only.
 */
using System;

namespace Telerik.WebControls.Ide.IntelliSense.RadTabStrip
{
    /// <summary>
    /// RadControlAutoIntelliSense Attribute
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    class RadControlAutoIntelliSenseAttribute : System.Attribute
    {
        /// <summary>
        /// Starts empty and is set only by the constructor.
        /// </summary>
        string _ControlSpecifficNamespace = string.Empty;

        public RadControlAutoIntelliSenseAttribute(string intellisenseNamespace)
        {
            _ControlSpecifficNamespace = intellisenseNamespace;
        }

        public string ControlSpecifficNamespace
        {
            get
            {
                return _ControlSpecifficNamespace;
            }
        }
    }
}
