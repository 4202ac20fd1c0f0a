using System.Drawing;

namespace TalmeVel.Properties
{
    /// <summary>
    /// The program's embedded resources (logo.ico is a blank placeholder icon)
    /// </summary>
    internal static class Resources
    {
        internal static Icon logo
        {
            get { return new Icon(typeof(Resources).Assembly.GetManifestResourceStream("TalmeVel.Properties.logo.ico")); }
        }
    }//eoc
}//eons
