/*
 * Carries a single name string, used as Component1's componentProperty.
 */
namespace Model.Other
{
    public class Componentproperty
    {
        public string name { get; set; }
    }
}
