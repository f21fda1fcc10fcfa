// Stand-in for SevenZipSharp's SevenZipExtractor: SevenZipSharp is not served and its native
// 7z.dll can't load here. Only the members that the updater calls; SharpCompress does the
// unpacking.
using SharpCompress.Archives;
using SharpCompress.Common;

namespace SevenZip
{
    public class SevenZipExtractor
    {
        private readonly string m_archive;

        public SevenZipExtractor(string archiveFullName)
        {
            m_archive = archiveFullName;
        }

        /// <summary>
        /// Unpacks every entry of the archive into directory, keeping its folders and overwriting
        /// the files there.
        /// </summary>
        public void ExtractArchive(string directory)
        {
            ArchiveFactory.WriteToDirectory(m_archive, directory, new ExtractionOptions { ExtractFullPath = true, Overwrite = true });
        }
    }
}
