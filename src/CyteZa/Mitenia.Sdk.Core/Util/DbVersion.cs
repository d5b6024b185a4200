/*
 * Pairs a version number with a date and a path.
 */
using System;
namespace Mitenia.Sdk.Core.Util
{
    public class DbVersion
    {
        public Version Version { get; set; }
        public DateTime Date { get; set; }
        public string Path { get; set; }
    }
}
