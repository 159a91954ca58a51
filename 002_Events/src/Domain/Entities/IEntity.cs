namespace Events.Domain.Entities
{
    /// <summary>
    /// Provides public entity api
    /// </summary>
    public interface IEntity
    {
        /// <summary>
        /// Integer id; identity maps and repositories look entities up by it.
        /// </summary>
        int Id { get; set; }

    }
}
