// Stand-in for the native share plug-in: prints what the share sheet would be given.
using System;

public static class SocialNetworks
{
    public static void ShareURL(string title, string url) => Console.WriteLine("Share \"" + title + "\": " + url);
}
