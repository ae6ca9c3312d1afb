namespace Framework.Utils.Interface
{
    /// <summary>
    /// An entity with its database key.
    /// </summary>
    public interface IEntity
    {
        int Id { get; }
    }
}
