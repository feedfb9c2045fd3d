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
    /// <param name="index">
    /// Zero-based index of the current element being enumerated.
    /// </param>
    /// 
    /// <returns>
    /// <b>True</b> to continue enumeration; <b>false</b> to stop.
    /// </returns>
    public delegate bool XContinueEnumerationWithIndexCallback<T>(T element, int index);
}
