using Framework.Utils.Interface;

namespace Logger.Data.Entities
{
    /// <summary>
    /// One application parameter, keyed by the numbers of its section and name.
    /// </summary>
    public class AppParam : IEntity
    {
        public int Id { get; set; }

        public int Section { get; set; }

        public int Name { get; set; }

        public string Value { get; set; }
    }
}
