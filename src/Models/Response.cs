/*
 * Carries a numeric result, a message and a code from a data call.
 */
namespace Garnodex.Models
{
    public class Response
    {
        public int ResponseId { get; set; }
        public string Message { get; set; }
        public string Code { get; set; }
    }
}
