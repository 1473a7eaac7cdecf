// Stand-in for Telerik UI for WinForms (Telerik.WinControls.Data: observable collection, filter and sort descriptors): only the members VelroRa calls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace Telerik.WinControls.Data
{
    public enum NotifyCollectionChangedAction { Add, Remove, Replace, Reset }
    public enum FilterOperator { IsEqualTo, Contains }
    public enum FilterLogicalOperator { And, Or }

    public delegate void NotifyCollectionChangedEventHandler(object sender, NotifyCollectionChangedEventArgs e);

    public class NotifyCollectionChangedEventArgs : EventArgs
    {
        public NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction action)
        {
            Action = action;
        }

        public NotifyCollectionChangedAction Action { get; private set; }
    }

    internal interface IObservableList
    {
        event NotifyCollectionChangedEventHandler CollectionChanged;
    }

    public class ObservableCollection<T> : Collection<T>, INotifyPropertyChanged, IObservableList
    {
        public ObservableCollection()
        {
        }

        public ObservableCollection(IEnumerable<T> items) : base(new List<T>(items))
        {
        }

        public event NotifyCollectionChangedEventHandler CollectionChanged;
        public event PropertyChangedEventHandler PropertyChanged;

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            OnChanged(NotifyCollectionChangedAction.Add);
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            OnChanged(NotifyCollectionChangedAction.Remove);
        }

        protected override void SetItem(int index, T item)
        {
            base.SetItem(index, item);
            OnChanged(NotifyCollectionChangedAction.Replace);
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            OnChanged(NotifyCollectionChangedAction.Reset);
        }

        private void OnChanged(NotifyCollectionChangedAction action)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs("Count"));
                PropertyChanged(this, new PropertyChangedEventArgs("Item[]"));
            }
            if (CollectionChanged != null) CollectionChanged(this, new NotifyCollectionChangedEventArgs(action));
        }
    }

    public class FilterDescriptor
    {
        private object value;

        public FilterDescriptor(string propertyName, FilterOperator filterOperator, object value)
        {
            PropertyName = propertyName;
            Operator = filterOperator;
            this.value = value;
        }

        internal event Action Changed;

        public string PropertyName { get; set; }
        public FilterOperator Operator { get; set; }

        public object Value
        {
            get { return value; }
            set
            {
                this.value = value;
                OnChanged();
            }
        }

        protected void OnChanged()
        {
            if (Changed != null) Changed();
        }

        internal virtual bool Evaluate(Func<string, object> valueOf)
        {
            object actual = valueOf(PropertyName);
            string a = Convert.ToString(actual, CultureInfo.CurrentCulture) ?? "";
            string b = Convert.ToString(Value, CultureInfo.CurrentCulture) ?? "";
            if (Operator == FilterOperator.Contains) return a.IndexOf(b, StringComparison.OrdinalIgnoreCase) >= 0;
            return Equals(actual, Value) || string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }
    }

    public class CompositeFilterDescriptor : FilterDescriptor
    {
        public CompositeFilterDescriptor() : base(null, FilterOperator.IsEqualTo, null)
        {
            FilterDescriptors = new FilterDescriptorCollection();
            FilterDescriptors.Changed += OnChanged;
        }

        public FilterDescriptorCollection FilterDescriptors { get; private set; }
        public FilterLogicalOperator LogicalOperator { get; set; }

        internal override bool Evaluate(Func<string, object> valueOf)
        {
            if (FilterDescriptors.Count == 0) return true;
            return LogicalOperator == FilterLogicalOperator.Or ? FilterDescriptors.Any(d => d.Evaluate(valueOf)) : FilterDescriptors.All(d => d.Evaluate(valueOf));
        }
    }

    public class FilterDescriptorCollection : Collection<FilterDescriptor>
    {
        private int updates;

        internal event Action Changed;

        public void BeginUpdate()
        {
            updates++;
        }

        public void EndUpdate()
        {
            updates--;
            OnChanged();
        }

        private void OnChanged()
        {
            if (updates == 0 && Changed != null) Changed();
        }

        protected override void InsertItem(int index, FilterDescriptor item)
        {
            base.InsertItem(index, item);
            item.Changed += OnChanged;
            OnChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Changed -= OnChanged;
            base.RemoveItem(index);
            OnChanged();
        }

        protected override void ClearItems()
        {
            foreach (FilterDescriptor d in this) d.Changed -= OnChanged;
            base.ClearItems();
            OnChanged();
        }
    }

    public class SortDescriptor
    {
        public SortDescriptor(string propertyName, ListSortDirection direction)
        {
            PropertyName = propertyName;
            Direction = direction;
        }

        public string PropertyName { get; set; }
        public ListSortDirection Direction { get; set; }
    }

    public class SortDescriptorCollection : Collection<SortDescriptor>
    {
        internal event Action Changed;

        private void OnChanged()
        {
            if (Changed != null) Changed();
        }

        protected override void InsertItem(int index, SortDescriptor item)
        {
            base.InsertItem(index, item);
            OnChanged();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            OnChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            OnChanged();
        }
    }
}
