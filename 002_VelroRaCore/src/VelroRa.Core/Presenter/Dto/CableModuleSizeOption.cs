/*
 * Carries a single enabled flag for one module-size choice.
 */
namespace VelroRa.Core.Presenter.Dto
{
    public class CableModuleSizeOption
    {
        public bool IsEnabled { get; set; }
    }
}
