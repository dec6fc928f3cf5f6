namespace MelneRio
{
    /// <summary>
    /// Tells whether the data shown came from nothing, from the local cache or from a live service
    /// call.
    /// </summary>
    public enum LoadState
    {
        None = 0,
        CachedData = 1,
        LiveData = 2,
    }

    /// <summary>
    /// ReviewPayment shows the paid-through date only for Active.
    /// </summary>
    public enum PolicyStatus
    {
        Active = 0,
        Inactive = 1,
        Cancelled = 2,
    }

    /// <summary>
    /// Level of an event sent to helperlib.ErrorHandler; the screens pass Mobile.
    /// </summary>
    public enum ErrorLevel
    {
        Mobile = 1,
    }
}
