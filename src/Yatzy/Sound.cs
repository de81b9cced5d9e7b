/*
 * Plays a named audio stream taken from a resource set embedded in the running assembly.
 */
namespace Yatzy
{
    using System;
    using System.Media;
    using System.Reflection;
    using System.Resources;

    public class Sound
    {
        public static void PlaySound(string resources, string sound, IntPtr handle)
        {
            ResourceManager resourceManager = new ResourceManager(resources, Assembly.GetExecutingAssembly());
            SoundPlayer player = new SoundPlayer(resourceManager.GetStream(sound));
            // Play loads and plays the sound on another thread and returns at once.
            player.Play();
        }
    }
}
