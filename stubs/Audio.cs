// Stand-in for XNA Game Studio 3.1's Microsoft.Xna.Framework.Audio. The game's sounds are missing and
// nothing is heard here: sound effects are blank placeholders from the content loader, and an instance keeps
// whether it is looped and playing.
namespace Microsoft.Xna.Framework.Audio
{
    public class SoundEffect
    {
        internal readonly string assetName;

        internal SoundEffect(string assetName)
        {
            this.assetName = assetName;
        }

        public bool Play() => true;

        public SoundEffectInstance CreateInstance() => new SoundEffectInstance();
    }

    public class SoundEffectInstance
    {
        internal bool playing;

        internal SoundEffectInstance() { }

        public bool IsLooped { get; set; }

        public void Play()
        {
            playing = true;
        }

        public void Stop()
        {
            playing = false;
        }
    }
}
