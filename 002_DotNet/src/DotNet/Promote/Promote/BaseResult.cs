using System.Collections.Generic;

namespace Promote
{
    public class BaseResult
    {
        public List<string> Message { get; set; } = new List<string>();
        public bool Success { get; set; }

        public object Data { get; set; }

        public ErrorLevel Level { get; set; }
    }
}
