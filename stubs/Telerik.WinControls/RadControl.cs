// Stand-in for Telerik UI for WinForms (RadControl, elements, themes, enums): only the members VelroRa calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public enum BorderBoxStyle { SingleBorder, OuterInnerBorders }
    public enum GradientStyles { Solid }
    public enum RadDirection { Up }
    public enum RadDropDownStyle { DropDown, DropDownList }
    public enum RadEasingType { OutBack }
    public enum RadGridViewBeginEditMode { BeginEditOnKeystrokeOrF2 }

    public class RadControl : Control, ISupportInitialize
    {
        public RadControl()
        {
            ElementTree = new ComponentThemableElementTree(this);
            RootElement = new RootRadElement();
        }

        public ComponentThemableElementTree ElementTree { get; private set; }
        public RootRadElement RootElement { get; private set; }
        public string ThemeName { get; set; }
        public virtual RadElement FocusedElement { get { return null; } }

        public virtual void BeginInit()
        {
        }

        public virtual void EndInit()
        {
        }

        internal virtual RadElement HitTest(Point point)
        {
            return null;
        }
    }

    public class ComponentThemableElementTree
    {
        private readonly RadControl control;

        internal ComponentThemableElementTree(RadControl control)
        {
            this.control = control;
        }

        public RadElement GetElementAtPoint(Point point)
        {
            return control.HitTest(point);
        }
    }

    public class RadElement
    {
        public Color ForeColor { get; set; }
    }

    public class RootRadElement : RadElement
    {
        public Rectangle ControlBounds { get; set; }
        public bool StretchVertically { get; set; }
    }

    public class RadItem : RadElement
    {
        public string Text { get; set; }
        public event EventHandler Click;

        public void PerformClick()
        {
            if (Click != null) Click(this, EventArgs.Empty);
        }
    }
}

namespace Telerik.WinControls.Themes
{
    public class VisualStudio2012LightTheme : Component
    {
    }
}

namespace Telerik.WinControls.Enumerations
{
    public enum ToggleState { Off, On }
}
