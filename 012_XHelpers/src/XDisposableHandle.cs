/*
 * Owns one native handle as a disposable object and closes it when disposed. The constructor
 * rejects a handle equal to its category's empty value, which is zero for the null category and -1
 * for the invalid category. Disposal hands the stored handle to XHandle.ResetAndClose, which puts
 * that empty value into the field and closes the old handle with the optional callback or
 * CloseHandle. The accessors go through the base class validity check, but the IntPtr conversion
 * returns the empty value once the object is no longer valid.
 */
using System;
using System.Runtime.InteropServices;

namespace XHelpers
{
    // ******************************************************************************************** //

    public class XDisposableHandle : XDisposable
    {
        private IntPtr               _Handle_;
        private Boolean              _IsOfInvalidHandleValueCategory_;
        private XCloseHandleCallback _CloseHandleCallback_;

        public XDisposableHandle(IntPtr handle)
            : this(handle, false) {}

        public XDisposableHandle(IntPtr handle, bool isOfInvalidHandleValueCategory)
            : this(handle, isOfInvalidHandleValueCategory, null) {}

        public XDisposableHandle(IntPtr handle, [Optional] XCloseHandleCallback closeHandleCallback)
            : this(handle, false, closeHandleCallback) {}

        /// <summary>
        /// Example: handle -1 with isOfInvalidHandleValueCategory true throws ArgumentException,
        /// while the same value in the null category is accepted, since only zero is rejected
        /// there. ValidateDisposable comes last, after every field is set.
        /// </summary>
        public XDisposableHandle(IntPtr handle, bool isOfInvalidHandleValueCategory,
            [Optional] XCloseHandleCallback closeHandleCallback)
        {
            XHandle.SimpleVerification(handle, isOfInvalidHandleValueCategory);

            _Handle_                      = handle                      ;
            _IsOfInvalidHandleValueCategory_ = isOfInvalidHandleValueCategory ;
            _CloseHandleCallback_           = closeHandleCallback            ;

            ValidateDisposable();
        }

        static XDisposableHandle() { Library.Access(); }

        /// <summary>
        /// Rejects a null wrapper through XArgCheck.VerifyNotNull, then returns either the live
        /// handle or the category's empty value.
        /// </summary>
        public static implicit operator IntPtr(XDisposableHandle dh)
        {
            XArgCheck.VerifyNotNull(dh);

            return dh.IsValid ? dh._Handle_
                              : XHandle.GetNullOrInvalidValue(dh._IsOfInvalidHandleValueCategory_);
        }
        public        Boolean        IsValid                         => IsValidDisposable;
        public        IntPtr         Value
        {
            get
            {
                VerifyIsValidDisposable();

                return _Handle_;
            }
        }
        public        Boolean                  IsOfInvalidHandleValueCategory
        {
            get
            {
                VerifyIsValidDisposable();

                return _IsOfInvalidHandleValueCategory_;
            }
        }
        public        XCloseHandleCallback     CloseHandleCallback
        {
            get
            {
                VerifyIsValidDisposable();

                return _CloseHandleCallback_;
            }
        }

        /// <summary>
        /// If this runs again, it finds the empty value in the field, so XHandle.Close returns
        /// without closing anything.
        /// </summary>
        protected override void OnDispose(Boolean synchronous)
        {
            XHandle.ResetAndClose(ref _Handle_, _IsOfInvalidHandleValueCategory_, _CloseHandleCallback_);
        }
    }

    // ******************************************************************************************** //
}
