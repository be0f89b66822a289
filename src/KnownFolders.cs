using System;

namespace DotSetup
{
    /// <summary>
    /// The folders that KnownFolders finds; each is named as in Environment.SpecialFolder.
    /// </summary>
    public enum KnownFolder
    {
        ProgramFiles
    }

    /// <summary>
    /// Finds known folders in managed code, so it also runs where the shell's folder API does not;
    /// a folder that the system lacks gives an empty path.
    /// </summary>
    public static class KnownFolders
    {
        public static string GetPath(KnownFolder knownFolder)
        {
            return Environment.GetFolderPath((Environment.SpecialFolder)Enum.Parse(typeof(Environment.SpecialFolder), knownFolder.ToString()));
        }
    }
}
