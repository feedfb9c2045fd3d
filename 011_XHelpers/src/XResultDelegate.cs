namespace XHelpers
{
    /// <summary>
    /// Represents a method, returning a result.
    /// </summary>
    /// <typeparam name="T">Result type.</typeparam>
    /// <returns>Result.</returns>
    public delegate
        T
        XResultDelegate<T>();
}
