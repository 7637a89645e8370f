/*
 * Holds the file record that GetDbConnFile deserializes, whose Url names the archive to download.
 */
namespace JalriMex.CcTool.Model
{
    public class DbConnFile
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Version { get; set; }
        public string CreateDate { get; set; }
        public string EditDate { get; set; }
        public string Url { get; set; }
    }
}
