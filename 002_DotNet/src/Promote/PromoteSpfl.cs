/*
 * A category record holding an id and a path string.
 */
namespace Promote
{
    public class PromoteSpfl
    {
        public string id { get; set; }
        public string path { get; set; }
    }
}
