/*
 * Holds a group name, an integer value and a display string.
 */
namespace ACT20MExample
{
     public class GroupedItem
    {
        public string Group {get; set;}
        public int Value { get; set; }
        public string Display { get; set; }
    }
}
