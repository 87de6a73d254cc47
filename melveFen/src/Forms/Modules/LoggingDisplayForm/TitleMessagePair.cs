/*
 * Carries a title and a message together as one value type.
 */
namespace melveFen.Forms.Modules.LoggingDisplayForm
{
    public struct TitleMessagePair
    {
        public string Message;
        public string Title;

        /// <summary>
        /// Takes the title first, the reverse of the field declaration order.
        /// </summary>
        public TitleMessagePair(string Title, string Message)
        {
            this.Title = Title;
            this.Message = Message;
        }
    }
}
