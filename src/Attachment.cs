/*
 * Named byte payload that can travel inside a message and be written to disk under a chosen
 * folder.
 */
using System;
using System.Runtime.Serialization;
using System.IO;

namespace Galrono.Licensing.ServiceModel
{
    [DataContract]
    public class Attachment
    {
        public Attachment() { }
        public Attachment(string name, byte[] content)
        {
            Name = name;
            Content = content;
        }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public byte[] Content { get; set; }

        public bool WriteToFolder(string folder)
        {
            // A null or empty folder means the current directory.
            string baseFolder = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
            string target = Path.GetFullPath(Path.Combine(baseFolder, Name));
            string prefix = baseFolder.EndsWith(Path.DirectorySeparatorChar.ToString())
                ? baseFolder
                : baseFolder + Path.DirectorySeparatorChar;
            // The target must sit under the base folder, compared ignoring case; for example, Name
            // "../x.lic" resolves outside it, so the method returns false without writing.
            if (!target.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
                return false;

            File.WriteAllBytes(target, Content);
            // The result reports whether the file exists after writing.
            return File.Exists(target);
        }
    }
}
