/*
 * Describes a property by its name, its type name and whether it is nullable.
 */
namespace Mitenia.Sdk.Core.Utilities
{
    public class PropInfo
    {
        public string Name { get; set; }
        public string PropertyType { get; set; }
        public bool IsNullabe { get; set; }
    }
}
