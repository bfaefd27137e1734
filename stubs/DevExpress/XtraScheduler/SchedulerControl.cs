// Stand-in for DevExpress.XtraScheduler's controls (DevExpress WinForms is not served here): the scheduler is drawn plainly, a strip of the
// visible days (a click selects that day) over a list of the appointments its view shows (those of the visible days that FilterAppointment keeps);
// it keeps the real view type, group type, visible and selected intervals and selected appointments; its popup menu, delete key and
// appointment form raise the scheduler's events. The date navigator is a drawn month, the resources list a checked list box.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;

namespace DevExpress.XtraScheduler
{
    /// <summary>
    /// Scheduler state lives in plain fields and is shown again through RefreshView. Setting
    /// Storage, Start, ActiveViewType or GroupType, any storage change and EndUpdate all rebuild
    /// the day strip and the appointment list, except while BeginUpdate calls outnumber EndUpdate
    /// calls. SchedulerViewBase turns Start and the view type into visible days and filters the
    /// storage by them. The popup menu, the delete key and double clicks raise PopupMenuShowing,
    /// AllowAppointmentDelete and EditAppointmentFormShowing.
    /// </summary>
    public enum SchedulerViewType { Day, Week, Month, Timeline, WorkWeek }

    public enum SchedulerGroupType { None, Date, Resource }

    public enum UsedAppointmentType { None, Recurring, NonRecurring, All, Custom }

    public enum AllowDisplayAppointmentForm { Auto, Always, Never }

    public enum NavigationButtonVisibility { Auto, Always, Never }

    public enum ResourceNavigatorVisibility { Auto, Always, Never }

    public enum SchedulerMenuItemId
    {
        DefaultMenu, AppointmentMenu, NewAppointment, NewAllDayEvent, NewRecurringAppointment, OpenAppointment, EditSeries, DeleteAppointment, RestoreOccurrence,
        SwitchViewMenu, SwitchToDayView, SwitchToWeekView, SwitchToMonthView, SwitchToTimelineView, SwitchToWorkWeekView
    }

    public class SchedulerMenuItem : DXMenuItem
    {
        public SchedulerMenuItem(string caption, SchedulerMenuItemId id) : base(caption) { Id = id; }
        public SchedulerMenuItemId Id { get; }
    }

    public class SchedulerPopupMenu : DXPopupMenu
    {
        public SchedulerPopupMenu(SchedulerMenuItemId id) { Id = id; }
        public SchedulerMenuItemId Id { get; }

