// Stand-in installer served by the stand-in update server: it only shows that it ran, by writing
// a line to quiksnap-setup.log in the temp folder.
using System;
using System.IO;

class Setup
{
    static void Main()
    {
        File.AppendAllText(Path.Combine(Path.GetTempPath(), "quiksnap-setup.log"), "QuikSnap setup ran " + DateTime.Now + Environment.NewLine);
    }
}
