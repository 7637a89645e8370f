/*
 * Holds one key/value pair of strings; both stay null until set.
 */
namespace Model
{
    public class LangItem
    {
        public string key { get; set; }

        public string value { get; set; }
    }
}
