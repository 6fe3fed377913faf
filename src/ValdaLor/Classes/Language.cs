namespace ValdaLor.Classes
{
    /// <summary>
    /// Declares no members.
    /// </summary>
    public class Language
    {
    }
}
