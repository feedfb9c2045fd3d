namespace XHelpers
{
    /// <summary>
    /// Callback method, bound to a ForEachElementWhile loop, indicating whether to continue the enumeration at
    /// the current element.
    /// </summary>
    /// <typeparam name="T">Type param to use for enumeration loop elements.</typeparam>
    /// <param name="element">Current element.</param>
    /// <returns>
    /// VBR(continue)
    /// TRUE if ForEachElementWhile method should continue enumeration;
    /// FALSE if the method should stop and return FALSE.
    /// </returns>
    public delegate bool XContinueEnumerationCallback<T>(T element);

    /// <summary>
    /// Callback method, bound to a ForEachElementWhile loop, indicating whether to continue the enumeration at
    /// the current element.
    /// </summary>
    /// <typeparam name="T">Type param to use for enumeration loop elements.</typeparam>
    /// <param name="element">Current element.</param>
    /// <param name="index">Current element's index.</param>
    /// <returns>
    /// VBR(continue)
    /// TRUE if ForEachElementWhile method should continue enumeration;
    /// FALSE if the method should stop and return FALSE.
    /// </returns>
    public delegate bool XContinueEnumerationWithIndexCallback<T>(T element, int index);
}
