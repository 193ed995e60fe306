namespace ZentaNia.Core.Weak
{
    /// <summary>
    /// An event that holds its receivers weakly: a subscription lives as long as the subscriber
    /// keeps its <see cref="EventReceiver"/> in a field.
    /// </summary>
    public interface IWeakEvent
    {
        void AddReceiver(EventReceiver receiver);

        void RemoveReceiver(EventReceiver receiver);
    }
}
