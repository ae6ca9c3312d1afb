/*
 * An immutable holder of an edit dialog's input. The two-argument constructor leaves Parameter
 * null; the three-argument one chains to it and then sets Parameter.
 */
using Framework.Utils.Interface;

namespace Logger.Win.Utils
{
    public class EditParams : IEditParams
    {
        public EditParams(IEntity entity, int idParent)
        {
            Entity = entity;
            IdParent = idParent;
        }

        public EditParams(IEntity entity, int idParent, object parameter) : this(entity, idParent)
        {
            Parameter = parameter;
        }

        public IEntity Entity { get; }

        public int IdParent { get; }

        public object Parameter { get; }
    }
}
