/*
 * Mirrors the JSON of an online print template. A module holds an array of rows, each row holds an
 * array of components, and a table component nests header and body row sets, each made of column
 * sets. Modules, rows, components and columns each carry their own sort number. No array has an
 * initializer, so each stays null until set.
 */
namespace Model.Other
{
    public class PrintTemplateOnlineAttr
    {
        public int moduleId { get; set; }

        public string moduleName { get; set; }

        public string moduleDescribe { get; set; }

        public int sort { get; set; }

        public Row[] rows { get; set; }

        public bool ishowbz { get; set; }
    }


    public class Row
    {
        public string type { get; set; }

        public bool showLine { get; set; }

        public int blankNumber { get; set; }

        public int sort { get; set; }

        public Component[] components { get; set; }
    }

    public class Component
    {
        public string label { get; set; }

        public string value { get; set; }


        /// <summary>
        /// labelStyle, componentProperty and tableTitle are typed object, so no fixed shape is
        /// imposed on what they hold.
        /// </summary>
        public object labelStyle { get; set; }

        public Valuestyle valueStyle { get; set; }

        public string placeholder { get; set; }

        public string type { get; set; }

        public object componentProperty { get; set; }

        public int sort { get; set; }

        public string row { get; set; }

        public string column { get; set; }

        public int width { get; set; }

        public bool isShow { get; set; }

        public string name { get; set; }

        public object tableTitle { get; set; }

        public bool tableTitleLine { get; set; }

        /// <summary>
        /// tbody and thead have the same layout, tableRowSet arrays of columnSet arrays, but the
        /// body uses the Tablerowset1 and Columnset1 types.
        /// </summary>
        public Tbody tbody { get; set; }
        public Thead thead { get; set; }
        public Component1 component { get; set; }

        public bool ischeck { get; set; }

        /// <summary>
        /// The only string in Component with a default, an empty string; every other string starts
        /// null.
        /// </summary>
        public string user_label { get; set; } = "";

        public string user_value { get; set; }

        public string user_format_web { get; set; }

        public string user_format_pos { get; set; }
    }

    public class Valuestyle
    {
        public string fontSize { get; set; }

        public string align { get; set; }

        public string fontWeight { get; set; }

        public string fontFamily { get; set; }

        /// <summary>
        /// Adds image width, image height and an offset to the font fields that Valuestyle1 also
        /// has.
        /// </summary>
        public int imgWidth { get; set; }

        public int imgHeight { get; set; }

        public int offset { get; set; }

    }

    public class Thead
    {
        public Tablerowset[] tableRowSet { get; set; }
    }

    public class Tablerowset
    {
        public Columnset[] columnSet { get; set; }
    }

    public class Columnset
    {
        public string label { get; set; }

        public string value { get; set; }


        public Valuestyle1 valueStyle { get; set; }

        public string placeholder { get; set; }

        public string type { get; set; }

        public int sort { get; set; }

        public string row { get; set; }

        public string column { get; set; }

        /// <summary>
        /// width is a string here but an int in Component, so moving a value between them needs
        /// parsing.
        /// </summary>
        public string width { get; set; }

        public bool isShow { get; set; }
    }

    public class Valuestyle1
    {
        public string fontSize { get; set; }

        public string align { get; set; }

        public string fontWeight { get; set; }

        public string fontFamily { get; set; }
    }

    public class Tbody
    {
        public Tablerowset1[] tableRowSet { get; set; }
    }

    public class Tablerowset1
    {
        public Columnset1[] columnSet { get; set; }
    }

}
