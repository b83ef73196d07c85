// Stand-in for System.IO.Filesystem.Ntfs's NtfsReader. The real one reads a volume's MFT raw, a
// Windows device; this one walks the drive's folder tree through System.IO, skipping folders it
// cannot read. Only the members that file_touroku calls.
using System;
using System.Collections.Generic;
using System.IO;

namespace System.IO.Filesystem.Ntfs
{
    [Flags]
    public enum RetrieveMode
    {
        StandardInformations = 1,
        FileNames = 2,
        Streams = 4
    }

    [Flags]
    public enum NodeAttributes
    {
        Directory = 0x10
    }

    public interface INode
    {
        NodeAttributes Attributes { get; }
        string Name { get; }
        string FullName { get; }
        long Size { get; }
        DateTime LastChangeTime { get; }
        DateTime LastAccessTime { get; }
        DateTime CreationTime { get; }
    }

    public class NtfsReader
    {
        /// <summary>
        /// Both arguments are ignored and nothing is read here, unlike the real reader, which reads
        /// the volume's file records in its constructor.
        /// </summary>
        public NtfsReader(DriveInfo driveInfo, RetrieveMode retrieveMode)
        {
        }

        public IEnumerable<INode> GetNodes(string rootPath)
        {
            List<INode> nodes = new List<INode>();
            Stack<DirectoryInfo> folders = new Stack<DirectoryInfo>();
            folders.Push(new DirectoryInfo(rootPath));
            while (folders.Count > 0)
            {
                DirectoryInfo folder = folders.Pop();
                FileSystemInfo[] entries;
                try
                {
                    entries = folder.GetFileSystemInfos();
                }
                catch (Exception)
                {
                    continue;
                }
                foreach (FileSystemInfo entry in entries)
                {
                    nodes.Add(new Node(entry));
                    if (entry is DirectoryInfo && (entry.Attributes & FileAttributes.ReparsePoint) == 0)
                    {
                        folders.Push((DirectoryInfo)entry);
                    }
                }
            }
            return nodes;
        }

        private class Node : INode
        {
            private FileSystemInfo _info;

            public Node(FileSystemInfo info)
            {
                _info = info;
            }

            public NodeAttributes Attributes
            {
                // Only the directory flag is ever set; any other attribute the real reader reports
                // always reads as absent here.
                get { return _info is DirectoryInfo ? NodeAttributes.Directory : 0; }
            }

            public string Name { get { return _info.Name; } }
            public string FullName { get { return _info.FullName; } }
            public long Size { get { return _info is FileInfo ? ((FileInfo)_info).Length : 0; } }
            public DateTime LastChangeTime { get { return _info.LastWriteTime; } }
            public DateTime LastAccessTime { get { return _info.LastAccessTime; } }
            public DateTime CreationTime { get { return _info.CreationTime; } }
        }
    }
}
