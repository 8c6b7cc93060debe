// Stand-in for the DirectShow webcam library DirectX.Capture: each sub-folder of the folder
// named by the environment variable CAMERA_DIR is one camera, named after the sub-folder.
using System;
using System.Collections.Generic;
using System.IO;

namespace DirectX.Capture
{
    /// <summary>
    /// The capture devices of this machine.
    /// </summary>
    public class Filters
    {
        public List<Filter> VideoInputDevices = new List<Filter>();

        public Filters()
        {
            string cameraDir = Environment.GetEnvironmentVariable("CAMERA_DIR");
            if (string.IsNullOrEmpty(cameraDir) || !Directory.Exists(cameraDir))
                return;
            string[] folders = Directory.GetDirectories(cameraDir);
            Array.Sort(folders, StringComparer.Ordinal);
            foreach (string folder in folders)
                VideoInputDevices.Add(new Filter(folder));
        }
    }

    /// <summary>
    /// One capture device: a folder whose image files are its frames.
    /// </summary>
    public class Filter
    {
        public string Name;
        internal string Folder;

        internal Filter(string folder)
        {
            Folder = folder;
            Name = Path.GetFileName(folder);
        }
    }
}
