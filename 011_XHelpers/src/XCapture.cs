/*
 * Reference-type holders for one value of T, so everyone holding the same object sees each update.
 * XCapture exposes a plain field, while XSyncCapture takes a lock on the instance for every read
 * and write.
 */
namespace XHelpers
{
  public class XCapture<T>
  {
    public T Value;

    static XCapture()
    {
      Library.Access();
    }

    public XCapture()
    {
      Value = default(T);
    }

    public XCapture(T value)
    {
      Value = value;
    }

    public static implicit operator T(XCapture<T> container)
    {
      return container.Value;
    }
  }

  public class XSyncCapture<T>
  {
    private T _Value_;

    public T Value
    {
      get {
        lock (this) return _Value_;
      }

      set {
        lock (this) _Value_ = value;
      }
    }

    static XSyncCapture()
    {
      Library.Access();
    }

    public XSyncCapture()
    {
      _Value_ = default(T);
    }

    public XSyncCapture(T value)
    {
      _Value_ = value;
    }

    public static implicit operator T(XSyncCapture<T> container)
    {
      return container.Value;
    }
  }
}
