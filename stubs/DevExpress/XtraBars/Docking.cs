// Stand-in for DevExpress.XtraBars.Docking (DevExpress WinForms is not served here): a dock panel is a Windows Forms panel docked to a side of its form, under its caption.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }

    public enum DockVisibility { Visible, Hidden, AutoHide }

    public class DockPanelCollection : List<DockPanel>
    {
    }

    /// <summary>Keeps the dock panels of a form.</summary>
    public class DockManager : Component, ISupportInitialize
    {
        public DockManager() { }
        public DockManager(IContainer container) { container.Add(this); }

        public ContainerControl Form { get; set; }
        public DockPanelCollection RootPanels { get; } = new DockPanelCollection();
        public List<string> TopZIndexControls { get; } = new List<string>();

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A panel docked to a side of its form, with its caption above its content.</summary>
    public class DockPanel : Panel
    {
        private readonly Label caption = new Label { Dock = System.Windows.Forms.DockStyle.Top, Height = 20, TextAlign = ContentAlignment.MiddleLeft, BackColor = SystemColors.ActiveCaption, ForeColor = SystemColors.ActiveCaptionText };
        private DockingStyle dock = DockingStyle.Left;
        private DockVisibility visibility;

        public DockPanel()
        {
            Controls.Add(caption);
            base.Dock = System.Windows.Forms.DockStyle.Left;
        }

        public Guid ID { get; set; }
        public Size OriginalSize { get; set; }

        public override string Text
        {
            get { return caption.Text; }
            set { caption.Text = value; }
        }

        public new DockingStyle Dock
        {
            get { return dock; }
            set
            {
                dock = value;
                base.Dock = value == DockingStyle.Top ? System.Windows.Forms.DockStyle.Top : value == DockingStyle.Bottom ? System.Windows.Forms.DockStyle.Bottom
                    : value == DockingStyle.Right ? System.Windows.Forms.DockStyle.Right : value == DockingStyle.Fill ? System.Windows.Forms.DockStyle.Fill
                    : value == DockingStyle.Left ? System.Windows.Forms.DockStyle.Left : System.Windows.Forms.DockStyle.None;
            }
        }

        public DockVisibility Visibility
        {
            get { return visibility; }
            set { visibility = value; Visible = value != DockVisibility.Hidden; }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is ControlContainer) e.Control.BringToFront(); // the content fills what the caption leaves
        }

        public DockPanelOptions Options { get; } = new DockPanelOptions();
    }

    /// <summary>A dock panel's options (the stand-in's panels have no buttons of their own).</summary>
    public class DockPanelOptions
    {
        public bool ShowCloseButton { get; set; } = true;
    }

    /// <summary>The content of a dock panel.</summary>
    public class ControlContainer : Panel
    {
        public ControlContainer() { Dock = DockStyle.Fill; }
    }
}
