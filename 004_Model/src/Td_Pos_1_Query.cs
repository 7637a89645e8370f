using System.Collections.Generic;

namespace Model
{
   /// <summary>
   /// Pairs a Td_Pos_1 head with detail and payment lists; all three start null.
   /// </summary>
   public class Td_Pos_1_Query
    {
       public Td_Pos_1 head { get; set; }
       public List<Td_Pos_2_Query> body { get; set; }
        public List<Td_Pos_Sk> sks { get; set; }
    }
}
