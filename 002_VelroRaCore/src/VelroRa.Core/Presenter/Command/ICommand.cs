/*
 * An executable action paired with a text description of it.
 */
namespace VelroRa.Core.Presenter.Command {
	public interface ICommand {
		void Execute();
		string Description { get; }
	}
}
