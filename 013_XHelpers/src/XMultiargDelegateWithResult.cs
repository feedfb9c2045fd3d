namespace XHelpers
{
    /// <summary>
    /// Represents the method that can be expressed with <see cref="FuncEx{T1,T2,T3,TResult}"/>
    /// delegate type.
    /// </summary>
    public delegate object XMultiargDelegateWithResult(object[] args);
}
