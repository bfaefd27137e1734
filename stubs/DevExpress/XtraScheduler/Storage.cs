// Stand-in for DevExpress.XtraScheduler's storage (DevExpress WinForms is not served here): appointments kept from a bound DataTable
// through the mappings, or added; resources' mappings; the filter and delete events the scheduler raises.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace DevExpress.XtraScheduler
{
    public class TimeInterval
    {
        public TimeInterval(DateTime start, DateTime end) { Start = start; End = end; }
        public DateTime Start { get; }
        public DateTime End { get; }
        public bool Contains(DateTime date) { return date >= Start && date < End; }
    }

    /// <summary>The values of an appointment's custom fields, by name.</summary>
    public class CustomFieldCollection
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public object this[string name]
        {
            get { object value; return values.TryGetValue(name, out value) ? value : null; }
            set { values[name] = value; }
        }
    }

    public class Appointment
    {
        public string Subject { get; set; } = "";
        public string Description { get; set; } = "";
        public object Status { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public object ResourceId { get; set; }
        public CustomFieldCollection CustomFields { get; set; } = new CustomFieldCollection();
        internal AppointmentStorage Storage { get; set; }

        /// <summary>Removes the appointment from its storage, unless AppointmentDeleting cancels it.</summary>
        public void Delete() { Storage?.Remove(this); }
    }

    /// <summary>Makes the appointments a storage keeps (a program's own appointment class).</summary>
    public interface IAppointmentFactory
    {
        Appointment CreateAppointment();
    }

    public class AppointmentMappings
    {
        public string Start { get; set; } = "";
        public string End { get; set; } = "";
        public string Subject { get; set; } = "";
        public string Status { get; set; } = "";
        public string ResourceId { get; set; } = "";
    }

    public class AppointmentCustomFieldMapping
    {
        public AppointmentCustomFieldMapping(string name, string member) { Name = name; Member = member; }
        public string Name { get; }
        public string Member { get; }
    }

    public class AppointmentCustomFieldMappingCollection : List<AppointmentCustomFieldMapping>
    {
    }

    public class ResourceMappings
    {
        public string Caption { get; set; } = "";
        public string Id { get; set; } = "";
        public string Image { get; set; } = "";
    }

    /// <summary>
    /// This stub has only the mappings: it keeps no resources and takes no data source, unlike
    /// DevExpress, whose resource storage has both.
    /// </summary>
    public class ResourceStorage
    {
        public ResourceMappings Mappings { get; } = new ResourceMappings();
    }

    /// <summary>The appointments: one for each row of the bound DataTable (read through the mappings), then those added.</summary>
    public class AppointmentStorage : IEnumerable<Appointment>
    {
        private readonly SchedulerStorage owner;
        private readonly List<Appointment> items = new List<Appointment>();
        private object dataSource;

        internal AppointmentStorage(SchedulerStorage owner) { this.owner = owner; }

        public AppointmentMappings Mappings { get; } = new AppointmentMappings();
        public AppointmentCustomFieldMappingCollection CustomFieldMappings { get; } = new AppointmentCustomFieldMappingCollection();
        public int Count { get { return items.Count; } }
        public Appointment this[int index] { get { return items[index]; } }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                items.Clear();
                // Only a DataTable is read here, and only once, when the value is assigned. Any
                // other value leaves the storage with no appointments, and later edits to the
                // table are not picked up. DevExpress also binds lists and binding sources and
                // follows their changes.
                var table = value as DataTable;
                if (table != null)
                {
                    foreach (DataRow row in table.Rows)
                    {
                        if (row.RowState == DataRowState.Deleted) continue;
                        var apt = Create();
                        apt.StartTime = Convert.ToDateTime(Value(row, Mappings.Start) ?? DateTime.MinValue);
                        apt.EndTime = Convert.ToDateTime(Value(row, Mappings.End) ?? apt.StartTime);
                        apt.Subject = Convert.ToString(Value(row, Mappings.Subject));
                        apt.Status = Value(row, Mappings.Status);
                        apt.ResourceId = Value(row, Mappings.ResourceId);
                        foreach (var mapping in CustomFieldMappings) apt.CustomFields[mapping.Name] = Value(row, mapping.Member);
                        items.Add(apt);
                    }
                }
                owner.OnChanged();
            }
        }

        private static object Value(DataRow row, string member)
        {
            return member != "" && row.Table.Columns.Contains(member) && row[member] != DBNull.Value ? row[member] : null;
        }

        private Appointment Create()
        {
            var apt = owner.Factory != null ? owner.Factory.CreateAppointment() : new Appointment();
            apt.Storage = this;
            return apt;
        }

        public Appointment Add(DateTime start, DateTime end, string subject)
        {
            var apt = Create();
            apt.StartTime = start;
            apt.EndTime = end;
            apt.Subject = subject;
            items.Add(apt);
            owner.OnChanged();
            return apt;
        }

        internal void Remove(Appointment apt)
        {
            var e = new PersistentObjectCancelEventArgs(apt);
            owner.RaiseAppointmentDeleting(e);
            if (e.Cancel) return;
            items.Remove(apt);
            owner.OnChanged();
        }

        public IEnumerator<Appointment> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
    }

    public class PersistentObjectCancelEventArgs : CancelEventArgs
    {
        public PersistentObjectCancelEventArgs(object obj) { Object = obj; }
        public object Object { get; }
    }

    public delegate void PersistentObjectCancelEventHandler(object sender, PersistentObjectCancelEventArgs e);

    public class SchedulerStorage : Component, ISupportInitialize
    {
        public SchedulerStorage() { Appointments = new AppointmentStorage(this); }
        public SchedulerStorage(IContainer container) : this() { container.Add(this); }

        public AppointmentStorage Appointments { get; }
        public ResourceStorage Resources { get; } = new ResourceStorage();
        internal IAppointmentFactory Factory { get; private set; }

        /// <summary>Asked for each appointment a view would show: Cancel hides it.</summary>
        public event PersistentObjectCancelEventHandler FilterAppointment;
        public event PersistentObjectCancelEventHandler AppointmentDeleting;
        internal event EventHandler Changed;

        public void SetAppointmentFactory(IAppointmentFactory factory) { Factory = factory; }

        internal bool IsFiltered(Appointment apt)
        {
            var e = new PersistentObjectCancelEventArgs(apt);
            FilterAppointment?.Invoke(this, e);
            return e.Cancel;
        }

        internal void RaiseAppointmentDeleting(PersistentObjectCancelEventArgs e) { AppointmentDeleting?.Invoke(this, e); }
        internal void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
