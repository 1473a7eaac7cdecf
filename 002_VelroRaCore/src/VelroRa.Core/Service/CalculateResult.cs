/*
 * Outcome of a calculation: a result code and a count of unpositioned cables. The one-argument
 * constructor leaves that count at zero.
 */
using VelroRa.Core.Domain;

namespace VelroRa.Core.Service
{
    public class CalculateResult
    {

        public int UnPositionedCables { get; set; }
        public CalculateResultCode ResultCode { get; set; }

        public CalculateResult(CalculateResultCode resultCode)
        {
            ResultCode = resultCode;
        }

        public CalculateResult(CalculateResultCode resultCode, int unPositionedCables)
        {
            ResultCode = resultCode;
            UnPositionedCables = unPositionedCables;
        }
    }
}
