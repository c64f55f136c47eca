// Stand-in for the Windows Script Host object model (IWshRuntimeLibrary), which is COM and not on
// these machines: reads a shortcut from the .lnk file itself (Shell Link binary format).
using System;
using System.IO;
using System.Text;

namespace IWshRuntimeLibrary
{
    internal class WshShortcut : IWshShortcut
    {
        // Link flags in the header
        private const int m_nHasLinkTargetIdList = 0x01;
        private const int m_nHasLinkInfo = 0x02;
        private const int m_nHasName = 0x04;
        private const int m_nIsUnicode = 0x80;

        // LinkInfo flag: the link holds a volume id and a local base path
        private const int m_nVolumeIdAndLocalBasePath = 0x01;

        // String data entries in file order: name, relative path, working directory, arguments
        private const int m_nRelativePath = 1;
        private const int m_nWorkingDirectory = 2;
        private const int m_nArguments = 3;

        private string m_sTargetPath = string.Empty;
        private string[] m_stringData = new string[] { string.Empty, string.Empty, string.Empty, string.Empty };

        public WshShortcut(string sPathLink)
        {
            byte[] data = File.ReadAllBytes(sPathLink);
            int nLinkFlags = BitConverter.ToInt32(data, 20);

            // The header size comes first; the item ID list follows it and is skipped.
            int nOffset = BitConverter.ToInt32(data, 0);
            if ((nLinkFlags & m_nHasLinkTargetIdList) != 0)
            {
                nOffset += 2 + BitConverter.ToUInt16(data, nOffset);
            }

            if ((nLinkFlags & m_nHasLinkInfo) != 0)
            {
                if ((BitConverter.ToInt32(data, nOffset + 8) & m_nVolumeIdAndLocalBasePath) != 0)
                {
                    // Local base path and common path suffix, at offsets from the LinkInfo start
                    m_sTargetPath = ReadAnsiString(data, nOffset + BitConverter.ToInt32(data, nOffset + 16)) +
                                    ReadAnsiString(data, nOffset + BitConverter.ToInt32(data, nOffset + 24));
                }
                nOffset += BitConverter.ToInt32(data, nOffset);
            }

            // Each string present is a character count followed by its characters.
            bool bUnicode = (nLinkFlags & m_nIsUnicode) != 0;
            for (int i = 0; i < m_stringData.Length; i++)
            {
                if ((nLinkFlags & (m_nHasName << i)) != 0)
                {
                    int nByteCount = BitConverter.ToUInt16(data, nOffset) * (bUnicode ? 2 : 1);
                    m_stringData[i] = (bUnicode ? Encoding.Unicode : Encoding.Default).GetString(data, nOffset + 2, nByteCount);
                    nOffset += 2 + nByteCount;
                }
            }

            // Without a local base path the target is the relative path, seen from the link's folder.
            if (m_sTargetPath.Length == 0 && m_stringData[m_nRelativePath].Length > 0)
            {
                m_sTargetPath = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(sPathLink)), m_stringData[m_nRelativePath]));
            }
        }

        public string TargetPath
        {
            get { return m_sTargetPath; }
        }

        public string Arguments
        {
            get { return m_stringData[m_nArguments]; }
        }

        public string WorkingDirectory
        {
            get { return m_stringData[m_nWorkingDirectory]; }
        }

        private static string ReadAnsiString(byte[] data, int nStart)
        {
            int nEnd = Array.IndexOf(data, (byte)0, nStart);
            return Encoding.Default.GetString(data, nStart, nEnd - nStart);
        }
    }
}
