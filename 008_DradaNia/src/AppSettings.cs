/*
 * Keeps three user-scoped boolean settings and stores each one through the base class's
 * GetValue/SetValue, passing the calling accessor's method. A static Default instance is built
 * with true passed to the base Constructor, and IsDefault compares the current instance against
 * it. Equality looks only at the three setting values. ProbeValues reads each setting in turn, so
 * adding a setting means adding it to the properties, to Equals and to ProbeValues.
 */
using System;
using System.Configuration;
using System.Security.Cryptography;
using System.Reflection;
using XHelpers;

namespace DradaNia
{
    public class AppSettings : XApplicationSettingsBase
    {
        #region Non-serialized

        /// <summary>
        /// IsDefault compares against this shared instance, so changing its values would change
        /// what every caller treats as the default.
        /// </summary>
        public static readonly AppSettings Default = new AppSettings(true);

        public AppSettings()
            : this(false)
        {
        }

        public AppSettings(bool useDefaultValues)
        {
            Constructor(useDefaultValues);
        }

        #endregion

        #region Methods

        /// <summary>
        /// MemberwiseClone makes a shallow copy: value fields are copied, and reference-type fields
        /// still point to the same objects as the original.
        /// </summary>
        public AppSettings Duplicate()
        {
            return (AppSettings)MemberwiseClone();
        }

        #endregion

        #region Serialized

        [UserScopedSetting]
        public bool StartMaximized
        {
            // GetCurrentMethod returns this accessor itself, and the base class resolves the
            // setting from it; moving this call into a helper method would pass the helper
            // instead.
            get { return GetValue<bool>(MethodBase.GetCurrentMethod()); }
            set { SetValue(MethodBase.GetCurrentMethod(), value); }
        }

        [UserScopedSetting]
        [DefaultSettingValue("true")]
        public bool UseBeeperAccompaniment
        {
            get { return GetValue<bool>(MethodBase.GetCurrentMethod()); }
            set { SetValue(MethodBase.GetCurrentMethod(), value); }
        }

        [UserScopedSetting]
        public bool UseFluctuationEffect
        {
            get { return GetValue<bool>(MethodBase.GetCurrentMethod()); }
            set { SetValue(MethodBase.GetCurrentMethod(), value); }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Является ли текущий экземпляр равным значениям настроек по умолчанию.
        /// </summary>
        public bool IsDefault
        {
            get { return Equals(Default); }
        }

        /// <summary>
        /// Compares only the three setting values, so two distinct instances with equal values are
        /// equal; a new setting left out of this list would be ignored by Equals and by IsDefault.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj)) return true;
            
            AppSettings @object = obj as AppSettings;
            if (@object == null) return false;

            return (@object.StartMaximized == StartMaximized)
                && (@object.UseBeeperAccompaniment == UseBeeperAccompaniment)
                && (@object.UseFluctuationEffect == UseFluctuationEffect);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion

        #region Reflection

        protected override Type ActualType
        {
            get { return typeof(AppSettings); }
        }

        /// <summary>
        /// Passes each property's current value to ProbeValue, one property at a time in
        /// declaration order.
        /// </summary>
        protected override void ProbeValues()
        {
            ProbeValue(StartMaximized);
            ProbeValue(UseBeeperAccompaniment);
            ProbeValue(UseFluctuationEffect);
        }

        #endregion
    }
}
