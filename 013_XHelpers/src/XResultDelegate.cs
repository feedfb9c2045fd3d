namespace XHelpers
{
    /// <summary>
    /// Represents the method that has no parameters and returns a value of the
    /// type specified by <typeparamref name="T"/> parameter.
    /// </summary>
    public delegate T XResultDelegate<T>();
}
