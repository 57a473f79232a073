// Stands in for SandDock (TD.SandDock) and its theme library: a plain stand-in that holds the
// settings the module's designer gives it; the module docks no windows.
using System.Windows.Forms;

namespace TD.SandDock
{
    public class SandDockManager
    {
        public bool AutoSaveLayout { get; set; }
        public Control DockSystemContainer { get; set; }
        public bool EnableTabbedDocuments { get; set; }
        public Form OwnerForm { get; set; }
        public Rendering.Office2007Renderer Renderer { get; set; }
    }
}

namespace TD.SandDock.Rendering
{
    public class Office2007Renderer { }
}

namespace SandDockThemeLib
{
    public class EdiusStyleRenderer : TD.SandDock.Rendering.Office2007Renderer { }
}
