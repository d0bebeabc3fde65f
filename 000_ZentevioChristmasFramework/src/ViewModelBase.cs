namespace Zentevio.Christmas.Framework
{
    /// <summary>
    /// Base of the screens' view models; the change notices are ModelBase's.
    /// </summary>
    public abstract class ViewModelBase<T> : ModelBase<T> where T : ViewModelBase<T>
    {
    }
}
