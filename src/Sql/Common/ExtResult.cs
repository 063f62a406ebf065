/*
 * Result carrier with a success flag (false by default), message text and timestamp.
 */
namespace Sql.Common
{
    public class ExtResult
    {
        public ExtResult() { resBool = false; }
        public bool resBool { get; set; }
        public string resStr { get; set; }
        public string _timestamp { get; set; }
    }
}
