namespace XHelpers
{
    /// <summary>
    /// Represents the method that can be expressed with <see cref="ActionEx{T1,T2,T3}"/>
    /// delegate type.
    /// </summary>
    public delegate void XMultiargDelegate(object[] args);
}
