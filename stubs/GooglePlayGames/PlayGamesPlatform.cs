// Stand-in for GooglePlayGames.PlayGamesPlatform (Google Play Games plug-in): Activate marks the
// platform active by creating the shared Instance (null until then).
namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        public static PlayGamesPlatform Instance { get; private set; }

        public static PlayGamesPlatform Activate()
        {
            if (Instance == null) Instance = new PlayGamesPlatform();
            return Instance;
        }
    }
}
