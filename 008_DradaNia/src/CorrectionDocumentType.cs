/*
 * Models a correction document type with a fixed Guid id and an editable name. Setting Name raises
 * PropertyChanged with a name taken from the set accessor through XPropertyInfo, in the same way
 * as CorrectionCause. The constructor assigns the fields without any notification.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using XHelpers;

namespace DradaNia
{
    public class CorrectionDocumentType : INotifyPropertyChanged
    {
        #region Non-serialized

        public event PropertyChangedEventHandler PropertyChanged;

        private Guid _Id_;
        private string _Name_;

        public CorrectionDocumentType(Guid id, string name)
        {
            _Id_ = id;
            _Name_ = name;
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
                // Raises the notification on every assignment, whether or not the name changed.
                OnPropertyChanged(MethodBase.GetCurrentMethod());
            }
        }

        #endregion

        #region Methods

        public void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        private void OnPropertyChanged(MethodBase setMethod)
        {
            OnPropertyChanged(XPropertyInfo.ExtractNameBySetMethod(setMethod));
        }

        #endregion
    }
}
