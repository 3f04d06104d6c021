namespace Infragistics.Shared
{
    /// <summary>
    /// The design assembly's string lookup. Its resource table can't be had, so a name stands for
    /// its own text.
    /// </summary>
    internal static class SR
    {
        public static string GetString(string name)
        {
            return name;
        }
    }
}
