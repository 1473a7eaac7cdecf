/*
 * Pairs an error message with the exception behind it, if any.
 */
using System;
namespace VelroRa.Core.Presenter
{
    public class Error
    {
        public string Message { get; set; }

        public Exception Exception { get; set; }
    }
}
