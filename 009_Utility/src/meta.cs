/*
 * Pairs a file name with its SHA-256 hash string.
 */
namespace Utility
{
    public class meta
    {
        public string filename { get; set; }

        public string sha256 { get; set; }
    }
}
