namespace CYLATRO.Mvvm.Command
{
    /// <summary>
    /// A command that takes a parameter of type <typeparamref name="T" />.
    /// </summary>
    public abstract class CommandBase<T> : CommandBase
    {
        public sealed override void Execute(object parameter)
        {
            Execute((T)parameter);
        }

        public abstract void Execute(T parameter);
    }
}
