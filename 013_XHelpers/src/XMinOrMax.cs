namespace XHelpers
{
    /// <summary>
    /// Defines limits that can be requested with <see cref="XCompare.GetMinOrMaxValue(Type,XMinOrMax)"/>
    /// method.
    /// </summary>
    /// 
    /// <remarks>
    /// <para>
    /// Unfortunately, it is quite hard to analyze a set of constants defined in
    /// some class on reflection. In the absence of any other at all reasonable
    /// alternative <b>XMinOrMax</b> defines a common approach to abstracting
    /// limit value representation storage: incapsulates it in a subclass. The
    /// subclass must define a set of static fields for limit values, property
    /// <see cref="XBlittableTypeProperties.MinOrMaxLimitsClass"/> of full plus
    /// blittable type info block must reference the class, and each static
    /// field must be marked with a custom atribute (the atribute class must
    /// derive from <see cref="XMinOrMaxLimit"/>).
    /// </para>
    /// </remarks>
    /// 
    /// <seealso cref="XMinOrMaxLimit"/>
    public enum XMinOrMax
    {
        /// <summary>
        /// Minimal limit.
        /// </summary>
        Min = 0,

        /// <summary>
        /// Maximal limit.
        /// </summary>
        Max = 1
    }
}
