using System.Threading;
using System.Threading.Tasks;
using CYLATRO.Infrastructure.Ioc;
using Newtonsoft.Json.Linq;

namespace CYLATRO.Blockly
{
    /// <summary>
    /// A request of the Blockly editor page that the host answers: the page names it by <see cref="ActionName"/> and
    /// sends its data as JSON, which is read as <typeparamref name="TRequest"/>; the answer goes back as JSON.
    /// </summary>
    public abstract class BlocklyCallbackBase<TRequest, TResponse>
    {
        public abstract string ActionName { get; }

        /// <summary>
        /// Answers the page's request <paramref name="data"/>.
        /// </summary>
        public async Task<JToken> CallbackAsync(JToken data, CancellationToken cancellationToken = default)
        {
            TRequest request = data == null ? default : data.ToObject<TRequest>();
            TResponse response = await OnCallbackAsync(request, cancellationToken).ConfigureAwait(true);
            return response == null ? null : JToken.FromObject(response);
        }

        protected abstract Task<TResponse> OnCallbackAsync(TRequest requestData, CancellationToken cancellationToken);

        protected IInstanceResolver GetInstanceResolver()
        {
            return this.GetDependencyResolver();
        }

        protected IInstanceResolver GetDependencyResolver()
        {
            return ObjectExtensions.GetDependencyResolver(this);
        }
    }
}
