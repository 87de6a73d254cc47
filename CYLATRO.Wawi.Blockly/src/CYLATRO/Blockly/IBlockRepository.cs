namespace CYLATRO.Blockly
{
    /// <summary>
    /// The blocks and callbacks that the Blockly editor page can use.
    /// </summary>
    public interface IBlockRepository
    {
        /// <summary>
        /// Makes the callback <typeparamref name="TCallback"/> answer the page's requests named by its action.
        /// </summary>
        void RegisterCallback<TCallback>()
            where TCallback : class;
    }
}
