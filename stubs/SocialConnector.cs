// Stand-in for the SocialConnector plug-in, which opens the phone's share sheet: it prints what
// would be shared.
namespace SocialConnector
{
    public static class SocialConnector
    {
        public static void Share(string text, string url)
        {
            System.Console.WriteLine($"share: \"{text}\" {url}");
        }
    }
}
