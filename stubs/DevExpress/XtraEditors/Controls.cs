// Stand-in for DevExpress.XtraEditors.Controls, .Mask and .Repository (DevExpress WinForms is not served here): the enums, events and editor settings the project calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// Enums, event arguments and editor settings that mostly just store values. Only ReadOnly,
    /// WordWrap, SizeMode and the lookup View, DisplayMember and ValueMember raise
    /// PropertiesChanged, so editors reapply only those. Settings such as AutoHeight, TextEditStyle
    /// and PopupWidth are never read back, unlike DevExpress, where they change how the editor
    /// looks and behaves.
    /// </summary>
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }

    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public enum PictureSizeMode { Clip, Stretch, Zoom, StretchHorizontal, StretchVertical, Squeeze }

    public enum BestFitMode { Default, None, BestFit, BestFitResizePopup }

    public enum ButtonPredefines { Glyph, Combo, Ellipsis, Delete, OK, Close, Plus, Minus, Search, Clear }

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; }
        public object NewValue { get; set; }
    }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; }
    }

    public class EditorButtonCollection : List<EditorButton>
    {
        public event EventHandler CollectionChanged;

        /// <summary>
        /// Only AddRange raises CollectionChanged. List's Add, Insert, Remove and Clear are not
        /// virtual and stay silent here, so buttons added that way never appear. DevExpress raises
        /// the event for every change.
        /// </summary>
        public new void AddRange(IEnumerable<EditorButton> buttons)
        {
            base.AddRange(buttons);
            CollectionChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple }

    public class MaskProperties
    {
        public string EditMask { get; set; } = "";
        public MaskType MaskType { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The settings of an editor (its Properties).</summary>
    public class RepositoryItem : ISupportInitialize
    {
        public event EventHandler PropertiesChanged;
        private bool readOnly;

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; OnPropertiesChanged(); } }

        protected void OnPropertiesChanged()
        {
            PropertiesChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// These are empty, so setting changes made between BeginInit and EndInit apply at once,
        /// unlike DevExpress, which holds updates until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }

        public bool AutoHeight { get; set; } = true;
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public MaskProperties Mask { get; } = new MaskProperties();
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        private bool wordWrap = true;
        public bool WordWrap { get { return wordWrap; } set { wordWrap = value; OnPropertiesChanged(); } }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get; set; }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        /// <summary>The zoom of the picture; -1 fits it.</summary>
        public int ZoomPercent { get; set; } = 100;

        private PictureSizeMode sizeMode;
        public PictureSizeMode SizeMode { get { return sizeMode; } set { sizeMode = value; OnPropertiesChanged(); } }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
    }

    public class RepositoryItemImageComboBox : RepositoryItemButtonEdit
    {
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
    {
    }

    public class RepositoryItemGridLookUpEdit : RepositoryItemButtonEdit
    {
        private XtraGrid.Views.Grid.GridView view;
        private string displayMember = "", valueMember = "";

        public XtraGrid.Views.Grid.GridView View { get { return view; } set { view = value; OnPropertiesChanged(); } }
        public string DisplayMember { get { return displayMember; } set { displayMember = value; OnPropertiesChanged(); } }
        public string ValueMember { get { return valueMember; } set { valueMember = value; OnPropertiesChanged(); } }
        public BestFitMode BestFitMode { get; set; }
        public int PopupWidth { get; set; }
    }
}
