namespace JALTETRA.WAR.Configure.UI.Properties
{
    /// <summary>
    /// The project's resources. The art is missing, so the icon is a blank image.
    /// </summary>
    internal static class Resources
    {
        internal static System.Drawing.Bitmap windows_powershell_icon
        {
            get { return new System.Drawing.Bitmap(16, 16); }
        }
    }
}
