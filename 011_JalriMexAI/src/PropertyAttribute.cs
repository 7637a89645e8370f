/*
 * One attribute carries both the database mapping flags IsPKey, IsInc and Ignore and the grid
 * column settings; each constructor fills one group, and named arguments set the rest. Only one
 * may be applied per property, and subclasses inherit it.
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms;

namespace JalriMex.AI
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class PropertyAttribute : Attribute
    {
        public PropertyAttribute(bool _isPKey=false,bool _isInc=false,DbIgnore _ignore=DbIgnore.No)
        {
            this.IsPKey = _isPKey;
            this.IsInc = _isInc;
            this.Ignore = _ignore;
        }

        /// <summary>
        /// With the first constructor, Visible and Import keep their true defaults, Width stays 0
        /// and Alignment stays NotSet.
        /// </summary>
        public PropertyAttribute(string _name,int _width,DataGridViewContentAlignment _alignment,bool _frozen=false,bool _visible=true,bool _readonly=false)
        {
            this.Name = _name;
            this.Width = _width;
            this.Alignment = _alignment;
            this.Frozen = _frozen;
            this.Visible = _visible;
            this.ReadOnly = _readonly;
        }

        public bool IsPKey { get; set; }
        public bool IsInc { get; set; }
        public DbIgnore Ignore { get; set; }

        public string Name { get; set; }
        public int Width { get; set; }
        public DataGridViewContentAlignment Alignment { get; set; }
        public bool Frozen { get; set; }
        public bool Visible { get; set; } = true;
        public bool ReadOnly { get; set; }

        public bool Import { get; set; } = true;
    }
}
