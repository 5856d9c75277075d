using System.Drawing;

namespace TranslationKIT.Properties
{
    /// <summary>
    /// The program's pictures. The art is missing, so each one is a blank placeholder made here
    /// in the size the designers show it.
    /// </summary>
    internal class Resources
    {
        internal static Bitmap TranslationKIT
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap DorneNia2k16
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap img_wizard
        {
            get { return new Bitmap(164, 314); }
        }
    }
}
