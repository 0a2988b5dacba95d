using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ACT20MExample.Devices.Act20p
{
    /// <summary>
    /// Stores values by calling property name; PropertyChanged fires only on a real change.
    /// </summary>
    public class Bindable : INotifyPropertyChanged
    {
        private readonly Dictionary<string, object> _properties = new Dictionary<string, object>();
        //Notify observers about property change
        public event PropertyChangedEventHandler PropertyChanged;
        //Return type T
        protected T Get<T>([CallerMemberName] string name = null)
        {
            object value;
            //Search for entry in dictionary. If not-exists default value will return
            if (!_properties.TryGetValue(name, out value) || value == null)
                return default(T);
            // A missing entry or a stored null gives default(T); a stored value of another type
            // makes this cast throw.
            return (T) value;
        }

        //Set value of Entry, possible because of dynamic type-resolution
        protected void Set<T>(T value, [CallerMemberName] string name = null)
        {
            //don't continue if dictionary-value and new value are equal
            if (Equals(value, Get<T>(name)))
                return;
            // Stored before the event fires, so handlers read the new value.
            _properties[name] = value;
            OnPropertyChanged(name);
        }

        //fire event if there are subscribers
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
