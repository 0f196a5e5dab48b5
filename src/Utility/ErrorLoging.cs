/*
 * Declares ErrorLoging, whose parameterless LogError method has an empty body.
 */
using Garnodex.Models;

namespace Garnodex.Utility
{
    public class ErrorLoging
    {
        public void LogError()
        {
            
        }
    }
}
