/*
 * Name and description pair used as a constitution list entry; the Name also selects which page to
 * open.
 */
namespace TraditionalChineseMedicine
{
    public class Item
    {
        public string Name { get; set; }

        public string Value { get; set; }
    }
}