        public DXMenuItem GetMenuItemById(SchedulerMenuItemId id)
        {
            foreach (var item in Items)
            {
                if (item is SchedulerMenuItem && ((SchedulerMenuItem)item).Id == id) return item;
                var found = item is SchedulerPopupMenu ? ((SchedulerPopupMenu)item).GetMenuItemById(id) : null;
                if (found != null) return found;
            }
            return null;
        }
    }

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(SchedulerPopupMenu menu) { Menu = menu; }
        public SchedulerPopupMenu Menu { get; }
    }

    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class AppointmentFormEventArgs : EventArgs
    {
        public AppointmentFormEventArgs(Appointment apt) { Appointment = apt; }
        public Appointment Appointment { get; }
        /// <summary>
        /// Handled is never read here; in DevExpress, leaving it false lets the scheduler show its
        /// own appointment form.
        /// </summary>
        public bool Handled { get; set; }
    }

    public delegate void AppointmentFormEventHandler(object sender, AppointmentFormEventArgs e);

    public class AppointmentOperationEventArgs : EventArgs
    {
        public AppointmentOperationEventArgs(Appointment apt) { Appointment = apt; }
        public Appointment Appointment { get; }
        public bool Allow { get; set; } = true;
    }

    public delegate void AppointmentOperationEventHandler(object sender, AppointmentOperationEventArgs e);

    public class SchedulerAppearance
    {
        public AppearanceObject ResourceHeader { get; } = new AppearanceObject();
    }

    /// <summary>
    /// These settings are stored but never read by this stub, so deleting, editing and opening the
    /// form go ahead whatever they hold, unlike DevExpress, where they govern those actions.
    /// </summary>
    public class SchedulerOptionsCustomization
    {
        public UsedAppointmentType AllowAppointmentCopy { get; set; }
        public UsedAppointmentType AllowAppointmentCreate { get; set; }
        public UsedAppointmentType AllowAppointmentDelete { get; set; }
        public UsedAppointmentType AllowAppointmentDrag { get; set; }
        public UsedAppointmentType AllowAppointmentDragBetweenResources { get; set; }
        public UsedAppointmentType AllowAppointmentEdit { get; set; }
        public UsedAppointmentType AllowAppointmentResize { get; set; }
        public bool AllowAppointmentMultiSelect { get; set; }
        public AllowDisplayAppointmentForm AllowDisplayAppointmentForm { get; set; }
    }

    public class NavigationButtonOptions
    {
        public NavigationButtonVisibility Visibility { get; set; }
    }

    public class SchedulerOptionsView
    {
        public NavigationButtonOptions NavigationButtons { get; } = new NavigationButtonOptions();
    }

    public class ResourceNavigator
    {
        public ResourceNavigatorVisibility Visibility { get; set; }
    }

    /// <summary>The days a view shows; Start and End bound them all.</summary>
    public class TimeIntervalCollection : List<TimeInterval>
    {
        public DateTime Start { get { return this[0].Start; } }
        public DateTime End { get { return this[Count - 1].End; } }
    }

    public class AppointmentBaseCollection : List<Appointment>
    {
        public AppointmentBaseCollection(IEnumerable<Appointment> items) : base(items) { }
    }

    /// <summary>The active view: its visible days follow the view type and the scheduler's Start (weeks from Monday).</summary>
    public class SchedulerViewBase
    {
        private readonly SchedulerControl control;
        internal SchedulerViewBase(SchedulerControl control) { this.control = control; }

        public TimeIntervalCollection GetVisibleIntervals()
        {
            DateTime day = control.Start.Date, monday = day.AddDays(-(((int)day.DayOfWeek + 6) % 7));
            var type = control.ActiveViewType;
            DateTime first = type == SchedulerViewType.Day || type == SchedulerViewType.Timeline ? day : monday;
            int count = type == SchedulerViewType.Day ? 1 : type == SchedulerViewType.WorkWeek ? 5 : type == SchedulerViewType.Month ? 35 : 7;
            var days = new TimeIntervalCollection();
            for (int i = 0; i < count; i++) days.Add(new TimeInterval(first.AddDays(i), first.AddDays(i + 1)));
            return days;
        }

        /// <summary>The appointments the view shows: those over its visible days that FilterAppointment keeps, by resource when grouped by resource, then by start.</summary>
        public AppointmentBaseCollection GetAppointments()
        {
            var storage = control.Storage;
            if (storage == null) return new AppointmentBaseCollection(new Appointment[0]);
            var days = GetVisibleIntervals();
            var shown = storage.Appointments.Where(a => a.StartTime < days.End && a.EndTime >= days.Start && !storage.IsFiltered(a));
            return new AppointmentBaseCollection(shown.OrderBy(a => control.GroupType == SchedulerGroupType.Resource ? Convert.ToString(a.ResourceId) : "").ThenBy(a => a.StartTime));
        }

        public void LayoutChanged() { control.RefreshView(); }
    }

    public class SchedulerControl : Panel, ISupportInitialize, DevExpress.XtraPrinting.IRowsSource
    {
        private readonly ToolStrip days = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
        private SchedulerStorage storage;
        private DateTime start = DateTime.Today;
        private TimeInterval selection = new TimeInterval(DateTime.Today, DateTime.Today.AddDays(1));
        private SchedulerViewType activeViewType = SchedulerViewType.Day;
        private SchedulerGroupType groupType;
        private int lockCount;

        public SchedulerControl()
        {
            ActiveView = new SchedulerViewBase(this);
            List = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false, SelectionMode = SelectionMode.MultiExtended, FormattingEnabled = true };
            List.Format += (s, e) =>
            {
                var apt = (Appointment)e.ListItem;
                e.Value = apt.StartTime.ToString("dd.MM HH:mm") + "-" + apt.EndTime.ToString("HH:mm") + " " + apt.Subject + (apt.ResourceId != null ? " (" + apt.ResourceId + ")" : "");
            };
            List.KeyDown += (s, e) => { if (e.KeyCode == Keys.Delete) DeleteSelected(); };
            List.MouseUp += (s, e) => { if (e.Button == MouseButtons.Right) ShowPopupMenu(e.Location); };
            // A double click off the appointments does nothing here, where DevExpress opens a form
            // for a new appointment.
            List.DoubleClick += (s, e) => { if (SelectedAppointments.Count > 0) ShowAppointmentForm(SelectedAppointments[0]); };
            Controls.Add(List);
            Controls.Add(days);
        }

        /// <summary>The list of the appointments shown.</summary>
        public ListBox List { get; }

        /// <summary>The popup menu last shown.</summary>
        public ContextMenuStrip ShownMenu { get; private set; }

        public SchedulerViewBase ActiveView { get; }
        public SchedulerAppearance Appearance { get; } = new SchedulerAppearance();
        public SchedulerOptionsCustomization OptionsCustomization { get; } = new SchedulerOptionsCustomization();
        public SchedulerOptionsView OptionsView { get; } = new SchedulerOptionsView();
        public ResourceNavigator ResourceNavigator { get; } = new ResourceNavigator();
        public ToolTipController ToolTipController { get; set; }

        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event AppointmentFormEventHandler EditAppointmentFormShowing;
        public event AppointmentOperationEventHandler AllowAppointmentDelete;

        public SchedulerStorage Storage
        {
            get { return storage; }
            set
            {
                if (storage != null) storage.Changed -= OnStorageChanged;
                storage = value;
                if (storage != null) storage.Changed += OnStorageChanged;
                RefreshView();
            }
        }

        /// <summary>The first visible day; the selection becomes that day.</summary>
        public DateTime Start
        {
            get { return start; }
            set { start = value; selection = new TimeInterval(value.Date, value.Date.AddDays(1)); RefreshView(); }
        }

        public SchedulerViewType ActiveViewType
        {
            get { return activeViewType; }
            set { activeViewType = value; RefreshView(); }
        }

        public SchedulerGroupType GroupType
        {
            get { return groupType; }
            set { groupType = value; RefreshView(); }
        }

        public TimeInterval SelectionInterval { get { return selection; } }

        public AppointmentBaseCollection SelectedAppointments
        {
            get { return new AppointmentBaseCollection(List.SelectedItems.Cast<Appointment>()); }
        }

        public void BeginUpdate() { lockCount++; }

        public void EndUpdate()
        {
            if (lockCount > 0) lockCount--;
            RefreshView();
        }

        private void OnStorageChanged(object sender, EventArgs e) { RefreshView(); }

        /// <summary>Shows the visible days and the view's appointments again, keeping the selected ones selected.</summary>
        internal void RefreshView()
        {
            if (lockCount > 0) return;
            days.Items.Clear();
            foreach (var interval in ActiveView.GetVisibleIntervals())
            {
                var button = new ToolStripButton(interval.Start.ToString("ddd dd.MM")) { Checked = selection.Contains(interval.Start) };
                button.Click += (s, e) => { selection = interval; RefreshView(); };
                days.Items.Add(button);
            }
            var selected = SelectedAppointments;
            List.BeginUpdate();
            List.Items.Clear();
            foreach (var apt in ActiveView.GetAppointments())
            {
                List.Items.Add(apt);
                if (selected.Contains(apt)) List.SelectedItems.Add(apt);
            }
            List.EndUpdate();
        }

        private void ShowAppointmentForm(Appointment apt)
        {
            EditAppointmentFormShowing?.Invoke(this, new AppointmentFormEventArgs(apt)); // no appointment form of its own
        }

        /// <summary>Deletes the selected appointments that AllowAppointmentDelete allows.</summary>
        private void DeleteSelected()
        {
            foreach (var apt in SelectedAppointments)
            {
                var e = new AppointmentOperationEventArgs(apt);
                AllowAppointmentDelete?.Invoke(this, e);
                if (e.Allow) apt.Delete();
            }
        }

        private static SchedulerMenuItem Item(string caption, SchedulerMenuItemId id, Action action)
        {
            var item = new SchedulerMenuItem(caption, id);
            item.Click += (s, e) => action();
            return item;
        }

        /// <summary>The appointment's menu over an appointment (which it selects), else the scheduler's menu; PopupMenuShowing may change it before it is shown.</summary>
        private void ShowPopupMenu(Point location)
        {
            int index = List.IndexFromPoint(location);
            if (index < 0) List.ClearSelected();
            else if (!List.SelectedIndices.Contains(index)) { List.ClearSelected(); List.SelectedIndex = index; }
            SchedulerPopupMenu menu;
            if (index >= 0)
            {
                var apt = SelectedAppointments[0];
                menu = new SchedulerPopupMenu(SchedulerMenuItemId.AppointmentMenu);
                menu.Items.Add(Item("Open", SchedulerMenuItemId.OpenAppointment, () => ShowAppointmentForm(apt)));
                menu.Items.Add(Item("Edit Series", SchedulerMenuItemId.EditSeries, () => ShowAppointmentForm(apt)));
                menu.Items.Add(Item("Delete", SchedulerMenuItemId.DeleteAppointment, DeleteSelected));
            }
            else
            {
                menu = new SchedulerPopupMenu(SchedulerMenuItemId.DefaultMenu);
                // New items raise the form event with a null appointment, where DevExpress passes
                // the new appointment it creates.
                menu.Items.Add(Item("New Appointment", SchedulerMenuItemId.NewAppointment, () => ShowAppointmentForm(null)));
                menu.Items.Add(Item("New All Day Event", SchedulerMenuItemId.NewAllDayEvent, () => ShowAppointmentForm(null)));
                menu.Items.Add(Item("New Recurring Appointment", SchedulerMenuItemId.NewRecurringAppointment, () => ShowAppointmentForm(null)));
                var views = new SchedulerPopupMenu(SchedulerMenuItemId.SwitchViewMenu) { Caption = "Change View To" };
                foreach (SchedulerViewType type in Enum.GetValues(typeof(SchedulerViewType)))
                    views.Items.Add(Item(type + " View", SchedulerMenuItemId.SwitchToDayView + (int)type, () => ActiveViewType = type));
                menu.Items.Add(views);
            }
            PopupMenuShowing?.Invoke(this, new PopupMenuShowingEventArgs(menu));
            ShownMenu = menu.CreateContextMenu();
            ShownMenu.Show(List, location);
        }

        List<string[]> DevExpress.XtraPrinting.IRowsSource.GetRows()
        {
            var rows = new List<string[]> { new[] { "Start", "End", "Subject", "Resource" } };
            foreach (var apt in ActiveView.GetAppointments())
                rows.Add(new[] { apt.StartTime.ToString("dd.MM.yyyy HH:mm"), apt.EndTime.ToString("dd.MM.yyyy HH:mm"), apt.Subject, Convert.ToString(apt.ResourceId) });
            return rows;
        }

        /// <summary>
        /// Empty in this stub, so property setters refresh at once even between BeginInit and
        /// EndInit, unlike DevExpress, which defers that work until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>The date navigator, drawn plainly: the current month's days by weeks from Monday, today framed (Mono's MonthCalendar draws no days at this size).</summary>
    public class DateNavigator : Control, ISupportInitialize
    {
        public DateNavigator() { DoubleBuffered = true; BackColor = SystemColors.Window; }

        /// <summary>
        /// The navigator has no link to a scheduler: it always shows today's month, takes no clicks
        /// and marks no selection, unlike DevExpress's date navigator, which follows and changes
        /// the scheduler's dates.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            DateTime today = DateTime.Today, first = new DateTime(today.Year, today.Month, 1);
            int cellWidth = Math.Max(ClientSize.Width / 7, 1), cellHeight = Math.Max(ClientSize.Height / 8, 1);
            TextRenderer.DrawText(e.Graphics, today.ToString("MMMM yyyy"), Font, new Rectangle(0, 0, ClientSize.Width, cellHeight), ForeColor);
            DateTime day = first.AddDays(-(((int)first.DayOfWeek + 6) % 7));
            for (int i = 0; i < 7; i++)
                TextRenderer.DrawText(e.Graphics, day.AddDays(i).ToString("ddd").Substring(0, 2), Font, new Rectangle(i * cellWidth, cellHeight, cellWidth, cellHeight), SystemColors.GrayText);
            for (int i = 0; i < 42; i++, day = day.AddDays(1))
            {
                var cell = new Rectangle(i % 7 * cellWidth, (i / 7 + 2) * cellHeight, cellWidth, cellHeight);
                TextRenderer.DrawText(e.Graphics, day.Day.ToString(), Font, cell, day.Month == today.Month ? ForeColor : SystemColors.GrayText);
                if (day == today) e.Graphics.DrawRectangle(Pens.Red, cell.X, cell.Y, cell.Width - 1, cell.Height - 1);
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraScheduler.UI
{
    /// <summary>The list of a scheduler's resources to check.</summary>
    public class ResourcesCheckedListBoxControl : CheckedListBox, ISupportInitialize
    {
        /// <summary>
        /// Set but never read: the list is not filled from the scheduler's resources and its checks
        /// filter nothing, unlike DevExpress, which lists the scheduler's resources and shows or
        /// hides them.
        /// </summary>
        public SchedulerControl SchedulerControl { get; set; }
        public DevExpress.Utils.ToolTipController ToolTipController { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
