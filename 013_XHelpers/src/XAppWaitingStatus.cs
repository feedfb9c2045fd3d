using XHelpers;

namespace XHelpers
{
    /// <summary>
    /// Provides status of an operation.
    /// </summary>
    public class XAppWaitingStatus
    {
        /// <summary>
        /// Provides an instance with values that indicate absence of status.
        /// </summary>
        public static readonly XAppWaitingStatus Neutral = new XAppWaitingStatus();

        /// <summary>
        /// Field initializers run before this body, so Neutral is built before Library.Access is
        /// called.
        /// </summary>
        static XAppWaitingStatus() { Library.Access(); }

        /// <summary>
        /// Initializes new instance of the <see cref="XAppWaitingStatus"/> class.
        /// </summary>
        public XAppWaitingStatus() : this(null) { }

        /// <summary>
        /// Initializes new instance of the <see cref="XAppWaitingStatus"/> class.
        /// </summary>
        /// <param name="caption">Value for the <see cref="Caption"/> property.</param>
        public XAppWaitingStatus(string caption) : this(caption, null) { }

        /// <summary>
        /// Initializes new instance of the <see cref="XAppWaitingStatus"/> class.
        /// </summary>
        /// <param name="caption">Value for the <see cref="Caption"/> property.</param>
        /// <param name="data">Value of the <see cref="Data"/> property.</param>
        public XAppWaitingStatus(string caption, object data)
        {
            // A null caption is kept as is; Caption then reports that no caption is available.
            _Caption_ = caption;
            _Data_ = data;
        }

        /// <summary>
        /// Gets caption of the operation.
        /// </summary>
        /// 
        /// <value>
        /// Non-<b>null</b> caption of the operation or <b>null</b> if caption is
        /// unavailable.
        /// </value>
        /// 
        /// <remarks>
        /// <para>
        /// Implementation of <b>XApp</b> (or another user interface) is advised
        /// to display this caption only when effectively displayed duration of
        /// the operation exceeds 2-3 seconds.
        /// </para>
        /// </remarks>
        public string Caption { get { return _Caption_; } }

        /// <summary>
        /// Internal so the assembly can change a status after construction; Neutral is one shared
        /// instance, so changing its fields affects every holder.
        /// </summary>
        internal string _Caption_;

        /// <summary>
        /// Gets arbitrary data associated with the operation.
        /// </summary>
        /// 
        /// <value>
        /// Arbitrary data associated with the operation or <b>null</b>.
        /// </value>
        public object Data { get { return _Data_; } }
        internal object _Data_;

        /// <summary>
        /// Creates a shallow copy of the status.
        /// </summary>
        internal XAppWaitingStatus Duplicate()
        {
            // Shallow: the copy shares the same Data object, so changes inside Data show through
            // both.
            return (XAppWaitingStatus)this.MemberwiseClone();
        }
    }
}
