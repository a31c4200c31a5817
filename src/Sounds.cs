using System.Media;

namespace jalbeRix
{
    /// <summary>The sounds that tell the one entering sales how an entry or save went.</summary>
    public static class Sounds
    {
        public static void PlayCorrect() { SystemSounds.Asterisk.Play(); }
        public static void PlayIncorrect() { SystemSounds.Hand.Play(); }
        public static void PlayOver() { SystemSounds.Exclamation.Play(); }
        public static void PlaySave() { SystemSounds.Beep.Play(); }
        public static void PlayHot() { SystemSounds.Question.Play(); }
        public static void PlayDelete() { SystemSounds.Beep.Play(); }
    }
}
