/*
 * A message made of a code, a title and body text.
 */
namespace Mitenia.Sdk.Core.Util
{
    public class AlertMessage
    {
        public string Code { get; set; }
        public string Title { get; set; }
        public string Body { get; set; }
    }
}
