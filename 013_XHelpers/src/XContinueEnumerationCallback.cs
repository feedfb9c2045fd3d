namespace XHelpers
{
    /// <summary>
    /// Callback method used to control enumeration of elements.
    /// </summary>
    /// 
    /// <typeparam name="T">Type of elements being enumerated.</typeparam>
    /// 
    /// <param name="element">
    /// Current element being enumerated.
    /// </param>
    /// 
    /// <returns>
    /// <b>True</b> to continue enumeration; <b>false</b> to stop.
    /// </returns>
    public delegate bool XContinueEnumerationCallback<T> (T element);
}
