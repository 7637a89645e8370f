/*
 * Pairs one Ts_Langpack record with a list of Lang entries.
 */
using System.Collections.Generic;

namespace Model
{
    public class LangpackService_1
    {
        public Ts_Langpack lang { get; set; }

        public List<Lang> langItem { get; set; }

    }
}
