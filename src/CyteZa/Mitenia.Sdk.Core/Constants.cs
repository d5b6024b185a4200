/*
 * Shared string constants: a dictionary key, a save-changes prompt, a two-placeholder path format
 * and a newline.
 */
namespace Mitenia.Sdk.Core
{
    public static class Constant
    {
        public const string ActionCommandKey = "ActionCommandKey";
        public const string SaveInfosMessage = "Voulez-vous enregister les modifications ?";
        public const string DbScriptPath = @"{0}\DbScript\{1}";
        public const string NewLine = "\n";
    }
}
