/*
 * Models a correction cause with a fixed Guid id, an editable name and a flag marking it as
 * counters-related. The two editable properties raise PropertyChanged through a helper that gets
 * the property name from the set accessor. A multi-value converter turns that flag into a counter
 * icon for binding.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Media.Imaging;
using System.Windows.Data;
using XHelpers;

namespace DradaNia
{
    public class CorrectionCause : INotifyPropertyChanged
    {
        #region Non-serialized

        public event PropertyChangedEventHandler PropertyChanged;

        private Guid _Id_;
        private string _Name_;
        private bool _IsCountersRelated_;

        /// <summary>
        /// The constructor writes the fields directly, so it raises no PropertyChanged.
        /// </summary>
        public CorrectionCause(Guid id, string name, bool isCountersRelated)
        {
            _Id_ = id;
            _Name_ = name;
            _IsCountersRelated_ = isCountersRelated;
        }

        #endregion

        #region Properties

        public Guid Id
        {
            get { return _Id_; }
        }

        public string Name
        {
            get { return _Name_; }
            set
            {
                _Name_ = value;
                // The event fires on every assignment, even when the value does not change.
                OnPropertyChanged(MethodBase.GetCurrentMethod());
            }
        }

        public bool IsCountersRelated
        {
            get { return _IsCountersRelated_; }
            set
            {
                _IsCountersRelated_ = value;
                OnPropertyChanged(MethodBase.GetCurrentMethod());
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Public, so outside code can raise a notification for any property name; it does nothing
        /// when there are no subscribers.
        /// </summary>
        public void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Needs the MethodBase of the set accessor, from which XPropertyInfo gets the property
        /// name.
        /// </summary>
        private void OnPropertyChanged(MethodBase setMethod)
        {
            OnPropertyChanged(XPropertyInfo.ExtractNameBySetMethod(setMethod));
        }

        #endregion
    }

    public class CorrectionCauseToImageConverter : IMultiValueConverter
    {
        /// <summary>
        /// Loaded once from a relative URI and shared by all conversions.
        /// </summary>
        private static readonly BitmapImage _CounterImage_ = new BitmapImage(new Uri("/Images/Counter.ico", UriKind.Relative));

        public object Convert(object[] values, Type targerType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only values[0] is read and unboxed to bool: true gives the counter icon and false
            // gives null, so no image is shown; a non-bool, null or missing first value throws.
            return (bool)values[0] ? _CounterImage_ : null;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            // The converter works one way only.
            throw new NotSupportedException();
        }
    }
}
