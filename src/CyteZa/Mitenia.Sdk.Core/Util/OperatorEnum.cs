/*
 * Comparison kinds: equality, greater than, less than and a range.
 */
namespace Mitenia.Sdk.Core.Util
{
    public enum OperatorEnum
    {
        Equal,
        GreaterThan,
        LessThan,
        Between
    }
}
