namespace VelroRa.Core.Presenter
{
    public interface IPresenter
    {
    }
}
