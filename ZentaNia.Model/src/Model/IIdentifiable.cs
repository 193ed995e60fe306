namespace ZentaNia.Model
{
    /// <summary>
    /// Provides access to Identifiers of the objects
    /// </summary> 
    public interface IIdentifiable
    {
        /// <summary>
        /// Gets session identifier which is unique session-wide. 
        /// </summary>
        string sessionID { get; }

        /// <summary>
        /// Gets persistant identifier which is unique session-independent (which uniqueness could be breaked).
        /// </summary>
        string persistID { get; }
    }
}
