/*
 * Hands out the program's pictures from the embedded resource set named Start.Properties.Resources
 * in this assembly. One ResourceManager is created on first use and kept. Each picture property
 * asks it for the object stored under that property's name and casts that object to Bitmap.
 */
namespace Start.Properties
{
    using System.Drawing;
    using System.Resources;

    /// <summary>The program's pictures (Resources.resx), as the resource designer generates them.</summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            // The first read builds the manager and stores it in resourceMan, and every later read
            // returns that same instance.
            get { return resourceMan ?? (resourceMan = new ResourceManager("Start.Properties.Resources", typeof(Resources).Assembly)); }
        }

        internal static Bitmap AccSoft { get { return (Bitmap)ResourceManager.GetObject("AccSoft"); } }
        internal static Bitmap avidLogo { get { return (Bitmap)ResourceManager.GetObject("avidLogo"); } }
        internal static Bitmap connected { get { return (Bitmap)ResourceManager.GetObject("connected"); } }
        internal static Bitmap hesabdari_copy { get { return (Bitmap)ResourceManager.GetObject("hesabdari_copy"); } }
        internal static Bitmap NotConnected { get { return (Bitmap)ResourceManager.GetObject("NotConnected"); } }
        internal static Bitmap PelralixFinal { get { return (Bitmap)ResourceManager.GetObject("PelralixFinal"); } }
        internal static Bitmap PelralixFinalEN { get { return (Bitmap)ResourceManager.GetObject("PelralixFinalEN"); } }
        internal static Bitmap SarashpazLogo { get { return (Bitmap)ResourceManager.GetObject("SarashpazLogo"); } }
    }
}
