/*
 * Tests the design-time behaviour of RadTabStrip by siting it in StandInIde with a throwaway
 * project folder and an optional URL. They check that the Skin converter offers the subfolder
 * names of RadControls/TabStrip/Skins and gives null when those folders or the site are missing.
 * They also check how ProjectManagement handles a missing provider, and that the attributes wire
 * Tabs to RadTabStripEditor and the control to RadTabStripDesigner.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using StandIn;
using Telerik.WebControls;
using Telerik.WebControls.Design;
using Telerik.WebControls.Ide.Common.RadTabStrip;
using Xunit;

namespace TabStripDesign.Tests
{
    public class DesignTimeTests
    {
        static string MakeProject(string folders)
        {
            // A new GUID folder on each call keeps the tests from sharing project folders.
            string project = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(Path.Combine(project, folders));
            return project;
        }

        static RadTabStrip SiteStrip(string project, string url)
        {
            RadTabStrip strip = new RadTabStrip();
            new StandInIde(project, url).Add(strip);
            return strip;
        }

        static ICollection SkinChoices(RadTabStrip strip)
        {
            TypeConverter converter = TypeDescriptor.GetProperties(strip)["Skin"].Converter;
            // The context carries the strip as Instance with no property descriptor, which gives
            // the converter a route to the strip and its site.
            return converter.GetStandardValues(new TabsEditorContext(strip, null));
        }

        [Theory]
        [InlineData("~/RadControls/", null)]
        [InlineData("/Site/RadControls/", "http://localhost/Site/")]
        public void SkinChoicesAreTheSkinFoldersOfTheProject(string radControlsDir, string url)
        {
            string project = MakeProject("RadControls/TabStrip/Skins/Outlook");
            Directory.CreateDirectory(Path.Combine(project, "RadControls/TabStrip/Skins/Default"));
            RadTabStrip strip = SiteStrip(project, url);
            strip.RadControlsDir = radControlsDir;
            ArrayList skins = new ArrayList(SkinChoices(strip));
            // The list is sorted before comparing so that folder enumeration order does not
            // matter.
            skins.Sort();
            Assert.Equal(new object[] { "Default", "Outlook" }, skins.ToArray());
        }

        [Fact]
        public void SkinChoicesFallBackWithoutTheFolders()
        {
            Assert.Null(SkinChoices(SiteStrip(MakeProject("Other"), null)));
            // A TabStrip folder with no Skins folder under it must also give null.
            Assert.Null(SkinChoices(SiteStrip(MakeProject("RadControls/TabStrip"), null)));
            // An unsited strip has no project to look in.
            Assert.Null(SkinChoices(new RadTabStrip()));
        }

        [Fact]
        public void ProjectManagementNeedsAProvider()
        {
            Assert.Equal(string.Empty, ProjectManagement.GetProjectVirtualFolder(null));
            Assert.Null(ProjectManagement.GetProjectManagementInstance(null, null));
            // "/p" comes back unchanged as FullPath, and the folder does not need to exist.
            Assert.Equal("/p", ProjectManagement.GetProjectManagementInstance(null, SiteStrip("/p", null).Site).Services.GetActiveProjectFullPath());
        }

        [Fact]
        public void TabsOpenTheEditorOfTheDesigner()
        {
            UITypeEditor editor = (UITypeEditor)TypeDescriptor.GetProperties(typeof(RadTabStrip))["Tabs"].GetEditor(typeof(UITypeEditor));
            Assert.IsType<RadTabStripEditor>(editor);
            Assert.Equal(UITypeEditorEditStyle.Modal, editor.GetEditStyle(null));
            DesignerAttribute designer = (DesignerAttribute)TypeDescriptor.GetAttributes(typeof(RadTabStrip))[typeof(DesignerAttribute)];
            // DesignerTypeName is assembly-qualified, so only the part before the first comma is
            // matched.
            Assert.StartsWith(typeof(RadTabStripDesigner).FullName + ",", designer.DesignerTypeName);
        }
    }
}
