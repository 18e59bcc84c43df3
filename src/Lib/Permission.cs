namespace Lib.Permission
{
    /// <summary>What the user may do on a form.</summary>
    public class CanUser { }
}
