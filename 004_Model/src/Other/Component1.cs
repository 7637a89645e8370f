/*
 * Describes one component entry as plain auto-properties; unlike Columnset1, its value is an
 * untyped Object and componentProperty is a Componentproperty carrying a name.
 */
using System;
namespace Model.Other
{
    public class Component1
    {
        public string label { get; set; }
        public Object value { get; set; }
        public object labelStyle { get; set; }
        public object valueStyle { get; set; }
        public string placeholder { get; set; }
        public string type { get; set; }
        public Componentproperty componentProperty { get; set; }
        public int sort { get; set; }
        public string row { get; set; }
        public string column { get; set; }
        public string width { get; set; }
    }
}
