/*
 * Comparison outcomes whose values -1, 0 and 1 follow the usual CompareTo sign convention.
 */
namespace Mitenia.Sdk.Core.Util
{
    public enum VersionEnum
    {
        Later = 1,
        Same = 0,
        Earlier = -1
    }
}
