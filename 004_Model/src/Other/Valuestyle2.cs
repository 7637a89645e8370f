/*
 * Holds text style settings for a value, each kept as a string.
 */
namespace Model.Other
{
    public class Valuestyle2
    {
        public string fontSize { get; set; }
        public string align { get; set; }
        public string fontWeight { get; set; }
        public string fontFamily { get; set; }
    }
}
