/*
 * Three alert severities: information, warning and error.
 */
namespace Mitenia.Sdk.Core.Util
{
    public enum AlertMessageType
    {
        Infos,
        Warnings,
        Error
    }
}
