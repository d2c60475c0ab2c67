using Utility;

namespace EDI
{
    public class ServiceResult
    {
        public string State { get; set; }

        public string Message { get; set; }

        public string Number { get; set; }
        public object Data { get; set; }

        public string ErrorColumn { get; set; }

    }
}
