// Stand-in for XNA Game Studio 3.1's Microsoft.Xna.Framework.Media: songs and the intro and ending videos.
// Their files are missing and nothing is heard or decoded: the media player and the video player keep what
// they play, and a video's texture shows the playing video's asset name on the screen.
using Microsoft.Xna.Framework.Graphics;

namespace Microsoft.Xna.Framework.Media
{
    public class Song
    {
        internal readonly string assetName;

        internal Song(string assetName)
        {
            this.assetName = assetName;
        }
    }

    public static class MediaPlayer
    {
        internal static Song playing;

        public static bool IsRepeating { get; set; }

        public static void Play(Song song)
        {
            playing = song;
        }

        public static void Stop()
        {
            playing = null;
        }
    }

    public class Video
    {
        internal readonly string assetName;

        internal Video(string assetName)
        {
            this.assetName = assetName;
        }
    }

    public class VideoPlayer
    {
        internal Video video;
        internal bool paused;

        public void Play(Video video)
        {
            this.video = video;
            paused = false;
        }

        public void Pause()
        {
            paused = true;
        }

        public Texture2D GetTexture() => new Texture2D(video.assetName);
    }
}
