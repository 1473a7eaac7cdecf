/*
 * Wraps a parameterless delegate as a command with a text description; Execute simply runs the
 * delegate.
 */
namespace VelroRa.Core.Presenter.Command
{
    public class GeneralCommand : ICommand
    {
        private readonly ExecuteMethod executeMethod;

        public delegate void ExecuteMethod();

        public GeneralCommand(ExecuteMethod method, string description)
        {
            executeMethod = method;
            Description = description;
        }

        public void Execute()
        {
            // A null method is stored without a check, and calling Invoke on it throws
            // NullReferenceException here.
            executeMethod.Invoke();
        }

        public string Description { get; set; }
    }
}
