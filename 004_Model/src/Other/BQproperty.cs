/*
 * Plain property bag for one labelled entry: label and value strings, type, display flags, an x/y
 * position and a value style.
 */
namespace Model.Other
{
    public class BQproperty
    {

        public string label { get; set; }
        public string type { get; set; }
        public bool showLine { get; set; }
        public string value { get; set; }
        public string labelStyle { get; set; }
        public bool isShow { get; set; }
        public float x { get; set; }
        public float y { get; set; }
        public Valuestyle valuestyle { get; set; }

    }
}
