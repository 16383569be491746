namespace Common
{
    public class Define
    {
        public static readonly string[] APP_NAMES = { "firejump" };
        // A placeholder: the real store id is not known.
        public static readonly string[] APP_GOOGLE_PLAY_STORE_IDS = { "com.example.firejump" };
    }
}
