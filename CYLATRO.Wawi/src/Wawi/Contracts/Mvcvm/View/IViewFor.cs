namespace CYLATRO.Wawi.Contracts.Mvcvm.View
{
    /// <summary>
    /// Marks a view as the one that shows <typeparamref name="TViewModel" />.
    /// </summary>
    public interface IViewFor<TViewModel>
    {
    }
}
