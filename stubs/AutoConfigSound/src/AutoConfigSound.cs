// Stand-in for the sound auto-configuration library, which sets the system's default recording
// device when the recorder can't open one. There are no sound settings here.
namespace AutoConfigSound
{
    public static class AutoConfigSound
    {
        /// <summary>
        /// Would make a working recording device the default; there is none to choose here.
        /// </summary>
        public static void ModifyDefaults()
        {
        }
    }
}
