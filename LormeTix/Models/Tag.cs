/*
 * Immutable key and value pair; nothing here checks for null or duplicate keys.
 */
namespace LormeTix.Models
{
    public class Tag
    {
        public string Key { get; }

        public string Value { get; }

        public Tag(string key, string value)
        {
            Key = key;
            Value = value;
        }
    }
}
