namespace ValdaLor.Entities
{
    /// <summary>
    /// Marks a class that maps one row of a table.
    /// </summary>
    public interface IEntity
    {
    }
}
