namespace Framework.Utils.Interface
{
    /// <summary>
    /// What an edit dialog gets: the entity to edit (null for a new one), the id of its parent and
    /// an optional extra parameter.
    /// </summary>
    public interface IEditParams
    {
        IEntity Entity { get; }

        int IdParent { get; }

        object Parameter { get; }
    }
}
