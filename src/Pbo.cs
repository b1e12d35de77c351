using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Editor
{
    /// <summary>
    /// The game's archive: a header of entries (name ended by a 0 byte, then packing method,
    /// original size, reserved, timestamp and data size as little-endian uint32), closed by an
    /// entry with an empty name and five zeros, then each entry's bytes in header order.
    /// </summary>
    static class Pbo
    {
        // unpack a pbo into a folder, making the folders its names hold
        public static void Unpack(String pboFile, String folder)
        {
            using (BinaryReader reader = new BinaryReader(File.OpenRead(pboFile)))
            {
                List<String> names = new List<String>();
                List<int> sizes = new List<int>();
                while (true)
                {
                    StringBuilder name = new StringBuilder();
                    for (byte b = reader.ReadByte(); b != 0; b = reader.ReadByte())
                        name.Append((char)b);
                    reader.ReadUInt32(); // packing method
                    reader.ReadUInt32(); // original size
                    reader.ReadUInt32(); // reserved
                    reader.ReadUInt32(); // timestamp
                    int size = (int)reader.ReadUInt32();
                    if (name.Length == 0)
                        break;
                    names.Add(name.ToString());
                    sizes.Add(size);
                }
                for (int i = 0; i < names.Count; i++)
                {
                    String fileName = Path.Combine(folder, names[i].Replace('\\', Path.DirectorySeparatorChar));
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                    File.WriteAllBytes(fileName, reader.ReadBytes(sizes[i]));
                }
            }
        }

        // pack every file below a folder into a pbo, files stored
        public static void Pack(String folder, String pboFile)
        {
            List<String> names = new List<String>();
            List<String> files = new List<String>();
            addFiles(folder, "", names, files);
            using (BinaryWriter writer = new BinaryWriter(File.Create(pboFile)))
            {
                for (int i = 0; i < files.Count; i++)
                {
                    writer.Write(Encoding.ASCII.GetBytes(names[i]));
                    writer.Write((byte)0);
                    writer.Write(0u); // stored
                    writer.Write(0u); // original size
                    writer.Write(0u); // reserved
                    writer.Write((uint)(File.GetLastWriteTimeUtc(files[i]) - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds);
                    writer.Write((uint)new FileInfo(files[i]).Length);
                }
                writer.Write((byte)0);
                for (int i = 0; i < 5; i++)
                    writer.Write(0u);
                foreach (String file in files)
                    writer.Write(File.ReadAllBytes(file));
            }
        }

        // names below the packed folder are joined with \ as the game reads them
        static void addFiles(String dir, String prefix, List<String> names, List<String> files)
        {
            String[] fileNames = Directory.GetFiles(dir);
            Array.Sort(fileNames, StringComparer.Ordinal);
            foreach (String fileName in fileNames)
            {
                names.Add(prefix + Path.GetFileName(fileName));
                files.Add(fileName);
            }
            String[] subDirs = Directory.GetDirectories(dir);
            Array.Sort(subDirs, StringComparer.Ordinal);
            foreach (String subDir in subDirs)
                addFiles(subDir, prefix + Path.GetFileName(subDir) + @"\", names, files);
        }
    }
}
