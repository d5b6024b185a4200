/*
 * Records one changed member: its name, its type, and its old and new values as strings.
 */
namespace Mitenia.Sdk.Core.Util
{
    public class AuditItem
    {
        public string Name { get; set; }
        public string Type { get; set; }
        public string OldValue { get; set; }
        public string NewValue { get; set; }
    }
}
