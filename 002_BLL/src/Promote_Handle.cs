/*
 * Walks the sale lines, skips any whose quantity sl is zero, and adds a new empty Line to a local
 * list for each other line.
 */
using System.Collections.Generic;
using Utility;

namespace BLL
{
    public class Promote_Handle : BaseBLL
    {
        public List<Model.Line> Init_Line(List<Model.Line> lines)
        {
            List<Model.Line> li = new List<Model.Line>();
            foreach (Model.Line item in lines)
            {
                if (item.sl == 0)
                    continue;

                li.Add(new Model.Line());
            }
            return null;
        }
    }
}
