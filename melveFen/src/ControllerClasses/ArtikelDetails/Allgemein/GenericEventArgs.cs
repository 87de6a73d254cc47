/*
 * Event arguments that carry one value of any type, which can be replaced later.
 */
namespace melveFen.ControllerClasses.ArtikelDetails.Allgemein;

public class GenericEventArgs<T> : EventArgs
{
    public GenericEventArgs(T data)
    {
        Data = data;
    }

    public T Data { get; set; }
}
