using System;
using System.Reflection;
using System.IO;

namespace App
{
    internal class app
    {
        static private string spath = "";

        /// <summary>
        /// CodeBase gives a "file:" URI. Taking the directory and removing the "file:\" prefix
        /// (Windows) or the "file:" prefix (Mono, "file:/dir") leaves a local folder path with a
        /// trailing directory separator.
        /// </summary>
        static public void InitPath()
        {
            string pathstr = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
            spath = pathstr.Replace("file:\\", "").Replace("file:", "") + System.IO.Path.DirectorySeparatorChar;
        }

        static public string Path
        {
            get
            {
                // An empty value means not yet set, so the path is worked out on first use.
                if (spath == "")
                {
                    InitPath();
                }
                return spath;
            }
        }

        public app()
        {
        }
    }
}
