using System;
using System.Media;

namespace jalbeRix
{
    /// <summary>
    /// The sounds that tell the one entering sales how an entry or save went. Off Windows (Mono
    /// without a sound device) a system sound blocks a pool thread for good, so none is played.
    /// </summary>
    public static class Sounds
    {
        public static void PlayCorrect() { Play(SystemSounds.Asterisk); }
        public static void PlayIncorrect() { Play(SystemSounds.Hand); }
        public static void PlayOver() { Play(SystemSounds.Exclamation); }
        public static void PlaySave() { Play(SystemSounds.Beep); }
        public static void PlayHot() { Play(SystemSounds.Question); }
        public static void PlayDelete() { Play(SystemSounds.Beep); }

        private static void Play(SystemSound sound)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                sound.Play();
        }
    }
}
